/*
 * Sits between a view and an ImportExportWizardModel that it builds itself. The constructor stores
 * the view and calls Initialize, which creates the model and points its four callback delegates at
 * private methods here. Public methods forward straight to the model and return its results
 * unchanged. Model callbacks flow back out through the private methods to whichever view is
 * current. The view can be swapped through View after construction, while the model stays private,
 * so every interaction with it goes through this class.
 */
using CommonUtilities.Data;
using ImportExportWizard.Data;
using ImportExportWizard.Factories;
using ImportExportWizard.Interfaces;
using ImportExportWizard.Model;

namespace ImportExportWizard.Presenter
{
    /// <summary>
    /// The presenter mediates between the wizard views and the model.
    /// </summary>
    public class ImportExportWizardPresenter
    {
        /// <summary>
        /// _view is a private instance of the IView that is the current view for the presenter. At
        /// initialization time the presenter can set it to the main wizard form or the login dialog.
        /// </summary>
        private CommonUtilities.Interfaces.IView _view;
        /// <summary>
        /// Created anew by each Initialize call. Every public operation depends on it, and the
        /// constructor ensures Initialize has run before any of them can be called.
        /// </summary>
        private ImportExportWizard.Model.ImportExportWizardModel _model;
        /// <summary>
        /// Logs general messages at warning level, and logs warnings when a callback cannot reach a
        /// suitable view.
        /// </summary>
        private log4net.ILog _diag;

