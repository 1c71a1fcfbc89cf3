using System;
using System.Threading;
using System.Windows.Forms;
using RALTANOR.Elrevex.TopazMigration.Model;
using RALTANOR.Elrevex.TopazMigration.View;

namespace RALTANOR.Elrevex.TopazMigration
{
    static class Program
    {
        /// <summary>
        /// One instance at a time: a second start finds the named mutex taken, tells the user and
        /// ends.
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool createdNew;
            using (Mutex mutex = new Mutex(true, Constants.MUTEX_NAME, out createdNew))
            {
                if (!createdNew)
                {
                    MessageBox.Show(Constants.SINGLE_APPLICATION_INSTANCE_MESSAGE);
                    return;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new TopazMigrationForm());
            }
        }
    }
}
