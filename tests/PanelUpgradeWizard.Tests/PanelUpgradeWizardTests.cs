/*
 * Runs the panel-upgrade wizard's jobs end to end. The presenter is built by PresenterFactory
 * around a WizardView and works through the model against the class's StandInPanel and the upgrade
 * tool it runs. Tests that need a session call LogIn, which opens the service connection and logs
 * in directly, in place of the login page's refused check. The presenter reports asynchronously,
 * so every check waits on WizardView for the expected report, and restore and upgrade also wait
 * for the panel to reboot. The tool keeps its view of the panel in a state file beside the test
 * binaries, which the upgrade-related tests delete first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CommonUtilities.Data;
using libsp14bin;
using PanelUpgradeWizard.Data;
using PanelUpgradeWizard.Factories;
using PanelUpgradeWizard.Presenter;
using PanelUpgradeWizard.Resources;
using Xunit;

namespace PanelUpgradeWizard.Tests
{
    /// <summary>
    /// The wizard's jobs, from the presenter calls its pages make through the model to the stand-in panel and
    /// the stand-in upgrade tool. The login page's check refuses the stand-in panel (it holds no licensed
    /// product), so backup, upgrade and restore start with the model's own steps after that check: open the
    /// service connection and log in.
    /// </summary>
    public class PanelUpgradeWizardTests : IClassFixture<StandInPanel>, IDisposable
    {
        private readonly StandInPanel _panel;
        private readonly WizardView _view = new WizardView();
        private readonly PanelUpgradeWizardPresenter _presenter;
        /// <summary>
        /// A per-instance GUID folder receives backups and firmware images, and Dispose deletes it
        /// with its contents.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "upgrade-tests-" + Guid.NewGuid().ToString("N"));

        public PanelUpgradeWizardTests(StandInPanel panel)
        {
            _panel = panel;
            Directory.CreateDirectory(_folder);
            // Only the presenter from the IView call is kept. The ICallBack and IShutdown calls
            // hand the same view to the factory in its other roles.
            _presenter = PresenterFactory.GetPresenter((CommonUtilities.Interfaces.IView)_view);
            PresenterFactory.GetPresenter((Interfaces.ICallBack)_view);
            PresenterFactory.GetPresenter((Interfaces.IShutdown)_view);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private void LogIn()
        {
            // Opening the service connection is the model step that comes before Login, which the
            // login page would otherwise reach only after its check.
            Assert.True(StandInPanel.Model.OpenServiceConnection(_panel.NewPanel()));
            Assert.True(_presenter.Login(StandInPanel.User, StandInPanel.Password));
        }

        [Fact]
        public void Login_WithWrongPassword_IsRefused()
        {
            Assert.True(StandInPanel.Model.OpenServiceConnection(_panel.NewPanel()));

            Assert.False(_presenter.Login(StandInPanel.User, "wrong"));
            // The refusal arrives as a login-error string formatted with the user name, not as a
            // Results.
            _view.WaitFor<string>(e => e == string.Format(StringResources.FailedLogin, StandInPanel.User), 5);
        }

        [Fact]
        public void LoginAsync_StandInPanel_IsRefusedByLicenceCheck()
        {
            _presenter.LoginAsync(new Login(StandInPanel.User, StandInPanel.Password, "", ""), _panel.NewPanel());

            // The first Progress is the final one here: it is not complete and counts one general
            // failure.
            Progress progress = _view.WaitFor<Progress>(p => true);
            Assert.False(progress.Complete);
            Assert.Equal(1, progress.GeneralFailures);
            Assert.Contains(string.Format(StringResources.BrandPanelMismatch, _panel.Address), _view.Messages);
            Assert.False(StandInPanel.Model.IsTruePortal);
        }

        [Fact]
        public void Backup_DownloadsThePanelsBackupFile()
        {
            LogIn();

            _presenter.BackupPanel(new BackupRestoreInfo { BackupDirectory = _folder });

            _view.WaitFor<Results>(r => r.Complete);
            Assert.Contains(StringResources.BackupSuccessful, _view.Messages);
            // Single fails unless the backup left exactly one file in the folder.
            string backup = Directory.GetFiles(_folder).Single();
            // The saved file must match, byte for byte, what the panel serves under the same name.
            Assert.Equal(_panel.Download(Path.GetFileName(backup)), File.ReadAllBytes(backup));
        }

        [Fact]
        public void Restore_SendsTheBackupBack()
        {
            LogIn();
            _presenter.BackupPanel(new BackupRestoreInfo { BackupDirectory = _folder });
            _view.WaitFor<Results>(r => r.Complete);
            string backup = Directory.GetFiles(_folder).Single();
            // A mark in the backup shows that the panel took its data from the file sent back.
            File.WriteAllText(backup, File.ReadAllText(backup).Replace("Holiday Group 1", "Restored Group 1"));

            _presenter.RestorePanel(new BackupRestoreInfo { RestoreFilePath = backup });
            // The panel is rebooted only after the wizard reports that it is waiting for
            // reconnection, so the wizard sees the panel go away and come back.
            _view.WaitFor<Results>(r => r.Message == StringResources.WaitingForReconnection);
            _panel.RebootInBackground();

            // Either message is accepted, as long as that Results reports Success.
            Assert.True(_view.WaitFor<Results>(r => r.Message == StringResources.RestoreSuccessful || r.Message == StringResources.ConnectionTimeoutErroraAfterRestore).Success);
            _view.WaitFor<Progress>(p => p.Complete);
            string secondFolder = Path.Combine(_folder, "after");
            Directory.CreateDirectory(secondFolder);
            // Clearing drops the first backup's reports, so the next wait sees only the second
            // backup's success.
            _view.Clear();
            _presenter.BackupPanel(new BackupRestoreInfo { BackupDirectory = secondFolder });
            _view.WaitFor<Results>(r => r.Message == StringResources.BackupSuccessful);
            Assert.Contains("Restored Group 1", File.ReadAllText(Directory.GetFiles(secondFolder).Single()));
        }

        /// <summary>The panel as the upgrade tool last left it (every partition at version 1, no licence).</summary>
        private static void ResetToolPanelState()
        {
            // File.Delete does not throw when the file is absent, so calling this before and after
            // a test is fine.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ngpupgrade-127.0.0.1.state"));
        }

        /// <summary>
        /// Six partitions stay at version 1, while goentry, goentry aux and io board take the given
        /// versions. Against a panel left at all 1s, Partitions(2, 2) makes only those three newer.
        /// </summary>
        private static Dictionary<string, int> Partitions(int goEntryVersion, int ioBoardVersion)
        {
            return new Dictionary<string, int>
            {
                { "bootloader", 1 }, { "kernel", 1 }, { "rootfs", 1 }, { "application", 1 }, { "goentry", goEntryVersion },
                { "io board", ioBoardVersion }, { "emergency rootfs", 1 }, { "goentry aux", goEntryVersion }
            };
        }

        [Fact]
        public void Upgrade_UploadsTheFirmwareItemsInChunks_RunsTheToolAndReadsItsResultLines()
        {
            ResetToolPanelState();
            string image = Path.Combine(_folder, "NGP.bin");
            // Only goEntry and the IO board are newer than the panel's, so the upgrade is one run (-g -i).
            StandInPanel.WriteFirmware(image, "1.5.0", "3.0.22", Partitions(2, 2), 25000);
            LogIn();
            // The source file page: panel info on load, then the chosen image.
            _presenter.GetPanelInfo(_panel.Address);
            _view.WaitFor<List<NGPPanelInfo>>(i => true);
            _presenter.FirmwareContainer = new Container(image);
            _presenter.GetSourceFileInfo(image);
            // Reading the source file reports three return codes in this run, and the wait counts
            // them before the partition lines are read.
            StandInPanel.WaitUntil(() => _view.All<long>().Count == 3, 30);
            Assert.Equal(8, _view.All<NGPBinPartitionInfo>().Count(p => p.Status == "OK"));
            // The mask is static and follows the compared versions: with goEntry and the IO board
            // newer, GoEntry and IOBoard are set, and the command line carries them as -g and -i.
            Assert.Equal(PartitionsToFlash.GoEntry | PartitionsToFlash.IOBoard, PanelUpgradeWizardPresenter.GetPartitionsToFlashMask());
            // Clearing here leaves only the upgrade's own reports for the checks below.
            _view.Clear();

            _presenter.UpgradePanel(_panel.Address, image);
            _view.WaitFor<Results>(r => r.Message == "Upgrade complete, the panel reboots");
            // The tool's completion message comes before the reboot, and the final complete
            // Results arrives only once the panel is back.
            _panel.RebootInBackground();

            Results done = _view.WaitFor<Results>(r => r.Complete);
            Assert.Equal("System Controller successfully flashed.", done.Message);
            // The command line must match exactly, double spaces included, with the image path
            // quoted.
            Assert.Contains("LaunchNgpUpgrade  -p 127.0.0.1 -g  -i  -f \"" + image + "\" -j 250", _view.Messages);
            Assert.Contains("Flashing goentry version 2 ... done", _view.Messages);
            Assert.Contains("Flashing io board version 2 ... done", _view.Messages);
            Assert.DoesNotContain(_view.Messages, m => m.Contains("bootloader"));
            // The items went up as "signed.content"; the panel accepts only a complete upload of the announced size.
            Assert.Equal(0, WebServiceFactory.GetWebService().ValidateFirmwareCksum(StandInPanel.User, StandInPanel.Password, "signed.content", 0));

            // The results page.
            _presenter.GetUpgradeResults();
            List<UpgradeResultLine> results = _view.All<UpgradeResultLine>();
            Assert.Equal(8, results.Count);
            Assert.Equal("1.0.22", results.Single(r => r.ItemName == StringResources.FirmwareRevision).CurrentVersion);
            UpgradeResultLine ioBoard = results.Single(r => r.ItemName == PanelUpgradeWizardPresenter.IOBOARD);
            // PreviousVersion is the panel's value before the run and CurrentVersion the one
            // after, so for the IO board that is 1, then 2, with Green.
            Assert.Equal(new[] { "1", "2", "Green" }, new[] { ioBoard.PreviousVersion, ioBoard.CurrentVersion, ioBoard.HighlightColor });
        }

        [Fact]
        public void SourceFileInfo_ImageWithBadSignature_IsReportedCorrupted()
        {
            string image = Path.Combine(_folder, "NGP.bin");
            // The trailing true asks WriteFirmware for an image with a bad signature.
            StandInPanel.WriteFirmware(image, "1.5.0", "3.0.22", Partitions(2, 2), 100, true);
            LogIn();

            _presenter.GetSourceFileInfo(image);

            StandInPanel.WaitUntil(() => _view.All<long>().Count == 2, 30);
            // Two codes are reported, 0 first and then NGPBINARYCORRUPTED, and no partition line
            // is added.
            Assert.Equal(new long[] { 0, PanelUpgradeWizardPresenter.NGPBINARYCORRUPTED }, _view.All<long>());
            Assert.Empty(_view.All<NGPBinPartitionInfo>());
        }

        [Fact]
        public void SourceFileInfo_ImageOfVersion1_0_IsRefused()
        {
            string image = Path.Combine(_folder, "NGP.bin");
            // A source version starting with 1.0 is refused, while 1.5.0 in the other tests is
            // taken.
            StandInPanel.WriteFirmware(image, "1.0.35", "3.0.22", Partitions(2, 2), 100);
            LogIn();

            _presenter.GetSourceFileInfo(image);

            StandInPanel.WaitUntil(() => _view.All<long>().Count == 2, 30);
            Assert.Equal(PanelUpgradeWizardPresenter.NGPBINARYINVALIDVERSION, _view.All<long>()[1]);
        }

        [Fact]
        public void SourceFileInfo_GoEntryVersionWithADash_IsChecked()
        {
            string image = Path.Combine(_folder, "NGP.bin");
            // goEntry 4.0 is TruPortal 2.0, which the wizard does not take.
            StandInPanel.WriteFirmware(image, "1.5.0", "4.0-a124.15.SP", Partitions(2, 2), 100);
            LogIn();

            _presenter.GetSourceFileInfo(image);

            StandInPanel.WaitUntil(() => _view.All<long>().Count == 2, 30);
            // The dash does not stop the goEntry version from being checked; it is still read and
            // refused.
            Assert.Equal(PanelUpgradeWizardPresenter.NGPBINARYINVALIDVERSION, _view.All<long>()[1]);
        }

        [Fact]
        public void PanelInfo_ThatCannotBeRead_StillEndsTheRun()
        {
            ResetToolPanelState();
            // A state file with an IO board value of n/a leaves the panel info unreadable. The run
            // must still end with one return code and report no info list.
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ngpupgrade-127.0.0.1.state"), "ioboard=n/a\n");
            try
            {
                LogIn();

                _presenter.GetPanelInfo(_panel.Address);

                StandInPanel.WaitUntil(() => _view.All<long>().Count == 1, 30);
                Assert.Empty(_view.All<List<NGPPanelInfo>>());
            }
            finally
            {
                // The reset in finally keeps the broken state file from reaching the other upgrade
                // tests.
                ResetToolPanelState();
            }
        }
    }
}
