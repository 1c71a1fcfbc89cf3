using CommonUtilities.AcsWebservices;
using CommonUtilities.Diagnostics;
using CommonUtilities.General;
using CommonUtilities.SystemClasses;
using ImportExportWizard.Interfaces;
using ImportExportWizard.Model;
using ImportExportWizard.Resources;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Controls;

namespace ImportExportWizard.Data
{
    /// <summary>
    /// This structure will be used for an ACS import export data set.
    /// </summary>
    public class DataSetTemplate
    {
        /// <summary>
        /// For printing diagnostic messages
        /// </summary>
        private ILog mDiag;

        /// <summary>
        /// Format of date time field.
        /// </summary>
        private string mDateFormat;

        /// <summary>
        /// Include a header in the file
        /// </summary>
        private bool mIncludeHeader;

        /// <summary>
        /// File to read or write data to.
        /// </summary>
        private string mExportImportDataFile;

        /// <summary>
        /// Path of the photo files.
        /// </summary>
        private string mPhotoFilePath;

        /// <summary>
        /// List of column mappings. User interface to ACS columns.
        /// </summary>
        private List<ColumnMap> mColumnMapList;

        /// <summary>
        /// The out of box dataset that the template is based off of.
        /// </summary>
        private ImportExportConstants.DATASET mDataSetSelection;

        /// <summary>
        /// File rows contained in the file.
        /// </summary>
        private int mRows;

        /// <summary>
        /// Placeholder for an import. Will be set to true or false depending on if import was chosen (true) or export (false).
        /// </summary>
        private bool mImport;

        /// <summary>
        /// The delimeter column character.
        /// </summary>
        private string mColumnDelimeter;

        /// <summary>
        /// Template was valid if set to true.
        /// </summary>
        private bool mTemplateValid;

        /// <summary>
        /// Template error message
        /// </summary>
        private string mErrorMessage;

        /// <summary>
        /// Indicates if template was created in the same language selected.
        /// </summary>
        private bool mTemplateCultureMatchesSelected;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataSetTemplate">DataSetTemplate</see> class.
        /// </summary>
        /// <param name="dataSetSelected">The enumerated out of box dataset that the template is based off of.</param>
        public DataSetTemplate(ImportExportConstants.DATASET dataSetSelected)
        {
            // The operation the caller picked; LoadTemplate may replace it with the operation
            // named in the template file.
            mDataSetSelection = dataSetSelected;
            mColumnMapList = new List<ColumnMap>();
            // Logger is created before any fill method runs, since FillPersonnelDataSet warns
            // through it when user defined fields are null.
            mDiag = Logger.Create(this, null);

            // Default column delimeter to a comma.
            mColumnDelimeter = string.Format("{0}", ',');
        }
        
        /// <summary>
        /// Gets or sets the date format.
        /// </summary>
        /// <value>The date format.</value>
        public string DateFormat
        {
            get { return mDateFormat; }
            set { mDateFormat = value; }
        }

        /// <summary>
        /// Gets or sets whether to include a header in the file or not.
        /// </summary>
        /// <value>True is when the header is included.</value>
        public bool IncludeHeader
        {
            get { return mIncludeHeader; }
            set { mIncludeHeader = value; }
        }

        /// <summary>
        /// Gets or sets the export import data file.
        /// </summary>
        public string ExportImportDataFile
        {
            get { return mExportImportDataFile; }
            set { mExportImportDataFile = value; }
        }

