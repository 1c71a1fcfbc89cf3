namespace ImportExportWizard.Interfaces
{
    /// <summary>
    /// Interface used to handle presentation and implementation of results
    /// from an import, export or delete task.
    /// </summary>
    public interface IReports
    {
        /// <summary>
        /// Gets or sets the path to the csv file.
        /// </summary>
        /// <value>
        /// The path to the csv file.
        /// </value>
        string CsvFile
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the path to the html report.
        /// </summary>
        /// <value>
        /// The path to the html report.
        /// </value>
        string HtmlFile
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the images directory.
        /// </summary>
        /// <value>
        /// The images directory.
        /// </value>
        string ImagesDirectory
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the image elements start data.
        /// </summary>
        /// <param name="mainHeaderStart">The main header start.</param>
        /// <param name="mainHeaderStop">The main header stop.</param>
        void SetBrandingData(string mainHeaderStart, string mainHeaderStop);

        /// <summary>
        /// Write a general error message.
        /// </summary>
        /// <param name="message">The message.</param>
        void WriteGeneralMessage(string message);

        /// <summary>
        /// Write a csv record with an error message that describes why the row failed.
        /// Row can be a single entity of a row can contain multiple enties.
        /// For example, a row might contain a first name, last name, credential
        /// and photo path, where the record might only have the credential subset mapped.
        /// </summary>
        /// <param name="csvRecord">The CSV record.</param>
        /// <param name="errorMessage">The error message.</param>
        void WriteErrorRecord(string csvRecord, string errorMessage);

        /// <summary>
        /// Creates the report describing the execution results of
        /// the import, export or delete command.
        /// </summary>
        /// <param name="recordsProcessed">The records processed.</param>
        /// <param name="recordsFailed">The records failed.</param>
        /// <param name="recordsSucceeded">The records succeeded.</param>
        /// <param name="recordsInserted">The records inserted.</param>
        void CreateReport(int recordsProcessed, int recordsFailed, int recordsSucceeded, int recordsInserted);
    }
}
