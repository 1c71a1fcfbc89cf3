using System;
using System.Linq;
using CommonUtilities.Data;

namespace CommonUtilities.Interfaces
{
    public interface IView
    {

        /// <summary>
        /// Views get results, progress and communication errors through these callbacks.
        /// </summary>
        void DisplayGeneralMessage(Results message);

        void DisplayProgress(Progress progress);

        /// <summary>
        /// This must be called from the GUI thread
        /// </summary>
        void ReDirectOnCommunicationsError();

    }
}
