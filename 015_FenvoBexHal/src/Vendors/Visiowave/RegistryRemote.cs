/*
 * Deletes a single registry value on a remote Windows machine through the WMI StdRegProv class.
 * The constructor only builds a ManagementScope for the machine's root\default namespace with the
 * given login. Nothing is contacted until DeleteValue runs, so a wrong machine name or bad login
 * surfaces there as an exception.
 */
using System;
using System.Management;

namespace FenvoBex.Hal.Vendors.Visiowave
{
    /// <summary>
    /// Registry of a remote Windows machine through WMI (StdRegProv), logged in with the given
    /// account.
    /// </summary>
    public class RegistryRemote
    {
        private readonly ManagementScope _scope;

        public RegistryRemote(string userName, string password, string domain, string machine)
        {
            ConnectionOptions options = new ConnectionOptions();
            options.Username = userName;
            options.Password = password;
            if (!string.IsNullOrEmpty(domain))
            {
                // A non-empty domain is sent in the ntlmdomain: form. A null or empty domain
                // leaves Authority unset, so only the user name and password go out.
                options.Authority = "ntlmdomain:" + domain;
            }

            _scope = new ManagementScope(string.Format(@"\\{0}\root\default", machine), options);
        }

        public void DeleteValue(BaseKey baseKey, string subKey, string valueName)
        {
            // Connect runs on every call, so the scope connects on first use.
            _scope.Connect();

            using (ManagementClass registry = new ManagementClass(_scope, new ManagementPath("StdRegProv"), null))
            using (ManagementBaseObject parameters = registry.GetMethodParameters("DeleteValue"))
            {
                // StdRegProv takes the hive as an unsigned integer, so the BaseKey value is passed
                // as its number unchanged.
                parameters["hDefKey"] = (uint)baseKey;
                parameters["sSubKeyName"] = subKey;
                parameters["sValueName"] = valueName;

                using (ManagementBaseObject result = registry.InvokeMethod("DeleteValue", parameters, null))
                {
                    uint returnValue = (uint)result["ReturnValue"];
                    // StdRegProv reports failure in ReturnValue rather than by throwing. Any
                    // nonzero code becomes an Exception that carries the code as it came back.
                    if (returnValue != 0)
                    {
                        throw new Exception(string.Format("Cannot delete registry value {0}\\{1} on the device (error {2}).", subKey, valueName, returnValue));
                    }
                }
            }
        }
    }
}
