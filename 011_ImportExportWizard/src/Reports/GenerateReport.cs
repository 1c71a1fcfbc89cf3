/*
 * Builds an HTML summary of an import, export or delete run and saves it to HtmlFile. Callers
 * first set the branding colors, ReportType, CsvFile and optionally ImagesDirectory. During the
 * run they feed messages through WriteGeneralMessage and failures through WriteErrorRecord, then
 * call CreateReport once with the totals. CreateReport writes the page head straight to an
 * HtmlTextWriter over a StringWriter buffer. It then assembles a four-column HtmlTable of summary,
 * message and failed-record rows, renders the table into the body and saves the buffer. Afterwards
 * the lists and the buffer are emptied, so the same object can build another report.
 */
using ImportExportWizard.Resources;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace ImportExportWizard.Reports
{
  /// <summary>
  /// GenerateReport is used to generate a report using HTML format. The data written to it is the 
  /// records that failed when importing, exporting or deleting from the database.
  /// </summary>
  internal class GenerateReport : Interfaces.IReports
  {
    /// <summary>
    /// Buffer that holds the whole HTML document. _htmlwriter writes into it, and CreateReport
    /// empties it after saving.
    /// </summary>
    private StringWriter _stringWriter;
    private HtmlTextWriter _htmlwriter;
    /// <summary>
    /// Rebuilt by CreateTable on every CreateReport call; it holds the summary, message and
    /// failed-record rows until it is rendered into the body.
    /// </summary>
    private HtmlTable table;
    /// <summary>
    /// Type of report being generate. Could be an import, export or delete
    /// </summary>
    public enum Action
    {
      /// <summary>
      /// Import
      /// </summary>
      Import,
      /// <summary>
      /// Export
      /// </summary>
      Export,
      /// <summary>
      /// Delete
      /// </summary>
      Delete
    };
    /// <summary>
    /// Defaults to Import, the enum's first value, when ReportType is never set.
    /// </summary>
    private Action _reportType;
    /// <summary>
    /// Messages and failed records accumulate across calls until CreateReport renders them and then
    /// clears them.
    /// </summary>
    private List<string> _generalErrList = new List<string>();
    private List<ErrorRecord> _failedRecordList = new List<ErrorRecord>();
    private string _csvFile = "";
    private string _htmlFile = "";
    private string _imagesDirectory = "";
    private log4net.ILog _diag;
    /// <summary>
    /// Null until SetBrandingData is called; string.Format then writes them as empty strings into
    /// the header CSS.
    /// </summary>
    private string _mainHeaderStart;
    private string _mainHeaderStop;

    /// <summary>
    /// Gets or sets CsvFile
    /// </summary>
    public string CsvFile
    {
      get
      {
        return _csvFile;
      }
      set
      {
        _csvFile = value;
      }
    }

    /// <summary>
    /// Gets or sets HtmlFile
    /// </summary>
    public string HtmlFile
    {
      get
      {
        return _htmlFile;
      }
      set
      {
        _htmlFile = value;
      }
    }

    /// <summary>
    /// Gets of sets the path to the Photo's directory
    /// </summary>
    public string ImagesDirectory
    {
      get
      {
        return _imagesDirectory;
      }
      set
      {
        _imagesDirectory = value;
      }
    }
    /// <summary>
    /// Gets or sets ReportType
    /// </summary>
    public Action ReportType
    {
      get
      {
        return _reportType;
      }
      set
      {
        _reportType = value;
      }
    }
    /// <summary>
    /// Get the action description string for a given GenerateReport.Action
    /// </summary>
    public string ReportTypeString
    {
      get
      {
        // Any value other than Export or Import is titled as a delete report.
        if (ReportType == Action.Export)
        {
          return StringResources.ExportReport;
        }
        else if (ReportType == Action.Import)
        {
          return StringResources.ImportReport;
        }
        else
        {
          return StringResources.DeleteReport;
        }
      }
    }

    /// <summary>
    /// Initializes a new instance of the GenerateReport class.
    /// </summary>
    public GenerateReport()
    {
      _stringWriter = new StringWriter();
      _htmlwriter = new HtmlTextWriter(_stringWriter);
      _diag = CommonUtilities.Diagnostics.Logger.Create(this);
    }
    /// <summary>
    /// This method is called to pass the branding start and stop html code.
    /// </summary>
    /// <param name="mainHeaderStart"></param>
    /// <param name="mainHeaderStop"></param>
    public void SetBrandingData(string mainHeaderStart, string mainHeaderStop)
    {
      _mainHeaderStart = mainHeaderStart;
      _mainHeaderStop = mainHeaderStop;
    }

    /// <summary>
    /// This method is called once the import, export, or delete operation has been completed.
    /// </summary>
    /// <param name="recordsprocessed">Total records processed</param>
    /// <param name="recordsfailed">Total failed records</param>
    /// <param name="recordsSucceeded">Total records successfully processed</param>
    /// <param name="recordsInserted">total records inserted into the Elrevex database</param>
    public void CreateReport(int recordsprocessed, int recordsfailed, int recordsSucceeded, int recordsInserted)
    {
      // Order matters: the header opens the html and body tags, the table is rendered inside the
      // open body, and CloseReport closes both tags afterwards.
      CreatePageHeader();

      CreateTable();
      // The summary goes first so it forms the top rows. The optional sections follow below it,
      // messages before failed records.
      CreateSummary(recordsprocessed, recordsfailed, recordsSucceeded, recordsInserted);

      if (_generalErrList.Count > 0)
      {
        CreateGeneralMessageSection();
      }

      if (_failedRecordList.Count > 0)
      {
        CreateFailedRecordsSection();
      }

      // The table is written to the buffer only here, after all rows exist, so rows added later
      // would not appear.
      table.RenderControl(_htmlwriter);
      CloseReport();

      //Save this doc to the html file
      SaveToHTML(_stringWriter.ToString());

      // Clearing the lists and the buffer lets the same instance produce a fresh report; without
      // this, the next report would repeat this one's records and HTML.
      _generalErrList.Clear();
      _failedRecordList.Clear();

      _stringWriter.GetStringBuilder().Remove(0, _stringWriter.GetStringBuilder().Length);
    }

    /// <summary>
    /// Write a failed record and the error that caused it to fail to the report.
    /// </summary>
    /// <param name="error"></param>
    /// <param name="csvRecord"></param>
    public void WriteErrorRecord(string error, string csvRecord)
    {
      // Records keep their arrival order, which sets their numbering and row shading in the
      // failed-records section.
      _failedRecordList.Add(new ErrorRecord(error, csvRecord));
    }

    /// <summary>
    /// This method is used to pass a general message to the report such as, connection lost to
    /// the remote Elrevex panel.
    /// </summary>
    /// <param name="message">The message to include in the report</param>
    public void WriteGeneralMessage(string message)
    {
      _generalErrList.Add(message);
    }

    /// <summary>
    /// Writes the head, including the title and a stylesheet whose theadbk class takes its gradient
    /// from the branding colors. It then opens the body with a heading and the generation time, and
    /// leaves the body open for the table.
    /// </summary>
    private void CreatePageHeader()
    {
      _htmlwriter.RenderBeginTag(HtmlTextWriterTag.Html);
      _htmlwriter.RenderBeginTag(HtmlTextWriterTag.Head);
      _htmlwriter.RenderBeginTag(HtmlTextWriterTag.Title);
      _htmlwriter.Write(ReportTypeString + " " + StringResources.Results);
      _htmlwriter.RenderEndTag();
      _htmlwriter.AddAttribute(HtmlTextWriterAttribute.Type, "text/css");
      _htmlwriter.RenderBeginTag(HtmlTextWriterTag.Style);

      _htmlwriter.Write("body { margin: 2em 2em 2em 2em; font-family: Tahoma; font-size: 9pt;}\n");
      _htmlwriter.Write("h1 {font-size: 2em;}\n");
      _htmlwriter.Write("td {padding-right: 10px;}\n");
      _htmlwriter.Write("table {width: 100%; border-collapse: collapse;}\n");
      _htmlwriter.Write(".theadbk{\n");
      // Branding values are inserted into the CSS exactly as given, so they must already be valid
      // CSS color values.
      _htmlwriter.Write(string.Format("background-image: -ms-linear-gradient(top, {0} 0%, {1} 100%);\n", _mainHeaderStart, _mainHeaderStop));
      _htmlwriter.Write(string.Format("background: {0};\n", _mainHeaderStop));
      _htmlwriter.Write(string.Format("background-image: linear-gradient(top, {0}, {1});\n", _mainHeaderStart, _mainHeaderStop));
      _htmlwriter.Write(string.Format("background-image: -webkit-linear-gradient(top, {0}, {1});\n", _mainHeaderStart, _mainHeaderStop));
      _htmlwriter.Write(string.Format("background-image: -moz-linear-gradient(top, {0}, {1});\n", _mainHeaderStart, _mainHeaderStop));
      _htmlwriter.Write(string.Format("background-image: -o-linear-gradient(top, {0}, {1});\n", _mainHeaderStart, _mainHeaderStop));
      _htmlwriter.Write(string.Format("background-image: -webkit-gradient(linear, left top, left bottom, from({0}), to({1}));\n", _mainHeaderStart, _mainHeaderStop));
      _htmlwriter.Write("width:100%;\n");
      _htmlwriter.Write("height:100%;\n");
      _htmlwriter.Write(string.Format("filter:progid:DXImageTransform.Microsoft.Gradient(endColorstr='{0}', startColorstr='{1}', gradientType='0');\n", _mainHeaderStop, _mainHeaderStart));
      _htmlwriter.Write(string.Format("-ms-filter: progid:DXImageTransform.Microsoft.gradient(GradientType=0,startColorstr='{0}', endColorstr='{1}'); \n", _mainHeaderStop, _mainHeaderStart));
      _htmlwriter.Write("color: white;\n");
      _htmlwriter.Write(string.Format("text-shadow: #{0} 0px 1px 1px;\n", _mainHeaderStart));
      _htmlwriter.Write("text-align:left;}\n");
      _htmlwriter.Write(".rowHeadbk{\n");
      _htmlwriter.Write("background-color:Red;\n");
      _htmlwriter.Write("text-align:left;}\n");
      _htmlwriter.RenderEndTag();
      _htmlwriter.AddAttribute(HtmlTextWriterAttribute.Id, "PageTitle");
      // Closes the head element opened above.
      _htmlwriter.RenderEndTag();

      _htmlwriter.RenderBeginTag(HtmlTextWriterTag.Body);

      _htmlwriter.RenderBeginTag(HtmlTextWriterTag.H1);
      _htmlwriter.Write(ReportTypeString + " " + StringResources.Results);
      _htmlwriter.RenderEndTag();

      _htmlwriter.RenderBeginTag(HtmlTextWriterTag.P);
      App application = App.GetApp;
      // The date and time use App's current culture; an unknown culture name makes this
      // constructor throw out of CreateReport.
      System.Globalization.CultureInfo cultureInformation = new System.Globalization.CultureInfo(application.CurrentCulture);
      // With the en-US culture the combined pattern is M/d/yyyy h:mm:ss tt.
      _htmlwriter.Write(StringResources.Generated + " " + DateTime.Now.ToString(cultureInformation.DateTimeFormat.ShortDatePattern + " " + cultureInformation.DateTimeFormat.LongTimePattern));
      _htmlwriter.RenderEndTag();
      _htmlwriter.WriteLine();
    }

    private void CloseReport()
    {
      // Closes the body and html elements that CreatePageHeader left open; these two calls must
      // stay balanced with those begin tags.
      _htmlwriter.RenderEndTag();
      _htmlwriter.RenderEndTag();
      _htmlwriter.WriteLine();
    }

    private void CreateGeneralMessageSection()
    {
      // Every section uses four columns. Each message sits in a three-column cell after an empty
      // one-column spacer, a 20/80 width split.
      CreateHeaderRow(StringResources.GeneralMessageTitle, 4, false);
      HtmlTableRow dataRow;

      foreach (string error in _generalErrList)
      {
        dataRow = new HtmlTableRow();
        dataRow.Cells.Add(AddCell(" ", 1, "20%"));
        dataRow.Cells.Add(AddCell(error, 3, "80%"));
        table.Rows.Add(dataRow);
      }
    }

    private void CreateFailedRecordsSection()
    {
      // Numbering starts at 1, so the first record's rows are white and the second record's are
      // grey. With three records the shading runs white, #F0F0F0, white.
      int recordnumber = 1;
      CreateHeaderRow(StringResources.FailedRecordsTitle, 4, false);
      HtmlTableRow dataRow;
      foreach (ErrorRecord record in _failedRecordList)
      {
        dataRow = new HtmlTableRow();
        // Each record takes two rows, the record text and then its error, both with the same
        // background so they read as one entry.
        dataRow.Cells.Add(AddCell(record._record, 4, "100%"));
        if (recordnumber % 2 == 0)
        {
          dataRow.BgColor = "#F0F0F0";
        }
        else
        {
          dataRow.BgColor = "#FFFFFF";
        }
        table.Rows.Add(dataRow);

        dataRow = new HtmlTableRow();

        if (recordnumber % 2 == 0)
        {
          dataRow.BgColor = "#F0F0F0";
        }
        else
        {
          dataRow.BgColor = "#FFFFFF";
        }
        dataRow.Cells.Add(AddCell(record._error, 4, "100%"));
        table.Rows.Add(dataRow);
        recordnumber++;
      }
    }

    private void CreateTable()
    {
      // A new table for each report keeps rows from an earlier report out of this one.
      table = new HtmlTable();
      table.CellPadding = 3;
    }

    /// <summary>
    /// isTableHeader picks either the branded gradient class theadbk, which only the summary uses,
    /// or the red rowHeadbk class used by section headers.
    /// </summary>
    private void CreateHeaderRow(string header, int colSpan, bool isTableHeader)
    {
      HtmlTableRow dataRow = new HtmlTableRow();
      HtmlTableCell headerCell = new HtmlTableCell("th");

      headerCell.ColSpan = colSpan;
      if (isTableHeader)
      {
        headerCell.Attributes.Add("class", "theadbk");
      }
      else
      {
        headerCell.Attributes.Add("class", "rowHeadbk");
      }
      headerCell.Controls.Add(new LiteralControl(header));
      dataRow.Cells.Add(headerCell);

      table.Rows.Add(dataRow);
    }

    /// <summary>
    /// Builds the summary rows and a matching comma-separated log line in the same order, so the
    /// log records the same totals as the report.
    /// </summary>
    private void CreateSummary(int recordsprocessed, int recordsfailed, int recordSucceeded, int recordsInserted)
    {
      string logMessage = string.Empty;

      CreateHeaderRow(ReportTypeString + " " + StringResources.Summary, 4, true);

      AddSummaryRow(StringResources.TotalRecordsProcessed, recordsprocessed.ToString());
      logMessage = string.Format("{0} - {1}", StringResources.TotalRecordsProcessed, recordsprocessed.ToString());

      // Only the label of the success row depends on the report type; the count shown is always
      // recordSucceeded.
      if (ReportType == Action.Delete)
      {
        AddSummaryRow(StringResources.TotalRecordsDeleted, recordSucceeded.ToString());
        logMessage += string.Format(",{0} - {1}", StringResources.TotalRecordsDeleted, recordSucceeded.ToString());
      }
      else if (ReportType == Action.Export)
      {
        AddSummaryRow(StringResources.TotalRecordsExported, recordSucceeded.ToString());
        logMessage += string.Format(",{0} - {1}", StringResources.TotalRecordsExported, recordSucceeded.ToString());
      }
      else
      {
        AddSummaryRow(StringResources.TotalRecordsSuccessful, recordSucceeded.ToString());
        logMessage += string.Format(",{0} - {1}", StringResources.TotalRecordsSuccessful, recordSucceeded.ToString());
      }

      AddSummaryRow(StringResources.TotalRecordsFailed, recordsfailed.ToString());
      logMessage += string.Format(",{0} - {1}", StringResources.TotalRecordsFailed, recordsfailed.ToString());
      if (ReportType == Action.Import)
      {
        // The update count is derived rather than passed in: with 10 successes and 4 inserts, the
        // report shows 6 updated.
        int recordsupdated = recordSucceeded - recordsInserted;
        AddSummaryRow(StringResources.TotalRecordsUpdated, recordsupdated.ToString());
        logMessage += string.Format(",{0} - {1}", StringResources.TotalRecordsUpdated, recordsupdated.ToString());
        AddSummaryRow(StringResources.TotalRecordsInserted, recordsInserted.ToString());
        logMessage += string.Format(",{0} - {1}", StringResources.TotalRecordsInserted, recordsInserted.ToString());
      }
      // The CSV path row is always shown, even when the path is empty; the photos row appears only
      // when ImagesDirectory is non-empty.
      AddSummaryRow(StringResources.ExportFilePath, _csvFile);
      if (_imagesDirectory.Length > 0)
      {
        AddSummaryRow(StringResources.PhotosDirectory, _imagesDirectory);
      }
      _diag.Info(logMessage);
    }

    /// <summary>
    /// Splits a row into a one-column key at 30% and a three-column value at 70%, matching the
    /// table's four-column layout.
    /// </summary>
    private void AddSummaryRow(string key, string value)
    {
      HtmlTableRow dataRow = new HtmlTableRow();

      dataRow.Cells.Add(AddCell(key, 1, "30%"));
      dataRow.Cells.Add(AddCell(value, 3, "70%"));
      table.Rows.Add(dataRow);
    }

    private HtmlTableCell AddCell(string data, int colSpan, string width)
    {
      HtmlTableCell cell = new HtmlTableCell();
      cell.ColSpan = colSpan;
      cell.Width = width;
      // HtmlEncode makes record text containing characters such as < or & display literally
      // instead of being read as markup.
      cell.Controls.Add(new LiteralControl(System.Net.WebUtility.HtmlEncode(data)));
      return cell;
    }
    /// <summary>
    /// This creates a Html document file with the string data passed to this method.
    /// </summary>
    /// <param name="htmlDocument"></param>
    private void SaveToHTML(string htmlDocument)
    {
      // File.Create overwrites any existing report at HtmlFile, and Encoding.UTF8 writes a byte
      // order mark first. Errors are logged and printed but never rethrown to CreateReport.
      try
      {
        FileStream fs = File.Create(HtmlFile);
        StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);
        sw.Write(htmlDocument);
        sw.Close();
      }
      catch (Exception e)
      {
        _diag.Error(string.Format("Caught an exception attempting to save the Html report. Error - {0}", e.Message));
        Console.WriteLine(e.ToString());
      }
    }
  }
}
