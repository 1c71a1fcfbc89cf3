/*
 * String constants shared by the program: relative icon paths for the three ping states, IP octet
 * texts, and default login credentials, all fixed at compile time.
 */
using System;

namespace CommonUtilities.Data
{
    public class ConstantValues
    {
        public const string PING_FAILED_IMAGE = "Images\\Failed.ico";
        public const string PING_SUCCESS_IMAGE = "Images\\Success.ico";
        public const string PINGING_IMAGE = "Images\\unknown.ico";
        public const string LINK_LOCAL_OCTET = "169";
        public const string SECONDARY_LINK_LOCAL = "201";
        public const string PRIMARY_LINK_LOCAL = "200";
        /*Lets login as a default user.*/
        public const String DefaultUsername = "admin";
        public const String DefaultPassword = "demo";
    }
}
