using System.Collections;
using RALTANOR.Elrevex.TopazMigration.View;

namespace RALTANOR.Elrevex.TopazMigration.Model
{
    /// <summary>
    /// Process-wide singleton; getInstance is not locked, so it must first be called from one
    /// thread.
    /// </summary>
    class TopazMigrationModel : ITopazMigrationModel
    {
        // singleton instance
        private static TopazMigrationModel topazMigrationModel = null;

        // view
        private ITopazMigrationView mView;

        private string mBackupFolder = "";
        private string mOutputFolder = "";
        private Hashtable mObserverContainer = new Hashtable();

        public delegate void NotifyDelegate();

        NotifyDelegate viewDelegate;

        //telling the observers that the model has been changed
        public event NotifyDelegate Notify;

        public static TopazMigrationModel getInstance()
        {
            if (topazMigrationModel == null)
            {
                topazMigrationModel = new TopazMigrationModel();
            }
            return topazMigrationModel;
        }

        /// <summary>
        /// Only one view is tracked; registering a second replaces viewDelegate, and UnRegister
        /// then detaches only the latest.
        /// </summary>
        public void Register(ITopazMigrationView view)
        {
            mView = view;

            // by registering view, we are doing an upcast of UpdateView() to NotifyDelegate and using UpdateView() from view, whenever Notify() is called
            viewDelegate = new NotifyDelegate(mView.UpdateView);
            topazMigrationModel.Notify += viewDelegate;
        }

        public void UnRegister()
        {
            // by unregistering view, UpdateView() will not be upcasted to NotifyDelegate and Notify() will not update the view
            topazMigrationModel.Notify -= viewDelegate;
        }

        public string backupFolder
        {
            get
            {
                return mBackupFolder;
            }
            set
            {
                mBackupFolder = value;
                // Throws NullReferenceException when no view is registered, because Notify has no
                // subscribers then.
                Notify();
            }
        }

        public string outputFolder
        {
            get
            {
                return mOutputFolder;
            }
            set
            {
                mOutputFolder = value;
                Notify();
            }
        }
    }
}
