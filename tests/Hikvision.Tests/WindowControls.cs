using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Hikvision.Tests
{
    /// <summary>Looks through a window the host shows (linked into the other test projects that do).</summary>
    internal static class WindowControls
    {
        /// <summary>Every control the control holds, at any depth, each before its own.</summary>
        public static IEnumerable<Control> Descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
        }
    }
}
