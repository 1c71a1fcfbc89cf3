using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    #region Control Class
    /// <summary>
    /// Motion grid that turns selected cells into polygon strings of eight numbers, four x y
    /// corners clockwise from the top left, and turns such strings back into cells. On screen the
    /// cells follow the camera's Rotation. ResetCoordinates and ChangeCoordinatesOnRotation convert
    /// between the two layouts and are exact inverses of each other.
    /// </summary>
    public class SvrMotionGridControl : MotionGridControl
    {
        #region MemberVariables
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// SetCoordinates returns this same list, clearing it first; GetCoordinates also clears it.
        /// </summary>
        List<string> _polygonPoints = new List<string>();
        /// <summary>
        /// Holds one coordinate list per polygon built and keeps growing across calls.
        /// </summary>
        List<List<int>> _points = new List<List<int>>();
        List<int> _listCoordinates = new List<int>();
        List<List<int>> _selectedRanges = new List<List<int>>();
        public SvrStateCamera CameraState;
        #endregion
        #region Constructors

        public SvrMotionGridControl() : base()
        {
            InitializeComponent();
        }
        public SvrMotionGridControl(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        #endregion
        #region IDisposable Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Methods

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Returns true if all cells of the Motion Scope are selected; this is to distinguish
        /// Select All from other selections of the Motion Scope
        /// </summary>        
        public bool SetCoordinatesOnSelectAll()
        {

            if (_selectedCells.Count == (_row * _col))
            {
                //this method returns true, just so that the calling method can distinct between Select All for and Clear value of the Motion Scope. _selectedCells.Clear of AddRangesToSelectedCells
                //has not been called in this method.
                return true;
            }
            return false;
        }
        /// <summary>
        /// Maps camera-oriented cells to the rotated display layout. A null or "0" Rotation, or any
        /// value other than "90", "180" or "270", leaves the cells unchanged.
        /// </summary>
        public void ChangeCoordinatesOnRotation()
        {
            this.CalcWidth();
            this.CalcHeight();
            if (CameraState == null)
                return;
            if (CameraState.VideoSource.Rotation == null)
                return;
            else if (CameraState.VideoSource.Rotation == "0")
                return;
            else if (CameraState.VideoSource.Rotation == "90")
            {
                for (int index = 0; index < _selectedCells.Count; index++)
                {
                    MotionGridControl.Cell tempCell = (MotionGridControl.Cell)_selectedCells[index];
                    MotionGridControl.Cell newCell = new MotionGridControl.Cell();
                    newCell.row = tempCell.col;
                    // 14 is the last index of a 15-cell side, so cells stay in 0..14 only when row
                    // and col are already in that range. Example at 90: cell (2, 5) becomes (5,
                    // 12).
                    newCell.col = 14 - tempCell.row;
                    _selectedCells[index] = newCell;
                }
            }
            else if (CameraState.VideoSource.Rotation == "180")
            {
                for (int index = 0; index < _selectedCells.Count; index++)
                {
                    MotionGridControl.Cell tempCell = (MotionGridControl.Cell)_selectedCells[index];
                    MotionGridControl.Cell newCell = new MotionGridControl.Cell();
                    newCell.row = 14 - tempCell.row;
                    newCell.col = 14 - tempCell.col;
                    _selectedCells[index] = newCell;
                }
            }
            else if (CameraState.VideoSource.Rotation == "270")
            {
                for (int index = 0; index < _selectedCells.Count; index++)
                {
                    MotionGridControl.Cell tempCell = (MotionGridControl.Cell)_selectedCells[index];
                    MotionGridControl.Cell newCell = new MotionGridControl.Cell();
                    newCell.row = 14 - tempCell.col;
                    newCell.col = tempCell.row;
                    _selectedCells[index] = newCell;
                }
            }

            
        }

        /// <summary>
        /// Undoes ChangeCoordinatesOnRotation for the same Rotation. Example at 90: (5, 12) goes
        /// back to (14 - 12, 5) = (2, 5).
        /// </summary>
        public void ResetCoordinates()
        {
            if (CameraState == null)
                return;
            if (CameraState.VideoSource.Rotation == null)
                return;
            else if (CameraState.VideoSource.Rotation == "0")
                return;
            else if (CameraState.VideoSource.Rotation == "90")
            {
                for (int index = 0; index < _selectedCells.Count; index++)
                {
                    MotionGridControl.Cell tempCell = (MotionGridControl.Cell)_selectedCells[index];
                    MotionGridControl.Cell newCell = new MotionGridControl.Cell();
                    newCell.row = 14 - tempCell.col;
                    newCell.col = tempCell.row;
                    _selectedCells[index] = newCell;
                }
            }
            else if (CameraState.VideoSource.Rotation == "180")
            {
                for (int index = 0; index < _selectedCells.Count; index++)
                {
                    MotionGridControl.Cell tempCell = (MotionGridControl.Cell)_selectedCells[index];
                    MotionGridControl.Cell newCell = new MotionGridControl.Cell();
                    newCell.row = 14 - tempCell.row;
                    newCell.col = 14 - tempCell.col;
                    _selectedCells[index] = newCell;
                }
            }
            else if (CameraState.VideoSource.Rotation == "270")
            {
                for (int index = 0; index < _selectedCells.Count; index++)
                {
                    MotionGridControl.Cell tempCell = (MotionGridControl.Cell)_selectedCells[index];
                    MotionGridControl.Cell newCell = new MotionGridControl.Cell();
                    newCell.row = tempCell.col;
                    newCell.col = 14 - tempCell.row;
                    _selectedCells[index] = newCell;
                }
            }
        }
        public List<string> UpdatePolygons(byte[] motionScope, int ColumnsPerRow)
        {
            
            List<string> polygonPoints = new List<string>();
            // Runs before GetMotionScope so the scope is read with the cells back in camera
            // orientation.
            ResetCoordinates();
            //gets motion scope from display with rotation
            byte[] tempMotionScope = GetMotionScope();
            //puts the cells back in display orientation
            ChangeCoordinatesOnRotation();
          

            //changes motionscope to be compatible with hikvision devices
            if (motionScope == null)
            {
                // With no caller array, the copy below goes into a separate array large enough
                // for either stride.
                motionScope = new byte[_row * Math.Max(ColumnsPerRow, _col)];
            }
            for (int i = 0; i < _row;i++)
            {
                for (int j = 0; j < _col; j++)
                {
                    // Row i moves from stride _col to stride ColumnsPerRow. With _col 15 and
                    // ColumnsPerRow 22, cell (2, 3) moves from index 33 to 47. motionScope needs
                    // at least (_row - 1) * ColumnsPerRow + _col bytes. The polygons below are
                    // still built from tempMotionScope.
                    motionScope[(i * ColumnsPerRow) + j] = tempMotionScope[(i*_col) + j];
                }
            }
            //compatible motion scope is used to set coordinates
            if (SetCoordinatesOnSelectAll() == true)
            {
                // Whole-area square from 0 to 330 on both axes, in the same x y corner order that
                // SetCoordinates produces.
                polygonPoints.Add("0 0 330 0 330 330 0 330");
            }
            else
            polygonPoints = SetCoordinates(tempMotionScope);
           
            return polygonPoints;

            
        }

        /// <summary>
        /// Each string needs at least eight space-separated numbers that fit in Int16; otherwise
        /// Convert.ToInt16 throws. Item 2 is the right edge x, item 6 the x where each later row
        /// starts, and item 7 the bottom edge y.
        /// </summary>
        public void GetCoordinates(List<string> polygonPoints)
        {
            List<List<string>> points = StringToCoordinates(polygonPoints);

            _selectedCells.Clear();

            for (int num = 0; num < points.Count;num++)
            {
                
                int x = Convert.ToInt16(points[num][0]);
                int y = Convert.ToInt16(points[num][1]);
                // Steps in units of 15. "0 0 330 0 330 330 0 330" visits x and y at 0, 15, ...
                // 315, which is 22 positions per axis.
                for (; y < Convert.ToInt16(points[num][7]); y = y + 15)
                {
                    for (; x < Convert.ToInt16(points[num][2]); x = x + 15)
                    {
                        Point vertex = new Point(x, y);
                        // Overlapping polygons map to the same cell, and a cell is added only
                        // once.
                        if (!_selectedCells.Contains(PointToCell(vertex)))
                        {
                            _selectedCells.Add(PointToCell(vertex));
                        }
                    }
                    x = Convert.ToInt16(points[num][6]);
                }
            }

            // Cells are rebuilt in camera orientation and only then rotated for display.
            ChangeCoordinatesOnRotation();
            
            _polygonPoints.Clear();
            
        }
        /// <summary>
        /// Each range is [first index, end index] in row-major order. With CalcWidth and CalcHeight
        /// both 20 and _col 15, range [16, 20] gives "20 20 100 20 100 40 20 40". A single cell [3,
        /// 3] gives "60 0 80 0 80 20 60 20". Range [0, 0] adds nothing.
        /// </summary>
        protected void CellToCoordinates(List<List<int>> selectedRanges)
        {
            for (int i = 0; i < selectedRanges.Count; i++)
            {
                List<int> listCoordinates = new List<int>();
                int width = this.CalcWidth();
                int height = this.CalcHeight();
                
                //the values of the coordinates vertex1 and vertex2 
                //including the coordinates of the corresponding cell
                MotionGridControl.Cell vertex1;
                vertex1.row = selectedRanges[i][0] / _col;
                vertex1.col = selectedRanges[i][0] % _col;
                MotionGridControl.Cell vertex2;
                if (selectedRanges[i][1]%_col == 0)
                {
                    // An end index on a multiple of _col is treated as the right edge. With _col
                    // 15, an end of 30 gives row 30 / 16 = 1 and col 15.
                    vertex2.row = selectedRanges[i][1] / (_col + 1);
                    vertex2.col = _col;
                }
                else
                {
                    vertex2.row = selectedRanges[i][1] / _col;
                    vertex2.col = selectedRanges[i][1] % _col;
                }
                //coordinates of each cell drawn on the player
                int x1x = vertex1.col * width;
                int x1y = vertex1.row * height;
                int x3x = x1x;
                int x3y = x1y + height;
                x3y = Math.Abs(x3y);
                //start and end coordinates of the polygon drawn if selected by the user
                int startx = x1x;
                int starty = x1y;
                
                int endx = x3x;
                int endy = x3y;
                endy = Math.Abs(endy);

                if (selectedRanges[i][0] == 0 && selectedRanges[i][1] == 0)
                {
                    
                }
                else if (selectedRanges[i][0] == selectedRanges[i][1])//This is if one cell is selected
                {
                    int y3x = x1x + width;
                    int y3y = x1y;

                    int y4x = y3x;
                    int y4y = y3y + height;
                    y4y = Math.Abs(y4y);

                    listCoordinates.Add(x1x);
                    listCoordinates.Add(x1y);
                    listCoordinates.Add(y3x);
                    listCoordinates.Add(y3y);
                    listCoordinates.Add(y4x);
                    listCoordinates.Add(y4y);
                    listCoordinates.Add(startx);
                    listCoordinates.Add(endy);

                    AddCoordinatesToPolygon(listCoordinates);
                }

                else
                    //This is for selecting cells rows by rows
                {
                    int x2xa = vertex2.col * width;
                    int x2ya = vertex2.row * height;
                    int x4xa = x2xa;
                    int x4ya = x2ya + height;

                    listCoordinates.Add(x1x);
                    listCoordinates.Add(x1y);
                    listCoordinates.Add(x2xa);
                    listCoordinates.Add(x2ya);
                    listCoordinates.Add(x4xa);
                    listCoordinates.Add(x4ya);
                    listCoordinates.Add(startx);
                    listCoordinates.Add(endy);

                    AddCoordinatesToPolygon(listCoordinates);
                }
            }
        }   
        /// <summary>
        /// Only the last entry of points ends up in the result. An empty list returns null, which
        /// AddCoordinatesToPolygon then skips.
        /// </summary>
        protected string CoordinatesToList(List<List<int>> points)
        {
            string strCoordinates = null;

            for (int i = 0; i < points.Count; i++)
            {
                strCoordinates = points[i][0] +
                " " + points[i][1] +
                " " + points[i][2] +
                " " + points[i][3] +
                " " + points[i][4] +
                " " + points[i][5] +
                " " + points[i][6] +
                " " + points[i][7];


            }
            return strCoordinates;
        }
        /// <summary>
        /// The parameters are the range start and end, stored as given. With _col 15, AddRange(5, 9)
        /// stores [5, 9], and AddRange(15, 17) stores [15, 17].
        /// </summary>
        protected void AddRange(int row, int col)
        {
            List<int> temp = new List<int>();
            temp.Add(row);
            temp.Add(col);
            _selectedRanges.Add(temp);
        }
        protected void AddCoordinatesToPolygon(List<int> listCoordinates)
        {
            _points.Add(listCoordinates);
            string polygon = CoordinatesToList(_points);

            if (polygon != null)
                _polygonPoints.Add(polygon);
        }
        protected List<List<string>> StringToCoordinates(List<string> polygonPoints)
        {
            List<List<string>> listOfPoints = new List<List<string>>();
            for (int i = 0; i < polygonPoints.Count; i++)
            {
                string[] points = polygonPoints[i].Split(' ');
                List<string> listOfVertex = new List<string>(points);
                listOfPoints.Add(listOfVertex);
            }
            return listOfPoints;
        }


        /// <summary>
        /// A cell counts as selected when its byte is 1 or the character '1'. At most _row * _col
        /// bytes are scanned, and a shorter array scans only its own length. Here 0 means no open
        /// range, so an open range holds its start plus 1, and 1 is taken off before AddRange.
        /// Example with _col 15 and bytes 1 1 1 0: range [0, 3] and polygon "0 0 3w 0 3w
        /// h 0 h".
        /// </summary>
        public List<string> SetCoordinates(byte[] motionScope)
        {

            _polygonPoints.Clear();
            _selectedRanges.Clear();
            int i = motionScope.Length;
            int minRange = 0;
            int maxRange = 0;
            int size = _row*_col;
            i = i <= size ? i : size;
            for (int j = 0; j < i; j++)
            {
                // if the cell is selected (motion detected)
                if (motionScope[j] == 1 || motionScope[j] == '1')
                {
                    // At the start of each row an open range is closed, so no polygon spans two
                    // rows. The range then continues from the old end.
                    if (j % _col == 0 && j != 0 && minRange != 0)
                    {
                        if (minRange == 0 && maxRange == 0)
                            continue;
                        else
                        {
                            AddRange(minRange - 1, maxRange);

                            minRange = maxRange + 1;
                        }
                        }
                    //if the program hasn't set any values to min or max ranges, 
                    //it will start a new range around the current address
                    if (minRange == 0)
                    {
                        if (j == 0)
                        {
                            //+1 because in this method 0s are for deselected cells
                            //and 1 for the first cell is wrong.
                            minRange = maxRange = j + 1;
                        }
                        else
                        {

                            minRange = j + 1;
                            maxRange = j + 1;
                        }

                        }
                    else
                        if ((maxRange + 1) == (j + 1))
                            maxRange = (j + 1);
                    } 
                else  //if the cell is not selected (no motion detected) and the program has a current minimum and maximum range,
                      //that range will be added to the list of ranges
                {
                    if (minRange != 0)
                    {
                        AddRange(minRange - 1, maxRange);

                        minRange = maxRange = 0;
                    }
                }
            }
            // A range still open when the scan ends is closed here.
            if (minRange != 0)
                AddRange(minRange - 1, maxRange);
            CellToCoordinates(_selectedRanges);

            //polygonPoints is a list of coordinates
            //each coordinate creates one polygon around the cells that have motion detection
            return _polygonPoints;
        }

        #endregion
    }
    #endregion
}
