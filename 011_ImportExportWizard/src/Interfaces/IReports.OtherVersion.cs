namespace ImportExportWizard.Interfaces
{
  /// <summary>
  /// IReports interfaces defines the methods that can be performed on a IReport object.
  /// </summary>
  public interface IReports
  {
    /// <summary>
    /// Creates a report object. It will contain all the data written by WriteErrorRecord and WriteGeneralMessage methods.
    /// </summary>
    /// <param name="recordsprocessed">The number of records processed during an import, export or delete.</param>
    /// <param name="recordsfailed">The number of records that failed during an import, export or delete.</param>
    /// <param name="recordSucceeded">The number of records that succeeded during an import, export or delete.</param>
    /// <param name="recordsInserted">The number of records that were inserted during an import.</param>
    void CreateReport(int recordsprocessed, int recordsfailed, int recordSucceeded, int recordsInserted);

    /// <summary>
    /// Writes a record that failed during an import, export or delete, and the reason for the failure.
    /// </summary>
    /// <param name="error">The reason for the record failure.</param>
    /// <param name="csvRecord">The record that failed.</param>
    void WriteErrorRecord(string error, string csvRecord);

    /// <summary>
    /// Writes a general message that would be of informational value for the report. Such as connection lost to remote hub.
    /// This type of information is not related to a specific record for import, export or delete.
    /// </summary>
    /// <param name="message">A general message to include in the report.</param>
    void WriteGeneralMessage(string message);

    /// <summary>
    /// Sets the branding metadata used for the report header colors.
    /// </summary>
    /// <param name="mainHeaderStart"></param>
    /// <param name="mainHeaderStop"></param>
    void SetBrandingData(string mainHeaderStart, string mainHeaderStop);
  }
}
