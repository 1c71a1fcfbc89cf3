/*
 * Draws and edits a weekly schedule grid: seven day rows, each split into columns of Increment
 * minutes, with a cell painted filled whenever its byte in the schedule array is above zero.
 * Layout fields are computed in Initialize, the Increment setter and OnSizeChanged, and OnPaint
 * and the hit-testing helpers both read them. A mouse release inside the grid is mapped to a cell,
 * which is set or cleared and then repainted on its own. _maxHeight is assigned only in
 * OnSizeChanged, so the grid's vertical extent depends on a resize having happened.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal
{
    public partial class SchedulerUI : UserControl
    {
        private int _cols;
        private int _rows;
        private int _maxWidth;
        private int _colWidth;
        private int _maxHeight;
        private int _rowHeight = 25;
        private int _colHeaderHeight = 25;
        private int _rowHeaderWidth = 75;

        private int _increment = 30;

        private byte[,] _scheduleData;
        private const int DAYS = 7;
        private const int DAY_IN_MINUTES = 1440;

        private Color _selectedFillColor = Color.Red;

        private int _selectedCellPadding = 2;
        private Point _anchorStart;

        public SchedulerUI()
        {
            Initialize();
            InitializeComponent();
        }

        private void Initialize()
        {
            // With the default increment of 30 this gives 1440/30 = 48 columns. An increment that
            // does not divide 1440 truncates; for example, 7 gives 205 columns covering 1435
            // minutes. An increment of zero throws DivideByZeroException.
            _cols = DAY_IN_MINUTES / _increment;
            _rows = DAYS;
            _scheduleData = new byte[DAYS, _cols];
            // Integer division leaves spare pixels unused; for example, (427 - 75) / 48 = 7 px per
            // column.
            _colWidth = (this.Width - _rowHeaderWidth) / _cols;
        }

        public int SelectedCellPadding
        {
            get { return _selectedCellPadding; }
            set { _selectedCellPadding = value; }
        }

        public Color SelectedFillColor 
        {
            get { return _selectedFillColor; }
            set 
            {
                _selectedFillColor = value;
                this.Invalidate();
            }
        }

  
        public int Increment
        {
            get { return _increment; }
            set 
            { 
                _increment = value;
                // Initialize allocates a new array, so changing Increment discards every marked
                // cell.
                Initialize();
                // Initialize does not set _maxWidth, so it is recomputed here from the new column
                // count.
                _maxWidth = (_cols * _colWidth) + _rowHeaderWidth;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The array is indexed [day, column]. OnPaint reads DAYS by _cols entries, so an assigned
        /// array must be at least that large.
        /// </summary>
        public byte[,] ScheduleData
        {
            get { return _scheduleData; }
            set 
            { 
                _scheduleData = value;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Console.WriteLine("Paint");
            base.OnPaint(e);
            var g = e.Graphics;

            // Drawing _rows + 1 lines places a boundary above and below each of the seven rows.
            for (int r = 0; r < _rows + 1; r++)
            {
                var start = new Point(0, (r * _rowHeight) + _colHeaderHeight);
                var end = new Point(_maxWidth, (r * _rowHeight) + _colHeaderHeight);
                g.DrawLine(Pens.LightGray, start, end);
            }

            for (int c = 0; c < _cols + 1; c++)
            {
                var start = new Point((c * _colWidth) + _rowHeaderWidth, _colHeaderHeight);
                var end = new Point((c * _colWidth) + _rowHeaderWidth, _maxHeight);
                g.DrawLine(Pens.LightGray, start, end);
            }


            // Only columns that start on a whole hour get a label and a full-height black line;
            // with a 30-minute increment, columns 0, 2 and 4 show 0, 1 and 2.
            for (int c = 0; c < _cols; c++)
            {
                Point start = new Point((c * _colWidth) + _rowHeaderWidth, 0);
                Point end = new Point((c * _colWidth) + _rowHeaderWidth, this.Height);
                int val = _increment * c;
                if (val % 60 == 0)
                {
                    int minute = val / 60;
                    g.DrawString(minute.ToString(), DefaultFont, Brushes.Black, start);
                    g.DrawLine(Pens.Black, start, end);
                }
            }

            {
                Point start = new Point(_rowHeaderWidth, 0);
                Point end = new Point(_rowHeaderWidth, this.Height);
                using (Pen p = new Pen(Brushes.Black, 2.0f))
                    g.DrawLine(p, start, end);
            }

            for (int r = 0; r < _rows; r++)
            {
                Point start = new Point(0, (r * _rowHeight) + _colHeaderHeight);
                // DayOfWeek values 0 to 6 begin at Sunday, so row 0 is labelled Sunday.
                string day = Enum.GetName(typeof(DayOfWeek), r);
                g.DrawString(day, DefaultFont, Brushes.Black, start );
            }

            {
                Point start = new Point(0, _colHeaderHeight);
                Point end = new Point(this.Width, _colHeaderHeight);
                using (Pen p = new Pen(Brushes.Black, 2.0f))
                    g.DrawLine(p, start, end);
            }


            for (int day = 0; day < DAYS; day++)
            {
                for (int col = 0; col < _cols; col++)
                {
                    if (_scheduleData[day, col] > 0)
                    {
                        Point point = new Point( col * _colWidth + _rowHeaderWidth, day * _rowHeight + _colHeaderHeight);
                        using (SolidBrush b = new SolidBrush(SelectedFillColor))
                        {
                            // The fill is inset by the padding at the top and bottom; with a row
                            // height of 25 and padding of 2, it is 21 px tall.
                            g.FillRectangle(b, point.X, point.Y + _selectedCellPadding, _colWidth, _rowHeight - _selectedCellPadding * 2);
                        }

                    }
                    
                }
            }
        }

#region placement
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            _colWidth = (this.Width - _rowHeaderWidth) / _cols;
            _maxWidth = (_cols * _colWidth) + _rowHeaderWidth;
            _maxHeight = (_rows * _rowHeight) + _colHeaderHeight;

        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _anchorStart = this.PointToScreen(e.Location);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releases on or past the far edges of the grid are ignored.
            if (e.Location.X >= _maxWidth || e.Location.Y >= _maxHeight)
                return;

            // Releases over the day labels or the hour header are ignored. This also keeps the
            // offsets in PointToCell non-negative.
            if (e.Location.X < _rowHeaderWidth || e.Location.Y < _colHeaderHeight)
                return;

            AddOrRemoveCell(e.Location);
         
        }

        /// <summary>
        /// The cell is cleared when Control alone is held and set to 1 otherwise; Control combined
        /// with another modifier therefore sets the cell. Only a cell whose value actually changes
        /// is invalidated, and only over its filled rectangle.
        /// </summary>
        protected void AddOrRemoveCell(Point point)
        {
            Cell cell = PointToCell(point);
            if (cell.col < 0 || cell.row < 0)
                return;

            byte addOrRemove = 0;
            if (ModifierKeys == Keys.Control)
                addOrRemove = 0;
            else
                addOrRemove = 1;

            if (_scheduleData[cell.row, cell.col] != addOrRemove)
            {
                _scheduleData[cell.row, cell.col] = addOrRemove;
                var inv = CellToPoint(cell);
                var rect = new Rectangle(inv.X, inv.Y + _selectedCellPadding, _colWidth, _rowHeight - _selectedCellPadding * 2);
                this.Invalidate(rect);
            }

        }

        protected struct Cell
        {
            public int row;
            public int col;
        }

        /// <summary>
        /// Integer division gives the cell under the point; with 7 px columns, (100, 60) maps to
        /// col (100-75)/7 = 3 and row (60-25)/25 = 1.
        /// </summary>
        protected Cell PointToCell(Point point)
        {
            int x = point.X;
            int y = point.Y;
            return new Cell
            {
                col = (x - _rowHeaderWidth) / _colWidth,
                row = (y - _colHeaderHeight) / _rowHeight
            };
        }

        /// <summary>
        /// This is the inverse of PointToCell and returns the top-left corner of the cell, before
        /// the padding inset is applied.
        /// </summary>
        protected Point CellToPoint(Cell cell)
        {
            return new Point
            {
                X = (cell.col * _colWidth) + _rowHeaderWidth,
                Y = (cell.row * _rowHeight) + _colHeaderHeight
            };
        }
#endregion
    }
}
