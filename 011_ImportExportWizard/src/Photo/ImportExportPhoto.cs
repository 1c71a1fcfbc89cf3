/*
 * Moves user photos between a remote host and the panel. DownloadPhoto fetches a named image over
 * HTTP from HostImagesURL into PicturesDirectory. UploadPhoto reads a file from that same
 * directory and sends it through the web service's SaveUserImage, or sends an empty image to clear
 * the user's photo. Both methods report failures through a bool result and a ref error string, and
 * both log through the shared logger. PicturesDirectory and HostImagesURL must be set before
 * either call. The web service client comes from WebServiceFactory at construction unless it is
 * replaced through ElrevexClient.
 */
using CommonUtilities.AcsWebservices;
using CommonUtilities.Diagnostics;
using CommonUtilities.Interfaces;
using ImportExportWizard.Factories;
using ImportExportWizard.Interfaces;
using ImportExportWizard.Resources;
using log4net;
using System;
using System.IO;
using System.Net;

namespace ImportExportWizard.Photo
{
  /// <summary>
  /// Downloads photos from the controller and uploads photos to users in the remote panel
  /// </summary>
  public class ImportExportPhoto : IPhoto
  {
    /// <summary>
    /// Holds the value assigned to HostImagesURL plus the "/pictures/" suffix, so it already ends
    /// in a slash when image names are appended to it.
    /// </summary>
    private string _hostURL = "";
    private string _picturesDirectory = "";
    private IWebService _elrevexClient;
    private ILog _diag;

    /// <summary>
    /// Gets or Sets the host images URL
    /// </summary>
    public string HostImagesURL
    {
      get
      {
        return _hostURL;
      }
      set
      {
        // The getter returns the suffixed value, so setting "X" reads back as "X/pictures/", and
        // assigning a value read from this property adds the suffix a second time.
        _hostURL = value + "/pictures/";
      }
    }

    /// <summary>
    /// Gets or sets the path to the PIcture's directory
    /// </summary>
    public string PicturesDirectory
    {
      get
      {
        return _picturesDirectory;
      }
      set
      {
        _picturesDirectory = value;
      }
    }

    /// <summary>
    /// Gets or sets the Elrevex web service to use
    /// </summary>
    public IWebService ElrevexClient
    {
      get
      {
        return _elrevexClient;
      }
      set
      {
        _elrevexClient = value;
      }
    }

    /// <summary>
    /// Initializes a new instance of the ImportExportPhoto class.
    /// </summary>
    public ImportExportPhoto()
    {
      // The logger and the web service client are both created here, so ElrevexClient is usable
      // without being set; assigning it later replaces the factory's client for all further
      // uploads.
      _diag = Logger.Create(this);
      _elrevexClient = WebServiceFactory.GetWebService();
    }

    /// <summary>
    /// Downloads a photo image from the controller
    /// </summary>
    /// <param name="imageName"></param>
    /// <param name="reportError"></param>
    /// <returns></returns>
    public bool DownloadPhoto(string imageName, ref string reportError)
    {
      bool returnValue = false;
      // The local target is the image name resolved under PicturesDirectory, and the same name is
      // appended to HostImagesURL to build the source address.
      string localFile = Path.Combine(PicturesDirectory, imageName);
      // Names that resolve outside PicturesDirectory are rejected before any network call, leaving
      // reportError set and nothing downloaded.
      if (!IsWithinPicturesDirectory(localFile))
      {
        reportError = string.Format("Image name is not a file in the pictures directory: {0}", imageName);
        _diag.Error(reportError);
        return false;
      }
      WebClient webClient = new WebClient();
      try
      {
        // DownloadFile writes to localFile and overwrites an existing file of that name; only
        // WebException is caught below, so other exceptions propagate to the caller.
        webClient.DownloadFile(HostImagesURL + imageName, localFile);
        returnValue = true;
      }
      catch (WebException exception)
      {
        reportError = string.Format("Exception occurred: {0}", exception.Message);
        _diag.Fatal(string.Format("Exception occurred: {0}", exception.Message));
      }

      // reportError is written only on failure, so callers must use the return value, not the
      // string, to detect success.
      return returnValue;
    }

