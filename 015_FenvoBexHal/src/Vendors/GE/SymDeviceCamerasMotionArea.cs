/*
 * Modal dialog for editing a camera's motion-detection grid. The driver constructor loads a camera
 * snapshot as the grid's background and copies the incoming mask into a fixed 16 by 16 grid.
 * Pressing OK reads the edited mask back so callers can take it from MotionScope. On Cancel,
 * MotionScope still returns the array that was passed in. Closing the form disposes the refresh
 * timer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace FenvoBex.Hal.Vendors.GE
{
    public class SymDeviceCamerasMotionArea : Form
    {
        // Protected members.
        protected byte[] _motionScope;
		/// <summary>
		/// LoadData reads the mask row by row at index r * _col + c, so it needs at least _col *
		/// _row = 256 bytes.
		/// </summary>
		protected int _col = 16;  // SD-MWV_V1.3 M(C,R) value is lock to 16.
		protected int _row = 16;  // SD-MWV_V1.3 M(C,R) value is lock to 16.

		private System.Windows.Forms.Timer _refreshTimer;
		private SymDriver _symDriver;
		private int _cameraNumber;

		// Designer members.
		private System.ComponentModel.IContainer components;
		private Button buttonOk;
		private Button buttonCancel;
		protected MotionGridControl _motionGrid;
		private Label labelMessage;

		public SymDeviceCamerasMotionArea()
		{
			InitializeComponent();
            LocalizeControls();
		}

		/// <summary>
		/// driver must be a SymDriver, or the cast below throws.
		/// </summary>
		public SymDeviceCamerasMotionArea(DeviceDriver driver, byte[] motionScope, int camera)
            :
            this()
		{			
			Cursor.Current = Cursors.WaitCursor;

			// _refreshTimer.
			_refreshTimer = new System.Windows.Forms.Timer();
			_refreshTimer.Interval = 1000;
			_refreshTimer.Tick += new EventHandler(_refreshTimer_Tick);
			_refreshTimer.Enabled = false;

			// _symDriver.
			_symDriver = (SymDriver)driver;

			_motionScope = motionScope;
            // Position the motion grid so it is not up against the left of the window.
            int cx = (this.Width - _motionGrid.Width) / 2;
            _motionGrid.Location = new Point(cx, _motionGrid.Location.Y);

			// Must be set before GetBackgroundImage, which passes it to GetSnapshot.
			_cameraNumber = camera;

			GetBackgroundImage();
			LoadData();

			Cursor.Current = Cursors.Default;
		}

		public byte[] MotionScope
		{
			get { return _motionScope; }
		}

        private void LocalizeControls()
        {
            this.Tag = CoordinatorText.GetText(TextId.CommonFormNameGridSetup);
            this.buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
            this.buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel); 
            this.labelMessage.Text = CoordinatorText.GetText(TextId.CommonLabelMotionGridDeselect); 
        }

		/// <summary>
		/// A null snapshot shows the bundled failure image centered. An exception instead leaves a
		/// blank 128 by 128 bitmap, stops the timer and shows the message.
		/// </summary>
		private void GetBackgroundImage()
		{
			try
			{
				Bitmap background = _symDriver.GetSnapshot(_cameraNumber, _motionGrid);
				if (background != null)
				{
					_motionGrid.BackgroundImage = background;
				}
				else
				{
                    _motionGrid.BackgroundImageLayout = ImageLayout.Center;
					_motionGrid.BackgroundImage = Properties.Resources.MotionGrid_SnapshotFailed;
				}
			}
			catch (Exception exp)
			{
				_motionGrid.BackgroundImage = new Bitmap(128,128);
				_refreshTimer.Enabled = false;
				MessageBox.Show(exp.Message);
			}
		}

		/// <summary>
		/// Sets the grid to 16 by 16, overriding the designer's 12 rows. The first 256 bytes are
		/// copied into a fresh array, so grid edits never write into the caller's array. A shorter
		/// input throws IndexOutOfRangeException.
		/// </summary>
		private void LoadData()
		{
			_motionGrid.Row = _row;
			_motionGrid.Col = _col;

			byte[] motionScope = new byte[_col * _row];

			for (int r = 0; r < _row; r++)
			{
				for (int c = 0; c < _col; c++)
				{
					motionScope[r * _col + c] = _motionScope[r * _col + c];
				}
			}

			_motionGrid.SetMotionScope(motionScope);
		}

		private void SaveData()
		{
			_motionScope = _motionGrid.GetMotionScope();
		}

		/// <summary>
		/// Stops the timer and stores the grid's mask. The button's DialogResult.OK then closes the
		/// dialog.
		/// </summary>
		private void button_OK_Click(object sender, EventArgs e)
		{
			_refreshTimer.Enabled = false;
			SaveData();
		}

		private void MotionAreaSetup_FormClosing(object sender, FormClosingEventArgs e)
		{
			_refreshTimer.Enabled = false;
			_refreshTimer.Dispose();
		}

		/// <summary>
		/// A snapshot error is rethrown as a plain Exception carrying only its message. The timer
		/// is switched off either way.
		/// </summary>
		private void _refreshTimer_Tick(object sender, EventArgs e)
		{
			try
			{
				GetBackgroundImage();
			}
			catch (Exception exp)
			{
				throw new Exception(exp.Message);
			}
			finally
			{
				_refreshTimer.Enabled = false;
			}
		}

		/// <summary>
		/// Also disposes the grid's background image, which is the snapshot or blank bitmap set by
		/// GetBackgroundImage.
		/// </summary>
		protected override void Dispose(bool disposing) 
		{
			if (disposing && (components != null)) 
			{
				components.Dispose();
			}
			if (_motionGrid.BackgroundImage != null)
			{
				_motionGrid.BackgroundImage.Dispose();
				_motionGrid.BackgroundImage = null;
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SymDeviceCamerasMotionArea));
			this.buttonOk = new Button();
			this.buttonCancel = new Button();
			this.labelMessage = new Label();
			this._motionGrid = new MotionGridControl();
			((System.ComponentModel.ISupportInitialize)(this._motionGrid)).BeginInit();
			this.SuspendLayout();
			//
			// buttonOk
			//
			this.buttonOk.DialogResult = DialogResult.OK;
			this.buttonOk.ForeColor = Color.Black;
			this.buttonOk.Location = new Point(120, 280);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new Size(75, 23);
			this.buttonOk.TabIndex = 0;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new EventHandler(this.button_OK_Click);
			//
			// buttonCancel
			//
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.ForeColor = Color.Black;
			this.buttonCancel.Location = new Point(216, 280);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			//
			// labelMessage
			//
			this.labelMessage.AutoSize = true;
			this.labelMessage.ForeColor = Color.Black;
			this.labelMessage.Location = new Point(16, 9);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new Size(172, 13);
			this.labelMessage.TabIndex = 2;
			this.labelMessage.Text = "Hold down the Ctrl key to deselect.";
			//
			// _motionGrid
			//
			this._motionGrid.BackColor = Color.Black;
			this._motionGrid.BackgroundImageLayout = ImageLayout.Stretch;
			this._motionGrid.Col = 16;
			this._motionGrid.Location = new Point(16, 28);
			this._motionGrid.MultiSelect = true;
			this._motionGrid.Name = "_motionGrid";
			this._motionGrid.Row = 12;
			this._motionGrid.ShowGrid = true;
			this._motionGrid.Size = new Size(368, 240);
			this._motionGrid.TabIndex = 0;
			this._motionGrid.TabStop = false;
			//
			// SymDeviceCamerasMotionArea
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Window;
			this.ClientSize = new Size(402, 314);
			this.Controls.Add(this.labelMessage);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this._motionGrid);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SymDeviceCamerasMotionArea";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Grid Setup";
			this.FormClosing += new FormClosingEventHandler(this.MotionAreaSetup_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this._motionGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
