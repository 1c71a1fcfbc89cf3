// Stand-in of WPF's System.Windows.Application (PresentationFramework) for test runs under Mono:
// the base class of a wizard's App. It shows no window and runs no message loop.
namespace System.Windows
{
    public class Application
    {
        private static Application _current;

        public Application()
        {
            _current = this;
        }

        public static Application Current
        {
            get { return _current; }
        }
    }
}
