/*
 * Pairs a failed record's text with its error message for the report's failed-records section.
 */
namespace ImportExportWizard.Reports
{
  /// <summary>
  /// A failed record and the error that caused it to fail.
  /// </summary>
  public struct ErrorRecord
  {
    public string _record;
    public string _error;

    /// <param name="error"></param>
    /// <param name="record"></param>
    public ErrorRecord(string error, string record)
    {
      // Parameter order is error first, then record.
      _record = record;
      _error = error;
    }
  }
}
