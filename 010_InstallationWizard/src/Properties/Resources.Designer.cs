namespace InstallationWizard.Properties
{
    /// <summary>
    /// Application resources; Culture is the culture the user interface is shown in.
    /// </summary>
    internal class Resources
    {
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
    }
}
