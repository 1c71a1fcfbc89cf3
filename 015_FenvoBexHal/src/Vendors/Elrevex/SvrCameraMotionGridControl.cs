/*
 * Translates a motion-detection selection between three forms: the base grid's selected cells, a
 * row-major byte mask, and polygon strings of eight pixel integers that each describe a one-row
 * rectangle. GetCoordinates turns polygon strings into cells. UpdatePolygons goes the other way:
 * it builds the mask with GetMotionScopeData, groups selected runs into ranges in SetCoordinates,
 * and turns each range into a string through CellToCoordinates and AddCoordinatesToPolygon. Cell
 * size in pixels comes from SetResolution, or from the base grid when no resolution is set. Stored
 * cells are kept in the camera's rotated orientation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public class SvrCameraMotionGridControl : Hal.MotionGridControl
    {
        private System.ComponentModel.IContainer components;
        #region Public Members
        public CameraData CameraData;
        #endregion Public Members

        #region Private Members
        private int _resolutionWidth;
        private int _resolutionHeight;
        #endregion Private Members

        #region Constants
        /// <summary>
        /// This constant value represents the maximum number of rows that motion grid control can support
        /// </summary>
        private const int MaximumCellRowValue = 14;

        /// <summary>
        /// This constant value represents the maximum number of columns that motion grid control can support
        /// </summary>
        private const int MaximumCellColumnValue = 14;
        #endregion Constants

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        /// <summary>
        /// SetCoordinates returns _polygonPoints itself, so a list handed out earlier is emptied by
        /// the next UpdatePolygons or GetCoordinates call. _points only grows, and
        /// AddCoordinatesToPolygon reads just its newest entry.
        /// </summary>
        private List<string> _polygonPoints = new List<string>();
        private List<List<int>> _points = new List<List<int>>();
        private List<int> _listCoordinates = new List<int>();
        private List<List<int>> _selectedRanges = new List<List<int>>();


        //Constructor
        public SvrCameraMotionGridControl()
        {
            InitializeComponent();
        }

        public SvrCameraMotionGridControl(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Pixel size of the picture. Cell size is each value divided by the column or row count,
        /// e.g. 640 by 480 on a 10 by 10 grid gives 64 by 48 pixel cells. A zero on either axis
        /// falls back to the base grid's own size for that axis.
        /// </summary>
        public void SetResolution(int width, int height)
        {
            _resolutionHeight = height;
            _resolutionWidth = width;
        }

        /// <summary>
        /// Integer division drops leftover pixels, so 645 wide over 10 columns gives 64. A zero
        /// column count throws DivideByZeroException. The row version below works the same way.
        /// </summary>
        private int CalculateWidthFromResolution()
        {
            if(_resolutionWidth == 0)
            {
                return CalcWidth();
            }
            return _resolutionWidth/this._col;
        }

        private int CalculateHeightFromResolution()
        {
            if (_resolutionHeight == 0)
            {
                return CalcHeight();
            }
            return _resolutionHeight/_row;
        }

        /// <summary>
        /// Maps each stored cell into the rotated orientation, using 14 as the last index on both
        /// axes whatever the grid size. For cell (row 2, col 3): 90 gives (3, 12), 180 gives (12,
        /// 11), and 270 gives (11, 2). Any other rotation string, including null, leaves cells
        /// unchanged. Once CameraData is set, its Channel and VideoSource must be set too.
        /// </summary>
        private void ChangeCoordinatesOnRotation()
        {
            CalculateWidthFromResolution();
            CalculateHeightFromResolution();

            if (CameraData == null)
                return;

            if (CameraData.Channel.VideoSource.Rotation == "0")
                return;

            if (CameraData.Channel.VideoSource.Rotation == "90")
            {
                for (int i = 0; i < this._selectedCells.Count; i++)
                {
                    MotionGridControl.Cell selectedCell = (MotionGridControl.Cell)_selectedCells[i];
                    MotionGridControl.Cell cellTemp = new MotionGridControl.Cell();
                    cellTemp.row = selectedCell.col;
                    cellTemp.col = MaximumCellRowValue - selectedCell.row;
                    _selectedCells[i] = cellTemp;
                }
                return;
            }

            if (CameraData.Channel.VideoSource.Rotation == "180")
            {
                for (int i = 0; i < this._selectedCells.Count; i++)
                {
                    MotionGridControl.Cell selectedCell = (MotionGridControl.Cell)_selectedCells[i];
                    MotionGridControl.Cell cellTemp = new MotionGridControl.Cell();
                    cellTemp.row = MaximumCellRowValue - selectedCell.row;
                    cellTemp.col = MaximumCellRowValue - selectedCell.col;
                    _selectedCells[i] = cellTemp;
                }
                return;
            }

            if (CameraData.Channel.VideoSource.Rotation == "270")
            {
                for (int i = 0; i < this._selectedCells.Count; i++)
                {
                    MotionGridControl.Cell selectedCell = (MotionGridControl.Cell)_selectedCells[i];
                    MotionGridControl.Cell cellTemp = new MotionGridControl.Cell();
                    cellTemp.row = MaximumCellRowValue - selectedCell.col;
                    cellTemp.col = selectedCell.row;
                    _selectedCells[i] = cellTemp;
                }
                return;
            }
        }

        /// <summary>
        /// Each branch maps a rotated cell back, e.g. under 90 the cell (3, 12) becomes (2, 3)
        /// again. Only one branch can match, since the rotation is a single string.
        /// </summary>
        private void ResetCoordinates()
        {
            if (CameraData == null)
                return;

            if (CameraData.Channel.VideoSource.Rotation == null)
                return;

            if (CameraData.Channel.VideoSource.Rotation == "0")
                return;

            if (CameraData.Channel.VideoSource.Rotation == "90")
            {
                for (int i = 0; i < this._selectedCells.Count; i++)
                {
                    MotionGridControl.Cell selectedCell = (MotionGridControl.Cell)_selectedCells[i];
                    MotionGridControl.Cell cellTemp = new MotionGridControl.Cell();
                    cellTemp.row = MaximumCellRowValue - selectedCell.col;
                    cellTemp.col = selectedCell.row;
                    _selectedCells[i] = cellTemp;
                }
            }

            if (CameraData.Channel.VideoSource.Rotation == "180")
            {
                
                for (int i = 0; i < this._selectedCells.Count; i++)
                {
                    MotionGridControl.Cell selectedCell = (MotionGridControl.Cell)_selectedCells[i];
                    MotionGridControl.Cell cellTemp = new MotionGridControl.Cell();
                    cellTemp.row = MaximumCellRowValue - selectedCell.row;
                    cellTemp.col = MaximumCellRowValue - selectedCell.col;
                    _selectedCells[i] = cellTemp;
                }
            }

            if (CameraData.Channel.VideoSource.Rotation == "270")
            {
                for (int i = 0; i < this._selectedCells.Count; i++)
                {
                    MotionGridControl.Cell selectedCell = (MotionGridControl.Cell)_selectedCells[i];
                    MotionGridControl.Cell cellTemp = new MotionGridControl.Cell();
                    cellTemp.row = selectedCell.col;
                    cellTemp.col = MaximumCellRowValue - selectedCell.row;
                    _selectedCells[i] = cellTemp;
                }
            }
        }

        /// <summary>
        /// Undoes rotation on the stored cells before anything else and reapplies it at the end, so
        /// the stored cells keep their rotated form after this call. The caller's buffer is filled
        /// row by row with a stride of ColumnsPerRow. It must hold at least
        /// (_row - 1) * ColumnsPerRow + _col bytes.
        /// </summary>
        public List<string> UpdatePolygons(byte[] motionScope, int ColumnsPerRow)
        {
            // SetCoordinates and its helpers append to both lists, so they are emptied first to
            // keep polygons from an earlier call out of the result.
            _polygonPoints.Clear();
            _selectedRanges.Clear();
            var allPolygons = new List<string>();

            ResetCoordinates();

            // Built after ResetCoordinates, so the mask and polygons describe the unrotated
            // picture.
            var source = GetMotionScopeData();
            if (motionScope == null)
            {
                // With no buffer given, the copy below goes into a separate array large enough
                // for either stride.
                motionScope = new byte[_row * Math.Max(ColumnsPerRow, _col)];
            }

            // Copies with the caller's stride. With 3 columns and ColumnsPerRow 4, source index 5
            // (row 1, col 2) lands at 1 * 4 + 2 = 6, and the last byte of each caller row is left
            // untouched.
            for (int y = 0; y < _row; y++)
            {
                for (int x = 0; x < _col; x++)
                {
                    motionScope[y * ColumnsPerRow + x] = source[y * _col + x];
                }
            }
            // Polygons are built from source, not from the caller's buffer, so ColumnsPerRow has
            // no effect on them.
            allPolygons = SetCoordinates(source);
            ChangeCoordinatesOnRotation();

            return allPolygons;
        }

        /// <summary>
        /// Divides the pixel position by the cell size. With 64 by 48 cells, point (130, 50) gives
        /// column 2, row 1.
        /// </summary>
        private MotionGridControl.Cell PointToCellWithResolution(System.Drawing.Point point)
        {
            var pointX = point.X;
            var pointY = point.Y;
            var gridWidth = CalculateWidthFromResolution();
            var gridHeight = CalculateHeightFromResolution();

            MotionGridControl.Cell newCell = new MotionGridControl.Cell();
            newCell.col = pointX / gridWidth;
            newCell.row = pointY / gridHeight;
            newCell.col = newCell.col >= gridWidth ? gridWidth - 1 : newCell.col;
            newCell.row = newCell.row >= gridHeight ? gridHeight - 1 : newCell.row;

            return newCell;
        }

        /// <summary>
        /// Cells beyond the grid are skipped, which covers indexes the 14-based rotation can
        /// produce on smaller grids. A duplicate cell just sets the same byte again. Example: with
        /// 4 columns, cell (1, 2) sets index 6.
        /// </summary>
        public byte[] GetMotionScopeData()
        {
            var motionScope = new byte[_row * _col];
            foreach (MotionGridControl.Cell cell in _selectedCells)
            {
                if (cell.row < _row && cell.col < _col)
                {
                    motionScope[cell.row * _col + cell.col] = 1;
                }
            }
            return motionScope;
        }

        /// <summary>
        /// Replaces the selection with the cells covered by the given rectangles. Each string needs
        /// at least seven space-separated integers in the layout SetCoordinates writes: tokens 0
        /// and 1 are the top-left corner, token 3 is the bottom edge and token 6 is the right edge.
        /// Text that is not a 16-bit integer makes Convert.ToInt16 throw. Example with 64 by 48
        /// cells: "64 0 64 48 192 48 192 0" steps x through 64 and 128 and y through 0, selecting
        /// row 0, columns 1 and 2.
        /// </summary>
        public void GetCoordinates(List<string> polygonPoints)
        {
            var allPolygonCoordinates = StringToCoordinates(polygonPoints);

            //Clears the values when adding new PolygonList
            _selectedCells.Clear();

            for (int i = 0; i < allPolygonCoordinates.Count; i++)
            {
                Int32 x = Convert.ToInt16(allPolygonCoordinates[i][0]);
                Int32 y = Convert.ToInt16(allPolygonCoordinates[i][1]);

                while (y < Convert.ToInt16(allPolygonCoordinates[i][3]))
                {
                    while (x < Convert.ToInt16(allPolygonCoordinates[i][6]))
                    {
                        // Stops adding once the selection holds as many cells as the grid. The
                        // Contains check keeps a cell that two rectangles share from being stored
                        // twice.
                        if (_selectedCells.Count < _col * _row)
                        {
                            System.Drawing.Point point = new System.Drawing.Point(x, y);
                            if (!(_selectedCells.Contains(PointToCellWithResolution(point))))
                            {
                                _selectedCells.Add(PointToCellWithResolution(point));
                            }
                        }
                        // Steps one cell at a time, so an edge that is off a cell boundary still
                        // selects the cell where it starts. x returns to the left edge for each
                        // new row.
                        x += CalculateWidthFromResolution();
                    }
                    y += CalculateHeightFromResolution();
                    x = Convert.ToInt16(allPolygonCoordinates[i][0]);
                }
            }
            // Stored cells end up in rotated orientation, which UpdatePolygons undoes on entry.
            ChangeCoordinatesOnRotation();
            // This also empties the list last returned by UpdatePolygons, since that list is
            // _polygonPoints.
            _polygonPoints.Clear();
        }

        /// <summary>
        /// Each range is a pair of flat cell indexes within one row, with the start inclusive and
        /// the end exclusive. The start gives row start / _col and column start % _col. An end on a
        /// row boundary is read as the right edge, column _col. Example with 4 columns: [2, 4]
        /// becomes column 2 up to the edge, in row 4 / 5 = 0.
        /// </summary>
        private void CellToCoordinates(List<List<int>> selectedRanges)
        {
            for (int i = 0; i < selectedRanges.Count; ++i)
            {
                List<int> listCoordinates = new List<int>();

                int gridPointWidth = CalculateWidthFromResolution();
                int gridPointHeight = CalculateHeightFromResolution();

                MotionGridControl.Cell firstCell = new MotionGridControl.Cell();
                firstCell.row = selectedRanges[i][0]/_col;
                firstCell.col = selectedRanges[i][0]%_col;

                MotionGridControl.Cell secondCell = new MotionGridControl.Cell();
                if (selectedRanges[i][1] % _col == 0)
                {
                    secondCell.row = selectedRanges[i][1] / (_col + 1);
                    secondCell.col = _col;
                }
                else
                {
                    secondCell.row = selectedRanges[i][1] / (_col);
                    secondCell.col = selectedRanges[i][1] % _col;
                }
                int x1, x2, x3, x4, y1, y2, y3, y4;

                // Corners are written top-left, bottom-left, bottom-right, top-right, in pixels.
                // With 64 by 48 cells, range [1, 3] becomes "64 0 64 48 192 48 192 0". The pair
                // [0, 0] produces no polygon.
                x1 = firstCell.col*gridPointWidth;
                y1 = firstCell.row*gridPointHeight;

                x2 = x1;
                y2 = y1 + gridPointHeight;
                y2 = Math.Abs(y2);

                if (!(selectedRanges[i][0] == 0 && selectedRanges[i][1] == 0))
                {
                    // A range whose start equals its end is drawn one cell wide instead of zero
                    // wide.
                    if (selectedRanges[i][0] == selectedRanges[i][1])
                    {
                        x3 = x1 + gridPointWidth;
                        y3 = y1;

                        x4 = x3;
                        y4 = y3 + gridPointHeight;
                        y4 = Math.Abs(y4);

                        listCoordinates.Add(x1);
                        listCoordinates.Add(y1);
                        listCoordinates.Add(x2);
                        listCoordinates.Add(y2);
                        listCoordinates.Add(x4);
                        listCoordinates.Add(y4);
                        listCoordinates.Add(x3);
                        listCoordinates.Add(y3);

                        AddCoordinatesToPolygon(listCoordinates);
                        continue;
                    }

                    x3 = secondCell.col*gridPointWidth;
                    y3 = secondCell.row*gridPointHeight;

                    x4 = x3;
                    y4 = y3 + gridPointHeight;

                    listCoordinates.Add(x1);
                    listCoordinates.Add(y1);
                    listCoordinates.Add(x2);
                    listCoordinates.Add(y2);
                    listCoordinates.Add(x4);
                    listCoordinates.Add(y4);
                    listCoordinates.Add(x3);
                    listCoordinates.Add(y3);

                    AddCoordinatesToPolygon(listCoordinates);
                }
            }
        }

        /// <summary>
        /// Each pass overwrites the string, so only the last entry is formatted, which is the
        /// rectangle AddCoordinatesToPolygon just appended. An empty list yields null, which the
        /// caller skips.
        /// </summary>
        private string CoordinatesToList(List<List<int>> points)
        {
            string singlePolygonCoordinates = null;

            for (int i = 0; i < points.Count; i++)
            {
                singlePolygonCoordinates = (points[i][0] + " " + points[i][1] + " " +
                                            points[i][2] + " " + points[i][3] + " " + points[i][4] + " " + points[i][5] +
                                            " " +
                                            points[i][6] + " " + points[i][7]);
            }
            return singlePolygonCoordinates;
        }

        /// <summary>
        /// Stores the pair as given. SetCoordinates passes a start index and an exclusive end
        /// index.
        /// </summary>
        private void AddRange(int row, int col)
        {
            List<int> singleRange = new List<int>();
            singleRange.Add(row);
            singleRange.Add(col);
            _selectedRanges.Add(singleRange);
        }

        private void AddCoordinatesToPolygon(List<int> listCoordinates)
        {
            _points.Add(listCoordinates);
            var singlePolygonCoordinates = CoordinatesToList(_points);
            if (singlePolygonCoordinates != null)
                _polygonPoints.Add(singlePolygonCoordinates);
        }

        private List<List<string>> StringToCoordinates(List<string> polygonPoints)
        {
            List<List<string>> allPolygonCoordinates = new List<List<string>>();

            for (int i = 0; i < polygonPoints.Count; i++)
            {
                string[] seperatedCoordinates = polygonPoints[i].Split(' ');

                //Convert string array to list
                List<string> singlePolygonCoordinates = new List<string>();
                singlePolygonCoordinates = seperatedCoordinates.ToList();

                allPolygonCoordinates.Add(singlePolygonCoordinates);
            }
            return allPolygonCoordinates;
        }

        /// <summary>
        /// Bytes equal to 1 or 49 count as selected, and only the first _row * _col bytes are read.
        /// Position 0 doubles as "no open range", so a run starting at index 0 is held as 1. It is
        /// turned back to 0 when written, provided byte 0 is selected. Example with 4 columns and
        /// mask 1 1 0 0: the run opens at 1, grows to 2 at index 1, and closes at index 2 as [0,
        /// 2].
        /// </summary>
        public List<string> SetCoordinates(byte[] motionScope)
        {
            int totalGridCells = motionScope.Length;
            int currentGridCellPosition = 0;
            int nextGritCellPosition = 0;
            var totalCellsWithMaximumRows = _row * _col;
            totalGridCells = (totalGridCells <= totalCellsWithMaximumRows) ? totalGridCells : totalCellsWithMaximumRows;
            for (int motionScopeIndex = 0; motionScopeIndex < totalGridCells; motionScopeIndex++)
            {
                if (motionScope[motionScopeIndex] == 1 || motionScope[motionScopeIndex] == 49)
                {
                    if (currentGridCellPosition == 0 && nextGritCellPosition == 0)
                    {
                        if (motionScopeIndex == 0) currentGridCellPosition = nextGritCellPosition = motionScopeIndex + 1;
                        else currentGridCellPosition = nextGritCellPosition = motionScopeIndex;

                    }
                    // At a row start the open run is written up to the row edge, and a new run
                    // opens here, so a run crossing rows becomes one range per row. Example with 4
                    // columns: selected indexes 2 through 5 give [2, 4] and [4, 6].
                    if (motionScopeIndex % _col == 0 && motionScopeIndex != 0)
                    {
                        if (currentGridCellPosition == 0 && nextGritCellPosition == 0)
                            continue;
                        if (currentGridCellPosition == 1 && (motionScope[0] == 1 || motionScope[0] == 49))
                            currentGridCellPosition = 0;
                        AddRange(currentGridCellPosition, nextGritCellPosition);
                        
                        currentGridCellPosition = nextGritCellPosition;
                    }

                    if (currentGridCellPosition == 0)
                    {
                        if (motionScopeIndex == 0) currentGridCellPosition = nextGritCellPosition =
                                                             motionScopeIndex + 1;
                        else
                        {
                            currentGridCellPosition = motionScopeIndex - 1;
                            nextGritCellPosition = motionScopeIndex + 1;
                        }
                    }
                    else if (nextGritCellPosition + 1 == motionScopeIndex + 1)
                            nextGritCellPosition = motionScopeIndex + 1;
                }


                else if (currentGridCellPosition != 0)
                {
                    if (currentGridCellPosition == 1 && (motionScope[0] == 1 || motionScope[0] == 49))
                        currentGridCellPosition = 0;
                    AddRange(currentGridCellPosition, nextGritCellPosition);

                    currentGridCellPosition = nextGritCellPosition = 0;
                }

            }

            // A run still open after the last byte is written with its end one past that byte.
            if (currentGridCellPosition != 0)
                AddRange(currentGridCellPosition, nextGritCellPosition);

            CellToCoordinates(_selectedRanges);
            
            return _polygonPoints;
        }
    }
}
