/*
 * Drives the migration controller and the model together without a window. Each test points the
 * controller at the example backup and at a fresh temporary output folder, then installs a
 * QueueContext as the thread's synchronization context and starts extraction. It runs the posted
 * callbacks on the test thread until the recording view reports completion. The view keeps every
 * log line and progress value, so tests check those along with the CSV, access-group, photo and
 * template files in the output folder. Dispose unregisters the view from the model, clears the
 * context and deletes the output folder with everything a test put in it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using RALTANOR.Elrevex.TopazMigration.Controller;
using RALTANOR.Elrevex.TopazMigration.Model;
using RALTANOR.Elrevex.TopazMigration.View;
using Xunit;

namespace RALTANOR.Elrevex.TopazMigration.Tests
{
    /// <summary>
    /// Runs the controller and the model headless over the example backup folder, through the
    /// TopazExtractionDll.dll stand-in, with a view that records what it is told.
    /// </summary>
    public class TopazMigrationControllerTests : IDisposable
    {
        /// <summary>
        /// Completed is the flag Run waits on, so a test that runs twice must set it back to false
        /// in between.
        /// </summary>
        class RecordingView : ITopazMigrationView
        {
            public List<string> Logs = new List<string>();
            public List<int> Progress = new List<int>();
            public bool Completed;

            public void UpdateView() { }
            public void ShowLog(string log) { Logs.Add(log); }
            public void SetProgress(int progress) { Progress.Add(progress); }
            public void extractionProcessCompleteCallback() { Completed = true; }
        }

        /// <summary>
        /// Runs the worker's posts in order on the test thread, as the window's message loop does;
        /// OnPost sees each post first, on the worker thread.
        /// </summary>
        class QueueContext : SynchronizationContext
        {
            BlockingCollection<Action> mQueue = new BlockingCollection<Action>();
            public Action<object> OnPost = state => { };

            /// <summary>
            /// OnPost runs on the posting thread before the callback is queued, so a test can act
            /// on a progress post while the worker is still running, as Cancel_RemovesTheOutputs
            /// does.
            /// </summary>
            public override void Post(SendOrPostCallback callback, object state)
            {
                OnPost(state);
                mQueue.Add(() => callback(state));
            }

            /// <summary>
            /// done is checked before each take, so callbacks still queued once it turns true are
            /// never run; if nothing is posted for 30 s the test fails instead of hanging.
            /// </summary>
            public void RunUntil(Func<bool> done)
            {
                Action action;
                while (!done())
                {
                    Assert.True(mQueue.TryTake(out action, 30000), "the run did not end");
                    action();
                }
            }
        }

        static readonly string ExampleBackup = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "example-backup");
        /// <summary>
        /// A new folder name for each test instance, which keeps one test's outputs from being read
        /// by another.
        /// </summary>
        string mOutput = Path.Combine(Path.GetTempPath(), "topaz-out-" + Guid.NewGuid().ToString("N"));
        RecordingView mView = new RecordingView();
        QueueContext mContext = new QueueContext();
        TopazMigrationModel mModel = TopazMigrationModel.getInstance();
        TopazMigrationController mController;

        public TopazMigrationControllerTests()
        {
            Directory.CreateDirectory(mOutput);
            // Register ties the view to the model for this test; Dispose undoes it with
            // UnRegister.
            mModel.Register(mView);
            mController = new TopazMigrationController(mView);
            mController.SetBackupFolder(ExampleBackup);
            mController.SetOutputFolder(mOutput);
        }

        public void Dispose()
        {
            mModel.UnRegister();
            SynchronizationContext.SetSynchronizationContext(null);
            Directory.Delete(mOutput, true);
        }

        void Run()
        {
            // The context is set before starting so that posts made during the run land in mQueue;
            // RunUntil then executes them here until the view's completion callback has run.
            SynchronizationContext.SetSynchronizationContext(mContext);
            mController.StartExtractionProcess();
            mContext.RunUntil(() => mView.Completed);
        }

        [Fact]
        public void Run_WritesRecordsAccessGroupsPhotosAndFilledTemplate()
        {
            Run();

            string[] rows = File.ReadAllLines(Path.Combine(mOutput, "TopazRecords.csv"));
            // The header has 38 comma-separated columns, including the user-defined field names.
            Assert.Equal(38, rows[0].Split(',').Length);
            Assert.Contains("Access Level 8,Department,Title,Employee ID,UserDefined Field 4,", rows[0]);
            // the invalid credential (Roe) is skipped; the second John Doe gets a suffix; pin 0 and
            // above 9999 and a photo missing from the backup give empty cells
            Assert.Equal(4, rows.Length);
            Assert.StartsWith("Doe,John,A,00001.jpg,1001,1,1234,01/01/2020,12/31/2030,All Doors,Front Entrance,,", rows[1]);
            Assert.StartsWith("Doe,John_1,A,00002.jpg,1002,0,,01/01/2021,12/31/2030,Server Room,", rows[2]);
            Assert.StartsWith("Smith,Anna,,,1004,2,,", rows[3]);
            Assert.EndsWith(",ORG1,Mary Major,03/15/2019,201", rows[1]);

            // Sorted before comparing, so the order the groups are written in does not matter.
            Assert.Equal(new[] { "All Doors", "Front Entrance", "Server Room" },
                         File.ReadAllLines(Path.Combine(mOutput, "TopazAccessGroups.csv")).OrderBy(name => name));
            Assert.True(File.Exists(Path.Combine(mOutput, "photos", "00002.jpg")));

            string[] template = File.ReadAllLines(Path.Combine(mOutput, "topazMigration.tmpl"));
            Assert.Equal(6, template.Length);
            Assert.Contains(",Department,Title,Employee ID,UserDefined Field 4,", template[1]);
            // Every {UDF placeholder in the template has been replaced.
            Assert.DoesNotContain("{UDF", string.Join("\n", template));

            Assert.Equal(100, mView.Progress.Last());
            Assert.Equal("Topaz Migration Complete", mView.Logs.Last());
        }

        [Fact]
        public void SecondRun_OnTheSameController_WritesTheSameRecords()
        {
            Run();
            string[] records = File.ReadAllLines(Path.Combine(mOutput, "TopazRecords.csv"));
            string second = Path.Combine(mOutput, "second");
            Directory.CreateDirectory(second);
            mController.SetOutputFolder(second);
            // Without this reset RunUntil would return at once and the second run's posts would
            // never be executed.
            mView.Completed = false;

            Run();

            Assert.Equal("Topaz Migration Complete", mView.Logs.Last());
            Assert.Equal(records, File.ReadAllLines(Path.Combine(second, "TopazRecords.csv")));
        }

        [Fact]
        public void Cancel_RemovesTheOutputs()
        {
            // The cancel is issued from OnPost, on the worker thread, as soon as the
            // header-written progress is posted and before the test thread handles it.
            mContext.OnPost = state =>
            {
                ProgressChangedEventArgs progress = state as ProgressChangedEventArgs;
                if (progress != null && (string)progress.UserState == "CSV Header is written to CSV file")
                {
                    mController.CancelExtractionProcess();
                }
            };

            Run();

            Assert.Contains("Topaz Migration Cancelled", mView.Logs);
            // After cancelling, nothing is left in the output folder, not even the header already
            // written.
            Assert.Empty(Directory.GetFileSystemEntries(mOutput));
        }

        [Fact]
        public void MissingBackupFile_IsReportedInTheLog()
        {
            string backup = Path.Combine(mOutput, "backup");
            foreach (string file in Directory.GetFiles(ExampleBackup, "*", SearchOption.AllDirectories))
            {
                // The substring keeps the leading separator, so "<example>/DMS1/acsgrps.dt"
                // becomes "<backup>/DMS1/acsgrps.dt"; the copy lives inside the output folder and
                // is deleted with it.
                string copy = backup + file.Substring(ExampleBackup.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            File.Delete(Path.Combine(backup, "DMS1", "acsgrps.dt"));
            mController.SetBackupFolder(backup);

            Run();

            Assert.Contains(mView.Logs, log => log.StartsWith("'acsgrps.dt' file not found"));
            // With acsgrps.dt gone, no records file is written.
            Assert.False(File.Exists(Path.Combine(mOutput, "TopazRecords.csv")));
        }
    }
}
