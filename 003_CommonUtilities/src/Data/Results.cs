using System;

namespace CommonUtilities.Data
{
    /// <summary>
    /// The outcome of an operation handed back to a view: success, a message to show and a message code.
    /// </summary>
    public class Results
    {
        public Results()
        {
            Success = true;
            Message = String.Empty;
        }

        public bool Success { get; set; }

        public bool Complete { get; set; }

        public String Message { get; set; }

        public Constants.ERROR_MESSAGE_CODE MessageCode { get; set; }
    }
}
