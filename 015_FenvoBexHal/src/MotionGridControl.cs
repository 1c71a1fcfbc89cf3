using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal
{
    /// <summary>
    /// Picture box on which the user marks motion areas, either as grid cells or, when UseZoneRects
    /// is set, as free rectangles. In grid mode the selection list holds only Cell values, and in
    /// region mode only Rectangle values. Painting and the zone methods cast every entry to the
    /// type of the current mode.
    /// </summary>
    public class MotionGridControl : System.Windows.Forms.PictureBox
    {
        /// <summary>
        /// Holds boxed structs. Contains and Remove match them by value, so the add paths never
        /// store the same cell or rectangle twice.
        /// </summary>
        protected ArrayList _selectedCells;

        /// <summary>
        /// Both anchors are screen coordinates, as ControlPaint.DrawReversibleFrame expects. Each
        /// mouse down resets _anchorEnd to (0,0), so the first move knows there is no frame to
        /// erase yet.
        /// </summary>
        private Point _anchorStart;
        private Point _anchorEnd;

        // a flag for knowing when the mouse is down
        private bool _mouseDown;  

        //a flag for knowing when we are dragging the mouse
        private bool _mouseDrag;
        private bool _usedRegions = false;
        /// <summary>
        /// OnMouseUp compares this with _maxzones. In grid mode it counts merged zone rectangles,
        /// not cells.
        /// </summary>
        private int _zoneCount;    

        /// <summary>
        /// A value type, so two cells with the same row and column are equal in ArrayList lookups.
        /// </summary>
        public struct Cell
        {
            public int row;
            public int col;
            // no methods, this is just a container
        }

        public delegate void RegionSelectHandler(object sender, Rectangle region);

        // declare an event
        public event RegionSelectHandler RegionSelected;

        // a function for firing the region selected event
        private void FireRegionSelected(Rectangle region)
        {
            if (RegionSelected != null)
            {
                RegionSelected(this, region);
            }
        }

        protected int _row = 8;
        protected int _col = 8;

        private Pen _pen = Pens.Gray;
        /// <summary>
        /// An alpha of 100 out of 255 keeps the background image visible under highlighted cells
        /// and regions.
        /// </summary>
        private Brush _brush = new SolidBrush(Color.FromArgb(100, 255, 0, 0));
        private Color _rubberBandColor = Color.Red;

        // the default is to support mutliselect
        private bool _multiSelect = true;
        
        // default is to show the cell grid
        private bool _showGrid = true;

        /// <summary>
        /// The text is fetched once, when the control is constructed, so a later SetLanguage does
        /// not change these menu items.
        /// </summary>
        private MenuItem _menuItemSelectAll = new MenuItem(CoordinatorText.GetText(TextId.CommonTextSelectAll));
        private MenuItem _menuItemClear = new MenuItem(CoordinatorText.GetText(TextId.CommonTextClear));
        private ContextMenu _contextMenu = new ContextMenu();

        /// <summary>
        /// This is the required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Length of every array GetZones returns. Unused entries stay Rectangle.Empty.
        /// </summary>
        private int _maxzones = 255;

        /// <summary>
        /// Gets/Sets the pen used to draw the grid.
        /// </summary>
        public Pen Pen
        {
            get { return _pen; }
            set { _pen = value; }
        }

        /// <summary>
        /// Gets/Sets the number of rows in the grid
        /// </summary>
        public int Row
        {
            get { return _row; }
            set
            {
                _row = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets/Sets the number of columns in the grid
        /// </summary>
        public int Col
        {
            get { return _col; }
            set
            {
                _col = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets/Sets whether the control supports multiselect
        /// </summary>
        public bool MultiSelect
        {
            get { return _multiSelect; }
            set { _multiSelect = value; }
        }

        /// <summary>
        /// Gets/Sets whether the grid is displayed on the control
        /// </summary>
        public bool ShowGrid
        {
            get { return _showGrid; }
            set
            {
                _showGrid = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets/Sets whether the klass is using or not the zone rectangles
        /// </summary>
        public bool UseZoneRects
        {
            get { return _usedRegions; }
            set
            {
                // Region mode hides the grid. The selection is neither cleared nor repainted here,
                // so clear it before switching modes, since the entry type changes with the mode.
                _usedRegions = value;
                _showGrid = !_usedRegions;
            }
        }

        /// <summary>
        /// Sets the maximum number of zones
        /// </summary>
        public int MaxZones
        {
            set
            {
                // In region mode GetZones writes one slot per selected rectangle, so the selection
                // must not hold more rectangles than this.
                _maxzones = value;
            }
        }

        /// <summary>
        /// Sets the total number of active zones
        /// </summary>
        public int CurrentZonesCount
        {
            set
            {
                _zoneCount = value;
            }
        }

        public MotionGridControl()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            BorderStyle = BorderStyle.None;

            // initialize the ArrayList used to store the selected cells
            _selectedCells = new ArrayList();

            // use BackGroundImageLayout instead of Image
            BackgroundImageLayout = ImageLayout.Stretch;

            // scale the image to fit the form
            SizeMode = PictureBoxSizeMode.StretchImage;

            _menuItemSelectAll.Click += new EventHandler(_menuItemSelectAll_Click);
            _contextMenu.MenuItems.Add(_menuItemSelectAll);
            _menuItemClear.Click += new EventHandler(_menuItemClear_Click);
            _contextMenu.MenuItems.Add(_menuItemClear);

            // Add the popup menu.
            ContextMenu = _contextMenu;
        }

        /// <summary>
        /// Computes the drawing rectangle on the mouse movement
        /// </summary>
        /// <returns></returns>
        protected Rectangle DrawRectArea()
        {
            // determine anchor points and selection rectangle
            int top = (_anchorStart.Y < _anchorEnd.Y) ? _anchorStart.Y : _anchorEnd.Y;
            int left = (_anchorStart.X < _anchorEnd.X) ? _anchorStart.X : _anchorEnd.X;

            int bottom = (_anchorStart.Y > _anchorEnd.Y) ? _anchorStart.Y : _anchorEnd.Y;
            int right = (_anchorStart.X > _anchorEnd.X) ? _anchorStart.X : _anchorEnd.X;
            // Normalised so width and height are never negative, whatever the drag direction.
            // Start (50,40) and end (10,90) give (10,40,40,50) in screen coordinates.
            int _width = right - left;
            int _height = bottom - top;

            return new Rectangle(left, top, _width, _height);
        }

        /// <summary>
        /// rect is in client coordinates. With Control alone held, every stored rectangle that
        /// intersects it is removed. Otherwise rect is added unless an equal rectangle is already
        /// stored.
        /// </summary>
        protected void AddOrRemoveRegions(Rectangle rect)
        {            
            // Exact match, so Control together with Shift or Alt counts as adding.
            if (ModifierKeys != Keys.Control)
            {
                // user must not want to remove the region so add it if it isn't already there
                if (!_selectedCells.Contains(rect))
                {
                    _selectedCells.Add(rect);
                }
            }
            else
            {
                // the user holding the control key, so the must be trying to
                // remove some cells from the list
                int count = Math.Min(_zoneCount, _selectedCells.Count);
                // A snapshot, so removing from the list does not disturb the iteration. Only the
                // first _zoneCount entries are tested.
                Rectangle[] zoneRects = new Rectangle[count];
                for (int z = 0; z < count; z++)
                {
                    // create a Zone struct
                    zoneRects[z] = (Rectangle)_selectedCells[z];
                }
                // go through the Zone structs to see if any intersect with the selected area
                foreach (Rectangle zoneR in zoneRects)
                {
                    if (zoneR.IntersectsWith(rect))
                    {
                        _selectedCells.Remove(zoneR);
                    }
                }
            }
        }

        protected void AddOrRemoveCells(Rectangle rect)
        {
            // Region mode stores the drag as one rectangle, converted from screen to client
            // coordinates. Grid mode toggles every cell the drag touches.
            if (_usedRegions == true)
            {
                // convert Point struct to Rectangle
                Rectangle r = RectangleToClient(rect);
                AddOrRemoveRegions(r);
                return;
            } 

            // determine anchor points and selection rectangle
            int top = (_anchorStart.Y < _anchorEnd.Y) ? _anchorStart.Y : _anchorEnd.Y;
            int left = (_anchorStart.X < _anchorEnd.X) ? _anchorStart.X : _anchorEnd.X;

            int bottom = (_anchorStart.Y > _anchorEnd.Y) ? _anchorStart.Y : _anchorEnd.Y;
            int right = (_anchorStart.X > _anchorEnd.X) ? _anchorStart.X : _anchorEnd.X;
 
            // The corners come from the anchors, not from rect, and map to cells inclusively, so a
            // cell only partly covered is included. With 40-pixel cells, client x from 35 to 85
            // covers columns 0 to 2.
            Cell topLeft = PointToCell(PointToClient(new Point(left, top)));
            Cell bottomRight = PointToCell(PointToClient(new Point(right, bottom)));

            for (int col = topLeft.col; col <= bottomRight.col; col++)
            {
                for (int row = topLeft.row; row <= bottomRight.row; row++)
                {
                    Cell c = new Cell();
                    c.col = col;
                    c.row = row;
                    if (ModifierKeys != Keys.Control)
                    {
                        if (!_selectedCells.Contains(c))
                        {
                            _selectedCells.Add(c);
                        }
                    }
                    else
                    {
                        _selectedCells.Remove(c);
                    }
                }
            }
        }

        /// <summary>
        /// A click adds an unselected cell whatever the modifiers. It removes a selected cell only
        /// when Control alone is held. Clicks do nothing in region mode, where regions come only
        /// from drags.
        /// </summary>
        protected void AddOrRemoveCell(Point point)
        {
            if (_usedRegions == true)
                return;

            Cell c = PointToCell(point);
            if (!_selectedCells.Contains(c))
            {
                _selectedCells.Add(c);
            }
            else if (ModifierKeys == Keys.Control)
            {
                _selectedCells.Remove(c);
            }
        }

        /// <summary>
        /// This also shrinks Width to a whole multiple of the column count so the cells tile
        /// exactly. For example, 645 pixels and 8 columns give 80-pixel cells and a width of 640.
        /// Row and Col must be positive and no larger than the pixel size, or PointToCell divides
        /// by zero.
        /// </summary>
        protected int CalcWidth()
        {
            int cellWidth = Width / _col;
            Width = cellWidth * _col;
            return cellWidth;
        }
        protected int CalcHeight()
        {
            int cellHeight = Height / _row;
            Height = cellHeight * _row;
            return cellHeight;
        }

        protected Rectangle CellToRectangle(Cell cell)
        {
            int row = cell.row;
            int col = cell.col;

            int cellWidth = CalcWidth();
            int cellHeight = CalcHeight();

            int left = col * cellWidth;
            int top = row * cellHeight;
            return new Rectangle(left, top, cellWidth, cellHeight);
        }

        /// <summary>
        /// Keeps a point that lies outside the control within 1..Width and 1..Height. PointToCell
        /// maps the Width and Height edges to the last column and row.
        /// </summary>
        void Clip(ref Point p)
        {
            p.X = Math.Max(p.X, 1);
            p.Y = Math.Max(p.Y, 1);
            p.X = Math.Min(p.X, Width);
            p.Y = Math.Min(p.Y, Height);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            if (_usedRegions == true)
            {
                for (int i = 0; i < _selectedCells.Count; i++)
                {
                    Rectangle r = (Rectangle)_selectedCells[i];
                    pe.Graphics.FillRectangle(_brush, r);
                }
            }
            else if (_showGrid) // if user want to draw the grid...                
            {
                // CalcWidth and CalcHeight may resize the control while it is painting.
                int cellWidth = CalcWidth();
                int cellHeight = CalcHeight();

                // draw the row dividers
                for (int i = 1; i < _col; i++)
                {
                    Point top = new Point(cellWidth * i, 0);
                    Point bot = new Point(cellWidth * i, Height);
                    pe.Graphics.DrawLine(_pen, top, bot);
                }

                // draw the column dividers
                for (int i = 1; i < _row; i++)
                {
                    Point left = new Point(0, cellHeight * i);
                    Point right = new Point(Width, cellHeight * i);
                    pe.Graphics.DrawLine(_pen, left, right);
                }

                // highlight all the previously selected cells
                for (int i = 0; i < _selectedCells.Count; i++)
                {
                    Cell c = (Cell)_selectedCells[i];
                    Rectangle rect = CellToRectangle(c);
                    pe.Graphics.FillRectangle(_brush, rect);
                }
            }

            Pen p = new Pen(Color.Gray, 1);
            // DrawRectangle covers one pixel more than the given size, so subtracting the pen
            // width keeps the right and bottom edges inside the client area.
            pe.Graphics.DrawRectangle(p, 0, 0, Width - (int)p.Width, Height - (int)p.Width);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _mouseDown = true;
            // This discards the anchors of the earlier press.
            _anchorStart = PointToScreen(e.Location);
            _anchorEnd = new Point();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {            
            base.OnMouseUp(e);

            Point end = e.Location;
            Clip(ref end);
            _anchorEnd = PointToScreen(end);
            // && binds tighter than ||. The selection is replaced when multiselect is off, or when
            // the zone limit is reached and Control alone is not held, so removals still work at
            // the limit.
            if (!_multiSelect || (_zoneCount == _maxzones) && (ModifierKeys != Keys.Control))
                _selectedCells.Clear();

            if (_mouseDrag)
            {
                Rectangle rectDrawArea = DrawRectArea();
                // A reversible frame drawn twice in the same place cancels out. This removes the
                // rubber band left by the last move when the release point matches it.
                ControlPaint.DrawReversibleFrame(rectDrawArea, _rubberBandColor, FrameStyle.Thick);
                AddOrRemoveCells(rectDrawArea);
                FireRegionSelected(rectDrawArea);
            }
            else
            {
                // A press without movement counts as a click and uses client coordinates.
                AddOrRemoveCell(e.Location);
            }
            _mouseDown = false;
            _mouseDrag = false;
            Invalidate();
            // The count is refreshed after every change so that the next mouse-up limit check sees
            // the current value.
            UpdateNumActiveZones();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_mouseDown)
            {
                // Any movement while the button is down, even by one pixel, turns the release into
                // a drag.
                _mouseDrag = true;
                int w;
                int h;

                Point end = e.Location;
                Clip(ref end);

                // erase the previous drawn rubberband rectangle
                if (_anchorEnd.X > 0)
                {
                    w = _anchorEnd.X - _anchorStart.X;
                    h = _anchorEnd.Y - _anchorStart.Y;

                    ControlPaint.DrawReversibleFrame(
                            new Rectangle(_anchorStart.X, _anchorStart.Y, w, h),
                            _rubberBandColor, System.Windows.Forms.FrameStyle.Thick);
                }

                // draw new rectangle
                _anchorEnd = PointToScreen(end);
                w = _anchorEnd.X - _anchorStart.X;
                h = _anchorEnd.Y - _anchorStart.Y;

                ControlPaint.DrawReversibleFrame(
                        new Rectangle(_anchorStart.X, _anchorStart.Y, w, h),
                        _rubberBandColor, System.Windows.Forms.FrameStyle.Thick);
            }
        }

        protected Cell PointToCell(Point point)
        {
            int x = point.X;
            int y = point.Y;
  
            int cellWidth = CalcWidth();
            int cellHeight = CalcHeight();

            Cell c = new Cell();
            c.col = x / cellWidth;
            // Integer division truncates, and the clamp below maps x == Width into the last
            // column. With 8 columns of 40 pixels, x 320 gives 8, which is clamped to 7.
            c.row = y / cellHeight;

            // because we are calculating the index into the array, we have to
            // ensure that it does not extend beyond the end
            // of the array 
            c.col = (c.col >= _col) ? _col - 1 : c.col;
            c.row = (c.row >= _row) ? _row - 1 : c.row;

            return c;
        }


        protected void _menuItemSelectAll_Click(object sender, System.EventArgs args)
        {
            SelectAll();
        }

        protected void _menuItemClear_Click(object sender, System.EventArgs args)
        {
            Clear();
        }


        public void Clear()
        {
            _selectedCells.Clear();
            Invalidate();
        }

        public void SelectAll()
        {
            _selectedCells.Clear();
            if(_usedRegions == true)
            {
                // Region mode selects the whole control as a single rectangle.
                _selectedCells.Add(new Rectangle(0, 0, Width, Height));
                return;                
            }
            for (int c = 0; c < _col; c++)
            {
                for (int r = 0; r < _row; r++)
                {
                    Cell cell = new Cell();
                    cell.col = c;
                    cell.row = r;
                    _selectedCells.Add(cell);
                }
            }
            Invalidate();
        }

        /// <summary>
        /// The mask is row-major, with index = row * Col + col. With 8 columns, index 10 is row 1,
        /// column 2. An entry of 1 or 49 selects a cell, and any other value leaves it clear.
        /// Longer masks are cut to Row * Col, and shorter ones leave the remaining cells clear.
        /// </summary>
        public void SetMotionScope(byte[] motionScope)
        {
            _selectedCells.Clear();

            // make sure the motionScope has a length that is
            // no greater than the maximum motion grid for this
            // form
            int maxLength = motionScope.Length;
            int maxMotionGrid = _row * _col;
            maxLength = (maxLength <= maxMotionGrid) ? maxLength : maxMotionGrid;

            // Set selected zones (note zone vlaus will be 1 or 49)
            for (int i = 0; i < maxLength; i++)
            {
                if ((motionScope[i] == 1) || (motionScope[i] == 49))
                {
                    Cell cell = new Cell();
                    cell.row = i / _col;
                    cell.col = i % _col;
                    _selectedCells.Add(cell);
                }
            }
            Invalidate();
        }

        public byte[] GetMotionScope()
        {
            // Always Row * Col bytes: 1 for selected cells and 0 elsewhere. Grid mode only, since
            // every entry is cast to Cell.
            byte[] motionScope = new byte[_row * _col];
            foreach (Cell cell in _selectedCells)
            {
                motionScope[cell.row * _col + cell.col] = 1;
            }
            return motionScope;
        }

        /// <summary>
        /// Determines whether any cell or zone is selected
        /// </summary>
        /// <returns>true if anything is selected</returns>
        public bool IsMotionGridSelected()
        {
            if (_selectedCells.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the selected cell coordinates as defined by a rectangle.
        /// </summary>
        /// <returns>A rectangle defining the selected cells.</returns>
        public Rectangle GetSelectedRect()
        {
            if (_multiSelect)
            {
                throw new Exception("This method does not work with multi-select.");
            }

            if (_selectedCells.Count > 0)
            {
                // AddOrRemoveCells adds cells column by column, top to bottom. With multiselect
                // off the list is cleared on each mouse up, so the first entry is the top-left
                // cell and the last is the bottom-right. Cells from row 1, column 2 to row 3,
                // column 4 give (2,1,3,3) in cell units.
                Cell first = (Cell)_selectedCells[0];
                Cell last = (Cell)_selectedCells[_selectedCells.Count - 1];
                int w = last.col - first.col + 1;
                int h = last.row - first.row + 1;
                return new Rectangle(first.col, first.row, w, h);
            }

            // No selection yields Rectangle.Empty.
            return new Rectangle();
        }

        /// <summary>
        /// Get Zone Rectangles converted to a specific video size.
        /// </summary>
        /// <param name="cellWidth">conversion width</param>
        /// <param name="cellHeight">conversion height</param>
        /// <returns>Rectangle Array</returns>
        public Rectangle[] GetZones(int cellWidth, int cellHeight)
        {
            // In grid mode every entry stays empty.
            Rectangle[] zoneRects = new Rectangle[_maxzones];            

            if (_usedRegions == true)
            {
                // Scaling uses the same CalcWidth and CalcHeight base as SetRegions, so the two
                // conversions invert each other.
                int cellW = CalcWidth();                
                int cellH = CalcHeight();

                float top = 0;
                float left = 0;
                float width = 0;
                float height = 0;

                for (int i = 0; i < _selectedCells.Count; i++)
                {
                    Rectangle r = (Rectangle)_selectedCells[i];

                    top = (float)r.Y / (float)cellH;
                    left = (float)r.X / (float)cellW;
                    width = (float)r.Width / (float)cellW;
                    height = (float)r.Height / (float)cellH;

                    
                    // Convert.ToInt16 rounds to the nearest value, with halves going to even, and
                    // throws OverflowException beyond the Int16 range.
                    r.X = Convert.ToInt16(left * cellWidth);
                    r.Y = Convert.ToInt16(top * cellHeight);
                    r.Width = Convert.ToInt16(width * cellWidth);
                    r.Height = Convert.ToInt16(height * cellHeight);

                    zoneRects[i] = r;
                }
            }
            return zoneRects;
        }

        /// <summary>
        /// Converts the selected cells to a list of Zone rectangles as
        /// defined in the Zone structure.
        /// Make this a stand alone method called when you want to know 
        /// the contents of the motion grid.
        /// </summary>
        /// <returns></returns>
        public Rectangle[] GetZones()
        {
            // Merges cells, in list order, into rectangles measured in cells. Each cell goes to
            // the first zone that already covers it, ends just left of it as a single row level
            // with it, or ends just above it as a single column with the same left edge.
            // Otherwise the cell opens the first empty slot. Row 0, columns 0 and 1 become the
            // zone (0,0,2,1). Once all _maxzones slots are in use, a cell that fits nowhere is
            // left out.
            Rectangle[] zoneRects = new Rectangle[_maxzones];

            // Make a rectangle for each cell withen Zone structures that
            // can be merged if they are right next to each other.
            foreach (Cell cell in _selectedCells)
            {
                Rectangle cellR = new Rectangle(cell.col, cell.row, 1, 1);

                // now figure out if it can be appended to a Zone structure
                for (int i = 0; i < _maxzones; i++)
                {
                    // if this rectangle intersects with another don't include it
                    if (zoneRects[i].IntersectsWith(cellR))
                    {
                        break;
                    }
                    else if (zoneRects[i].IsEmpty)
                    {
                        zoneRects[i].X = cell.col;
                        zoneRects[i].Y = cell.row;
                        zoneRects[i].Width = 1;
                        zoneRects[i].Height = 1;
                        break;
                    }
                    // what about if the right of the other Zone structure is
                    // on the left of this rectangle and there sides are the same
                    // this rectangles width is increased to the point of the new rectangle
                    else if ((zoneRects[i].Right == cellR.Left) && (zoneRects[i].Top == cellR.Top) && (zoneRects[i].Height == cellR.Height))
                    {
                        zoneRects[i].Width++;
                        break;
                    }
                    // similarly with the bottom
                    else if ((zoneRects[i].Bottom == cellR.Top) && (zoneRects[i].Left == cellR.Left) && (zoneRects[i].Width == cellR.Width))
                    {
                        zoneRects[i].Height++;
                        break;
                    }
                }
            }

            return zoneRects;
        }

        protected void UpdateNumActiveZones()
        {
            if (_usedRegions == true)
            {
                // update the zone corunter with current number of zones
                _zoneCount = _selectedCells.Count;
                return;
            }

            // start off by setting the total zone count to 0
            _zoneCount = 0;

            Rectangle[] zoneRects = GetZones();
            for (int i = 0; i < _maxzones; i++)
            {
                if (!zoneRects[i].IsEmpty)
                {
                    _zoneCount++;
                }
            }
        }

        /// <summary>
        /// Sets the zone rectangles, converting them from a specific video size
        /// to the size of this control.
        /// </summary>
        /// <param name="zones">Zone rectangles</param>
        /// <param name="cellWidth">conversion width</param>
        /// <param name="cellHeight">conversion height</param>
        public void SetRegions(System.Drawing.Rectangle[] zones, int cellWidth, int cellHeight)
        {
            // The inverse of GetZones(int, int), where cellWidth and cellHeight give the source
            // frame size. The given zones replace the selection, and empty rectangles are skipped.
            // _zoneCount ends up as the number of zones added. The control is not repainted.
            _selectedCells.Clear();

            // this control width
            int controlWidth = CalcWidth();
            int controlHeight = CalcHeight();

            // factors
            float top = 0;
            float left = 0;
            float width = 0;
            float height = 0;

            _zoneCount = 0;

            foreach (System.Drawing.Rectangle r in zones)
            {
                if (!r.IsEmpty)
                {
                    left = (float)r.X / (float)cellWidth;
                    top = (float)r.Y / (float)cellHeight;
                    width = (float)r.Width / (float)cellWidth;
                    height = (float)r.Height / (float)cellHeight;

                    Rectangle zoneRectangle = new Rectangle();
                    zoneRectangle.X = Convert.ToInt16(left * controlWidth);
                    zoneRectangle.Y = Convert.ToInt16(top * controlHeight);
                    zoneRectangle.Width = Convert.ToInt16(width * controlWidth);
                    zoneRectangle.Height = Convert.ToInt16(height * controlHeight);
                    _selectedCells.Add(zoneRectangle);
                    _zoneCount++;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
    }
}
