/*
 * Finds the groups of connected cells whose byte is 1 in a row-major grid and turns each group
 * into a list of corner points scaled by PointsPerCell. FindAllShapes walks the grid in index
 * order and starts a search at every 1-cell not yet visited. FindShape and the four Search methods
 * then recurse right, down, left and up, marking cells in _visited and collecting them in _points,
 * while _currentPosition holds the cell being expanded. When a search ends, ToVosPoint converts
 * _points to corners, the result is stored as a Shape, and _points is cleared for the next group.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace FenvoBex.Hal.Vendors.Visiowave
{
    public class GridShapes
    {
        /// <summary>
        /// Points of a Shape are scaled corner coordinates, not grid cells: the top edge runs left
        /// to right, then the bottom edge runs right to left.
        /// </summary>
        public class Shape
        {
            public List<Point> Points;

            public Shape()
            {
                Points = new List<Point>();
            }
        }


        /// <summary>
        /// Grid cells (column, row) of the group being searched; emptied after each group is
        /// converted.
        /// </summary>
        private readonly List<Point> _points = new List<Point>();
        /// <summary>
        /// Every Shape found so far; FindAllShapes returns this list.
        /// </summary>
        private readonly List<Shape> _shapes = new List<Shape>();
        /// <summary>
        /// Row-major cells; a value of 1 marks a cell belonging to a shape, and any other value is
        /// background.
        /// </summary>
        private readonly byte[] _grid;
        /// <summary>
        /// One flag per grid byte, recreated at the start of FindAllShapes so each call searches
        /// the whole grid afresh.
        /// </summary>
        private bool[] _visited;
        /// <summary>
        /// _maxCol and _maxRow are the last valid column and row indices, used for clamping and
        /// border checks.
        /// </summary>
        private int _maxCol;
        private int _maxRow;
        /// <summary>
        /// Column count, used as the row stride in GetIndex.
        /// </summary>
        private int _width;
        /// <summary>
        /// The cell being expanded; the searches move it, and FindShape puts it back after each
        /// direction.
        /// </summary>
        private Point _currentPosition;
        /// <summary>
        /// Each grid cell becomes a PointsPerCell by PointsPerCell square in the output, so cell
        /// (2,1) has its top-left corner at (100,50).
        /// </summary>
        private const int PointsPerCell = 50;

        /// <summary>
        /// maxRow and maxCol are counts, and the grid holds maxCol bytes per row. For a 4 by 10
        /// grid, _maxRow is 3, _maxCol is 9 and _width is 10.
        /// </summary>
        public GridShapes(byte[] grid, int maxRow, int maxCol)
        {
            _grid = grid;
            _maxCol = maxCol - 1;
            _maxRow = maxRow - 1;
            _width = maxCol;
        }

        /// <summary>
        /// Each unvisited 1-cell met in index order seeds a new shape; the search marks every cell
        /// it reaches, so later cells of the same group fail the visited check.
        /// </summary>
        public List<Shape> FindAllShapes()
        {
            // col and row track i: col wraps to 0 and row advances every _width bytes, so with
            // _width 10, i = 23 gives col 3, row 2.
            var col = 0;
            var row = 0;
            _visited = new bool[_grid.Length];
            for (var i = 0; i < _grid.Length; i++, col++)
            {
                if (col == _width)
                {
                    row++;
                    col = 0;
                }

                if (_grid[i] != 1 || _visited[i])
                {
                    continue;
                }

                // The seed cell is recorded and becomes the current position before the recursion
                // starts from it.
                _currentPosition = new Point(col, row);
                AddPoint(col, row);
                FindShape(col, row);

                var shape = new Shape();
                _ = new List<Point>();
                // ToVosPoint reads _points, so the conversion must happen before _points is
                // cleared below.
                shape.Points.AddRange(ToVosPoint(_points));
                _shapes.Add(shape);
                _points.Clear();
            }
            return _shapes;
        }

        /// <summary>
        /// Tries the neighbours of the current position in the order right, down, left, up. The
        /// arguments are read only by the guard conditions; every search starts from
        /// _currentPosition, and SetCurrentPosition restores the saved cell after each direction,
        /// so the next direction starts from the same cell rather than from wherever the recursion
        /// ended. A step off the grid is clamped back onto the current cell, which is already
        /// visited, so that branch stops at once.
        /// </summary>
        private void FindShape(int x, int y)
        {
            if (x <= _maxCol)
            {
                x = _currentPosition.X;
                y = _currentPosition.Y;
                SearchRight(x + 1, y);
                SetCurrentPosition(x, y);
            }

            if (y <= _maxRow)
            {
                x = _currentPosition.X;
                y = _currentPosition.Y;
                SearchBottom(x, y + 1);
                SetCurrentPosition(x, y);
            }

            if (x >= 0)
            {
                x = _currentPosition.X;
                y = _currentPosition.Y;
                SearchLeft(x - 1, y);
                SetCurrentPosition(x, y);
            }

            if (y >= 0)
            {
                x = _currentPosition.X;
                y = _currentPosition.Y;
                SearchTop(x, y - 1);
                SetCurrentPosition(x, y);
            }
        }

        /// <summary>
        /// Checks one cell: a background or visited cell ends the branch; otherwise the cell is
        /// added and FindShape continues from it. The other three Search methods differ only in the
        /// direction they pass on.
        /// </summary>
        private void SearchRight(int x, int y)
        {
            // With _maxCol 9, a step to x = 10 clamps to 9, the current cell, instead of indexing
            // past the row.
            EnsureInRange(ref x, ref y);
            var index = GetIndex(x, y);
            if (_grid[index] != 1)
            {
                return;
            }

            // Skipping visited cells is what keeps the recursion finite and stops a cell being
            // added twice.
            if (_visited[index])
            {
                return;
            }

            SetCurrentPosition(x, y);
            AddPoint(x, y);
            FindShape(x + 1, y);
        }

        /// <summary>
        /// Same as SearchRight, stepping one column left.
        /// </summary>
        private void SearchLeft(int x, int y)
        {
            EnsureInRange(ref x, ref y);
            var index = GetIndex(x, y);
            if (_grid[index] != 1)
            {
                return;
            }

            if (_visited[index])
            {
                return;
            }

            SetCurrentPosition(x, y);
            AddPoint(x, y);
            FindShape(x - 1, y);
        }

        /// <summary>
        /// Same as SearchRight, stepping one row down.
        /// </summary>
        private void SearchBottom(int x, int y)
        {
            EnsureInRange(ref x, ref y);
            var index = GetIndex(x, y);
            if (_grid[index] != 1)
            {
                return;
            }

            if (_visited[index])
            {
                return;
            }

            SetCurrentPosition(x, y);
            AddPoint(x, y);
            FindShape(x, y + 1);
        }

        /// <summary>
        /// Same as SearchRight, stepping one row up.
        /// </summary>
        private void SearchTop(int x, int y)
        {
            EnsureInRange(ref x, ref y);
            var index = GetIndex(x, y);
            if (_grid[index] != 1)
            {
                return;
            }

            if (_visited[index])
            {
                return;
            }

            SetCurrentPosition(x, y);
            AddPoint(x, y);
            FindShape(x, y - 1);
        }

        private void SetCurrentPosition(int x, int y)
        {
            if (_currentPosition.X == x && _currentPosition.Y == y)
            {
                return;
            }

            _currentPosition = new Point(x, y);
        }

        /// <summary>
        /// Row-major index: with _width 10, cell (3,2) is at 2 * 10 + 3 = 23.
        /// </summary>
        private int GetIndex(int x, int y)
        {
            return y * _width + x;
        }

        /// <summary>
        /// Clamps each coordinate into 0.._maxCol and 0.._maxRow.
        /// </summary>
        private void EnsureInRange(ref int x, ref int y)
        {
            if (x > _maxCol)
            {
                x = _maxCol;
            }

            if (y > _maxRow)
            {
                y = _maxRow;
            }

            if (x < 0)
            {
                x = 0;
            }

            if (y < 0)
            {
                y = 0;
            }
        }

        /// <summary>
        /// Linear search of _points for the cell (x, y).
        /// </summary>
        private bool PointExist(int x, int y)
        {
            foreach (var point in _points)
            {
                if (point.X == x && point.Y == y)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True only for cells off the grid border whose four direct neighbours are all 1; border
        /// cells give false, as their neighbours would fall outside the grid.
        /// </summary>
        private bool PointIsEnclosed(int x, int y)
        {
            var isEnclosed = false;
            if (x > 0 && x < _maxCol && y > 0 && y < _maxRow)
            {
                var topIndex = GetIndex(x, y - 1);
                var bottomIndex = GetIndex(x, y + 1);
                var leftIndex = GetIndex(x - 1, y);
                var rightIndex = GetIndex(x + 1, y);
                isEnclosed = _grid[topIndex] == 1
                    && _grid[bottomIndex] == 1
                    && _grid[leftIndex] == 1
                    && _grid[rightIndex] == 1;
            }
            return isEnclosed;
        }

        /// <summary>
        /// Only a 1-cell is added to _points, but the position and the visited flag are updated for
        /// any cell.
        /// </summary>
        private void AddPoint(int x, int y)
        {
            var index = GetIndex(x, y);
            if (_grid[index] == 1)
            {
                _points.Add(new Point(x, y));
            }
            _currentPosition = new Point(x, y);
            _visited[index] = true;
        }

        /// <summary>
        /// Orders points by column only; points in the same column compare equal.
        /// </summary>
        private static int CompareInt(Point x, Point y)
        {
            return x.X.CompareTo(y.X);
        }

        /// <summary>
        /// Smallest X in the list, or -1 for an empty list; -1 also serves as the not-yet-set
        /// marker inside the loop.
        /// </summary>
        private int FindFirstColumn(List<Point> points)
        {
            var column = -1;
            foreach (var p in points)
            {
                if (column == -1)
                {
                    column = p.X;
                    continue;
                }
                if (p.X < column)
                {
                    column = p.X;
                }
            }
            return column;
        }

        /// <summary>
        /// Largest X in the list, or -1 for an empty list.
        /// </summary>
        private int FindLastColumn(List<Point> points)
        {
            var column = -1;
            foreach (var p in points)
            {
                if (column == -1)
                {
                    column = p.X;
                    continue;
                }

                if (p.X > column)
                {
                    column = p.X;
                }
            }
            return column;
        }

        /// <summary>
        /// Smallest Y among the points in the given column, or -1 when that column has no point.
        /// </summary>
        private int FindTopRow(int column, List<Point> points)
        {
            var row = -1;
            foreach (var p in points)
            {
                if (row == -1 && p.X == column)
                {
                    row = p.Y;
                    continue;
                }

                if (p.X == column && p.Y < row)
                {
                    row = p.Y;
                }
            }
            return row;
        }

        /// <summary>
        /// Largest Y among the points in the given column, or -1 when that column has no point.
        /// </summary>
        private int FindBottomRow(int column, List<Point> points)
        {
            var row = -1;
            foreach (var p in points)
            {
                if (row == -1 && p.X == column)
                {
                    row = p.Y;
                    continue;
                }

                if (p.X == column && p.Y > row)
                {
                    row = p.Y;
                }
            }
            return row;
        }

        /// <summary>
        /// The first pass walks the columns left to right, adding the top-left and top-right
        /// corners of each column's topmost cell. The second pass walks right to left, adding the
        /// bottom-right and bottom-left corners of each column's bottom cell. Only those two cells
        /// per column count. Corners already in the list are skipped, so a corner shared by
        /// adjacent columns appears once. For cells (2,1),(3,1),(3,2) the result is
        /// (100,50),(150,50),(200,50),(200,150),(150,150),(150,100),(100,100).
        /// </summary>
        private List<Point> ToVosPoint(List<Point> points)
        {
            var vosPoints = new List<Point>();

            var firstCol = FindFirstColumn(points);
            var lastCol = FindLastColumn(points);

            for (var col = firstCol; col <= lastCol; col++)
            {
                var row = FindTopRow(col, points);
                var point = new Point(col, row);
                var xIndex = point.X * PointsPerCell;
                var yIndex = point.Y * PointsPerCell;
                var topLeft = new Point(xIndex, yIndex);
                var topRight = new Point(xIndex + PointsPerCell, yIndex);
                if (!vosPoints.Contains(topLeft))
                {
                    vosPoints.Add(topLeft);
                }

                if (!vosPoints.Contains(topRight))
                {
                    vosPoints.Add(topRight);
                }
            }
            for (var col = lastCol; col >= firstCol; col--)
            {
                var row = FindBottomRow(col, points);
                var point = new Point(col, row);
                var xIndex = point.X * PointsPerCell;
                var yIndex = point.Y * PointsPerCell;
                var bottomRight = new Point(xIndex + PointsPerCell, yIndex + PointsPerCell);
                var bottomLeft = new Point(xIndex, yIndex + PointsPerCell);
                if (!vosPoints.Contains(bottomRight))
                {
                    vosPoints.Add(bottomRight);
                }

                if (!vosPoints.Contains(bottomLeft))
                {
                    vosPoints.Add(bottomLeft);
                }
            }

            return vosPoints;
        }

        /// <summary>
        /// Toggles each cell's four corners: a corner is removed when present and added otherwise,
        /// so a corner toggled twice drops out, such as a corner shared by two side-by-side cells.
        /// Only the toggle order depends on where p lies relative to the previous point. The four
        /// conditions exclude one another, so at most one block runs per point, and an exact repeat
        /// of the previous point runs none.
        /// </summary>
        private List<Point> ToVosPoint2(List<Point> points)
        {
            var vosPoints = new List<Point>();
            // The first point, compared with (-1,-1), takes the first block.
            var last = new Point(-1, -1);
            foreach (var p in points)
            {
                var xIndex = p.X * PointsPerCell;
                var yIndex = p.Y * PointsPerCell;

                var topLeft = new Point(xIndex, yIndex);
                var topRight = new Point(xIndex + PointsPerCell, yIndex);
                var bottomRight = new Point(xIndex + PointsPerCell, yIndex + PointsPerCell);
                var bottomLeft = new Point(xIndex, yIndex + PointsPerCell);

                if (p.X > last.X && p.Y >= last.Y)
                {
                    if (vosPoints.Contains(topLeft))
                    {
                        vosPoints.Remove(topLeft);
                    }
                    else
                    {
                        vosPoints.Add(topLeft);
                    }

                    if (vosPoints.Contains(topRight))
                    {
                        vosPoints.Remove(topRight);
                    }
                    else
                    {
                        vosPoints.Add(topRight);
                    }

                    if (vosPoints.Contains(bottomRight))
                    {
                        vosPoints.Remove(bottomRight);
                    }
                    else
                    {
                        vosPoints.Add(bottomRight);
                    }

                    if (vosPoints.Contains(bottomLeft))
                    {
                        vosPoints.Remove(bottomLeft);
                    }
                    else
                    {
                        vosPoints.Add(bottomLeft);
                    }
                }
                if (p.X <= last.X && p.Y > last.Y)
                {
                    if (vosPoints.Contains(topRight))
                    {
                        vosPoints.Remove(topRight);
                    }
                    else
                    {
                        vosPoints.Add(topRight);
                    }

                    if (vosPoints.Contains(bottomRight))
                    {
                        vosPoints.Remove(bottomRight);
                    }
                    else
                    {
                        vosPoints.Add(bottomRight);
                    }

                    if (vosPoints.Contains(bottomLeft))
                    {
                        vosPoints.Remove(bottomLeft);
                    }
                    else
                    {
                        vosPoints.Add(bottomLeft);
                    }

                    if (vosPoints.Contains(topLeft))
                    {
                        vosPoints.Remove(topLeft);
                    }
                    else
                    {
                        vosPoints.Add(topLeft);
                    }
                }
                if (p.X < last.X && p.Y <= last.Y)
                {
                    if (vosPoints.Contains(bottomRight))
                    {
                        vosPoints.Remove(bottomRight);
                    }
                    else
                    {
                        vosPoints.Add(bottomRight);
                    }

                    if (vosPoints.Contains(bottomLeft))
                    {
                        vosPoints.Remove(bottomLeft);
                    }
                    else
                    {
                        vosPoints.Add(bottomLeft);
                    }

                    if (vosPoints.Contains(topLeft))
                    {
                        vosPoints.Remove(topLeft);
                    }
                    else
                    {
                        vosPoints.Add(topLeft);
                    }

                    if (vosPoints.Contains(topRight))
                    {
                        vosPoints.Remove(topRight);
                    }
                    else
                    {
                        vosPoints.Add(topRight);
                    }
                }
                if (p.X >= last.X && p.Y < last.Y)
                {
                    if (vosPoints.Contains(bottomLeft))
                    {
                        vosPoints.Remove(bottomLeft);
                    }
                    else
                    {

                        vosPoints.Add(bottomLeft);
                    }

                    if (vosPoints.Contains(topLeft))
                    {
                        vosPoints.Remove(topLeft);
                    }
                    else
                    {
                        vosPoints.Add(topLeft);
                    }

                    if (vosPoints.Contains(topRight))
                    {
                        vosPoints.Remove(topRight);
                    }
                    else
                    {
                        vosPoints.Add(topRight);
                    }

                    if (vosPoints.Contains(bottomRight))
                    {
                        vosPoints.Remove(bottomRight);
                    }
                    else
                    {
                        vosPoints.Add(bottomRight);
                    }
                }
                last = p;
            }
            return vosPoints;
        }
    }
}
