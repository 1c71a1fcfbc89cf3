/*
 * Exercises ElrevexClientWrapper over SOAP against StandInPanel, a panel the tests run locally.
 * Most tests share one panel and one wrapper through the Connected fixture, which has already
 * found the endpoint and logged in, so anything a test changes on that panel stays for the tests
 * that run after it. Tests that would break the shared login or data start their own panel and
 * wrapper inside a using block. Examples are changing the admin password and deleting a user.
 * Files reach the panel through the chunked Upload helper before the call that reads them.
 */
using System;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
using CommonUtilities.AcsWebservices;
using CommonUtilities.Data;
using CommonUtilities.Interfaces;
using CommonUtilities.WebService;
using Xunit;

namespace CommonUtilities.Tests
{
    /// <summary>
    /// ElrevexClientWrapper against the stand-in panel over SOAP: the calls the wizards make.
    /// </summary>
    public class ElrevexClientWrapperTests : IClassFixture<ElrevexClientWrapperTests.Connected>
    {
        private const string U = StandInPanel.User;
        private const string P = StandInPanel.Password;

        /// <summary>One stand-in panel, found by the wrapper and logged in to, shared by the tests of this class.</summary>
        public sealed class Connected : IDisposable
        {
            public readonly StandInPanel Panel = new StandInPanel();
            public readonly ElrevexClientWrapper Wrapper;

            public Connected()
            {
                // Connect asserts that discovery succeeds. If the panel cannot be found, this
                // constructor throws, and xUnit then fails every test of the class.
                Wrapper = Connect(Panel.Address);
            }

            public void Dispose()
            {
                Panel.Dispose();
            }
        }

        private readonly StandInPanel _panel;
        private readonly ElrevexClientWrapper _wrapper;

        /// <summary>
        /// xUnit builds a new instance for each test but passes the same fixture each time. Added
        /// cards, output states, the clock and network settings therefore carry over between tests.
        /// That is why tests look things up by value instead of assuming counts.
        /// </summary>
        public ElrevexClientWrapperTests(Connected connected)
        {
            _panel = connected.Panel;
            _wrapper = connected.Wrapper;
        }

        /// <summary>
        /// IsWebServiceAvailable has to run before Login because it is what sets EndPointAddress,
        /// as the first test checks. The users that Login returns are dropped here, since only the
        /// wrapper's state is needed.
        /// </summary>
        private static ElrevexClientWrapper Connect(string address)
        {
            ElrevexClientWrapper wrapper = new ElrevexClientWrapper();
            string firmwareVersion;
            bool isSSL;
            Assert.True(wrapper.IsWebServiceAvailable(address, out firmwareVersion, false, out isSSL));
            wrapper.Login(U, P);
            return wrapper;
        }

        [Fact]
        public void FindsThePlainHttpEndpointAfterHttpsFails()
        {
            ElrevexClientWrapper wrapper = new ElrevexClientWrapper();
            string firmwareVersion;
            bool isSSL;

            Assert.True(wrapper.IsWebServiceAvailable(_panel.Address, out firmwareVersion, false, out isSSL));
            Assert.False(isSSL);
            Assert.Equal("http://" + _panel.Address + "/", wrapper.EndPointAddress);
            Assert.Equal("1.0.612", firmwareVersion);
        }

        [Fact]
        public void FindsPort443WhenHttpsAndHttpFail()
        {
            using (StandInPanel panel443 = new StandInPanel(443))
            {
                ElrevexClientWrapper wrapper = new ElrevexClientWrapper();
                string firmwareVersion;
                bool isSSL;

                // The address has no port, yet the endpoint found is http on 443, the port this
                // second panel listens on. The using block disposes that panel when the test ends.
                Assert.True(wrapper.IsWebServiceAvailable("127.0.0.1", out firmwareVersion, false, out isSSL));
                Assert.Equal("http://127.0.0.1:443/", wrapper.EndPointAddress);
            }
        }

        [Fact]
        public void FindsNoEndpointWhereNothingListens()
        {
            ElrevexClientWrapper wrapper = new ElrevexClientWrapper();
            string firmwareVersion;
            bool isSSL;

            // FreePort gives a port with no listener, so every probe fails and the call returns
            // false. The out values are not checked in that case.
            Assert.False(wrapper.IsWebServiceAvailable("127.0.0.1:" + StandInPanel.FreePort(), out firmwareVersion, false, out isSSL));
        }

        [Fact]
        public void LoginAnswersTheUserOfTheLogin()
        {
            // The first element of the array Login returns is the logged-in user: admin, whose
            // person id is 1.
            User[] users = _wrapper.Login(U, P);

            Assert.Equal("admin", users[0].loginName);
            Assert.Equal(1, users[0].person.id);
        }

        [Fact]
        public void LoginWithAWrongPasswordIsRefused()
        {
            // A refused login comes back as a SOAP FaultException rather than as a return value.
            Assert.Throws<FaultException>(() => _wrapper.Login(U, "wrong"));
        }

