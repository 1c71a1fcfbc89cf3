using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace RestExamples.Tests
{
    /// <summary>018 persons and pictures, 012 raw calls, 020 the time-and-attendance report.</summary>
    [Collection("Panel")]
    public class PersonAndReportTests
    {
        private readonly PanelFixture _panel;

        public PersonAndReportTests(PanelFixture panel)
        {
            _panel = panel;
        }

        private string AddPerson(string lastName)
        {
            string output = _panel.RunOnPanel("PersonExample.exe", "-action=add", "-firstName=John", "-middleName=William",
                "-lastName=" + lastName, "-field2=Employee");
            return Regex.Match(output, "ID of the new person is ([0-9]+)").Groups[1].Value;
        }

        private static string TempFile(string name)
        {
            return Path.Combine(Path.GetTempPath(), "RestExamples.Tests." + name);
        }

        [Fact]
        public void PersonExample_ListsPersonsWithFieldColumns()
        {
            string output = _panel.RunOnPanel("PersonExample.exe", "-limit=2", "-start=2");
            Assert.StartsWith("ID;First Name;Middle Name;Last Name;Person ID;Title;", output);
            Assert.Contains("2;F1;M1;L1;F1 M1 L1 Field1;F1 M1 L1 Field2;", output);
            Assert.Contains("3;F2;M2;L2;F2 M2 L2 Field1;;F2 M2 L2 Field3;", output);
        }

        [Fact]
        public void PersonExample_FindsByLastName()
        {
            string output = _panel.RunOnPanel("PersonExample.exe", "-lastName=L2");
            Assert.Contains("3;F2;M2;L2;", output);
            Assert.DoesNotContain("2;F1;M1;L1;", output);
        }

        [Fact]
        public void PersonExample_AddsAPerson()
        {
            string id = AddPerson("Added");
            Assert.Contains(id + ";John;William;Added;;Employee;", _panel.RunOnPanel("PersonExample.exe", "-id=" + id));
        }

        [Fact]
        public void PersonExample_ModifiesAPerson()
        {
            string id = AddPerson("Modified");
            Assert.Contains("Done.", _panel.RunOnPanel("PersonExample.exe", "-action=modify", "-id=" + id, "-firstName=Jane",
                "-middleName=", "-lastName=Modified", "-field3=Sales"));
            Assert.Contains(id + ";Jane;;Modified;;;Sales;", _panel.RunOnPanel("PersonExample.exe", "-id=" + id));
        }

        [Fact]
        public void PersonExample_DeletesAPerson()
        {
            string id = AddPerson("Deleted");
            Assert.Contains("Done.", _panel.RunOnPanel("PersonExample.exe", "-action=delete", "-id=" + id));
            Assert.Contains("error code 204", _panel.RunOnPanel("PersonExample.exe", "-id=" + id));
        }

        [Fact]
        public void PersonExample_UploadsAndDownloadsAPicture()
        {
            string id = AddPerson("Pictured");
            string upload = TempFile("upload.png"), download = TempFile("download.png");
            File.WriteAllBytes(upload, new byte[] { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3, 0, 255 });
            Assert.Contains("Done.", _panel.RunOnPanel("PersonExample.exe", "-action=upload", "-id=" + id, "-file=" + upload));
            Assert.Contains("Done.", _panel.RunOnPanel("PersonExample.exe", "-id=" + id, "-file=" + download));
            Assert.Equal(File.ReadAllBytes(upload), File.ReadAllBytes(download));
        }

        [Fact]
        public void PersonExample_PrintsHelpOnUnknownAction()
        {
            Assert.StartsWith("NAME", _panel.RunOnPanel("PersonExample.exe", "-action=rename", "-id=2"));
        }

        [Fact]
        public void RestCallMethod_GetsJsonWithAutomaticLogin()
        {
            string output = _panel.Run("TruPortalRestCallMethod.exe", "-url=" + _panel.ApiPath + "/holidays?limit=2",
                "-method=GET", "-credentials=admin:demo");
            Assert.Contains("[{\"id\":1,\"name\":\"Holiday Group 1\"},{\"id\":2,\"name\":\"Holiday Group 2\"}]", output);
            Assert.Contains("Return code: 200", output);
        }

        [Fact]
        public void RestCallMethod_PostsARequestFile()
        {
            string request = TempFile("login.json");
            File.WriteAllText(request, "{\"username\":\"admin\",\"password\":\"demo\"}");
            string output = _panel.Run("TruPortalRestCallMethod.exe", "-url=" + _panel.ApiPath + "/auth/login", "-method=POST",
                "-requestFile=" + request);
            Assert.Matches("\\{\"sessionKey\":\"[0-9a-f]+\"\\}", output);
        }

        [Fact]
        public void RestCallMethod_UploadsBinaryAsMultipart()
        {
            string picture = TempFile("multipart.png");
            File.WriteAllBytes(picture, new byte[] { 0x89, 0x50, 0x4E, 0x47, 13, 10, 26, 10 });
            string output = _panel.Run("TruPortalRestCallMethod.exe", "-url=" + _panel.ApiPath + "/persons/3/picture",
                "-method=PUT", "-binaryRequest=true", "-requestFile=" + picture, "-requestName=picture", "-credentials=admin:demo");
            Assert.Contains("Return code: 200", output);
            string download = TempFile("person3.png");
            Assert.Contains("Done.", _panel.RunOnPanel("PersonExample.exe", "-id=3", "-file=" + download));
            Assert.Equal(File.ReadAllBytes(picture), File.ReadAllBytes(download));
        }

        [Fact]
        public void RestCallMethod_PrintsHelpWithoutMethod()
        {
            Assert.StartsWith("NAME", _panel.Run("TruPortalRestCallMethod.exe", "-url=" + _panel.ApiPath + "/persons"));
        }

        [Fact]
        public void TimeAndAttendanceExample_ReportsPresence()
        {
            string cards = TempFile("cards.txt"), entry = TempFile("entry.txt"), exit = TempFile("exit.txt");
            File.WriteAllLines(cards, new[] { "2", "3" });
            File.WriteAllLines(entry, new[] { "Reader 8888-1-1", "Reader 8888-2-1" });
            File.WriteAllLines(exit, new[] { "Reader 8888-1-2", "Reader 8888-2-2" });
            string output = _panel.RunOnPanel("TimeAndAttendanceExample.exe", "-credentials=" + cards, "-entryReaders=" + entry,
                "-exitReaders=" + exit, "-from=2014-01-01 00:00:00", "-to=2014-01-31 23:59:59").Replace("\r", "");
            Assert.Matches("Person `Administrator  `:\n.*\\(duration 04:00:00\\)\\.\n.*\\(duration 04:00:00\\)\\.\n", output);
            Assert.Matches("Person `F2 M2 L2`:\n.*\\(duration 09:15:00\\)\\.\n", output);
        }

        [Fact]
        public void TimeAndAttendanceExample_ReportsAnUnknownCard()
        {
            string cards = TempFile("unknown-cards.txt"), readers = TempFile("readers.txt");
            File.WriteAllLines(cards, new[] { "999" });
            File.WriteAllLines(readers, new[] { "Reader 8888-1-1" });
            string output = _panel.RunOnPanel("TimeAndAttendanceExample.exe", "-credentials=" + cards, "-entryReaders=" + readers,
                "-exitReaders=" + readers, "-from=2014-01-01 00:00:00", "-to=2014-01-31 23:59:59");
            Assert.Contains("Unable to get credential with card number `999`.", output);
        }

        [Fact]
        public void TimeAndAttendanceExample_PrintsHelpWithoutDates()
        {
            Assert.StartsWith("NAME", _panel.RunOnPanel("TimeAndAttendanceExample.exe", "-credentials=c.txt",
                "-entryReaders=e.txt", "-exitReaders=x.txt"));
        }
    }
}
