using System.Collections.Concurrent;
using CommonUtilities.Data;
using CommonUtilities.Interfaces;

namespace ImportExportWizard.Tests
{
    /// <summary>
    /// A wizard page without a window: keeps every call the presenter makes, by name.
    /// </summary>
    public class RecordingView : IView, ILoginView
    {
        private readonly ConcurrentDictionary<string, BlockingCollection<object>> _calls = new ConcurrentDictionary<string, BlockingCollection<object>>();

        private void Add(string name, object argument)
        {
            _calls.GetOrAdd(name, n => new BlockingCollection<object>()).Add(argument);
        }

        /// <summary>The argument of the next call with this name, waiting up to 60 s for it.</summary>
        public T Next<T>(string name)
        {
            object argument;
            if (!_calls.GetOrAdd(name, n => new BlockingCollection<object>()).TryTake(out argument, 60000))
                throw new System.TimeoutException(name);
            return (T)argument;
        }

        /// <summary>The progress reported when the operation is complete.</summary>
        public Progress Completed()
        {
            Progress progress;
            do
            {
                progress = Next<Progress>("DisplayProgress");
            } while (!progress.Complete);
            return progress;
        }

        public void DisplayGeneralMessage(Results message) { Add("DisplayGeneralMessage", message); }
        public void DisplayProgress(Progress progress) { Add("DisplayProgress", progress); }
        public void ReDirectOnCommunicationsError() { Add("ReDirectOnCommunicationsError", null); }
        public void DisplayLoginError(string error) { Add("DisplayLoginError", error); }
    }
}