        [Fact]
        public void PermissionLevelComesFromTheRoleOfTheLogin()
        {
            // The admin role is expected to hold all three flags at once for the firmware update
            // object.
            Assert.Equal(Constants.PERMISSION.READ | Constants.PERMISSION.CUD | Constants.PERMISSION.EXECUTE,
                         _wrapper.GetPermissionLevel(U, P, Constants.PERMISSION_OBJECT.FIRMWARE_UPDATE));
        }

        [Fact]
        public void ModifyUserChangesTheLoginPassword()
        {
            // This test uses its own panel because the new password would make every later Login
            // with P fail on the shared one.
            using (StandInPanel panel = new StandInPanel())
            {
                ElrevexClientWrapper wrapper = Connect(panel.Address);
                User admin = wrapper.Login(U, P)[0];
                admin.password = "n3w-secret";
                int soapErrorCode;

                wrapper.ModifyUser(U, P, admin, out soapErrorCode);

                Assert.Throws<FaultException>(() => wrapper.Login(U, P));
                Assert.Equal("admin", wrapper.Login(U, "n3w-secret")[0].loginName);
            }
        }

        [Fact]
        public void AddCardAddsACredentialOfAPerson()
        {
            // The card number is unique to this test, so Single finds exactly the card it added.
            Card card = new Card { cardNumber = "777001", pin = "4321", credential = new Credential { personId = 2, accessGroup1 = 3 } };

            int? id = _wrapper.AddCard(U, P, card);

            // A page of 1000 from offset 0 is assumed to hold every card on the panel, including
            // the new one.
            Card added = _wrapper.GetCards(U, P, 1000, 0).Single(c => c.cardNumber == "777001");
            Assert.Equal(id, added.id);
            Assert.Equal(2, added.credential.personId);
            Assert.Equal(3, added.credential.accessGroup1);
        }

        [Fact]
        public void SavedUserImageIsServedUnderPictures()
        {
            byte[] image = { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 };

            // The panel must serve the stored bytes back unchanged under /pictures/ plus the name
            // the person record now holds. The download sends no credentials.
            _wrapper.SaveUserImage(U, P, 2, 0, new BinaryData { file = image, filename = "2.jpg" });

            string picture = _wrapper.GetUser(U, P, 2).person.picture;
            using (WebClient client = new WebClient())
                Assert.Equal(image, client.DownloadData("http://" + _panel.Address + "/pictures/" + picture));
        }

        [Fact]
        public void HistoricalEventsResolvedCarryTheEventTexts()
        {
            // The texts are resolved for en-US, so event 1 comes back with the English
            // description.
            EventResolved first = _wrapper.GetHistoricalEventsResolved(U, P, "en-US", 0).First();

            Assert.Equal(1, first.id);
            Assert.Equal("Access Granted", first.description);
        }

        [Fact]
        public void AccessGroupsAreTheAccessLevels()
        {
            Assert.Equal("Access Level 1", _wrapper.GetAccessGroups(U, P, 100, 0).First(a => a.id == 1).name);
        }

        [Fact]
        public void IOBoardsAndDevicesShowTheDoorController()
        {
            IOBoard board = _wrapper.GetIOBoards(U, P, 10, 0).Single();
            Device[] devices = _wrapper.GetDevices(U, P, 100, 0);

            // The board with serial 8888 hangs off device 3, and device 4 is a child of device 3.
            // Together they show the controller tree.
            Assert.Equal(8888, board.serialNumber);
            Assert.Equal(3, board.device.devID);
            Assert.Equal(3, devices.Single(d => d.devID == 4).parentID);
        }

        [Fact]
        public void UpdateOutputPointStateActivatesTheOutput()
        {
            Output output = _wrapper.GetOutputs(U, P, 10, 0).First();
            HardwareStatus[] status;

            // The output is switched on by its device id. Its OUTPUTSTATUS entry must then read 1,
            // and that state stays on the shared panel.
            Assert.Equal(0, _wrapper.UpdateOutputPointState(U, P, output.device.devID, 1));
            _wrapper.GetHardwareStatus(U, P, output.device.devID, 0, out status);

            Assert.Equal(1, status[0].statusArray.Single(s => s.type == Constants.OUTPUTSTATUS).value);
        }

        [Fact]
        public void RebootIsLoggedAsANewEvent()
        {
            // The latest id must be read before the reboot so that GetNewEvents returns only
            // events after it. The last of those must come from the controller.
            int lastId = _wrapper.GetLatestEvent(U, P)[0].id;

            Assert.Equal(0, _wrapper.RebootController(U, P));

            Assert.Equal("Controller", _wrapper.GetNewEvents(U, P, lastId).Last().deviceAddress);
        }

