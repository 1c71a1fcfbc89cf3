using System;

namespace CommonUtilities.Data
{
    /// <summary>
    /// One page of a wizard's navigation stack: its view number and its XAML page.
    /// </summary>
    public class ViewInfo
    {
        public ViewInfo(int viewEnumeration, String uriView)
        {
            ViewEnumeration = viewEnumeration;
            UriView = uriView;
        }

        public int ViewEnumeration { get; set; }

        public String UriView { get; set; }
    }
}
