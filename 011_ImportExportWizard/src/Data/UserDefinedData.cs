using CommonUtilities.SystemClasses;

namespace ImportExportWizard.Data
{
    /// <summary>
    /// Wraps command line incoming data along with user defined fields.
    /// </summary>
    public class UserDefinedData
    {
        /// <summary>
        /// User required field.
        /// </summary>
        private int mRequired;

        /// <summary>
        /// User secure field.
        /// </summary>
        private int mSecure;

        /// <summary>
        /// Column name which indicates the meta data column.
        /// </summary>
        private string mMetaDataColumnName;

        /// <summary>
        /// Column name which indicates the actual csv column.
        /// </summary>
        private string mColumnName;

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="UserDefinedData"/> is required.
        /// </summary>
        /// <value><c>true</c> if required; otherwise, <c>false</c>.</value>
        public int Required
        {
            get { return mRequired; }
            set { mRequired = value; }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="UserDefinedData"/> is secure.
        /// </summary>
        /// <value><c>true</c> if secure; otherwise, <c>false</c>.</value>
        public int Secure
        {
            get { return mSecure; }
            set { mSecure = value; }
        }
        
        /// <summary>
        /// Gets or sets the name of the meta data column.
        /// </summary>
        /// <value>The name of the meta data column.</value>
        public string MetaDataColumnName
        {
            get { return mMetaDataColumnName; }
            set { mMetaDataColumnName = value; }
        }
        
        /// <summary>
        /// Gets or sets the name of the column.
        /// </summary>
        /// <value>The name of the column.</value>
        public string ColumnName
        {
            get { return mColumnName; }
            set { mColumnName = value; }
        }
    }
}
