/*
 * Defines the library's exception type, which carries an optional ErrorCode alongside the message
 * and inner exception. It also defines a derived exception for camera deletion that passes each
 * argument straight to the matching base constructor.
 */
using System;

namespace FenvoBex.Hal
{
    public class HalException : System.ApplicationException
    {
        /// <summary>
        /// Only the two constructors that take an errorCode set this; the others leave it at the
        /// default value of ErrorCode.
        /// </summary>
        public ErrorCode ErrorCode;

        public HalException(string message)
            : base(message)
        {  }

        public HalException(string message, Exception innerException)
            : base(message, innerException)
        {  }

        public HalException(string message, ErrorCode errorCode)
            : base(message)
        {
            this.ErrorCode = errorCode;
        }

        public HalException(string message, Exception innerException, ErrorCode errorCode)
            : base(message, innerException)
        {
            this.ErrorCode = errorCode;
        }
    }

    /// <summary>
    /// Like the base class, the error-code constructors store the error code in the inherited
    /// ErrorCode field.
    /// </summary>
    public class CameraNotAllowedToBeDeletedException : HalException
    {
        public CameraNotAllowedToBeDeletedException(string message)
            : base(message)
        {
        }

        public CameraNotAllowedToBeDeletedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public CameraNotAllowedToBeDeletedException(string message, ErrorCode errorCode)
            : base(message, errorCode)
        {
        }

        public CameraNotAllowedToBeDeletedException(string message, Exception innerException, ErrorCode errorCode)
            : base(message, innerException, errorCode)
        {
        }
    }
}