        /// <summary>
        /// Setting a new view redirects all later model callbacks, because each callback reads
        /// _view when it runs rather than capturing it at Initialize.
        /// </summary>
        public CommonUtilities.Interfaces.IView View
        {
            get
            {
                return _view;
            }
            set
            {
                _view = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="view"></param>
        public ImportExportWizardPresenter(CommonUtilities.Interfaces.IView view)
        {
            _view = view;
            _diag = CommonUtilities.Diagnostics.Logger.Create(this);
            // _view and _diag are assigned before Initialize, so any callback from the new model
            // finds both already in place.
            Initialize();
        }

        /// <summary>
        /// This method is used to initialize the model and register our callbacks.
        /// </summary>
        public void Initialize()
        {
            // Calling Initialize again replaces the model and discards any state the previous
            // instance held, such as the current data set.
            _model = new ImportExportWizard.Model.ImportExportWizardModel();

            // Register our callbacks with the model. This will allow the model to call back to its owner.
            _model.DisplayLoginFailureDelegate = DisplayLoginFailure;
            // Each delegate is a private method of this class, so the model reaches the view only
            // through these four routes.
            _model.DisplayGeneralMessageDelegate = DisplayGeneralMessage;
            _model.DisplayProgressDelegate = DisplayProgress;
            _model.ReDirectOnCommunicationsErrorDelegate = ReDirectOnCommunicationsError;
        }

        /// <summary>
        /// This method initialized a data set as requested and returns it to the caller.
        /// </summary>
        /// <param name="dataSetSelected"></param>
        /// <returns></returns>
        public DataSetTemplate GetDataTemplate(ImportExportWizard.Data.ImportExportConstants.DATASET dataSetSelected)
        {
            // The model builds the template for the chosen dataset, and the presenter returns it
            // as is.
            return _model.GetDataSetTemplate(dataSetSelected);
        }

        /// <summary>
        /// Network diagnostics entry point for the view; currently does nothing.
        /// </summary>
        public void DiagnoseNetwork()
        {
        }

        /// <summary>
        /// This method is used to send progress information to the view attached to this presenter.
        /// </summary>
        /// <param name="progress"></param>
        private void DisplayProgress(Progress progress)
        {
            // Progress is forwarded without a null check, so a view must be set whenever the model
            // can report progress.
            _view.DisplayProgress(progress);
        }

        /// <summary>
        /// Logs this message and displays it to the user through the view.
        /// </summary>
        /// <param name="message"></param>
        private void DisplayGeneralMessage(Results message)
        {
            // The message is logged before it is displayed, so every general message also lands in
            // the log even if the view ignores it.
            _diag.Warn(message.Message);
            _view.DisplayGeneralMessage(message);
        }

        /// <summary>
        /// This method is used to display a login failure message to the view attached to this presenter. If the view is of the
        /// wrong type a warning message is written to the log file.
        /// </summary>
        /// <param name="error"></param>
        private void DisplayLoginFailure(string error)
        {
            // Only views that also implement ILoginView can show login errors; for any other view
            // the error reaches only the log.
            CommonUtilities.Interfaces.ILoginView view = _view as CommonUtilities.Interfaces.ILoginView;
            if (view != null)
            {
                view.DisplayLoginError(error);
            }
            else
            {
                _diag.Warn("Unable to query IView as ILoginView. Login error information will not be displayed to the user.");
            }
        }

        /// <summary>
        /// This method is called in the event the communications is lost with the remote hub. This will cause the view
        /// to take some remedial action.
        /// </summary>
        private void ReDirectOnCommunicationsError()
        {
            // A null view is tolerated here: a warning is logged and no redirect happens.
            if (_view != null)
            {
                _view.ReDirectOnCommunicationsError();
            }
            else
            {
                _diag.Warn("An instance of _view is null. Reporting communications lost error and re-direction to the discovery page will not occur.");
            }
        }

        /// <summary>
        /// This method is used to call the models login call asynchronously.
        /// </summary>
        /// <param name="login"></param>
        /// <param name="panel"></param>
        public void LoginAsync(Login login, Panel panel)
        {
            // Returns nothing; the Login overload below is the one that yields a success flag.
            _model.LoginAsync(login, panel);
        }

        /// <summary>
        /// This method is called to login to a panel with the provided username and password
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public bool Login(string userName, string password)
        {
            // The model's boolean result is returned unchanged.
            return _model.Login(userName, password);
        }

        /// <summary>
        /// This method is used to load a previously saved template from a *.tpl file and
        /// return it to the calling view.
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public DataSetTemplate LoadTemplate(string filePath)
        {
            // Returns the model's template for filePath unchanged; the path is not checked here.
            return (_model.LoadTemplate(filePath));
        }
        /// <summary>
        /// This method is used to save a currently used template to a *.tpl file using the file path 
        /// parameter.
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="dataSetTemplate"></param>
        public void SaveTemplate(string filePath, DataSetTemplate dataSetTemplate)
        {
            // The path goes to the model as given, with no extension check here.
            _model.SaveTemplate(filePath, dataSetTemplate);
        }

        /// <summary>
        /// This method is used to add a data mapping row to the requested dataset.
        /// </summary>
        /// <param name="dataSetTemplate"></param>
        public void AddDataMappingRow(DataSetTemplate dataSetTemplate)
        {
            // The given template is changed through the model, and nothing is returned.
            _model.AddDataMappingRow(dataSetTemplate);
        }

        /// <summary>
        /// This method is used to determine whether the logged in Lantedor user has the minimum   
        /// permissions required to use the Import and Update Record functionality of this application. 
        /// </summary>
        /// <returns></returns>
        public bool HasMinimumImportUpdatePermissions()
        {
            // This and the permission checks below forward to the model without caching, so each
            // call asks the current model afresh.
            return _model.HasMinimumImportUpdatePermissions();
        }

        /// <summary>
        /// This method is used to determine whether the logged in Lantedor user has the minimum
        /// permissions required to delete persons.
        /// </summary>
        /// <returns></returns>
        public bool HasMinimumPersonDeletePermissions()
        {
            return _model.HasMinimumPersonDeletePermissions();
        }

        /// <summary>
        /// This method is used to determine whether the logged in Lantedor user has the minimum
        /// permissions required to delete credentials.
        /// </summary>
        /// <returns></returns>
        public bool HasMinimumCredentialDeletePermissions()
        {
            return _model.HasMinimumCredentialDeletePermissions();
        }

        /// <summary>
        /// This method is used to determine whether the logged in Lantedor user has the permission to use the Export events functionality
        /// of this application. 
        /// </summary>
        /// <returns></returns>
        public bool HasExportEventsPermissions()
        {
            return _model.HasExportEventsPermissions();
        }

        /// <summary>
        /// This method is used to determine whether the logged in Lantedor user has the minimum
        /// permissions required to export persons and credentials.
        /// </summary>
        /// <returns></returns>
        public bool HasMinimumExportPersonAndCredentialPermissions()
        {
            return _model.HasMinimumExportPersonAndCredentialPermissions();
        }

        /// <summary>
        /// This method is used to determine whether the logged in Lantedor user has full
        /// permissions required to use the Import and Update Records functionality of this application.
        /// </summary>
        /// <returns></returns>
        public bool HasFullImportUpdatePermissions()
        {
            return _model.HasFullImportUpdatePermissions();
        }

        /// <summary>
        /// Is the current user allowed to modify User Defined fields
        /// </summary>
        /// <returns></returns>
        public bool HasModifyUserDefinedFields()
        {
            return _model.HasModifyUserDefinedFields();
        }

        /// <summary>
        /// Does the current user have View or better access to UDF's
        /// </summary>
        /// <returns></returns>
        public bool HasViewOrBetterForUserDefinedFields()
        {
            return _model.HasViewOrBetterForUserDefinedFields();
        }

        /// <summary>
        /// This method is used to determine whether the logged in Lantedor user has full
        /// permissions required to use the Export Users and Credentials functionality of this application.
        /// </summary>
        /// <returns></returns>
        public bool HasFullExportPersonAndCredentialPermissions()
        {
            return _model.HasFullExportPersonAndCredentialPermissions();
        }

        /// <summary>
        /// This method is called to set the address to connect to, username and password.
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="ipAddress"></param>
        public void SetAddressUsernameAndPassword(string username, string password, string ipAddress)
        {
            // The values pass straight to the model, and the presenter keeps no copy of them.
            _model.SetAddressUsernameAndPassword(username, password, ipAddress);
        }

        /// <summary>
        /// This method is called to get the address to connect to, username and password.
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="ipAddress"></param>
        public void GetAddressUsernameAndPassword(ref string username, ref string password, ref string ipAddress)
        {
            // The three ref arguments are handed to the model, which can overwrite them with the
            // values it holds.
            _model.GetAddressUsernameAndPassword(ref username, ref password, ref ipAddress);
        }

        /// <summary>
        /// Gets or sets the current dataset.
        /// </summary>
        public DataSetTemplate CurrentDataSet
        {
            // Both accessors go to the model, so the value is shared with every other caller of
            // the same model and is lost when Initialize replaces the model.
            get { return _model.CurrentDataSet; }
            set { _model.CurrentDataSet = value; }
        }

        /// <summary>
        /// Imports or Exports data for the data set requested.
        /// </summary>
        /// <param name="dataSetTemplate"></param>
        public void ImportExportData(ImportExportWizard.Data.DataSetTemplate dataSetTemplate)
        {
            // The template passed in is the one the model processes; CurrentDataSet is not
            // consulted here.
            _model.ImportExportData(dataSetTemplate);
        }

        /// <summary>
        /// This method cancels the import or export operation.
        /// </summary>
        public void CancelImportExportOperation()
        {
            // Forwarded directly, so the effect on a running operation is decided by the model.
            _model.CancelImportExportOperation();
        }

        /// <summary>
        /// This method changes an export user operation to import users and vice versa.
        /// </summary>
        public void ChangingImportExportOperations()
        {
            _model.ChangingImportExportOperations();
        }

        /// <summary>
        /// Load a branding meta data configuration if it exists to allow report generation 
        /// to include custom branding.
        /// </summary>
        /// <returns></returns>
        public static CommonUtilities.Branding.BrandingMetaData LoadMetadataConfiguration()
        {
            // Static and independent of any presenter or model instance, so it can be called
            // before a view or presenter exists.
            return ImportExportWizardModel.LoadMetadataConfiguration();
        }

        /// <summary>
        /// This property is used to expose the panel language code to the view.
        /// </summary>
        public string PanelLanguageCode
        {
            // Read-only here, and read from the current model on every access.
            get
            {
                return _model.PanelLanguageCode;
            }
        }
    }
}
