/*
 * Runs the example programs against the panel fixture and checks their semicolon-separated output.
 * For each program the tests list items, fetch one by id, change a state and read it back, and
 * feed bad arguments to get the help text, which starts with NAME. xUnit gives every class in the
 * "Panel" collection the same PanelFixture instance and does not run those tests in parallel.
 * Because the panel's state carries from one test to the next, tests that activate an output or
 * trigger deactivate it again before they end.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace RestExamples.Tests
{
    /// <summary>The programs that act on the panel: 002 action triggers, 004 doors, 005 events, 017 outputs.</summary>
    [Collection("Panel")]
    public class ActionTests
    {
        private readonly PanelFixture _panel;

        public ActionTests(PanelFixture panel)
        {
            _panel = panel;
        }

        [Fact]
        public void ActionTriggerExample_ListsTriggers()
        {
            string output = _panel.RunOnPanel("ActionTriggerExample.exe");
            // Carriage returns are removed so the expected text matches either line ending;
            // trigger 2 is missing from the list, and ActionTriggerExample_ReportsAnUnknownTrigger
            // relies on that.
            Assert.StartsWith("ID;Name;\n1;Action Trigger 1;\n3;Action Trigger 3;\n4;Action Trigger 4;\n", output.Replace("\r", ""));
        }

        [Fact]
        public void ActionTriggerExample_GetsOne()
        {
            Assert.Contains("3;Action Trigger 3;", _panel.RunOnPanel("ActionTriggerExample.exe", "-id=3"));
        }

        [Fact]
        public void ActionTriggerExample_ActivationDrivesOutput15()
        {
            // Trigger 1 is checked through output 15: activating it shows the output active, and
            // deactivating it shows inactive, which puts the output back the way the listings
            // expect.
            Assert.Contains("Done.", _panel.RunOnPanel("ActionTriggerExample.exe", "-id=1", "-activate=true"));
            Assert.Contains("15;Output (15);active;", _panel.RunOnPanel("OutputExample.exe", "-id=15"));
            Assert.Contains("Done.", _panel.RunOnPanel("ActionTriggerExample.exe", "-id=1", "-activate=false"));
            Assert.Contains("15;Output (15);inactive;", _panel.RunOnPanel("OutputExample.exe", "-id=15"));
        }

        [Fact]
        public void ActionTriggerExample_ReportsAnUnknownTrigger()
        {
            Assert.Contains("Action trigger not found", _panel.RunOnPanel("ActionTriggerExample.exe", "-id=2", "-activate=true"));
        }

        [Fact]
        public void ActionTriggerExample_PrintsHelpOnBadActivate()
        {
            // "yes" is not accepted as an -activate value, so the program prints its help instead
            // of acting.
            Assert.StartsWith("NAME", _panel.RunOnPanel("ActionTriggerExample.exe", "-id=1", "-activate=yes"));
        }

        [Fact]
        public void DoorExample_ListsDoors()
        {
            string output = _panel.RunOnPanel("DoorExample.exe");
            Assert.Contains("4;Door 8888-1;credential-required;False;False;False;", output);
            Assert.Contains("5;Door 8888-2;credential-required;False;False;False;", output);
        }

        [Fact]
        public void DoorExample_GetsOne()
        {
            Assert.Contains("5;Door 8888-2;", _panel.RunOnPanel("DoorExample.exe", "-id=5"));
        }

        [Fact]
        public void DoorExample_GrantAccessIsLogged()
        {
            Assert.Contains("Done.", _panel.RunOnPanel("DoorExample.exe", "-id=5", "-state=grant-access", "-personId=2"));
            // The grant is confirmed in the event log: the latest event (limit 1) of type 5824 on
            // device 5 must name person 2 and door 5.
            string events = _panel.RunOnPanel("EventExample.exe", "-limit=1", "-type=5824", "-deviceId=5");
            Assert.Contains(";5824;Door Momentarily Unlocked;2;L1, F1 M1;5;Door 8888-2;", events);
        }

        [Fact]
        public void DoorExample_PrintsHelpOnUnknownState()
        {
            Assert.StartsWith("NAME", _panel.RunOnPanel("DoorExample.exe", "-id=4", "-state=open"));
        }

        [Fact]
        public void EventExample_ListsFilteredEvents()
        {
            string output = _panel.RunOnPanel("EventExample.exe", "-type=6464", "-deviceId=8");
            Assert.Contains("2;6464;Access Granted;3;L2, F2 M2;8;Reader 8888-2-1;1388654100;", output);
        }

        [Fact]
        public void EventExample_ListsFromStartInReverse()
        {
            string output = _panel.RunOnPanel("EventExample.exe", "-limit=2", "-start=3", "-reverse");
            // Multiline lets ^ match at a line start: the first two events from start 3 in reverse
            // order must be 3 and then 4.
            Assert.Matches(new Regex("^3;.*\n4;", RegexOptions.Multiline), output.Replace("\r", ""));
        }

        [Fact]
        public void EventExample_GetsOne()
        {
            Assert.Contains("1;6464;Access Granted;1;Administrator;6;Reader 8888-1-1;1388649600;",
                _panel.RunOnPanel("EventExample.exe", "-id=1"));
        }

        [Fact]
        public void EventExample_AddsACustomEvent()
        {
            string output = _panel.RunOnPanel("EventExample.exe", "-eventdesc=Test event", "-persondesc=Somebody");
            // The new event's id is read from the program's output and fetched back; with no
            // person or device given, both show as 0.
            string id = Regex.Match(output, "ID of new custom event: ([0-9]+)").Groups[1].Value;
            Assert.Contains(id + ";14591;Test event;0;Somebody;0;;", _panel.RunOnPanel("EventExample.exe", "-id=" + id));
        }

        [Fact]
        public void EventExample_PrintsHelp()
        {
            Assert.StartsWith("NAME", _panel.RunOnPanel("EventExample.exe", "-h"));
        }

        [Fact]
        public void OutputExample_ListsOutputs()
        {
            string output = _panel.RunOnPanel("OutputExample.exe");
            Assert.Contains("15;Output (15);", output);
            Assert.Contains("16;Output (16);", output);
        }

        [Fact]
        public void OutputExample_SetsState()
        {
            // Output 16 is set active and then inactive again, so other tests see it in its
            // starting state.
            Assert.Contains("Done.", _panel.RunOnPanel("OutputExample.exe", "-id=16", "-activate=true"));
            Assert.Contains("16;Output (16);active;", _panel.RunOnPanel("OutputExample.exe", "-id=16"));
            Assert.Contains("Done.", _panel.RunOnPanel("OutputExample.exe", "-id=16", "-activate=false"));
            Assert.Contains("16;Output (16);inactive;", _panel.RunOnPanel("OutputExample.exe", "-id=16"));
        }

        [Fact]
        public void OutputExample_PrintsHelpWithoutUsername()
        {
            // Run is given its arguments directly, with -path and -password but no username, which
            // makes the program print its help.
            Assert.StartsWith("NAME", _panel.Run("OutputExample.exe", "-path=" + _panel.ApiPath, "-password=demo"));
        }
    }
}
