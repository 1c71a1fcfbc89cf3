using System;
using System.Linq;
using System.IO;
using CommonUtilities;
using CommonUtilities.Diagnostics;

namespace ImportExportWizard
{
    /// <summary>
    /// Class that holds and checks a custom data template file for exporting and importing data
    /// </summary>
    public class ValidateTemplate
    {
        #region Members

        /// <summary>
        /// For logging diagnostics
        /// </summary>
        private log4net.ILog _diag;

        /// <summary>
        /// The filename of the template file
        /// </summary>
        private string _templateFile;

        /// <summary>
        /// Error message generated from validation
        /// </summary>
        private string _errorMessage;

        /// <summary>
        /// rows that have been split by comma delimeter. These are the
        /// actual items in the template file that are used when 
        /// process export and import
        /// </summary>
        private string[] _rowDelimetedSplit;
        #endregion

        #region Methods

        /// <summary>
        /// Constructor
        /// </summary>
        private ValidateTemplate()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="templateFile"></param>
        public ValidateTemplate(string templateFile)
        {
            // The logger is created per instance so warnings carry this type's name; the private
            // constructor leaves it null, so only this constructor yields a usable validator.
            _diag = CommonUtilities.Diagnostics.Logger.Create(this);
            _templateFile = templateFile;
            // Six slots fix the number of rows a template must have; ValidateTemplateFile reads
            // exactly this many and Options reads the last one.
            _rowDelimetedSplit = new string[6];
        }      

        /// <summary>
        /// Gets the error message if the templated validation fails
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
        }

        /// <summary>
        /// Gets the options for loading the data specified in 
        /// the template
        /// </summary>
        public string Options
        {
            get
            {
                // Returns the sixth row raw, unsplit; it is null until ValidateTemplateFile has
                // read at least six lines.
                return _rowDelimetedSplit[5];
            }
        }

        /// <summary>
        /// Validates the template file for correct structure by reading
        /// the rows it must contain
        /// </summary>
        public bool ValidateTemplateFile()
        {
            bool ret = true;
            StreamReader stream = null;
          
            try
            {
                
                // open the template file
                stream = new StreamReader(_templateFile);

                // read the first 6 rows performing validation
                for (int row = 0; row < _rowDelimetedSplit.Length; ++row)
                {
                    // Lines after the sixth are never read, so a longer file still passes; only a
                    // short file fails.
                    _rowDelimetedSplit[row] = stream.ReadLine();
                    if (_rowDelimetedSplit[row] == null)
                    {
                        // error, template incorrectformatted
                        ret = false;
                        // The loop index is zero based but the message reports the row one based,
                        // so a file with four lines reports row 5 as missing.
                        row += 1;
                        _errorMessage = string.Format(Resources.StringResources.TemplateRowDataIncorrect, row);
                        _diag.Warn(_errorMessage);
                        return ret;
                    }
                }
            }
            catch (Exception ex)
            {
                ret = false;
                // Any open or read failure, such as a missing file or denied access, is turned
                // into a false result plus a message rather than rethrown.
                _errorMessage = string.Format(Resources.StringResources.ErrorValidatingTemplateFile, ex.Message);
                _diag.Warn(_errorMessage);
            }
            finally
            {
                // clean up
                if (stream != null)
                {
                    // Runs on the early return inside the loop as well, so the file handle is
                    // released on every path.
                    stream.Close();
                }
            }
            return ret;
        }

        /// <summary>
        /// Splits a row specified by comma delimeter
        /// Note: row is indexed by 1's not 0's
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public string[] SplitRowCommaDelimeted(int row)
        {
            string[] ret = null;
            // Row is one based; zero, negatives or anything above six give null instead of
            // throwing, so callers must check for null.
            if(row > 0 && row - 1 < _rowDelimetedSplit.Length)
            {
                // Throws if the row was never read, so this is only usable after
                // ValidateTemplateFile returned true.
                ret = _rowDelimetedSplit[row - 1].Split(new char[] { ',' });
            }
            return ret;
        }

        #endregion
    }
}
