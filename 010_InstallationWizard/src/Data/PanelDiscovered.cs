using System.Linq;

namespace InstallationWizard.Data
{
    /// <summary>
    /// Encapsulates the information about a panel which
    /// was discovered from the PanelDiscoveryService
    /// </summary>
    public class PanelDiscovered
    {
        /// <summary>
        /// Plain holder with no validation or change notification. Both values are null until set.
        /// </summary>
        private string _name;
        private string _ipAddress;

        /// <summary>
        /// Panel hostname
        /// </summary>
        public string Name 
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Panel IP address
        /// </summary>
        public string IPAddress 
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }
       
    }
}
