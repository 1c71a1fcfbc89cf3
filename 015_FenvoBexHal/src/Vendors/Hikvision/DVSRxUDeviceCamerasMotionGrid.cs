/*
 * Fills a motion-detection grid editor from a flat byte array and a sensitivity value, and copies
 * them back on save. LoadData sizes the grid from the base class's _row and _col, copies
 * _motionScope into it cell by cell and selects the sensitivity. SaveData reverses both steps,
 * writing into the existing _motionScope array instead of replacing it.
 */
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
	public partial class DVSRxUDeviceCamerasMotionGrid : HikvisionDeviceCamerasMotionGrid
	{
		#region constructor
		public DVSRxUDeviceCamerasMotionGrid()
			: base()
		{
		}

		public DVSRxUDeviceCamerasMotionGrid(HikvisionDriver driver, int camera)
			: base(driver, camera)
		{
		}

		public DVSRxUDeviceCamerasMotionGrid(HikvisionDriver driver, int camera, byte[] motionScope, int motionSensitivity)
			: base(driver, camera, motionScope, motionSensitivity)
		{
		}

		protected override void LoadData()
		{
			_motionGrid.Row = _row;
			_motionGrid.Col = _col;
			byte[] temp = new byte[_col * _row];

			//each bit can be a value from 0 to 255. make a 2D array out of it
			for (int row = 0; row < _row; row++)
			{
				for (int col = 0; col < _col; col++)
				{
					// Cells are stored row by row: with _col = 22, row 2 column 3 sits at index 2
					// * 22 + 3 = 47.
					temp[row * _col + col] = _motionScope[row * _col + col];
				}
			}

			_motionGrid.SetMotionScope(temp);

			comboBoxMotionSensitivity.SelectedValue = _motionSensitivity;
		}

		protected override void SaveData()
		{
			byte[] temp = _motionGrid.GetMotionScope();

			//translate the 2d to 1 d array
			for (int row = 0; row < _row; row++)
			{
				for (int col = 0; col < _col; col++)
				{
					_motionScope[row * _col + col] = temp[row * _col + col];
				}
			}

			_motionSensitivity = ((int)comboBoxMotionSensitivity.SelectedValue);
		}
		#endregion
	}
}