        [Fact]
        public void ModifyTimeDateSetsThePanelClock()
        {
            // This sets 2030-06-15 12:00:00 with timezone 5, and the panel must report the year
            // and timezone back. The shared panel keeps this clock afterwards.
            TimeDate time = new TimeDate { currentYear = 2030, currentMonth = 6, currentDay = 15, currentHour = 12, currentMin = 0, currentSecond = 0, timezone = 5 };

            Assert.Equal(0, _wrapper.ModifyTimeDate(U, P, time));

            TimeDate panelTime = _wrapper.GetTimeDate(U, P)[0];
            Assert.Equal(2030, panelTime.currentYear);
            Assert.Equal(5, panelTime.timezone);
        }

        [Fact]
        public void ModifyNetworkParametersChangesTheSettings()
        {
            NetworkParams network = _wrapper.GetNetworkParameters(U, P)[0];
            // The starting value of 0 holds only because no other test of the class changes DHCP.
            Assert.Equal(0, network.usingDHCP);
            network.usingDHCP = 1;

            _wrapper.ModifyNetworkParameters(U, P, network);

            Assert.Equal(1, _wrapper.GetNetworkParameters(U, P)[0].usingDHCP);
        }

        [Fact]
        public void UploadedFirmwarePassesTheChecksumCheck()
        {
            // The 25-byte image with chunks of 10 goes up as 10, 10 and 5 bytes: begin, continue,
            // finish. The session key must be fetched first and passed to every chunk.
            byte[] image = Encoding.ASCII.GetBytes(new string('x', 25));
            string key = _wrapper.GetSessionKey(U, P);

            Upload(key, "signed.content", FileTypes.SIGNED_FILE_TYPE, image, 10);

            Assert.Equal(0, _wrapper.ValidateFirmwareCksum(U, P, "signed.content", 0));
        }

        [Fact]
        public void RestoreFromBackupBringsBackTheBackedUpData()
        {
            // This test uses its own panel because it deletes user 3 from the data it then
            // restores.
            using (StandInPanel panel = new StandInPanel())
            {
                ElrevexClientWrapper wrapper = Connect(panel.Address);
                string backupFilename = null;
                // InitBackup fills backupFilename through the ref argument and returns the
                // backup's size. The download must return exactly that many bytes.
                int size = wrapper.InitBackup(U, P, 1, ref backupFilename);
                byte[] backup;
                using (WebClient client = new WebClient())
                {
                    client.Credentials = new NetworkCredential(U, P);
                    backup = client.DownloadData("http://" + panel.Address + "//" + backupFilename);
                }
                Assert.Equal(size, backup.Length);
                wrapper.DeleteUser(U, P, 3);

                // The backup is sent back under the same file name in chunks of 10000, and only
                // then can RestoreFromBackup bring user 3 back.
                Upload(wrapper, wrapper.GetSessionKey(U, P), backupFilename, FileTypes.BACKUP_FILE_TYPE, backup, 10000);

                Assert.Equal(0, wrapper.RestoreFromBackup(U, P, 1));
                Assert.Equal(3, wrapper.GetUser(U, P, 3).person.id);
            }
        }

        private void Upload(string key, string name, FileTypes type, byte[] data, int chunk)
        {
            // Sends through the shared fixture wrapper.
            Upload(_wrapper, key, name, type, data, chunk);
        }

        /// <summary>Sends the file in chunks as the upgrade wizard does: begin, continue, finish.</summary>
        private static void Upload(ElrevexClientWrapper wrapper, string key, string name, FileTypes type, byte[] data, int chunk)
        {
            // The offset == 0 clause makes the loop run once even for empty data, so a begin chunk
            // is always sent. chunk must be positive, because with 0 the offset stays 0 and the
            // loop never ends.
            for (int offset = 0; offset < data.Length || offset == 0; offset += chunk)
            {
                byte[] part = data.Skip(offset).Take(chunk).ToArray();
                // The first chunk is always marked begin, even when it is also the last. For 25
                // bytes with chunks of 10, offset 10 gives 20 < 25, which is continue. Offset 20
                // gives 30 >= 25, which is finish.
                UploadState state = offset == 0 ? UploadState.BeginFileWrite : offset + chunk >= data.Length ? UploadState.FinishFileWrite : UploadState.ContinueFileWrite;
                // The total length goes with every chunk, beside the length of that part. The last
                // part is shorter, 5 bytes in the 25-byte example.
                Assert.Equal(0, wrapper.WriteMultipartFile(U, P, key, name, type, ChecksumTypes.NO_CHECKSUM, (uint)data.Length, (uint)part.Length, part, state));
            }
            // When everything fits in the first chunk, the loop sends only begin, so an empty
            // finish closes the file. Empty data takes this path too.
            if (data.Length <= chunk)
                Assert.Equal(0, wrapper.WriteMultipartFile(U, P, key, name, type, ChecksumTypes.NO_CHECKSUM, (uint)data.Length, 0, new byte[0], UploadState.FinishFileWrite));
        }
    }
}
