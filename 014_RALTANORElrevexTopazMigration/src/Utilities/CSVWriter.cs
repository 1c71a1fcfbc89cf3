using System.IO;
using System.Text;
using System.Collections.Generic;

namespace RALTANOR.Elrevex.TopazMigration.Utilities
{
    /// <summary>
    /// Quotes a field only when it holds a comma or double quote, doubling inner quotes: a"b,c
    /// becomes "a""b,c". Fields with line breaks are written unquoted.
    /// </summary>
    public class CSVWriter : StreamWriter
    {
        public CSVWriter(Stream stream)
            : base(stream)
        {
        }

        /// <summary>
        /// Overwrites any existing file and writes UTF-8 with a byte order mark.
        /// </summary>
        public CSVWriter(string filename)
            : base(filename, false, Encoding.UTF8)
        {
        }

        /// <summary>
        /// Writes a single row to a CSV file.
        /// </summary>
        /// <param name="row">The row to be written</param>
        public void WriteRow(string row)
        {
            StringBuilder builder = new StringBuilder();

            if (row.IndexOfAny(new char[] { '"', ',' }) != -1)
            {
                builder.AppendFormat("\"{0}\"", row.Replace("\"", "\"\""));
            }
            else
            {
                builder.Append(row);
            }

            WriteLine(builder.ToString());
        }

        public void WriteRow(List<string> row)
        {
            StringBuilder builder = new StringBuilder();
            bool firstColumn = true;
            foreach (string value in row)
            {
                // Add separator if this isn't the first value
                if (!firstColumn)
                    builder.Append(',');
                // Implement special handling for values that contain comma or quote
                // Enclose in quotes and double up any double quotes
                if (value.IndexOfAny(new char[] { '"', ',' }) != -1)
                    builder.AppendFormat("\"{0}\"", value.Replace("\"", "\"\""));
                else
                    builder.Append(value);
                firstColumn = false;
            }
            WriteLine(builder.ToString());
        }
    }
}
