using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using CommonUtilities.Data;
using libsp14bin;
using log4net;
using PanelUpgradeWizard.Model;

namespace PanelUpgradeWizard.Tests
{
    /// <summary>
    /// Starts the stand-in panel (CommonUtilities.Tests.StandInPanel) on a free port, answers the
    /// panel's control port 3001 that PanelPing connects to (and drops it for a reboot), and prepares the
    /// wizard's App the way its startup does: the App singleton with its logger.
    /// </summary>
    public sealed class StandInPanel : IDisposable
    {
        public const string User = CommonUtilities.Tests.StandInPanel.User;
        public const string Password = CommonUtilities.Tests.StandInPanel.Password;
        private const int CONTROL_PORT = 3001;

        private readonly CommonUtilities.Tests.StandInPanel _panel = new CommonUtilities.Tests.StandInPanel();
        private TcpListener _control;

        /// <summary>The panel address as typed on the login page.</summary>
        public string Address
        {
            get { return _panel.Address; }
        }

        public StandInPanel()
        {
            OpenControlPort();
            StartWizardApp();
        }

        /// <summary>
        /// The panel restarts: its control port stops answering for a few seconds, long enough for the
        /// model's 2-second pings to see it go down, then answers again.
        /// </summary>
        public void RebootInBackground()
        {
            new Thread(() =>
            {
                CloseControlPort();
                Thread.Sleep(6000);
                OpenControlPort();
            }) { IsBackground = true }.Start();
        }

        public static PanelUpgradeWizardModel Model
        {
            get
            {
                Type factory = typeof(PanelUpgradeWizardModel).Assembly.GetType("PanelUpgradeWizard.Factories.ModelFactory");
                return (PanelUpgradeWizardModel)factory.GetMethod("GetModel").Invoke(null, null);
            }
        }

        public Panel NewPanel()
        {
            Panel panel = new Panel(null);
            panel.SelectedIPAddress = Address;
            panel.SetResources = Model;
            return panel;
        }

        /// <summary>Downloads a file the panel serves over plain HTTP (as the backup download does).</summary>
        public byte[] Download(string name)
        {
            using (WebClient client = new WebClient())
            {
                client.Credentials = new NetworkCredential(User, Password);
                return client.DownloadData("http://" + Address + "/" + name);
            }
        }

        /// <summary>
        /// Writes a firmware image as the stand-in tool reads it: one container item per partition
        /// (type, CRC-32 signature, name), data "version=N" plus filler, and the "fwversion" and
        /// "goentryfwversion" items.
        /// </summary>
        public static void WriteFirmware(string path, string firmwareVersion, string goEntryFirmwareVersion, IDictionary<string, int> partitionVersions, int partitionSize, bool badSignature = false)
        {
            Container image = new Container();
            image.Items.Add(NewItem("fwversion", Encoding.UTF8.GetBytes(firmwareVersion), false));
            image.Items.Add(NewItem("goentryfwversion", Encoding.UTF8.GetBytes(goEntryFirmwareVersion), false));
            foreach (KeyValuePair<string, int> partition in partitionVersions)
            {
                byte[] data = new byte[partitionSize];
                byte[] head = Encoding.UTF8.GetBytes("version=" + partition.Value + "\n");
                Array.Copy(head, data, head.Length);
                for (int i = head.Length; i < data.Length; i++)
                    data[i] = (byte)i;
                image.Items.Add(NewItem(partition.Key, data, badSignature));
            }
            image.Save(path);
        }

        private static Item NewItem(string name, byte[] data, bool badSignature)
        {
            Item item = new Item();
            item.Fields[0] = Encoding.UTF8.GetBytes("tgz");
            item.Fields[1] = BitConverter.GetBytes(Crc32(data) ^ (badSignature ? 1u : 0u));
            item.Fields[2] = Encoding.UTF8.GetBytes(name);
            item.Data = data;
            return item;
        }

        private static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc;
        }

        public static void WaitUntil(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("Condition not met within " + seconds + " s");
                Thread.Sleep(100);
            }
        }

        private static void StartWizardApp()
        {
            Type appType = typeof(PanelUpgradeWizardModel).Assembly.GetType("PanelUpgradeWizard.App");
            if (appType.GetProperty("GetApp").GetValue(null) != null)
                return;
            object app = Activator.CreateInstance(appType);
            appType.GetField("_diag", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(app, LogManager.GetLogger(appType));
        }

        private void OpenControlPort()
        {
            TcpListener control = new TcpListener(IPAddress.Loopback, CONTROL_PORT);
            control.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            control.Start();
            _control = control;
            new Thread(() =>
            {
                try
                {
                    while (true)
                        control.AcceptTcpClient().Close();
                }
                catch (Exception)
                {
                    // the listener was stopped
                }
            }) { IsBackground = true }.Start();
        }

        private void CloseControlPort()
        {
            _control.Stop();
        }

        public void Dispose()
        {
            CloseControlPort();
            _panel.Dispose();
        }
    }
}
