using System;

namespace ImportExportWizard.Data
{
    /// <summary>
    /// Represents the description and value of a delimeter.
    /// </summary>
    public class Delimeter
    {
        /// <summary>
        /// Description of the delimeter
        /// </summary>
        private string mDescription;

        /// <summary>
        /// The actual delimeter
        /// </summary>
        private string mDelimeter;

        /// <summary>
        /// Gets or sets the description of the delimeter.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get { return mDescription; }
            set { mDescription = value; }
        }

        /// <summary>
        /// Gets or sets the actual delimeter value.
        /// </summary>
        /// <value>The delimeter value.</value>
        public string DelimeterValue
        {
            get { return mDelimeter; }
            set { mDelimeter = value; }
        }
        
        /// <summary>
        /// Returns a <see cref="string"/> that represents the current object.
        /// </summary>
        /// <returns>A <see cref="string"/> that represents the current object.</returns>
        public override string ToString()
        {
            // The description is what a list shows for this delimeter.
            return mDescription;
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Delimeter">Delimeter</see> class.
        /// </summary>
        /// <param name="description">The description.</param>
        /// <param name="value">The delimeter value.</param>
        public Delimeter(string description, char value)
        {
            mDescription = description;
            // The delimeter is held as a one-character string.
            mDelimeter = String.Format("{0}", value);
        }
    }
}
