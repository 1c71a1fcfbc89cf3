/*
 * Records every report the presenter sends to the wizard's pages in one list, so tests can read
 * the reports by type or wait for one. Each interface method stores its argument or a marker
 * string, but ReportNGPPanelInfo and SetVersion keep only one of their arguments. Every add, clear
 * and read locks the list, because reports can come in while a test is reading. WaitFor polls All
 * until a match appears or the time runs out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonUtilities.Data;
using CommonUtilities.Interfaces;
using PanelUpgradeWizard.Data;
using PanelUpgradeWizard.Interfaces;

namespace PanelUpgradeWizard.Tests
{
    /// <summary>
    /// Takes the pages' place towards the presenter (IView, ILoginView, ICallBack, IShutdown) and keeps
    /// everything the presenter reports.
    /// </summary>
    public class WizardView : IView, ILoginView, ICallBack, IShutdown
    {
        private readonly List<object> _reports = new List<object>();

        public void DisplayGeneralMessage(Results message) { Add(message); }

        public void DisplayProgress(Progress progress) { Add(progress); }

        /// <summary>
        /// Markers and login errors are stored as plain strings. They show up in
        /// All&lt;string&gt;() but not in Messages, which reads only Results.
        /// </summary>
        public void ReDirectOnCommunicationsError() { Add("communications error"); }

        public void DisplayLoginError(string error) { Add(error); }

        public void AddNewConsoleLine(NGPBinPartitionInfo ngpBinPartitionInfo) { Add(ngpBinPartitionInfo); }

        /// <summary>
        /// Only the list is kept; the two version strings are dropped.
        /// </summary>
        public void ReportNGPPanelInfo(string ngpFirmwareVersion, string firmwareRevision, List<NGPPanelInfo> panelInfoList) { Add(panelInfoList); }

        /// <summary>
        /// Return codes are stored as boxed longs, and tests count them with All&lt;long&gt;().
        /// </summary>
        public void ExecutionTermination(long returnCode) { Add(returnCode); }

        public void SetVersion(string sourceFileVersion, string firmwareRevision) { Add(sourceFileVersion); }

        public void AddUpgradeResultLine(UpgradeResultLine upgradeResultLine) { Add(upgradeResultLine); }

        public void Shutdown() { Add("shutdown"); }

        private void Add(object report)
        {
            lock (_reports)
                _reports.Add(report);
        }

        public void Clear()
        {
            lock (_reports)
                _reports.Clear();
        }

        public List<T> All<T>()
        {
            // OfType skips nulls and reports of other types, and the copy it builds lets callers
            // enumerate it without the lock.
            lock (_reports)
                return _reports.OfType<T>().ToList();
        }

        /// <summary>Waits for a report of type T that matches, and returns it.</summary>
        public T WaitFor<T>(Func<T, bool> match, int seconds = 60)
        {
            // found is set inside the polled lambda, so after WaitUntil returns it holds the match
            // from the last poll.
            T found = default(T);
            try
            {
                StandInPanel.WaitUntil(() =>
                {
                    found = All<T>().FirstOrDefault(match);
                    // For a reference type, a null result means no match yet, and polling goes on.
                    return found != null;
                }, seconds);
            }
            catch (TimeoutException)
            {
                // On timeout, the message lists every report so far, Results by their Message and
                // others by ToString, to show what came instead.
                throw new TimeoutException("No " + typeof(T).Name + " report as expected; reports: " +
                    string.Join(" | ", All<object>().Select(r => r is Results ? ((Results)r).Message : r.ToString())));
            }
            return found;
        }

        public List<string> Messages
        {
            get { return All<Results>().Select(r => r.Message).ToList(); }
        }
    }
}
