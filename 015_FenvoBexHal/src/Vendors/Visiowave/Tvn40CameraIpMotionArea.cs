/*
 * Shows a dialog where the user marks motion cells on a grid laid over a snapshot from the camera.
 * The full constructor requests a frame: a hidden display control connects to the camera stream
 * and saves its first frame as the grid background. A background worker waits until that happens
 * or the form closes, and then the display is torn down. Saved cells are read from the camera
 * data's comma list into the grid. On OK, the selection is written back both as that list and as a
 * scenario of ROIs built from the shapes the cells form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FenvoBex.Hal;
using System.Threading;
using System.ComponentModel;
using FenvoBex.Hal.Properties;

namespace FenvoBex.Hal.Vendors.Visiowave
{
    public partial class Tvn40CameraIpMotionArea : Form
    {
        private string _bmpFileName = string.Empty;
        private int _pixelsPerBlock = 50;
        private Camera _camera;
        private List<Rectangle> regions = new List<Rectangle>();
        private Tvn40Driver.CameraData _cameraData;
        private AxXVWDISPLAYLib.AxVWDisplay _vwDisplay;
        private BackgroundWorker _disposeImageWorker;
        public Tvn40Driver.CameraData CameraData { get { return _cameraData; } }

        public Tvn40CameraIpMotionArea(Camera camera, Tvn40Driver.CameraData cameraData)
        {
            InitializeComponent();
            LocalizeControls();

            // With the designer's 20 rows this gives 1000 / 20 = 50, which matches the field's
            // starting value.
            _pixelsPerBlock = 1000 / motionGrid.Row;
            _cameraData = cameraData;
            _camera = camera;
            LoadState();
        }

        /// <summary>
        /// This constructor leaves the camera and camera data unset, so no snapshot is taken, no
        /// cells are loaded, OK saves nothing and CameraData returns null.
        /// </summary>
        public Tvn40CameraIpMotionArea()
        {
            InitializeComponent();
            LocalizeControls();
        }

        void LocalizeControls()
        {
            labelDeselectMessage.Text = CoordinatorText.GetText(TextId.VisioWaveCameraIpMotionArea_labelDeselectMessage);
            Text = CoordinatorText.GetText(TextId.VisioWaveCameraIpMotionArea_dialogTitle);
            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
            buttonOK.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
        }

        void LoadState()
        {
            // The snapshot request returns without waiting for the frame, so the cells load while
            // the frame is still on its way.
            GetImageFromDisplay();

            LoadRoiValues();
        }

        private void LoadRoiValues()
        {
            // For example, "1,0,,1" splits into three entries and gives bytes 1, 0, 1; any entry
            // other than "1" becomes 0.
            string[] values = _cameraData.RoiString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            byte[] v = new byte[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i].Equals("1", StringComparison.OrdinalIgnoreCase))
                {
                    v[i] = 1;
                }
                else
                {
                    v[i] = 0;
                }
            }

            motionGrid.SetMotionScope(v);
        }

        private void GetImageFromDisplay()
        {
            _vwDisplay = new AxXVWDISPLAYLib.AxVWDisplay();
            _vwDisplay.Dock = System.Windows.Forms.DockStyle.None;
            // It is placed off-screen so it stays hidden, but it is added to Controls so it gets a
            // handle, and that triggers the connect in _vwDisplay_HandleCreated.
            _vwDisplay.Location = new System.Drawing.Point(-1000, -1000);
            _vwDisplay.FirstFrame += new AxXVWDISPLAYLib._IVWDisplayEvents_FirstFrameEventHandler(_vwDisplay_FirstFrame);
            _vwDisplay.HandleCreated += new EventHandler(_vwDisplay_HandleCreated);
            Controls.Add(_vwDisplay);

            _disposeImageWorker = new BackgroundWorker();
            _disposeImageWorker.DoWork += new DoWorkEventHandler(getImageWorker_DoWork);
            _disposeImageWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(getImageWorker_RunWorkerCompleted);
            // The worker only waits: DoWork checks for cancellation each second, and a cancel from
            // FirstFrame or FormClosing lets RunWorkerCompleted tear the display down.
            _disposeImageWorker.WorkerSupportsCancellation = true;
            _disposeImageWorker.RunWorkerAsync();
        }

        void _vwDisplay_HandleCreated(object sender, EventArgs e)
        {
            // The stream goes to the camera's address on port 5001, tunnelled through the device's
            // port.
            string url = string.Format("udp://{0}:{1}?tunnelport={2}", _camera.Address, 5001, _camera.Device.Port);

            _vwDisplay.SetURL(1, url);
            _vwDisplay.Connect(1, 1, 3000);
        }

        void _vwDisplay_FirstFrame(object sender, AxXVWDISPLAYLib._IVWDisplayEvents_FirstFrameEvent e)
        {
            AxXVWDISPLAYLib.AxVWDisplay vwDisplay = sender as AxXVWDISPLAYLib.AxVWDisplay;
            string tempPath = System.IO.Path.GetTempPath();
            string filename = Guid.NewGuid().ToString();
            string fileToImport = System.IO.Path.Combine(tempPath, filename);

            vwDisplay.CaptureScreen(tempPath, filename, "bmp", 24);

            motionGrid.BackgroundImage = Image.FromFile(fileToImport);

            // Once the frame is on the grid the display is no longer needed, so cancelling the
            // worker starts the teardown.
            _disposeImageWorker.CancelAsync();
        }

        void getImageWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after DoWork exits on cancellation, on the thread that started the worker, so
            // the display is disconnected and removed from there.
            _vwDisplay.Disconnect(1);
            Controls.Remove(_vwDisplay);
            _vwDisplay.Dispose();
            _vwDisplay = null;
        }

        void getImageWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (!_disposeImageWorker.CancellationPending)
            {
                Thread.Sleep(1000);
            }
        }

        private void Tvn40CameraIpMotionArea_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_disposeImageWorker != null)
            {
                // Closing before a frame arrives also ends the wait, so the display is still
                // released.
                _disposeImageWorker.CancelAsync();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            SaveState();
            DialogResult = DialogResult.OK;
        }

        private void SaveState()
        {
            if (_cameraData == null)
            {
                return;
            }
            StringBuilder roiString = new StringBuilder();
            byte[] shapeData = motionGrid.GetMotionScope();

            // For example, cells {1, 0, 1} give "1,0,1,", and the trailing comma is trimmed to
            // leave "1,0,1"; any byte other than 1 is written as 0.
            for (int i = 0; i < shapeData.Length; i++)
            {
                if (shapeData[i] == 1)
                {
                    roiString.Append("1,");
                }
                else
                {
                    roiString.Append("0,");
                }
            }

            string r = roiString.ToString().TrimEnd(new char[] { ',' });

            _cameraData.RoiString = r;

            // Each shape found over the Row by Col grid becomes one ROI, with IDs counted from 0
            // in list order and its points copied as they are.
            GridShapes shapes = new GridShapes(shapeData, motionGrid.Row, motionGrid.Col);
            List<GridShapes.Shape> shapeList = shapes.FindAllShapes();

            Dc105RoiSenario senario = new Dc105RoiSenario();

            int roiId = 0;
            foreach (GridShapes.Shape s in shapeList)
            {
                Dc105Roi roi = new Dc105Roi(roiId);

                foreach (Point p in s.Points)
                {
                    roi.AddPoint(new RoiPoint(p.X, p.Y));
                }

                senario.AddRoi(roi);

                roiId++;
            }

            // RoiString and Roi are both replaced, so the list and the scenario describe the same
            // selection.
            _cameraData.Roi = senario;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void motionGrid_RegionSelected(object sender, Rectangle region)
        {
        }
    }
}