    /// <summary>
    /// Uploads a photo into the specified user in the remote panel
    /// </summary>
    /// <param name="username"></param>
    /// <param name="password"></param>
    /// <param name="localImageName"></param>
    /// <param name="ngpFileName"></param>
    /// <param name="userId"></param>
    /// <param name="revision"></param>
    /// <param name="csvData"></param>
    /// <param name="reportError"></param>
    /// <returns></returns>
    public bool UploadPhoto(string username, string password, string localImageName, string ngpFileName, int userId, int revision, string csvData, ref string reportError)
    {
      bool returnValue = false;

      try
      {
        // Cleared first so that a message already held in the caller's variable does not survive a
        // successful call.
        reportError = string.Empty;
        // An empty image name takes the else branch, which sends an empty image to clear the
        // user's photo instead of uploading one.
        if (localImageName.Length > 0)
        {
          string imageFile = Path.Combine(PicturesDirectory, localImageName);
          // Only files under 204800 bytes are sent. A missing file gets size 0 from
          // PictureFileSize, passes this test, and then throws on open into the catch below.
          if (PictureFileSize(imageFile) < 204800L)
          {
            FileInfo fileInfo = new FileInfo(imageFile);
            FileStream fileStream = fileInfo.OpenRead();

            byte[] fileBytes = new byte[fileStream.Length];
            fileStream.Read(fileBytes, 0, (int)fileStream.Length);
            fileStream.Close();

            BinaryData binaryData = new BinaryData();
            binaryData.file = fileBytes;
            // The local name only locates the file on disk; ngpFileName is the name sent along
            // with the bytes.
            binaryData.filename = ngpFileName;

            // Username, password, userId and revision are passed through unchanged, and any
            // exception from the call is caught below and turned into reportError.
            RevisionStatus[] status = ElrevexClient.SaveUserImage(username, password, userId, revision, binaryData);

            if(status != null)
            {
              if(status[0].id == status[0].id)
              {
                returnValue = true;
              }
            }
            else
            {
              // A null status array is the only service result reported as an upload failure.
              reportError = StringResources.ImageUploadFailed;
            }
          }
          else
          {
            reportError = StringResources.Filetolarge;
            returnValue = false;
          }
        }
        else
        {
          BinaryData binaryData = new BinaryData();
          binaryData.file = null;
          binaryData.filename = "";
          _diag.Info(string.Format("Blank out a photo image for record: {0}", csvData));

          // This path returns true unless SaveUserImage throws.
          ElrevexClient.SaveUserImage(username, password, userId, revision, binaryData);
          returnValue = true;
        }
      }
      catch (Exception exception)
      {
        // Every exception in the upload path ends here, including file and service errors, so the
        // method returns false with the message in reportError.
        reportError = string.Format("Exception occurred: {0}", exception.Message);
        _diag.Fatal(string.Format("Exception occurred: {0}", exception.Message));
      }

      return returnValue;
    }

    /// <summary>
    /// Resolves both paths to absolute form and compares them by prefix, ignoring case; an empty
    /// PicturesDirectory means the current directory.
    /// </summary>
    private bool IsWithinPicturesDirectory(string filePath)
    {
      string baseDirectory = Path.GetFullPath(string.IsNullOrEmpty(PicturesDirectory) ? "." : PicturesDirectory);
      // The trailing separator stops a sibling folder such as pics2 from matching the base pics.
      // With base C:\pics, the name ..\x.jpg resolves to C:\x.jpg and is rejected.
      if (!baseDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()))
      {
        baseDirectory += Path.DirectorySeparatorChar;
      }
      return Path.GetFullPath(filePath).StartsWith(baseDirectory, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Gets the size of a picture file
    /// </summary>
    /// <param name="filePath"></param>
    /// <returns></returns>
    public long PictureFileSize(string filePath)
    {
      // Returns 0 when the file cannot be read, for example when it is missing, and logs the
      // exception instead of throwing.
      long size = 0;
      try
      {
        FileInfo fileInfo = new FileInfo(filePath);
        size = fileInfo.Length;
      }
      catch (Exception exception)
      {
        string msg = string.Format("Exception occurred: {0}", exception.Message);
        _diag.Fatal(msg);
      }
      return size;
    }
  }
}
