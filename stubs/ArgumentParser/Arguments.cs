// Stand-in of the command-line parser library: `-name=value` (also `--name=value`, `/name=value`) and bare flags `-name`.
using System;
using System.Collections.Generic;

namespace ArgumentParser
{
    public class Arguments
    {
        private readonly Dictionary<string, string> _parameters =
            new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Arguments(string[] args)
        {
            foreach (string arg in args)
            {
                string text = arg.StartsWith("--") ? arg.Substring(2)
                    : arg.StartsWith("-") || arg.StartsWith("/") ? arg.Substring(1) : null;
                if (string.IsNullOrEmpty(text))
                    continue;
                // Split at the first '=' only: values hold URLs and "user:pass".
                int equals = text.IndexOf('=');
                string name = equals < 0 ? text : text.Substring(0, equals);
                string value = equals < 0 ? "true" : text.Substring(equals + 1);
                if (value.Length > 1 && (value[0] == '"' || value[0] == '\'') && value[value.Length - 1] == value[0])
                    value = value.Substring(1, value.Length - 2);
                _parameters[name] = value;
            }
        }

        /// <summary>The value of the parameter, "true" for a bare flag, or null when it was not given.</summary>
        public string this[string key]
        {
            get
            {
                string value;
                return _parameters.TryGetValue(key, out value) ? value : null;
            }
        }
    }
}
