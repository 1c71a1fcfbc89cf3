using Xunit;

namespace RestExamples.Tests
{
    /// <summary>The programs that list and get one kind of panel object: 001, 006, 008, 016, 021.</summary>
    [Collection("Panel")]
    public class ListAndGetTests
    {
        private readonly PanelFixture _panel;

        public ListAndGetTests(PanelFixture panel)
        {
            _panel = panel;
        }

        [Fact]
        public void AccessLevelExample_ListsAPage()
        {
            string output = _panel.RunOnPanel("AccessLevelExample.exe", "-limit=2", "-start=2");
            Assert.StartsWith("ID;Name;\n2;Access Level 2;\n3;Access Level 3;\n", output.Replace("\r", ""));
            Assert.DoesNotContain("4;Access Level 4;", output);
        }

        [Fact]
        public void AccessLevelExample_GetsOne()
        {
            Assert.Contains("5;Access Level 5;", _panel.RunOnPanel("AccessLevelExample.exe", "-id=5"));
        }

        [Fact]
        public void AccessLevelExample_ReportsAnUnknownId()
        {
            Assert.Contains("Item not found", _panel.RunOnPanel("AccessLevelExample.exe", "-id=99"));
        }

        [Fact]
        public void AccessLevelExample_ReportsAWrongPassword()
        {
            string output = _panel.Run("AccessLevelExample.exe", "-path=" + _panel.ApiPath, "-username=admin", "-password=wrong");
            Assert.Contains("Invalid credentials", output);
            Assert.Contains("error code 401", output);
        }

        [Fact]
        public void AccessLevelExample_PrintsHelpWithoutPassword()
        {
            string output = _panel.Run("AccessLevelExample.exe", "-path=" + _panel.ApiPath, "-username=admin");
            Assert.StartsWith("NAME", output);
        }

        [Fact]
        public void ReaderExample_ListsReaders()
        {
            string output = _panel.RunOnPanel("ReaderExample.exe");
            Assert.Contains("6;Reader 8888-1-1;", output);
            Assert.Contains("9;Reader 8888-2-2;", output);
        }

        [Fact]
        public void ReaderExample_GetsOne()
        {
            Assert.Contains("8;Reader 8888-2-1;", _panel.RunOnPanel("ReaderExample.exe", "-id=8"));
        }

        [Fact]
        public void ReaderExample_PrintsHelpOnBadNumber()
        {
            Assert.StartsWith("NAME", _panel.RunOnPanel("ReaderExample.exe", "-limit=x"));
        }

        [Fact]
        public void DeviceExample_ListsAPage()
        {
            string output = _panel.RunOnPanel("DeviceExample.exe", "-limit=3", "-start=4");
            Assert.StartsWith("ID;Name;\n4;Door 8888-1;\n5;Door 8888-2;\n6;Reader 8888-1-1;\n", output.Replace("\r", ""));
            Assert.DoesNotContain("7;Reader 8888-1-2;", output);
        }

        [Fact]
        public void DeviceExample_GetsOne()
        {
            Assert.Contains("10;Compass Controller;", _panel.RunOnPanel("DeviceExample.exe", "-id=10"));
        }

        [Fact]
        public void DeviceExample_PrintsHelp()
        {
            Assert.StartsWith("NAME", _panel.RunOnPanel("DeviceExample.exe", "-h"));
        }

        [Fact]
        public void InputExample_ListsInputs()
        {
            string output = _panel.RunOnPanel("InputExample.exe");
            Assert.Contains("11;Input (11);inactive;", output);
            Assert.Contains("14;Input (14);inactive;", output);
        }

        [Fact]
        public void InputExample_GetsOne()
        {
            Assert.Contains("12;Input (12);inactive;", _panel.RunOnPanel("InputExample.exe", "-id=12"));
        }

        [Fact]
        public void InputExample_PrintsHelpWithoutPath()
        {
            Assert.StartsWith("NAME", _panel.Run("InputExample.exe", "-username=admin", "-password=demo"));
        }

        [Fact]
        public void UserDefinedFieldExample_ListsAPage()
        {
            string output = _panel.RunOnPanel("UserDefinedFieldExample.exe", "-limit=2", "-start=6");
            Assert.Contains("6;E-mail Address;False;False;", output);
            Assert.Contains("7;User Defined 7;False;True;", output);
        }

        [Fact]
        public void UserDefinedFieldExample_GetsOne()
        {
            Assert.Contains("3;Department;False;False;", _panel.RunOnPanel("UserDefinedFieldExample.exe", "-id=3"));
        }

        [Fact]
        public void UserDefinedFieldExample_PrintsHelp()
        {
            Assert.StartsWith("NAME", _panel.RunOnPanel("UserDefinedFieldExample.exe", "-help"));
        }
    }
}
