
/*
 * Turns a DiskStatus into a diagnostics message by looking up one text id per status through
 * CoordinatorText.GetText. Unlike most of the converters here, it has no reverse parse. Its
 * messages come from the text lookup rather than from string literals in the code.
 */
namespace FenvoBex.Hal
{
    public class DiskStatusConverter
    {
        public static string GetDisplayText(DiskStatus diskStatus)
        {
            // Starts empty, so a status with no case below returns an empty string and no text
            // lookup happens.
            string statusMsg = string.Empty;
            switch (diskStatus)
            {
                // Unknown is a listed member with its own message, which is different from the
                // empty result an unlisted member gets.
                case DiskStatus.Unknown:
                    statusMsg = CoordinatorText.GetText(TextId.Diagnostics_DiskHealthUnknown);
                    break;
                case DiskStatus.Normal:
                    statusMsg = CoordinatorText.GetText(TextId.Diagnostics_DiskHealthOK);
                    break;
                case DiskStatus.Missing:
                    statusMsg = CoordinatorText.GetText(TextId.Diagnostics_DiskHealthNotInstalled);
                    break;
                case DiskStatus.Sleeping:
                    statusMsg = CoordinatorText.GetText(TextId.Diagnostics_DiskHealthSleeping);
                    break;
                case DiskStatus.SleepingError:
                    statusMsg = CoordinatorText.GetText(TextId.Diagnostics_DiskHealthSleepingError);
                    break;
                case DiskStatus.Failed:
                    statusMsg = CoordinatorText.GetText(TextId.Diagnostics_DiskHealthFailed);
                    break;
                case DiskStatus.FormatRequired:
                    statusMsg = CoordinatorText.GetText(TextId.Diagnostics_DiskHealthFormatRequired);
                    break;
                case DiskStatus.Offline:
                    statusMsg = CoordinatorText.GetText(TextId.Diagnostics_DiskHealthOffline);
                    break;
                case DiskStatus.Formatting:
                    statusMsg = CoordinatorText.GetText(TextId.Diagnostics_DiskHealthFormatting);
                    break;
            }
            return statusMsg;
        }
    }
}
