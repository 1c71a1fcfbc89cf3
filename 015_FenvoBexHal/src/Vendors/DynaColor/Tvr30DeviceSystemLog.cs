/*
 * Shows a list of Tvr30DriverLogItem entries in a details list view and writes them to a
 * tab-separated text file on request. Setting Log replaces both the stored list and the rows, so
 * the view and the export show the same items.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.DynaColor
{
    /// <summary>
    /// Shows the device log that the System tab reads from the recorder, and exports it to a text file.
    /// </summary>
    public partial class Tvr30DeviceSystemLog : Form
    {
        private List<Tvr30DriverLogItem> _log = new List<Tvr30DriverLogItem>();

        public Tvr30DeviceSystemLog()
        {
            InitializeComponent();

            this.Text = CoordinatorText.GetText(TextId.DynacolorDriverSystemLog);
            buttonExport.Text = CoordinatorText.GetText(TextId.DynacolorDriverButtonExport);
        }

        public List<Tvr30DriverLogItem> Log
        {
            get { return _log; }
            set
            {
                // A null assignment becomes an empty list, so the export loop never sees null.
                _log = value ?? new List<Tvr30DriverLogItem>();

                listViewLog.Items.Clear();
                foreach (Tvr30DriverLogItem item in _log)
                {
                    // Date uses the general "G" format here and in the export, so both show the
                    // same text.
                    listViewLog.Items.Add(new ListViewItem(new[] { item.Id, item.Date.ToString("G"), item.Code, item.Value }));
                }
            }
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Text files (*.txt)|*.txt";
                // Cancelling the dialog writes nothing. If the chosen file already exists, the
                // writer overwrites it.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                using (StreamWriter writer = new StreamWriter(dialog.FileName))
                {
                    foreach (Tvr30DriverLogItem item in _log)
                    {
                        writer.WriteLine("{0}\t{1:G}\t{2}\t{3}", item.Id, item.Date, item.Code, item.Value);
                    }
                }
            }
        }
    }
}
