/*
 * Runs a migration of card records from a backup folder into an output folder on a
 * BackgroundWorker thread. The steps run in a fixed order: verify the backup folder, the output
 * folder and the template file, copy the photos, then read every card record through the native
 * extraction library into a records CSV, write the access groups those records use to a second
 * CSV, and write the template with user-defined field names filled in. Each step logs its own
 * failure and returns false, which stops the chain. Every Log call also reports progress to the
 * view using the milestone held in mProgress, so milestones are set before the message that should
 * carry them. A cancellation request is polled between and inside steps, and a cancelled run has
 * the output folder's contents deleted when it completes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using RALTANOR.Elrevex.TopazMigration.Model;
using RALTANOR.Elrevex.TopazMigration.Utilities;
using RALTANOR.Elrevex.TopazMigration.View;

namespace RALTANOR.Elrevex.TopazMigration.Controller
{
    class TopazMigrationController : ITopazMigrationController
    {
        /// <summary>
        /// Singleton model shared with the view; the folder setters below write into it, and the
        /// work thread later reads both folders from it.
        /// </summary>
        ITopazMigrationModel mModel;
        ITopazMigrationView mView;
        /// <summary>
        /// Created anew by each StartExtractionProcess call. IsOperationCancelled and Log
        /// dereference it, so neither may run before extraction has been started.
        /// </summary>
        BackgroundWorker mBgWorker;
        /// <summary>
        /// Last progress percentage: 10 after backup verification, 30 after photos, 35 after UDF
        /// names, 40 after access groups, 40 to 100 across the records, and 100 at the end.
        /// </summary>
        int mProgress;
        /// <summary>
        /// Rows actually written to the records CSV in the current run; skipped, empty and failed
        /// records are not counted.
        /// </summary>
        int numRecordsExtracted;

        /// <summary>
        /// Return codes handled by the caller: -1 means failure with errorString filled, 1 means
        /// the credential is not valid and the record is skipped, and any other value means the out
        /// CARDEMP holds a usable record.
        /// </summary>
        [DllImport("TopazExtractionDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getCardRcd(
                                            [MarshalAs(UnmanagedType.LPStr)] StringBuilder cardEmpFileName,
                                            [MarshalAs(UnmanagedType.LPStr)] StringBuilder syscfgFileName,
                                            int record,
                                            out CARDEMP variable,
                                            [MarshalAs(UnmanagedType.LPStr)] StringBuilder errorString);

        /// <summary>
        /// Returns the number of card records, or -1 with errorString filled on failure.
        /// </summary>
        [DllImport("TopazExtractionDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getCardNumRecords([MarshalAs(UnmanagedType.LPStr)] StringBuilder fileName, [MarshalAs(UnmanagedType.LPStr)] StringBuilder errorString);

        /// <summary>
        /// Returns the number of access group records, or -1 with errorString filled on failure.
        /// </summary>
        [DllImport("TopazExtractionDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getAccessGroupsNumRecords([MarshalAs(UnmanagedType.LPStr)] StringBuilder fileName, [MarshalAs(UnmanagedType.LPStr)] StringBuilder errorString);

        /// <summary>
        /// Fills accessGroupName with the name at the given zero-based record index; -1 means
        /// failure.
        /// </summary>
        [DllImport("TopazExtractionDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getAccessGrpsRcd(
                                                  [MarshalAs(UnmanagedType.LPStr)] StringBuilder fileName,
                                                  [MarshalAs(UnmanagedType.LPStr)] StringBuilder accessGroupName, 
                                                  int record,
                                                  [MarshalAs(UnmanagedType.LPStr)] StringBuilder errorString);

        /// <summary>
        /// Fills udf with the user-defined field name at the given index, called for indexes 0 to
        /// 10; -1 means failure.
        /// </summary>
        [DllImport("TopazExtractionDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getUDFNames(
                                                  [MarshalAs(UnmanagedType.LPStr)] StringBuilder fileName,
                                                  [MarshalAs(UnmanagedType.LPStr)] StringBuilder udf,
                                                  int index,
                                                  [MarshalAs(UnmanagedType.LPStr)] StringBuilder errorString);

        // this table maps id to access group name
        Dictionary<int, string> accessGroups = new Dictionary<int, string>();
        // this table contains names of access groups that are used. This is a subset of above 'acecssGroups' table.
        HashSet<string> accessGroupsUsed = new HashSet<string>();
        /// <summary>
        /// Key is "last,first,middle" exactly as read from the record; the value counts how many
        /// duplicates of that name have been seen, 0 for the first occurrence.
        /// </summary>
        Dictionary<string, int> personNamesList = new Dictionary<string, int>();
        /// <summary>
        /// Slot i holds the name for token {UDF(i+1)} and for header column 18 + i. It must be
        /// filled by GetUserDefinedFieldNames before the header row is built.
        /// </summary>
        string[] udfNames = new string[11];


        public TopazMigrationController(ITopazMigrationView view)
        {
            mView = view;
            mModel = TopazMigrationModel.getInstance();
        }

        public void SetBackupFolder(string path)
        {
            mModel.backupFolder = path;
        }

        public void SetOutputFolder(string path)
        {
            mModel.outputFolder = path;
        }

        /// <summary>
        /// DoWork runs on a thread-pool thread. ProgressChanged and RunWorkerCompleted are raised
        /// through the synchronization context captured by RunWorkerAsync, so with a UI caller they
        /// run on the UI thread.
        /// </summary>
        public void StartExtractionProcess()
        {
            mBgWorker = new BackgroundWorker();
            mBgWorker.WorkerReportsProgress = true;
            mBgWorker.WorkerSupportsCancellation = true;

	        mBgWorker.DoWork += BgDoWork;
            mBgWorker.ProgressChanged += BgProgressChanged;
            mBgWorker.RunWorkerCompleted += BgRunWorkerCompleted;
            mBgWorker.RunWorkerAsync();
            mProgress = 0;
        }

        /// <summary>
        /// Only sets CancellationPending; the work stops at the next place it polls
        /// IsOperationCancelled.
        /// </summary>
        public void CancelExtractionProcess()
        {
            if (mBgWorker != null)
            {
                mBgWorker.CancelAsync();
            }
        }

        /// <summary>
        /// Setting args.Cancel makes RunWorkerCompleted see Cancelled and clear the output folder.
        /// A request that arrives after the last poll still counts as a cancellation.
        /// </summary>
        private void BgDoWork(object sender, DoWorkEventArgs args)
        {
            DoWorkInBg(sender, args);
            // if operation is cancelled while doing background process and not caught through Cancel check, we need to cancel the process anyway
            args.Cancel = IsOperationCancelled();
        }

        /// <summary>
        /// A failure log is written by each step itself, so a plain return here only skips the
        /// remaining steps and the completion message.
        /// </summary>
        private void DoWorkInBg(object sender, DoWorkEventArgs args)
        {
            Log("Topaz Migration Started", TopazMigrationUtilities.INFO_LOGLEVEL);

            // if backup folder verification fails, return
            if (!VerifyBackupFolder(mModel.backupFolder) || IsOperationCancelled())
            {
                return;
            }

            // if output folder verification fails, return
            if (!VerifyOutputFolder(mModel.outputFolder) || IsOperationCancelled())
            {
                return;
            }

            // if template file verification fails, return
            if (!VerifyTemplateFile() || IsOperationCancelled())
            {
                return;
            }

            // if copying pictures to output folder fails, return
            if (!CopyPicturesToOutputFolder())
            {
                return;
            }

            // create csv with topaz records
            try
            {    // if extraction process fails, return
                // Catches exceptions from the native calls, such as a DllNotFoundException, which
                // would otherwise end the worker with an error instead of a logged message.
                if (!ExtractTopazRecords())
                {
                    return;
                }
            }
            catch (Exception exception)
            {
                Log(string.Format("Error occured while extracting Topaz data. Error: {0}", exception.Message), TopazMigrationUtilities.ERROR_LOGLEVEL);
                return;
            }

            Log("Topaz Migration Complete", TopazMigrationUtilities.INFO_LOGLEVEL);
        }

        /// <summary>
        /// Runs whether the work succeeded, failed or was cancelled. Only a cancelled run deletes
        /// the files and subfolders in the output folder, which includes the copied photos and any
        /// partial CSV.
        /// </summary>
        private void BgRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs args)
        {
            if (args.Cancelled)
            {
                Logger.Log("Topaz Migration Cancelled");
                mView.ShowLog("Topaz Migration Cancelled");
                TopazMigrationUtilities.DeleteIntermediateFiles(mModel.outputFolder);
            }
            mView.extractionProcessCompleteCallback();
        }

        /// <summary>
        /// UserState is always the message string passed to Log, so the view gets the text and the
        /// percentage together.
        /// </summary>
        private void BgProgressChanged(object sender, ProgressChangedEventArgs args)
        {
            mView.SetProgress(args.ProgressPercentage);
            mView.ShowLog(args.UserState.ToString());
        }

        /// <summary>
        /// Requires mBgWorker, so it is only valid after StartExtractionProcess.
        /// </summary>
        public bool IsOperationCancelled()
        {
            return mBgWorker.CancellationPending;
        }

        /// <summary>
        /// Copies only the top-level files of the backup photos folder and overwrites same-named
        /// files in the output photos folder. A cancellation is checked after each file, and a
        /// missing photos folder counts as failure.
        /// </summary>
        private bool CopyPicturesToOutputFolder()
        {
            string picturesFolder = Path.Combine(mModel.backupFolder, Constants.PHOTOS_DIR);
            string outputFolder = Path.Combine(mModel.outputFolder, Constants.OUTPUT_FOLDER_PHOTOS_DIR);

            Log(string.Format("Copying picture files to Output Folder '{0}'", mModel.outputFolder), TopazMigrationUtilities.INFO_LOGLEVEL);
            try
            {
                if (Directory.Exists(picturesFolder))
                {
                    if (!Directory.Exists(outputFolder))
                    {
                        Directory.CreateDirectory(outputFolder);
                    }

                    string[] files = Directory.GetFiles(picturesFolder);
                    foreach (string s in files)
                    {
                        File.Copy(s, Path.Combine(outputFolder, Path.GetFileName(s)), true);

                        if (IsOperationCancelled())
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    Log(string.Format("Photos Folder '{0}' doesn't exists.", picturesFolder), TopazMigrationUtilities.ERROR_LOGLEVEL);
                    return false;
                }
            }
            catch (Exception exception)
            {
                Log(string.Format("Error occured while copying picture files to Output folder. Error: {0}", exception.Message), TopazMigrationUtilities.ERROR_LOGLEVEL);
                return false;
            }

            mProgress = 30;

            Log(string.Format("Copied picture files to Output Folder '{0}'", mModel.outputFolder), TopazMigrationUtilities.INFO_LOGLEVEL);
            return true;
        }

        /// <summary>
        /// The order matters. UDF names come first because the header uses them. Access groups come
        /// before the record loop because each row looks its groups up. The used-groups set is
        /// filled during the loop and written after it. Duplicate-name tracking and used groups are
        /// cleared so a second run starts fresh.
        /// </summary>
        private bool ExtractTopazRecords()
        {
            string cardEmpFilename = Path.Combine(mModel.backupFolder, Constants.DATABASE_DIR, Constants.CARDRCD_FILENAME);
            string syscfgFilename = Path.Combine(mModel.backupFolder, Constants.DATABASE_DIR, Constants.SYSCFG_FILENAME);
            StringBuilder cardRcdFile = new StringBuilder(cardEmpFilename);
            StringBuilder syscfgFile = new StringBuilder(syscfgFilename);
            // One 512-character error buffer is shared by all native calls in this method and is
            // logged right after whichever call fails.
            StringBuilder errorString = new StringBuilder(512);
            int numrcds = 0;
            float percentage =0;
            personNamesList.Clear();
            accessGroupsUsed.Clear();
            numRecordsExtracted = 0;

            // get UDF names
            if (!GetUserDefinedFieldNames(syscfgFile, errorString))
            {
                return false;
            }

            mProgress = 35;
            Log("UserDefined field names extracted", TopazMigrationUtilities.INFO_LOGLEVEL);

            // get access groups list, let csv writing fail check 'accessGroups' table
            if (-1 == GetAccessGroups())
            {
                return false;
            }
            mProgress = 40;

            // get number of cardemp records stored in database
            if (-1 == (numrcds = getCardNumRecords(cardRcdFile, errorString)))
            {
                Log(errorString.ToString(), TopazMigrationUtilities.ERROR_LOGLEVEL);
                return false;
            }

            if (IsOperationCancelled())
            {
                return false;
            }

            CARDEMP cardemp;
            int retCode;
            
            string csvFile = Path.Combine(mModel.outputFolder, Constants.CSV_FILENAME);

            CSVWriter writer;

            try
            {
                // create csv file
                writer = new CSVWriter(csvFile);
            }
            catch(Exception exception)
            {
                Log(string.Format("Error while creating CSV File '{0}'. Error: {1}", csvFile, exception.Message), TopazMigrationUtilities.ERROR_LOGLEVEL);
                return false;
            }

            try
            {
                // write csv header
                writer.WriteRow(GetCSVHeaderList());
            }
            catch (Exception exception)
            {
                Log(string.Format("Error while writing CSV Header to CSV File '{0}'. Error: {1}", csvFile, exception.Message), TopazMigrationUtilities.ERROR_LOGLEVEL);
                writer.Dispose();
                return false;
            }

            Log("CSV Header is written to CSV file", TopazMigrationUtilities.INFO_LOGLEVEL);

            Log("Topaz database extraction started", TopazMigrationUtilities.INFO_LOGLEVEL);
            // Loop thru all CARDEMP records
            for (int index = 0; index < numrcds; index++)
            {
                // Record indexes are zero-based. The same CARDEMP local is overwritten on each
                // call.
                retCode = getCardRcd(cardRcdFile, syscfgFile, index, out cardemp, errorString);

                if (-1 == retCode)
                {
                    Log(string.Format("Error while extracting cardemp record '{0}'. Error: {1}", index, errorString.ToString()), TopazMigrationUtilities.ERROR_LOGLEVEL);
                }
                else if (1 == retCode)
                {
                    Log(string.Format("Warning: Credential status is not set as valid for record '{0}', skipping this record", index), TopazMigrationUtilities.WARN_LOGLEVEL);
                }
                else 
                {
                    // An empty last name marks an unused slot. It is skipped without logging or a
                    // progress update.
                    if (cardemp.lastName.Length == 0)    /* Check if empty space in list */
                    {
                        continue;
                    }

                    try
                    {
                        writer.WriteRow(ConvertStructToList(cardemp));
                    }
                    catch (Exception exception)
                    {
                        // A row that fails to write is logged and skipped and is not counted. Its
                        // name and access groups were already recorded by ConvertStructToList.
                        Log(string.Format("Error while writing record '{0}'. Error: {1}", index, exception.Message), TopazMigrationUtilities.ERROR_LOGLEVEL);
                        continue;
                    }
                    numRecordsExtracted++;

                    // Maps record position onto 40 to 100. For example, with numrcds 200 and index
                    // 49: 50/200 = 0.25, so 0.25 × 60 = 15 and 15 + 40 = 55. Logger.Log is used
                    // here rather than Log, so the view only sees the new value with the next Log
                    // message.
                    percentage = (float)(index + 1) / numrcds;
                    mProgress = (int)(percentage * 60) + 40;
                    Logger.Log(string.Format("Topaz record '{0}' extracted.", index));

                    // On cancel, the writer is closed before returning so the completion handler
                    // can delete the partial file.
                    if (IsOperationCancelled())
                    {
                        writer.Dispose();
                        return false;
                    }
                }
            }
            // Disposing flushes and closes the records CSV before the other output files are
            // written.
            writer.Dispose();

            mProgress = 100;
            Log("Topaz records extraction complete", TopazMigrationUtilities.INFO_LOGLEVEL);
            Log(string.Format("Total number of records extracted is {0}", numRecordsExtracted), TopazMigrationUtilities.INFO_LOGLEVEL);

            // The used-groups CSV and the template are written only after all records are
            // processed; a failure in either makes the whole extraction report failure.
            if(!WriteAccessGroupsUsedToCSV())
            {
                return false;
            }

            if(!CreateTemplateFile())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads all 11 names into udfNames, using a new buffer of UDFNMLEN + 1 characters each
        /// time. A blank name becomes a numbered default; for example, a blank name at i = 2
        /// becomes "UserDefined Field 3". The first failing call aborts and returns false.
        /// </summary>
        private bool GetUserDefinedFieldNames(StringBuilder syscfgFile, StringBuilder errorString)
        {
            for (int i = 0; i < 11; i++)
            {
                StringBuilder udf = new StringBuilder(Constants.UDFNMLEN + 1);

                if (-1 == getUDFNames(syscfgFile, udf, i, errorString))
                {
                    Log(errorString.ToString(), TopazMigrationUtilities.ERROR_LOGLEVEL);
                    return false;
                }

                udfNames[i] = udf.ToString().Trim();
                udfNames[i] = udfNames[i].Length == 0 ? "UserDefined Field " + (i+1) : udfNames[i];
            }
            return true;
        }

        /// <summary>
        /// Reads the template from the program's folder, not the output folder, and replaces
        /// tokens {UDF1} to {UDF11} with the extracted names.
        /// </summary>
        private bool CreateTemplateFile()
        {
            string templateFileContents ="";
            
            try
            {
                templateFileContents = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Constants.IMPORT_EXPORT_TEMPLATE_FILENAME));
            }
            catch (Exception exception)
            {
                Log(string.Format("Error while reading import/export template file. Error: {0}", exception.Message), TopazMigrationUtilities.ERROR_LOGLEVEL);
                return false;
            }

            // Token {UDFn} takes udfNames[n - 1]. Replace changes every occurrence, and tokens
            // missing from the template leave the text unchanged.
            for (int i = 1; i <= 11; i++)
            {
                // replace UDF tokens from template file with extracted UDF names from topaz files
                templateFileContents = templateFileContents.Replace("{UDF"+i+"}", udfNames[i-1]);
            }

            string templateFile = Path.Combine(mModel.outputFolder, Constants.IMPORT_EXPORT_TEMPLATE_FILENAME);

            try
            {
                // Overwrites any template already in the output folder.
                File.WriteAllText(templateFile, templateFileContents);
            }
            catch (Exception exception)
            {
                Log(string.Format("Error while writing import/export template file to Output folder. Error: {0}", exception.Message), TopazMigrationUtilities.ERROR_LOGLEVEL);
                return false;
            }

            Log("Import/Export template file written to Output folder", TopazMigrationUtilities.INFO_LOGLEVEL);
            return true;
        }

        /// <summary>
        /// Writes one access group name per line. Names containing a comma or quote are quoted by
        /// WriteRow(string). HashSet enumeration order is not defined, so line order can vary, and
        /// an empty set gives an empty file.
        /// </summary>
        private bool WriteAccessGroupsUsedToCSV()
        {
            string csvFile = Path.Combine(mModel.outputFolder, Constants.ACCESSGRPS_CSV_FILENAME);

            CSVWriter writer;

            try
            {
                writer = new CSVWriter(csvFile);
            }
            catch (Exception exception)
            {
                Log(string.Format("Error while creating CSV File '{0}'. Error: {1}", csvFile, exception.Message), TopazMigrationUtilities.ERROR_LOGLEVEL);
                return false;
            }

            foreach (string accessGroup in accessGroupsUsed)
            {
                try
                {
                    writer.WriteRow(accessGroup);
                }
                catch (Exception exception)
                {
                    Log(string.Format("Error while writing access group to CSV File '{0}'. Error: {1}", csvFile, exception.Message), TopazMigrationUtilities.ERROR_LOGLEVEL);
                    writer.Dispose();
                    return false;
                }
            }

            Log("Access groups written to CSV file", TopazMigrationUtilities.INFO_LOGLEVEL);
            
            writer.Dispose();
            return true;
        }

        /// <summary>
        /// Rebuilds the id-to-name map with 1-based ids: record index i is stored under key i + 1.
        /// A record that fails to read leaves a gap, so that id is later treated as unknown.
        /// </summary>
        private int GetAccessGroups()
        {
            string accessGroupsFile = Path.Combine(mModel.backupFolder, Constants.DATABASE_DIR, Constants.ACCESSGRPS_FILENAME);

            StringBuilder accessGroupsFilename = new StringBuilder(accessGroupsFile);
            StringBuilder errorString = new StringBuilder(512);
            // One buffer is reused for every record; its contents are trimmed and copied into a
            // string before the next call.
            StringBuilder accessGroupName = new StringBuilder(Constants.ACSGRPNAMELEN);

            int numOfAccessGroups = 0;
            accessGroups.Clear();

            if (-1 == (numOfAccessGroups = getAccessGroupsNumRecords(accessGroupsFilename, errorString)))
            {
                Log(errorString.ToString(), TopazMigrationUtilities.ERROR_LOGLEVEL);
                return -1;
            }

            for (int i = 0; i < numOfAccessGroups; i++)
            {
                if (-1 == getAccessGrpsRcd(accessGroupsFilename, accessGroupName, i, errorString))
                {
                    Log(errorString.ToString(), TopazMigrationUtilities.WARN_LOGLEVEL);
                    continue;
                }

                // add id (starts from 1) and access group name to map
                accessGroups.Add(i+1, accessGroupName.ToString().Trim());
            }

            Log("Access Groups extracted.", TopazMigrationUtilities.INFO_LOGLEVEL);
            return 0;
        }

        /// <summary>
        /// Builds the 38-column header: 3 name columns, photo, 5 card columns, 8 access levels, 11
        /// UDF names and 10 fixed fields. The order must match the values added in
        /// ConvertStructToList.
        /// </summary>
        private List<string> GetCSVHeaderList()
        {
            string[] csvHeader ={    "Last Name" , 
                                     "First Name", 
                                     "Middle Name", 
                                     "Photo", 
                                     "Card Number", 
                                     "Issue Code", 
                                     "Card Pin", 
                                     "Card Active From", 
                                     "Card Active To",
                                     "Access Level 1",
                                     "Access Level 2",
                                     "Access Level 3",
                                     "Access Level 4",
                                     "Access Level 5",
                                     "Access Level 6",
                                     "Access Level 7",
                                     "Access Level 8",
                                     udfNames[0],
                                     udfNames[1],   
                                     udfNames[2],        
                                     udfNames[3],
                                     udfNames[4],
                                     udfNames[5],
                                     udfNames[6],
                                     udfNames[7],
                                     udfNames[8],
                                     udfNames[9],
                                     udfNames[10],
                                     "Social Security Number",
                                     "Emergency contact name",
                                     "Emergency Phone Number",
                                     "Emergency contact relationship",
                                     "Vehicle 1 ID or License #",
                                     "Vehicle 1 registration (state)",
                                     "Organization number",
                                     "Supervisor's Name",
                                     "Employee hire date",
                                     "Telephone Extension"
                                 };

            return new List<string>(csvHeader);
        }

        /// <summary>
        /// Builds a row in the same 38-column order as the header. It has side effects: it updates
        /// the duplicate-name counts and the set of used access groups.
        /// </summary>
        private List<string> ConvertStructToList(CARDEMP cardemp)
        {
            List<string> cardEmpAsList = new List<string>(GetPersonName(cardemp));
            cardEmpAsList.Add(GetEmpPhotoFileName(cardemp));
            cardEmpAsList.Add(cardemp.cardNumber.ToString());
            cardEmpAsList.Add(cardemp.issueCode.ToString());

            // A pin of 0 or above 9999 is written as an empty cell. For example, 1234 is written
            // as is, while 0 and 12345 are blank.
            if (cardemp.cardPin == 0 || cardemp.cardPin > 9999)
	        {
                cardEmpAsList.Add("");
	        }
            else
            {
		        cardEmpAsList.Add(cardemp.cardPin.ToString());
	        }

            cardEmpAsList.Add(cardemp.cardActivationFrom);
            cardEmpAsList.Add(cardemp.cardActivationTo);
            cardEmpAsList.Add(GetAccessGroupName(cardemp.accessGroup1));
            cardEmpAsList.Add(GetAccessGroupName(cardemp.accessGroup2));
            cardEmpAsList.Add(GetAccessGroupName(cardemp.accessGroup3));
            cardEmpAsList.Add(GetAccessGroupName(cardemp.accessGroup4));
            cardEmpAsList.Add(GetAccessGroupName(cardemp.accessGroup5));
            cardEmpAsList.Add(GetAccessGroupName(cardemp.accessGroup6));
            cardEmpAsList.Add(GetAccessGroupName(cardemp.accessGroup7));
            cardEmpAsList.Add(GetAccessGroupName(cardemp.accessGroup8));
            cardEmpAsList.Add(cardemp.userDefinedField1.Trim());
            cardEmpAsList.Add(cardemp.userDefinedField2.Trim());
            cardEmpAsList.Add(cardemp.userDefinedField3.Trim());
            cardEmpAsList.Add(cardemp.userDefinedField4.Trim());
            cardEmpAsList.Add(cardemp.userDefinedField5.Trim());
            cardEmpAsList.Add(cardemp.userDefinedField6.Trim());
            cardEmpAsList.Add(cardemp.userDefinedField7.Trim());
            cardEmpAsList.Add(cardemp.userDefinedField8.Trim());
            cardEmpAsList.Add(cardemp.userDefinedField9.Trim());
            cardEmpAsList.Add(cardemp.userDefinedField10.Trim());
            cardEmpAsList.Add(cardemp.userDefinedField11.Trim());
            cardEmpAsList.Add(cardemp.empssn.Trim());
            cardEmpAsList.Add(cardemp.emergencyContactName.Trim());
            cardEmpAsList.Add(cardemp.emergencyContactNumber.Trim());
            cardEmpAsList.Add(cardemp.emergencyContactRelation.Trim());
            cardEmpAsList.Add(cardemp.vechileOrLicenseId.Trim());
            cardEmpAsList.Add(cardemp.vechileRegistrationState.Trim());
            cardEmpAsList.Add(cardemp.empOrganizationNumber.Trim());
            cardEmpAsList.Add(cardemp.empSupervisorName.Trim());
            // The hire date is reformatted with slashes by FormatDate.
            cardEmpAsList.Add(TopazMigrationUtilities.FormatDate(cardemp.emphireDate));
            cardEmpAsList.Add(cardemp.empext.ToString());

            return cardEmpAsList;
        }

        /// <summary>
        /// Returns last, first and middle names. A repeat of an exact name triple gets a counter
        /// appended to the first name. For example, the second "Smith,John," becomes "John_1" and
        /// the third "John_2". The dictionary key stays the original name.
        /// </summary>
        private string[] GetPersonName(CARDEMP cardemp)
        {
            string[] lastNameFirstNameMiddleName = { cardemp.lastName, cardemp.firstName, cardemp.middleName };
            string lastName = cardemp.lastName;
            string firstName = cardemp.firstName;
            string middleName = cardemp.middleName;
            string personName = lastName + "," + firstName + "," + middleName;

            if (personNamesList.ContainsKey(personName))
            {
                int count = personNamesList[personName];
                personNamesList[personName] = ++count;
                lastNameFirstNameMiddleName[1] = firstName + "_" + count;
                string warn = string.Format("Warning: Person name duplicate is found, changing name from {0},{1} to {2},{3} while writing to CSV", lastName, firstName, lastName, lastNameFirstNameMiddleName[1]);
                Log(warn, TopazMigrationUtilities.WARN_LOGLEVEL);
                return lastNameFirstNameMiddleName;
            }
            personNamesList.Add(personName, 0);
            return lastNameFirstNameMiddleName;
        }

        /// <summary>
        /// Converts the short id to the int key. An unknown id, such as 0 when no key 0 exists,
        /// gives an empty cell. Only non-empty names are recorded as used.
        /// </summary>
        private string GetAccessGroupName(short accessGroupId)
        {
            if (accessGroups.ContainsKey(accessGroupId))
            {
                string accessGroupName = accessGroups[accessGroupId];
                if (accessGroupName.Length != 0)
                {
                    accessGroupsUsed.Add(accessGroupName);
                }
                return accessGroupName;
            }
            return string.Empty;
        }

        /// <summary>
        /// Strips every occurrence of PHOTOS_DIR from the stored path; for example,
        /// "BADGER\PHOTOS\abc.jpg" becomes "abc.jpg". The name is kept only if that file exists in
        /// the backup photos folder, which is the folder whose files were copied under the same
        /// names.
        /// </summary>
        private string GetEmpPhotoFileName(CARDEMP cardemp)
        {
	        if (string.IsNullOrEmpty(cardemp.empPhotoFileName))
	        {
                return string.Empty;
	        }

            string imgWithExt = cardemp.empPhotoFileName.Replace(Constants.PHOTOS_DIR, "");

            string photosFolder = Path.Combine(mModel.backupFolder, Constants.PHOTOS_DIR);
            string imgPath = Path.Combine(photosFolder, imgWithExt);

            // verify that file exists on file system, else ignore
            if (File.Exists(imgPath))
            {
                return imgWithExt;
            }
            else
            {
                // do not log any message here
                return string.Empty;
            }
        }

        /// <summary>
        /// Looks in the program's base directory, the same path CreateTemplateFile reads from.
        /// </summary>
        public bool VerifyTemplateFile()
        {
            bool foundFile = File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Constants.IMPORT_EXPORT_TEMPLATE_FILENAME));

            if (!foundFile)
            {
                Log("Import/Export Template file doesn't exists", TopazMigrationUtilities.ERROR_LOGLEVEL);
            }
            return foundFile;
        }

        /// <summary>
        /// Requires the folder, its PHOTOS_DIR and DATABASE_DIR subfolders, and the three data
        /// files in DATABASE_DIR. The first missing item is logged and returns false; success sets
        /// progress to 10.
        /// </summary>
        public bool VerifyBackupFolder(string path)
        {
        	string picturesFolder = Path.Combine(path, Constants.PHOTOS_DIR);
            string databaseFolder = Path.Combine(path, Constants.DATABASE_DIR);

            if (!Directory.Exists(path))
            {
                Log(string.Format("Provided Backup Folder '{0}', doesn't exists!", path), TopazMigrationUtilities.ERROR_LOGLEVEL);
                return false;
            }

            if (!Directory.Exists(picturesFolder))
	        {
                Log(string.Format("Photos Folder doesn't exists under the path '{0}'", path), TopazMigrationUtilities.ERROR_LOGLEVEL);
                return false;
	        }

            if (!Directory.Exists(databaseFolder))
            {
                Log(string.Format("Topaz database Folder doesn't exists under the path '{0}'", path), TopazMigrationUtilities.ERROR_LOGLEVEL);
                return false;
	        }

            string[] dtFiles = { Constants.CARDRCD_FILENAME, Constants.ACCESSGRPS_FILENAME, Constants.SYSCFG_FILENAME };
            foreach (string filename in dtFiles)
            {
                string file = Path.Combine(databaseFolder, filename);
                if (!File.Exists(file))
                {
                    Log(string.Format("'{0}' file not found, under path '{1}'", filename, databaseFolder), TopazMigrationUtilities.ERROR_LOGLEVEL);
                    return false;
                }
            }
            mProgress =10;
            Log(string.Format("Backup folder '{0}' is verified", path), TopazMigrationUtilities.INFO_LOGLEVEL);
            return true;
        }

        /// <summary>
        /// Probes write access by creating a temporary file that is deleted on close. Only
        /// UnauthorizedAccessException fails the check; any other exception is ignored and the
        /// folder is accepted.
        /// </summary>
        public bool VerifyOutputFolder(string path)
        {
        	if (!Directory.Exists(path))
	        {
                Log(string.Format("Output Folder '{0}', doesn't exist", path), TopazMigrationUtilities.ERROR_LOGLEVEL);
                return false;
	        }
            
            try   
            {
                // check write permissions on folder
                using(File.Create(Path.Combine(path, "Access.txt"), 1, FileOptions.DeleteOnClose))
	            {}
            }
            catch (UnauthorizedAccessException)
            {
                Log(string.Format("No Write permissions on Output Folder '{0}'", path), TopazMigrationUtilities.ERROR_LOGLEVEL);
		        return false;
            }
            catch (Exception)
            {
                // ignore any other exceptions
            }

            Log(string.Format("Output folder '{0}' is verified", path), TopazMigrationUtilities.INFO_LOGLEVEL);
            return true;
        }

        /// <summary>
        /// Defaults to error level. Each message goes to the log file and to the view through
        /// ReportProgress, which throws unless WorkerReportsProgress was set, as
        /// StartExtractionProcess does.
        /// </summary>
        private void Log(string log, int logLevel = TopazMigrationUtilities.ERROR_LOGLEVEL)
        {
            Logger.Log(log, logLevel);
            mBgWorker.ReportProgress(mProgress, log);
        }
     }

}
