using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FenvoBex.Hal.Vendors.Elrevex.Tests
{
    /// <summary>
    /// The SVR motion grid's cells turned into the polygons the driver saves as the camera's regions.
    /// </summary>
    public class SvrMotionGridPolygonTests
    {
        private static SvrMotionGridControl Grid(string rotation, string cells)
        {
            var camera = new SvrStateCamera { VideoSource = new SvrStateCamera.SvrStateDeviceCameraVideo { Rotation = rotation } };
            // 15 x 15 cells of 22 x 22 pixels, as the SVR grid forms set them.
            var grid = new SvrMotionGridControl { Row = 15, Col = 15, Size = new Size(330, 330), CameraState = camera };
            var scope = new byte[225];
            foreach (var cell in cells.Split(',')) scope[int.Parse(cell)] = 1;
            grid.SetMotionScope(scope);
            return grid;
        }

        [Theory]
        [InlineData("0", "1", "22 0 44 0 44 22 22 22")]              // a run starting at the second cell
        [InlineData("0", "16", "22 22 44 22 44 44 22 44")]           // a run starting at the second column of row 2
        [InlineData("0", "15", "0 22 22 22 22 44 0 44")]             // the first cell of row 2 alone
        [InlineData("0", "14,15,16", "308 0 330 0 330 22 308 22|0 22 44 22 44 44 0 44")]
        [InlineData("90", "16,17", "22 264 44 264 44 286 22 286|22 286 44 286 44 308 22 308")]
        public void UpdatePolygons_CalledTwice_GivesThePolygonsOfTheSelectedCellsAndKeepsTheSelection(string rotation, string cells, string expected)
        {
            var grid = Grid(rotation, cells);
            var selection = grid.GetMotionScope();

            var first = grid.UpdatePolygons(null, 15).ToList();
            var second = grid.UpdatePolygons(null, 15).ToList();

            Assert.Equal(expected.Split('|'), first);
            Assert.Equal(first, second);
            Assert.Equal(selection, grid.GetMotionScope());
            var readBack = Grid(rotation, "0");
            readBack.GetCoordinates(first);
            Assert.Equal(selection, readBack.GetMotionScope());
        }

        [Fact]
        public void UpdatePolygons_NoScopeAndAWiderRowStride_GivesThePolygons()
        {
            var grid = Grid("0", "224");

            Assert.Equal(new[] { "308 308 330 308 330 330 308 330" }, grid.UpdatePolygons(null, 22));
        }
    }
}
