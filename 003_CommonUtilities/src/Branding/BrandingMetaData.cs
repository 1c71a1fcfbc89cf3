using System;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using CommonUtilities.Data;

namespace CommonUtilities.Branding
{
    /**
	* CommonUtilities.Branding.BrandingMetaData
	* 
	* The branding read from BrandConfiguration.xml. BrandingConfiguration finds this class by name and
	* sets each property named by an element of the file, as a string.
	*/
    public class BrandingMetaData
    {
        public BrandingMetaData()
        {
            SetTruPortalNeutralBrand();
        }

        public string BrandType { get; set; }

        public string BrandName { get; set; }

        public string ProductName { get; set; }

        public string ProductLogoSmall { get; set; }

        public string ProductLogoLarge { get; set; }

        /// <summary>
        /// Colours are given as "red,green,blue", each 0 to 255.
        /// </summary>
        public string MainHeaderColor1 { get; set; }

        public string MainHeaderColor2 { get; set; }

        public string NavMenuSelectedColor1 { get; set; }

        public string NavMenuSelectedColor2 { get; set; }

        public byte[] SmallImageByteArray { get; set; }

        public byte[] LargeImageByteArray { get; set; }

        public Constants.BRANDING_ERRORS BrandingError { get; set; }

        /// <summary>
        /// The small logo read from SmallImageByteArray; null when no logo was loaded.
        /// </summary>
        public ImageSource SmallBitMapImage
        {
            get
            {
                if (SmallImageByteArray == null)
                {
                    return null;
                }
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = new MemoryStream(SmallImageByteArray);
                image.EndInit();
                return image;
            }
        }

        public Color ConvertFromRGBColor(string rgbColor)
        {
            string[] parts = rgbColor.Split(',');
            return Color.FromRgb(Convert.ToByte(parts[0].Trim()), Convert.ToByte(parts[1].Trim()), Convert.ToByte(parts[2].Trim()));
        }

        /// <summary>
        /// The brand name a panel's licence code carries for this brand type.
        /// </summary>
        public string GetBrandTypeName()
        {
            Constants.BRANDTYPE brandType = (Constants.BRANDTYPE)Enum.Parse(typeof(Constants.BRANDTYPE), BrandType, true);
            return brandType == Constants.BRANDTYPE.GOENTRY ? Constants.GOENTRY : Constants.TRUPORTAL;
        }

        public void SetTruPortalNeutralBrand()
        {
            BrandType = Constants.BRANDTYPE.TRUPORTAL.ToString();
            BrandName = Constants.TRUPORTAL;
            ProductName = Constants.TRUPORTAL;
            MainHeaderColor1 = "0,84,147";
            MainHeaderColor2 = "0,56,101";
            NavMenuSelectedColor1 = "255,255,255";
            NavMenuSelectedColor2 = "204,224,240";
        }

        public void SetGoEntryNeutralBrand()
        {
            BrandType = Constants.BRANDTYPE.GOENTRY.ToString();
            BrandName = Constants.GOENTRY;
            ProductName = Constants.GOENTRY;
            MainHeaderColor1 = "94,94,94";
            MainHeaderColor2 = "51,51,51";
            NavMenuSelectedColor1 = "255,255,255";
            NavMenuSelectedColor2 = "224,224,224";
        }
    }
}
