namespace ImportExportWizard.Data
{
    /// <summary>
    /// Protects one character inside a comma separated template row: EscapeString puts a
    /// backslash before each occurrence, UnescapeString takes the backslashes away again.
    /// </summary>
    public class Escape
    {
        private const char ESCAPE_CHARACTER = '\\';

        private readonly char _character;

        public Escape(char character)
        {
            _character = character;
        }

        public void EscapeString(ref string text)
        {
            text = text.Replace(_character.ToString(), string.Concat(ESCAPE_CHARACTER, _character));
        }

        /// <summary>
        /// True when the text held an escaped character.
        /// </summary>
        public bool UnescapeString(ref string text)
        {
            string escaped = string.Concat(ESCAPE_CHARACTER, _character);
            bool found = text.Contains(escaped);
            text = text.Replace(escaped, _character.ToString());
            return found;
        }
    }
}
