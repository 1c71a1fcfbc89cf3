using System;
using System.Linq;

namespace InstallationWizard.Data
{
    /// <summary>
    /// Encapsulates the firmware revision information which 
    /// was obtained from the PanelUpgradeService
    /// </summary>
    public class PanelRevisionInfo
    {
        private string _applicationRevision;
        private string _kernelRevision;
        private string _model;
        private DateTime _dateTime;

        /// <summary>
        /// ctor
        /// </summary>
        public PanelRevisionInfo()
        {
        }

        /// <summary>
        /// Firmware revision of the application 
        /// </summary>
        public string ApplicationRevision 
        {
            get { return _applicationRevision; }
            set { _applicationRevision = value; }
        }


        /// <summary>
        /// True when the application revision is below 1.70, going by the first two dot-separated
        /// numbers. "1.69.3" gives true, while "1.70" and "2.0" give false. The minor part is
        /// compared as an integer, so "1.8" counts as minor 8 and gives true. A null revision, a
        /// single component such as "1", or non-numeric parts all end in the catch and give true.
        /// </summary>
        public bool ReturnsKernelRev
        {
            get 
            {
                try
                {
                    string[] ar = _applicationRevision.Split('.');
                    int n1 = Convert.ToInt32(ar[0]);
                    int n2 = Convert.ToInt32(ar[1]);

                    if ( (n1 > 1) || ((n1 == 1) && (n2 >= 70)) )
                    {
                        return false;
                    }

                    return true;
                }
                catch
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Firmware revision of the kernel 
        /// </summary>
        public string KernelRevision
        {
            get { return _kernelRevision; }
            set { _kernelRevision = value; }
        }
        /// <summary>
        /// Panel model
        /// </summary>
        public string Model
        {
            get { return _model; }
            set { _model = value; }
        }
        /// <summary>
        /// Panel date and time
        /// </summary>
        public DateTime DateTime
        {
            get { return _dateTime; }
            set { _dateTime = value; }
        }
        /// <summary>
        /// Panel time zone
        /// </summary>
        public int TimeZone { get; set; }

    }
}
