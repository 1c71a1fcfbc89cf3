namespace ImportExportWizard.Interfaces
{
    /// <summary>
    /// Interface to handle uploading and downloading image files.
    /// </summary>
    public interface IPhoto
    {
        /// <summary>
        /// Gets or sets the pictures directory.
        /// </summary>
        /// <value>
        /// The pictures directory.
        /// </value>
        string PicturesDirectory
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the host images URL.
        /// </summary>
        /// <value>
        /// The host images URL.
        /// </value>
        string HostImagesURL
        {
            get;
            set;
        }

        /// <summary>
        /// Upload a picture of a person to SelreTro Server.
        /// </summary>
        /// <param name="username">Credentials</param>
        /// <param name="password">Credentials</param>
        /// <param name="localImageName">File name with path.</param>
        /// <param name="ngpImageName">Hash of file name for the image server.</param>
        /// <param name="userId">Uniquely identifies the person.</param>
        /// <param name="revision">Picture revision number.</param>
        /// <param name="csvData">A CSV structured string that represents values for the SelreTro database.</param>
        /// <param name="reportError"></param>
        /// <returns></returns>
        bool UploadPhoto(string username, string password, string localImageName, string ngpImageName, int userId, int revision, string csvData, ref string reportError);

        /// <summary>
        /// Download a picture of a person from SelreTro Server.
        /// </summary>
        /// <param name="imageName">Picture of a person</param>
        /// <param name="reportError"></param>
        /// <returns></returns>
        bool DownloadPhoto(string imageName, ref string reportError);
    }
}