        /// <summary>
        /// Gets or sets the photo file path.
        /// </summary>
        /// <value>The photo file path.</value>
        public string PhotoFilePath
        {
            get { return mPhotoFilePath; }
            set { mPhotoFilePath = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance contains person information.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has person information; otherwise, <c>false</c>.
        /// </value>
        public bool HasUniquePersonInformation
        {
            get
            {
                // True as soon as any mapped column carries unique person information; false for
                // an empty column list.
                bool bRet = false;
                foreach (ColumnMap map in mColumnMapList)
                {
                    if (map.HasUniquePersonInformation)
                    {
                        bRet = true;
                        break;
                    }
                }

                return bRet;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has credential information. This can be a badge, facility::credential, or card number.
        /// </summary>
        /// <value>
        ///  <c>true</c> if this instance has credential information; otherwise, <c>false</c>.
        /// </value>
        public bool HasCredentialInformation
        {
            get
            {
                // True as soon as any mapped column carries credential information; false for an
                // empty column list.
                bool bRet = false;
                foreach (ColumnMap map in mColumnMapList)
                {
                    if (map.HasCredentialInformation)
                    {
                        bRet = true;
                        break;
                    }
                }

                return bRet;
            }
        }

        /// <summary>
        /// Adds new column data mapping.
        /// </summary>
        /// <param name="column">New <see cref="ColumnMap">ColumnMap</see> object.</param>
        public void AddColumnMap(ColumnMap column)
        {
            mColumnMapList.Add(column);
        }

        /// <summary>
        /// Gets list of <see cref="ColumnMap">ColumnMap</see> objects.
        /// </summary>
        /// <returns>List of <see cref="ColumnMap">ColumnMap</see> objects.</returns>
        public List<ColumnMap> GetColumnMap()
        {
            // Returns the live list, so changes made by the caller change this template.
            return mColumnMapList;
        }

        /// <summary>
        /// Gets or sets the data set selection which is an out of box dataset.
        /// </summary>
        /// <value>The data set selection.</value>
        public ImportExportConstants.DATASET DataSetSelection
        {
            get { return mDataSetSelection; }
            set { mDataSetSelection = value; }
        }

        /// <summary>
        /// Gets or sets the rows.
        /// </summary>
        /// <value>The rows.</value>
        public int Rows
        {
            get { return mRows; }
            set { mRows = value; }
        }

        /// <summary>
        /// Gets the number of columns configured.
        /// </summary>
        /// <value>The columns configured.</value>
        public int ColumnsConfigured
        {
            get { return mColumnMapList.Count; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether an import is being configured or not.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this import is being configured; otherwise, <c>false</c> for an export configuration.
        /// </value>
        public bool Import
        {
            get { return mImport; }
            set { mImport = value; }
        }

        /// <summary>
        /// Gets or sets the column delimeter.
        /// </summary>
        /// <value>The column delimeter.</value>
        public string ColumnDelimeter
        {
            get { return mColumnDelimeter; }
            set { mColumnDelimeter = value; }
        }
        
        /// <summary>
        /// Changes the header culture.
        /// </summary>
        /// <param name="languageCode">The language code. (i.e en-US) Needs to match the code found in Configuration.xml file in the Cultures section.</param>
        public void ChangeHeaderCulture(string languageCode)
        {
            // The current culture is saved first so it can be restored after the headers are read
            // in the requested language.
            string currentCulture = App.GetApp.CurrentCulture;
            App.GetApp.LoadCulturePreference(languageCode);

            string metaDataName = "";
            foreach (ColumnMap map in mColumnMapList)
            {
                // Only event metadata names are handled; any other name keeps the previous
                // column's header text, or the empty string for the first column.
                switch (map.SelectedMetaDataColumn)
                {
                    case "[]":
                        metaDataName = StringResources.EmptyField;
                        break;
                    case "[Event].[deviceid]":
                        metaDataName = StringResources.Device;
                        break;
                    case "[Event].[person]":
                        metaDataName = StringResources.Person;
                        break;
                    case "[Event].[timestamp]":
                        metaDataName = StringResources.DateTime;
                        break;
                    case "[Event].[id]":
                        metaDataName = StringResources.EventId;
                        break;
                    case "[Event].[description]":
                        metaDataName = StringResources.Description;
                        break;
                    case "[Event].[eventType]":
                        metaDataName = StringResources.EventType;
                        break;
                }

                map.HeaderColumnName = metaDataName;
            }

            // Restores the culture saved above; an exception in the loop would skip this and leave
            // the requested culture loaded.
            App.GetApp.LoadCulturePreference(currentCulture);
        }

        /// <summary>
        /// Export header just prints the column names in double quotes separated by a column delimeter.
        /// </summary>
        /// <returns>Line to write out to a file.</returns>
        public string ExportHeaderInfo()
        {
            string lineToBeWritten = String.Empty;
            foreach (ColumnMap map in mColumnMapList)
            {
                // The delimeter goes before every column except the first, so "A","B" has no
                // trailing delimeter.
                if (lineToBeWritten.Length > 0)
                {
                    lineToBeWritten += mColumnDelimeter;
                }

                // Each header is wrapped in double quotes after its inner quotes are escaped, so a
                // delimeter inside a name does not split the column.
                lineToBeWritten += string.Format("\"{0}\"", ImportExportWizardModel.EscapeDoubleQuoteInString(map.HeaderColumnName));
            }

            return lineToBeWritten;
        }

        /// <summary>
        /// Gets the file path only of the export import data file.
        /// </summary>
        /// <returns>String of the file path.</returns>
        public string GetFilePathOnly()
        {
            StringBuilder data = new StringBuilder(mExportImportDataFile);
            // For "C:\data\people.csv" this gives "C:\data". A path with no backslash gives -1 and
            // Remove throws.
            int pathIndex = mExportImportDataFile.LastIndexOf("\\");
            data.Remove(pathIndex, data.Length - pathIndex);
            return data.ToString();
        }

        /// <summary>
        /// Gets a file path for the html report file given an export or import file path.
        /// </summary>
        /// <returns>A full path that has a .html file.</returns>
        public string GetHTMLFilePath()
        {
            StringBuilder filePath = new StringBuilder(mExportImportDataFile);
            
            // Remove the extention.
            int index = mExportImportDataFile.LastIndexOf(".");

            // With no dot the whole name is kept and the report text is appended to it.
            if (index < 0)
            {
                index = mExportImportDataFile.Length;
            }

            filePath.Remove(index, filePath.Length - index);

            // Append the report .html extension.
            filePath.Append(string.Format("{0}.html", StringResources.Report));

            return filePath.ToString();
        }

        /// <summary>
        /// Fills the personnel data set.
        /// </summary>
        /// <param name="columnMap">The map of the columns.</param>
        /// <param name="userDefinedFields">The list of user defined fields.</param>
        /// <param name="columnIndex">Index of the column.</param>
        private void FillPersonnelDataSet(ColumnMap columnMap, UserDefinedField[] userDefinedFields, int columnIndex)
        {
            // DataColumns and MetaData are cleared together so the display text and its metadata
            // keep the same index; SaveTemplate relies on that pairing.
            columnMap.DataColumns.Clear();
            columnMap.MetaData.Clear();
            columnMap.Column = columnIndex.ToString();

            // The first entry is always the empty field, so index 0 means no mapping.
            columnMap.AddColumns(StringResources.EmptyField);
            columnMap.AddMetaData("[]");

            columnMap.AddColumns(StringResources.FirstName);
            columnMap.AddMetaData("[Person].[firstname]");

            columnMap.AddColumns(StringResources.MiddleName);
            columnMap.AddMetaData("[Person].[middlename]");
            
            columnMap.AddColumns(StringResources.LastName);
            columnMap.AddMetaData("[Person].[lastname]");

            columnMap.AddColumns(StringResources.Picture);
            columnMap.AddMetaData("[Person].[picture]");

            // index counts every user defined field, enabled or not, so the built-in name chosen
            // for an unnamed field depends on its position in the array.
            int index = 0;
            string value = string.Empty;
            if (userDefinedFields != null)
            {
                bool add;

                foreach (UserDefinedField field in userDefinedFields)
                {
                    // A named, enabled field keeps its own name, along with its required and
                    // secured flags.
                    if (field.name.Length > 0 && field.enabled == 1)
                    {
                        value = field.name;
                        columnMap.AddColumns(value);
                        columnMap.AddMetaData(string.Format("[Person].[userdefined]={0}", field.id), field.required, field.secured, value);
                    }
                    else if (field.enabled == 1)
                    {
                        add = true;
                        switch (index)
                        {
                            case 0: value = StringResources.PersonId; columnMap.AddColumns(value); break;
                            case 1: value = StringResources.Title; columnMap.AddColumns(value); break;
                            case 2: value = StringResources.Department; columnMap.AddColumns(value); break;
                            case 3: value = StringResources.Division; columnMap.AddColumns(value); break;
                            case 4: value = StringResources.Location; columnMap.AddColumns(value); break;
                            case 5: value = StringResources.EmailAddress; columnMap.AddColumns(value); break;
                            default: add = false; break;
                        }

                        if (add)
                        {
                            columnMap.AddMetaData(string.Format("[Person].[userdefined]={0}", field.id), field.required, field.secured, value);
                        }
                    }

                    ++index;
                }

                // A new column with no header yet shows the empty field as its selection.
                if (columnMap.HeaderColumnName == null)
                {
                    columnMap.HeaderColumnName = string.Empty;

                    ComboBoxItem item = new ComboBoxItem();
                    item.Content = StringResources.EmptyField;
                    columnMap.SelectedItem = item;
                }
            }
            else
            {
                mDiag.Warn("User defined fields are null. Unable to set columnMap data.");
            }
        }

        /// <summary>
        /// Fills the person and card data set.
        /// </summary>
        /// <param name="columnMap">The map of the columns.</param>
        /// <param name="userDefinedFields">The list of user defined fields.</param>
        /// <param name="columnIndex">Index of the column.</param>
        private void FillPersonAndCardDataSet(ColumnMap columnMap, UserDefinedField[] userDefinedFields, int columnIndex)
        {
            // Clear the columns. The column count needs to match the original count or the Department, Division, etc options might come through wrong. Note you should have the same lenth of columnMap.DataColumns and columnMap.MetaData
            // Originally we must clear and then use AddColumns and AddMetaData methods otherwise they would get added to the columns list which would exceed the count.
            // The unique buttons, select from file dialog still have a count associated with their index.
            columnMap.DataColumns.Clear();
            columnMap.MetaData.Clear();
            columnMap.Column = columnIndex.ToString();

            // Fill in the personnel columns first.
            FillPersonnelDataSet(columnMap, userDefinedFields, columnIndex);

            // The card columns follow the personnel columns after a separator.
            columnMap.AddColumnSeparator();
            columnMap.AddColumns(StringResources.CredentialId);
            columnMap.AddMetaData("[Card].[cardNumber]");

            // The remaining card columns are not needed when deleting cards.
            if (mDataSetSelection != ImportExportConstants.DATASET.Delete_Cards)
            {
                columnMap.AddColumns(StringResources.IssueCode);
                columnMap.AddMetaData("[Card].[cardIssueLevel]");

                columnMap.AddColumns(StringResources.Pin);
                columnMap.AddMetaData("[Card].[pin]");

                columnMap.AddColumns(StringResources.UseExtendedStrikeHeldTimes);
                columnMap.AddMetaData("[Card].[extendAccess]");

                columnMap.AddColumns(StringResources.ActiveFrom);
                columnMap.AddMetaData("[Credential].[activeFrom]");

                columnMap.AddColumns(StringResources.ActiveTo);
                columnMap.AddMetaData("[Credential].[activeTo]");

                columnMap.AddColumns(StringResources.APBExempt);
                columnMap.AddMetaData("[Credential].[apbExempt]");

                // Add access levels 1-8
                columnMap.AddMetaData("[AccessGroup].[name]");
                columnMap.AddColumns(StringResources.AccessLevel1);

                columnMap.AddMetaData("[AccessGroup].[name]");
                columnMap.AddColumns(StringResources.AccessLevel2);

                columnMap.AddMetaData("[AccessGroup].[name]");
                columnMap.AddColumns(StringResources.AccessLevel3);

                columnMap.AddMetaData("[AccessGroup].[name]");
                columnMap.AddColumns(StringResources.AccessLevel4);

                columnMap.AddMetaData("[AccessGroup].[name]");
                columnMap.AddColumns(StringResources.AccessLevel5);

                columnMap.AddMetaData("[AccessGroup].[name]");
                columnMap.AddColumns(StringResources.AccessLevel6);

                columnMap.AddMetaData("[AccessGroup].[name]");
                columnMap.AddColumns(StringResources.AccessLevel7);

                columnMap.AddMetaData("[AccessGroup].[name]");
                columnMap.AddColumns(StringResources.AccessLevel8);
            }

            // Reached only if FillPersonnelDataSet left the header null, which happens when the
            // user defined fields are null.
            if (columnMap.HeaderColumnName == null)
            {
                columnMap.HeaderColumnName = string.Empty;

                ComboBoxItem item = new ComboBoxItem();
                item.Content = StringResources.EmptyField;
                columnMap.SelectedItem = item;
            }
        }

        /// <summary>
        /// Fills the event data set.
        /// </summary>
        /// <param name="columnMap">The map of the column.</param>
        /// <param name="columnIndex">Index of the column.</param>
        private void FillEventDataSet(ColumnMap columnMap, int columnIndex)
        {
            columnMap.DataColumns.Clear();
            columnMap.MetaData.Clear();
            columnMap.Column = columnIndex.ToString();

            columnMap.AddColumns(StringResources.EmptyField);
            columnMap.AddMetaData("[]");
            
            columnMap.AddColumns(StringResources.Device);
            columnMap.AddMetaData("[Event].[deviceid]");

            columnMap.AddColumns(StringResources.Person);
            columnMap.AddMetaData("[Event].[person]");

            columnMap.AddColumns(StringResources.DateTime);
            columnMap.AddMetaData("[Event].[timestamp]");

            columnMap.AddColumns(StringResources.EventId);
            columnMap.AddMetaData("[Event].[id]");

            columnMap.AddColumns(StringResources.Description);
            columnMap.AddMetaData("[Event].[description]");

            columnMap.AddColumns(StringResources.EventType);
            columnMap.AddMetaData("[Event].[eventType]");

            if (columnMap.HeaderColumnName == null)
            {
                columnMap.HeaderColumnName = string.Empty;

                ComboBoxItem item = new ComboBoxItem();
                item.Content = StringResources.EmptyField;
                columnMap.SelectedItem = item;
            }
        }

        /// <summary>
        /// Fills in a datablock selection, which depends on the type of data set picked.
        /// </summary>
        /// <param name="columnMap">The map of the columns whose data set needs to be filled in.</param>
        /// <param name="dataSetType">Data set type, which distinguishes which type of operation to perform.</param>
        /// <param name="userDefinedFields">The list of user defined fields.</param>
        /// <param name="columnIndex">Index of the column.</param>
        public void FillSelectableDataSet(ColumnMap columnMap, ImportExportConstants.DATASET dataSetType, UserDefinedField[] userDefinedFields, int columnIndex)
        {
            // Export and insert-or-update person and card, and delete cards, share the
            // person-and-card list. Of the rest, only export events and delete personnel fill
            // anything; other data sets leave the column untouched.
            if ((!(dataSetType == ImportExportConstants.DATASET.Export_PersonAndCard)) && (!(dataSetType == ImportExportConstants.DATASET.InsertOrUpdate_PersonAndCard)) && (dataSetType != ImportExportConstants.DATASET.Delete_Cards))
            {
                if (dataSetType == ImportExportConstants.DATASET.Export_Events)
                {
                    FillEventDataSet(columnMap, columnIndex);
                }
                else if (dataSetType == ImportExportConstants.DATASET.Delete_Personnel)
                {
                    FillPersonnelDataSet(columnMap, userDefinedFields, columnIndex);
                }
            }
            else
            {
                FillPersonAndCardDataSet(columnMap, userDefinedFields, columnIndex);
            }
        }

        /// <summary>
        /// Gets a value indicating whether template is valid.
        /// </summary>
        /// <value><c>true</c> if template is valid; otherwise, <c>false</c>.</value>
        public bool TemplateValid
        {
            get { return mTemplateValid; }
        }

        /// <summary>
        /// Gets the error message on why a template is not valid.
        /// </summary>
        /// <value>The error message.</value>
        public string ErrorMessage
        {
            get { return mErrorMessage; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [template culture matches selected].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [template culture matches selected]; otherwise, <c>false</c>.
        /// </value>
        public bool TemplateCultureMatchesSelected
        {
            get { return mTemplateCultureMatchesSelected; }
            set { mTemplateCultureMatchesSelected = value; }
        }

        /// <summary>
        /// Loads the template.
        /// </summary>
        /// <param name="filePath">File path and file name.</param>
        /// <param name="userDefinedFields">The list of user defined fields.</param>
        /// <returns>This template.</returns>
        public DataSetTemplate LoadTemplate(string filePath, UserDefinedField[] userDefinedFields)
        {
            string[] sourceColumns = null;
            string[] destinationColumns = null;
            string[] uniqueColumn = null;
            string[] metaData = null;
            string[] options = null;
            
            // Stays false unless validation succeeds. An exception after validation sets it back to
            // false with the exception message as the error.
            mTemplateValid = false;

            try
            {
                ValidateTemplate validate = new ValidateTemplate(filePath);
                
                mTemplateValid = validate.ValidateTemplateFile();

                if (!mTemplateValid)
                {
                    mErrorMessage = validate.ErrorMessage;
                    mTemplateValid = false;
                    return this;
                }

                mDiag.Info(String.Format("Template {0} loaded.", filePath));

                // Template rows are read from 2: header names, then destination names, unique
                // flags and metadata. This matches the order SaveTemplate writes after its title
                // line.
                int i = 2;
                int j = 0;

                sourceColumns = validate.SplitRowCommaDelimeted(i);
                destinationColumns = validate.SplitRowCommaDelimeted(++i);
                uniqueColumn = validate.SplitRowCommaDelimeted(++i);
                metaData = validate.SplitRowCommaDelimeted(++i);

                // Note: if the delimeter column is a comma it will need to be protected otherwise all the options will
                // be offset in the array split.
                string unescapedString = validate.Options;
                Escape retMe = new Escape(',');
                bool unescaped = retMe.UnescapeString(ref unescapedString);
                options = unescapedString.Split(new char[] { ',' });
                
                mDateFormat = options[j++];
                mColumnDelimeter = string.Format("{0}", ',');
                
                // Indices move around based on how we unescape the string and if we are using the newer templates or not.
                if (!unescaped)
                {
                    // Unescaping failed, so the delimeter is a separate option and is read as it
                    // stands.
                    mColumnDelimeter = options[j++];
                }
                else
                {
                    // The delimeter stays the default comma.
                    j += 2; // Column delimeter is connected with the previous ','. Skip the extention delimeter and include header field.
                }

                // A value that is not "True" or "False" throws, and the template load stops at
                // this point.
                mIncludeHeader = System.Convert.ToBoolean(options[j++]);
                
                // An unknown operation name keeps the operation the caller picked.
                if (options[j].CompareTo("Export_PersonAndCard") == 0)
                {
                    mDataSetSelection = ImportExportConstants.DATASET.Export_PersonAndCard;
                    mDiag.Info("Template and operator selected operation match as export person and card data.");
                }
                else if (options[j].CompareTo("InsertOrUpdate_PersonAndCard") == 0)
                {
                    // Here the message is logged only if the selection changes, unlike the other
                    // branches.
                    if (mDataSetSelection != ImportExportConstants.DATASET.InsertOrUpdate_PersonAndCard)
                    {
                        mDataSetSelection = ImportExportConstants.DATASET.InsertOrUpdate_PersonAndCard;
                        mDiag.Info("Template and operator selected operation match as insert or update person and card data.");
                    }
                }
                else if (options[j].CompareTo("Export_Events") == 0)
                {
                    mDataSetSelection = ImportExportConstants.DATASET.Export_Events;
                    mDiag.Info("Template and operator selected operation match as export events.");
                }
                else if (options[j].CompareTo("Delete_Personnel") == 0)
                {
                    mDataSetSelection = ImportExportConstants.DATASET.Delete_Personnel;
                    mDiag.Info("Template and operator selected operation match as delete personnel data.");
                }
                else if (options[j].CompareTo("Delete_Cards") == 0)
                {
                    mDataSetSelection = ImportExportConstants.DATASET.Delete_Cards;
                    mDiag.Info("Template and operator selected operation match as delete card data.");
                }
                else if (options[j].CompareTo("Delete_PersonAndCard") == 0)
                {
                    // The old combined delete name loads as delete cards.
                    mDataSetSelection = ImportExportConstants.DATASET.Delete_Cards;
                    mDiag.Info("Template and operator selected operation match as delete person and card data. This is deprecated and will default to delete cards.");
                }

                mTemplateCultureMatchesSelected = true;

                // Older versions (before 2008.2 release) will not have the language information in the file.
                try
                {
                    // Templates without a culture option go beyond the array; the catch below
                    // treats that as a match.
                    if (App.GetApp.CurrentCulture.CompareTo(options[++j]) != 0)
                    {
                        mTemplateCultureMatchesSelected = false;
                        mDiag.Warn("Template was saved with a different language than the current selected language. The destination columns may not display as mapped.");
                    }
                }
                catch (Exception)
                {
                    // Older templates will not have this metadata, so skip it.
                }

                // Fill the source and destination into the columnMapList
                // Data set the source column maps to.
                List<object> dataSetCollection = new List<object>();
                List<string> metaDataList = new List<string>();

                for (var mapIndex = 0; mapIndex < metaData.Length; ++mapIndex)
                {
                    metaDataList.Add(metaData[mapIndex]);
                }
                
                // Columns are numbered from 1 when they are filled.
                j = 1; // Index is now a one based column position.
                for (var mapIndex = 0; mapIndex < sourceColumns.Length; ++mapIndex)
                {
                    ColumnMap columnMap = new ColumnMap();
                    columnMap.HeaderColumnName = sourceColumns[mapIndex];
                    // The source, destination, unique and metadata rows must have the same length;
                    // a shorter row throws here or below and stops the load.
                    columnMap.Unique = System.Convert.ToBoolean(uniqueColumn[mapIndex]);
                    // Every column gets the same list object, and each fill clears and refills it,
                    // so after the loop all columns share the choices of the last fill.
                    columnMap.DataColumns = dataSetCollection;

                    // Load up the source options.
                    if (mDataSetSelection == ImportExportConstants.DATASET.Export_Events)
                    {
                        FillSelectableDataSet(columnMap, ImportExportConstants.DATASET.Export_Events, userDefinedFields, j);
                    }
                    else if (mDataSetSelection == ImportExportConstants.DATASET.Export_PersonAndCard || mDataSetSelection == ImportExportConstants.DATASET.InsertOrUpdate_PersonAndCard || mDataSetSelection == ImportExportConstants.DATASET.Delete_Cards)
                    {
                        // Delete cards and insert-or-update also use the export person and card
                        // list, but the fill still leaves out the extra card columns when the
                        // template selection is delete cards.
                        FillSelectableDataSet(columnMap, ImportExportConstants.DATASET.Export_PersonAndCard, userDefinedFields, j);
                    }
                    else if (mDataSetSelection == ImportExportConstants.DATASET.Delete_Personnel)
                    {
                        FillSelectableDataSet(columnMap, ImportExportConstants.DATASET.Delete_Personnel, userDefinedFields, j);
                    }

                    // Set the binding value on the combo box list.
                    columnMap.SelectedItem = destinationColumns[mapIndex];
                    columnMap.SelectedMetaDataColumn = metaDataList[mapIndex];
                    AddColumnMap(columnMap);
                    j++;
                }

                // Rows holds the number of mapped columns, not the number of data rows in the
                // file.
                mRows = metaData.Length;
            }
            catch (Exception eLoadTemplate)
            {
                mTemplateValid = false;
                mErrorMessage = eLoadTemplate.Message;
                mDiag.Debug(String.Format("Caught an exception loading a template file. Error - {0}", eLoadTemplate.Message));
            }

            return this;
        }

        /// <summary>
        /// Saves the template.
        /// </summary>
        /// <param name="filePath">The path or just the file name and path of a predetermined file name that was set through OnFileSaveExtensions().</param>
        /// <returns><c>true</c> if the save succeeded; otherwise, <c>false</c>.</returns>
        public bool SaveTemplate(string filePath)
        {
            bool bRet = true;
            string headerColumnsList = string.Empty;
            string sourceColumnsList = string.Empty;
            string uniqueColumnList = string.Empty;
            string metaDataList = string.Empty;
            string optionsList = string.Empty;
            bool first = true;

            try
            {
                foreach (ColumnMap map in mColumnMapList)
                {
                    if (!first)
                    {
                        headerColumnsList += ",";
                    }

                    headerColumnsList += map.HeaderColumnName;

                    if (!first)
                    {
                        sourceColumnsList += ",";
                    }

                    // A selection that is not a ComboBoxItem makes this null, and the next line
                    // throws; the save then returns false.
                    ComboBoxItem selectedItem = map.SelectedItem as ComboBoxItem;
                    string selectedItemValue = selectedItem.Content.ToString();
                    sourceColumnsList += selectedItemValue;

                    if (!first)
                    {
                        uniqueColumnList += ",";
                    }

                    uniqueColumnList += map.Unique;

                    // Match the metadata item to the selected list value.
                    int index = 0;
                    // The metadata is found at the index where the selected display text appears
                    // among the column choices; with no match this column adds no metadata, so the
                    // rows no longer line up.
                    foreach (object item in map.DataColumns)
                    {
                        ComboBoxItem comboItem = item as ComboBoxItem;
                        if (comboItem != null)
                        {
                            string comboValue = comboItem.Content as string; 
                            if(comboValue.CompareTo(selectedItemValue) == 0)
                            {
                                if (!first)
                                {
                                    metaDataList += ",";
                                }

                                metaDataList += map.MetaData[index];
                                break;
                            }
                        }

                        index++;
                    }

                    first = false;
                }

                Escape escape = new Escape(',');
                // This escapes a copy of the field, so the delimeter in memory is left as it is.
                string columnDelimeter = mColumnDelimeter;
                escape.EscapeString(ref columnDelimeter);

                // Option order is date format, delimeter, include header, data set and culture;
                // LoadTemplate reads them in this same order.
                optionsList = string.Format("{0},{1},{2},{3},{4}", mDateFormat, columnDelimeter, mIncludeHeader, mDataSetSelection, App.GetApp.CurrentCulture);
                using (StreamWriter sw = new StreamWriter(filePath))
                {
                    // The first line names the program and its version; the loader starts reading
                    // at the header row after it.
                    string templateHeader = string.Format("{0} {1}", CommonUtilities.SystemClasses.User.GetExecutableName(), CommonUtilities.SystemClasses.User.GetVersionNumber());
                    sw.WriteLine(templateHeader);
                    sw.WriteLine(headerColumnsList);
                    sw.WriteLine(sourceColumnsList);
                    sw.WriteLine(uniqueColumnList);
                    sw.WriteLine(metaDataList);
                    sw.WriteLine(optionsList);

                    sw.Close();

                    mDiag.Info(String.Format("Template {0} saved.", filePath));
                }
            }
            catch (Exception eSaveTemplate)
            {
                bRet = false;
                mDiag.Debug(String.Format("Caught an exception saving a template file. Error - {0}", eSaveTemplate.Message));
            }

            return bRet;
        }

        /// <summary>
        /// Determines whether the photo is in the mapped columns or not.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is photo mapped]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsPhotoMapped()
        {
            bool bRet = false;

            foreach (ColumnMap map in mColumnMapList)
            {
                // True as soon as any column maps a photo; false for an empty list.
                if (map.IsPhoto)
                {
                    bRet = true;
                    break;
                }
            }

            return bRet;
        }
    }
}
