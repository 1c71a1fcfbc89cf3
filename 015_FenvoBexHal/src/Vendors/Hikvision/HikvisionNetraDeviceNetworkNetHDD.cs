/*
 * Edits a list of network disk entries one at a time through one shared set of controls. The
 * constructor copies each entry's server IP, path and type into a private list, so the caller's
 * list is not changed, and the caller reads NetStorageList after OK. _currentDisk is the index of
 * the entry shown in the controls. Both switching disks and OK validate the server IP, write the
 * controls back to that entry, and only then move on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Network disk dialog of the Netra network page: server address, path and type of each of the
    /// network disk slots. It edits a copy; NetStorageList holds the edited slots after OK.
    /// </summary>
    public partial class HikvisionNetraDeviceNetworkNetHDD : Form
    {
        /// <summary>
        /// The value of comboBoxDisk is an index into this list, which is filled only in the
        /// constructor.
        /// </summary>
        private readonly List<HikvisionStateNetHDD> _netStorageList = new List<HikvisionStateNetHDD>();
        /// <summary>
        /// Starts at 0, so the first entry is shown on Load.
        /// </summary>
        private int _currentDisk;

        public HikvisionNetraDeviceNetworkNetHDD(List<HikvisionStateNetHDD> netStorageList)
        {
            foreach (HikvisionStateNetHDD disk in netStorageList)
            {
                _netStorageList.Add(new HikvisionStateNetHDD { NetHDDServerIP = disk.NetHDDServerIP, NetHDDPath = disk.NetHDDPath, NetHDDType = disk.NetHDDType });
            }
            InitializeComponent();
        }

        public List<HikvisionStateNetHDD> NetStorageList
        {
            get { return _netStorageList; }
        }

        private void LoadStateDisk()
        {
            // With an empty list, index 0 is out of range, so nothing is loaded; the group box is
            // disabled in that case.
            if (_currentDisk >= _netStorageList.Count)
                return;

            HikvisionStateNetHDD disk = _netStorageList[_currentDisk];
            ConfigUtilities.SetValue(textBoxServerIp, disk.NetHDDServerIP);
            ConfigUtilities.SetValue(textBoxPath, disk.NetHDDPath);
            ConfigUtilities.SetValue(comboBoxType, disk.NetHDDType);
        }

        private void SaveStateDisk()
        {
            if (_currentDisk >= _netStorageList.Count)
                return;

            HikvisionStateNetHDD disk = _netStorageList[_currentDisk];
            disk.NetHDDServerIP = ConfigUtilities.GetValue(textBoxServerIp);
            disk.NetHDDPath = ConfigUtilities.GetValue(textBoxPath);
            // With no type selected, 0 is stored, which is the NAS entry in the type list.
            disk.NetHDDType = ConfigUtilities.GetValue(comboBoxType) ?? 0;
        }

        private bool IsValidData()
        {
            errorProvider.Clear();
            string error;
            // Only the server IP is checked; path and type are accepted as they are.
            if (!DataValidation.IsValidIpAddress(textBoxServerIp.Text, out error, true))
            {
                errorProvider.SetError(textBoxServerIp, error);
                return false;
            }
            return true;
        }

        private void HikvisionNetraDeviceNetworkNetHDD_Load(object sender, EventArgs e)
        {
            labelServerIp.Text = CoordinatorText.GetText(TextId.CommonLabelIpAddress);
            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);

            // Keys are the list indices and the texts are numbered from 1, so three entries give
            // 0→"1", 1→"2" and 2→"3".
            var disks = new Dictionary<int, string>();
            for (int i = 0; i < _netStorageList.Count; i++)
                disks.Add(i, (i + 1).ToString());
            ConfigUtilities.BindComboBoxWithValues(comboBoxDisk, disks);
            var types = new Dictionary<int, string>();
            types.Add(0, "NAS");
            types.Add(1, "IP SAN");
            ConfigUtilities.BindComboBoxWithValues(comboBoxType, types);
            groupBoxNetHDD.Enabled = disks.Count > 0;
            LoadStateDisk();
        }

        private void comboBoxDisk_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The entry being left must be valid; if it is not, the combo is put back to
            // _currentDisk so that it still matches the controls.
            if (!IsValidData())
            {
                ConfigUtilities.SetValue(comboBoxDisk, _currentDisk);
                return;
            }
            SaveStateDisk();
            // The new index is read only after the old entry is saved, so the save goes to the
            // entry being left.
            _currentDisk = ConfigUtilities.GetValue(comboBoxDisk).Value;
            LoadStateDisk();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (!IsValidData())
                return;

            // Only the entry on screen is saved here; the others were saved when the user switched
            // away from them.
            SaveStateDisk();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
