/*
 * Checks the Region that nrButton builds for each Shape and Direction by probing IsVisible at
 * points around the centre of a 120 x 80 button. Each case builds a new button with Direction set
 * before Shape and then reads its Region.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Dalvafen.nrControls.Tests
{
    public class ShapeRegionTests
    {
        // A 120 x 80 button: centre (60,40), and the polygons fit the 80 x 80 square around it.
        static Region RegionOf(Shape shape, Direction direction)
        {
            nrButton button = new nrButton();
            button.Size = new Size(120, 80);
            button.Direction = direction;
            button.Shape = shape;
            return button.Region;
        }

        [Theory]
        [InlineData(Shape.Ellipse)]
        [InlineData(Shape.Diamond)]
        [InlineData(Shape.Triangle)]
        [InlineData(Shape.Pentagon)]
        [InlineData(Shape.Arrow)]
        public void ShapeHoldsTheCentreAndLeavesOutTheCorners(Shape shape)
        {
            Region region = RegionOf(shape, Direction.Up);

            Assert.True(region.IsVisible(60, 40));
            // The probes sit one pixel in from the control's corners, at x 1 and 118, outside the
            // 80 x 80 square altogether.
            foreach (Point corner in new[] { new Point(1, 1), new Point(118, 1), new Point(1, 78), new Point(118, 78) })
                Assert.False(region.IsVisible(corner));
        }

        [Fact]
        public void DiamondReachesTheMiddleOfEachSide()
        {
            Region region = RegionOf(Shape.Diamond, Direction.Right);

            // The square spans x 20 to 100 and y 0 to 80, so these points lie just inside the
            // middles of its top, left, bottom and right sides; (30, 10) falls in the cut-off top
            // left.
            foreach (Point point in new[] { new Point(60, 2), new Point(22, 40), new Point(60, 77), new Point(97, 40) })
                Assert.True(region.IsVisible(point));
            Assert.False(region.IsVisible(30, 10));
        }

        // Seen from the centre, with (x,y) the way the shape points: the tip is in, the corners
        // beside it are out, and the middle of the far side is in.
        [Theory]
        [InlineData(Direction.Up, 0, -1)]
        [InlineData(Direction.Down, 0, 1)]
        [InlineData(Direction.Left, -1, 0)]
        [InlineData(Direction.Right, 1, 0)]
        public void TipLiesTheWayDirectionSays(Direction direction, int x, int y)
        {
            foreach (Shape shape in new[] { Shape.Triangle, Shape.Pentagon, Shape.Arrow })
            {
                Region region = RegionOf(shape, direction);
                // Traced for Up, (0, -1): the tip probe is (60, 5), the two beside it are (97, 3)
                // and (23, 3), and the far side's middle is (60, 77).
                Assert.True(region.IsVisible(60 + 35 * x, 40 + 35 * y));
                Assert.False(region.IsVisible(60 + 37 * (x - y), 40 + 37 * (y + x)));
                Assert.False(region.IsVisible(60 + 37 * (x + y), 40 + 37 * (y - x)));
                Assert.True(region.IsVisible(60 - 37 * x, 40 - 37 * y));
            }
        }

        [Fact]
        public void DiagonalShapesPointToTheirCornerInsideTheSquare()
        {
            Region region = RegionOf(Shape.Triangle, Direction.UpperRight);

            // A point 16 pixels toward the upper right corner is in; one 24 pixels toward the
            // opposite, lower left corner is out.
            Assert.True(region.IsVisible(60 + 16, 40 - 16));
            Assert.False(region.IsVisible(60 - 24, 40 + 24));
        }

        [Fact]
        public void RectangleAndSystemStyleKeepTheWholeButton()
        {
            Assert.True(RegionOf(Shape.Rectangle, Direction.Up).IsVisible(1, 1));

            // This button keeps its default size, and under System even Ellipse keeps the corner
            // (1, 1).
            nrButton button = new nrButton();
            button.FlatStyle = FlatStyle.System;
            button.Shape = Shape.Ellipse;
            Assert.True(button.Region.IsVisible(1, 1));
        }
    }
}
