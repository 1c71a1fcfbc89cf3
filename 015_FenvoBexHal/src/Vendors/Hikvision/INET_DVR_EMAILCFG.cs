/*
 * Defines email notification settings: SMTP server and credentials, one sender, three fixed
 * receiver slots each with a name and address, and byte flags for authentication, attachments and
 * mail interval.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
  public interface INET_DVR_EMAILCFG
  {
    string Username { get; set; }
    string Password { get; set; }
    string SenderName { get; set; }
    string SenderAddress { get; set; }
    string ReceiverName1 { get; set; }
    string ReceiverName2 { get; set; }
    string ReceiverName3 { get; set; }
    string ReceiverAddress1 { get; set; }
    string ReceiverAddress2 { get; set; }
    string ReceiverAddress3 { get; set; }
    string SmtpServer { get; set; }
    byte EnableAuthentication { get; set; }
    byte EnableAttachment { get; set; }
    byte MailInterval { get; set; }

  }
}
