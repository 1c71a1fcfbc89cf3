/*
 * Fixed-layout record that the native card/employee routine fills, marshalled field by field in
 * declaration order as ANSI text. Each ByValTStr field is an inline character array of SizeConst
 * bytes, not a pointer, so the struct's size and every field's offset depend on the exact order,
 * types and sizes below.
 */
using System.Runtime.InteropServices;

namespace RALTANOR.Elrevex.TopazMigration.Model
{
    /// <summary>
    /// One card/employee record as getCardRcd fills it. Each text field holds its length from
    /// Constants plus the terminating null; dates are "MM/DD/YYYY" (activation) and "MMDDYYYY"
    /// (hire date). Access group ids start at 1, 0 means none.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    struct CARDEMP
    {
        /// <summary>
        /// ByValTStr reserves one of the SizeConst characters for the terminating null, so longer
        /// names are cut to SizeConst minus one characters when marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.NAMELEN + 1)] public string lastName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.NAMELEN + 1)] public string firstName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.NAMELEN + 1)] public string middleName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.MAXFILENAMELEN + 1)] public string empPhotoFileName;
        /// <summary>
        /// Ints are four bytes; with default packing the marshaller pads before them to a four-byte
        /// boundary after the preceding text fields.
        /// </summary>
        public int cardNumber;
        public int issueCode;
        public int cardPin;
        /// <summary>
        /// 11 bytes hold the 10 characters of "MM/DD/YYYY" plus the null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)] public string cardActivationFrom;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)] public string cardActivationTo;
        /// <summary>
        /// Eight two-byte group slots; moving, adding or retyping one shifts every later field's
        /// offset.
        /// </summary>
        public short accessGroup1;
        public short accessGroup2;
        public short accessGroup3;
        public short accessGroup4;
        public short accessGroup5;
        public short accessGroup6;
        public short accessGroup7;
        public short accessGroup8;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.NAMELEN + 1)] public string userDefinedField1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.NAMELEN + 1)] public string userDefinedField2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.NAMELEN + 1)] public string userDefinedField3;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.NAMELEN + 1)] public string userDefinedField4;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.NAMELEN + 1)] public string userDefinedField5;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.NAMELEN + 1)] public string userDefinedField6;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.NAMELEN + 1)] public string userDefinedField7;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.NAMELEN + 1)] public string userDefinedField8;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.NAMELEN + 1)] public string userDefinedField9;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.NAMELEN + 1)] public string userDefinedField10;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.NAMELEN + 1)] public string userDefinedField11;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.SSNLEN + 1)] public string empssn;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.NAMELEN + 1)] public string emergencyContactName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.PHONELN + 1)] public string emergencyContactNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.TITLELEN + 1)] public string emergencyContactRelation;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.LICLEN + 1)] public string vechileOrLicenseId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.STATELN + 1)] public string vechileRegistrationState;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.ORGLEN + 1)] public string empOrganizationNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.NAMELEN + 1)] public string empSupervisorName;
        /// <summary>
        /// 9 bytes hold the 8 characters of "MMDDYYYY" plus the null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)] public string emphireDate;
        public int empext;
    }
}
