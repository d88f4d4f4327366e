/*
 * Tests the Line control in two ways. LineDemoTests shows the LineTest demo form, drives its combo
 * boxes, width box, direction radios, colour dialog and click handler, then reads the Line's
 * properties and probes its Region with IsVisible. LineRegionTests builds bare Line controls of
 * fixed size and checks that each Direction joins the expected corners or side midpoints, and that
 * caps widen or shorten the right end. Both classes place probe points with Along: a fraction of
 * the way from start to end, then a distance sideways off the axis.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Dalvafen.nrControls.Tests
{
    public class LineDemoTests : IDisposable
    {
        readonly LineTest.Form1 form = new LineTest.Form1();
        readonly Line line;

        public LineDemoTests()
        {
            form.Show();
            // Found by name anywhere in the form's control tree; Single throws unless exactly one
            // control matches.
            line = Ui.Find<Line>(form, "line");
        }

        public void Dispose()
        {
            form.Dispose();
        }

        // A point beside the middle of the line, off its axis by the given distance.
        PointF BesideMiddle(float distance)
        {
            // The probe runs from (Width, Height) to (0, 0), the corners a LowerRight line joins.
            // At the opening LineWidth of 10 the band reaches 5 pixels each side, so it holds
            // offset 0 but not 8; at LineWidth 20 it reaches 10 and holds 8.
            return LineRegionTests.Along(line.Width, line.Height, 0, 0, 0.5f, distance);
        }

        [Fact]
        public void OpensWithTheBlueArrowFromLowerRightAndShowsItsValues()
        {
            Assert.Equal("Line Demo", form.Text);
            Assert.Equal(Direction.LowerRight, line.Direction);
            Assert.Equal(Color.Blue, line.ForeColor);
            Assert.Equal(10f, line.LineWidth);
            Assert.Equal("Round", Ui.Find<ComboBox>(form, "comboStartCap").Text);
            Assert.Equal("ArrowAnchor", Ui.Find<ComboBox>(form, "comboEndCap").Text);
            Assert.Equal("Solid", Ui.Find<ComboBox>(form, "comboLineStyle").Text);
            Assert.Equal("Flat", Ui.Find<ComboBox>(form, "comboDashCap").Text);
            Assert.Equal(10m, Ui.Find<NumericUpDown>(form, "numLineWidth").Value);
            Assert.True(line.Region.IsVisible(BesideMiddle(0)));
            Assert.False(line.Region.IsVisible(BesideMiddle(8)));
        }

        [Fact]
        public void CombosSetStyleAndCaps()
        {
            // The indices rely on the order of the combo items: 2 in the style combo is Dash, 4 in
            // the start cap combo is SquareAnchor, 6 in the end cap combo is DiamondAnchor and 1
            // in the dash cap combo is Round.
            Ui.Find<ComboBox>(form, "comboLineStyle").SelectedIndex = 2;
            Ui.Find<ComboBox>(form, "comboStartCap").SelectedIndex = 4;
            Ui.Find<ComboBox>(form, "comboEndCap").SelectedIndex = 6;
            Ui.Find<ComboBox>(form, "comboDashCap").SelectedIndex = 1;

            Assert.Equal(DashStyle.Dash, line.LineStyle);
            Assert.Equal(LineCap.SquareAnchor, line.StartCap);
            Assert.Equal(LineCap.DiamondAnchor, line.EndCap);
            Assert.Equal(DashCap.Round, line.DashCap);
        }

        [Fact]
        public void LineWidthWidensTheLine()
        {
            Ui.Find<NumericUpDown>(form, "numLineWidth").Value = 20;

            Assert.Equal(20f, line.LineWidth);
            Assert.True(line.Region.IsVisible(BesideMiddle(8)));
        }

        [Fact]
        public void DirectionButtonsTurnTheLineAndMarkTheChosenOne()
        {
            // Exactly eight radios are expected. Checking each must set Direction to the value in
            // its Tag, and only that radio may show ControlLightLight; all others show Control.
            RadioButton[] radios = Ui.Find<GroupBox>(form, "groupDirection").Controls.OfType<RadioButton>().ToArray();
            Assert.Equal(8, radios.Length);
            foreach (RadioButton radio in radios)
            {
                radio.Checked = true;
                Assert.Equal((Direction)radio.Tag, line.Direction);
                foreach (RadioButton other in radios)
                    Assert.Equal(other == radio ? SystemColors.ControlLightLight : SystemColors.Control, other.BackColor);
            }
            // Up runs vertically through the middle. At a quarter of the height, the point at half
            // the width is in and the point at a quarter of the width is out.
            Ui.Find<RadioButton>(form, "radioUp").Checked = true;
            Assert.True(line.Region.IsVisible(line.Width / 2, line.Height / 4));
            Assert.False(line.Region.IsVisible(line.Width / 4, line.Height / 4));
        }

        [Fact]
        public void ForeColorAppliesWhatTheDialogReturns()
        {
            // The dialog comes from the form's private colorDialog field by reflection and is
            // preset to red, so the button clicked decides whether red reaches the line.
            ColorDialog dialog = Ui.Field<ColorDialog>(form, "colorDialog");
            Button button = Ui.Find<Button>(form, "buttonForeColor");
            dialog.Color = Color.Red;
            Ui.Answer(button.PerformClick, "Cancel");
            Assert.Equal(Color.Blue, line.ForeColor);

            Ui.Answer(button.PerformClick, "OK");
            // ToArgb compares only the colour value; Color equality also compares names and
            // known-colour state, which a colour returned by the dialog need not share.
            Assert.Equal(Color.Red.ToArgb(), line.ForeColor.ToArgb());
        }

        [Fact]
        public void ClickingTheLineSaysSo()
        {
            // OnClick is invoked directly, as a click would be; Answer presses OK on the box it
            // opens and returns that box's form.
            Form box = Ui.Answer(() => Ui.Raise(line, "OnClick", EventArgs.Empty), "OK");

            // The box exposes no text property, so every non-public instance field of its form
            // type is read, and one string among them must be the message.
            Assert.Contains("Line Clicked!", box.GetType().GetFields(System.Reflection.BindingFlags.NonPublic
                | System.Reflection.BindingFlags.Instance).Select(f => f.GetValue(box) as string));
        }
    }

    public class LineRegionTests
    {
        static Line NewLine(Direction direction)
        {
            Line line = new Line();
            line.Size = new Size(200, 100);
            line.LineWidth = 10;
            line.Direction = direction;
            return line;
        }

        /// <summary>
        /// Walks fraction t from (sx, sy) toward (ex, ey), then moves off pixels along the normal
        /// (-dy, dx) scaled to unit length. For Right, (0,50) to (200,50) with t 0.5 and off 15
        /// gives length 200 and the point (100, 65). If start and end are equal the length is zero
        /// and the result is NaN.
        /// </summary>
        internal static PointF Along(float sx, float sy, float ex, float ey, float t, float off)
        {
            float length = (float)Math.Sqrt((ex - sx) * (ex - sx) + (ey - sy) * (ey - sy));
            return new PointF(sx + t * (ex - sx) - off * (ey - sy) / length, sy + t * (ey - sy) + off * (ex - sx) / length);
        }

        // Start and end of the line in a 200 x 100 control: the axis is in the region, a point
        // 15 pixels beside it is not, and an anchor end cap widens the end, not the start.
        [Theory]
        [InlineData(Direction.Down, 100, 100, 100, 0)]
        [InlineData(Direction.Up, 100, 0, 100, 100)]
        [InlineData(Direction.Left, 200, 50, 0, 50)]
        [InlineData(Direction.Right, 0, 50, 200, 50)]
        [InlineData(Direction.LowerRight, 200, 100, 0, 0)]
        [InlineData(Direction.LowerLeft, 0, 100, 200, 0)]
        [InlineData(Direction.UpperRight, 200, 0, 0, 100)]
        [InlineData(Direction.UpperLeft, 0, 0, 200, 100)]
        public void EachDirectionRunsFromItsStartToItsEnd(Direction direction, float sx, float sy, float ex, float ey)
        {
            Line line = NewLine(direction);
            foreach (float t in new[] { 0.03f, 0.5f, 0.97f })
                Assert.True(line.Region.IsVisible(Along(sx, sy, ex, ey, t, 0)));
            Assert.False(line.Region.IsVisible(Along(sx, sy, ex, ey, 0.5f, 15)));

            // The probes at t 0.93 and 0.07 lie 8 off the axis, 3 past the plain band, so only a
            // widened end can hold them; for Right that is 14 pixels from each end.
            line.EndCap = LineCap.SquareAnchor;
            Assert.True(line.Region.IsVisible(Along(sx, sy, ex, ey, 0.93f, 8)));
            Assert.False(line.Region.IsVisible(Along(sx, sy, ex, ey, 0.07f, 8)));
        }

        // Down runs from (100,100) up to (100,0). Each start cap moves the start inward by its
        // size and takes its own shape there: half the width for Square, Round and Triangle,
        // the whole width for the anchors.
        [Theory]
        [InlineData(LineCap.Flat, 96, 99, 94, 99)]
        [InlineData(LineCap.Round, 97, 98, 96, 99)]
        [InlineData(LineCap.Triangle, 100, 99, 97, 98)]
        [InlineData(LineCap.SquareAnchor, 91, 99, 89, 99)]
        [InlineData(LineCap.RoundAnchor, 92, 92, 91, 99)]
        [InlineData(LineCap.DiamondAnchor, 93, 90, 92, 98)]
        public void StartCapsKeepTheirShapeInsideTheControl(LineCap cap, int inX, int inY, int outX, int outY)
        {
            // Down starts on the bottom edge, so the probes sit at y 99 or just above it. With
            // Flat the 10-wide band at y 99 spans x 95 to 105, holding 96 but not 94.
            Line line = NewLine(Direction.Down);
            line.StartCap = cap;

            Assert.True(line.Region.IsVisible(inX, inY));
            Assert.False(line.Region.IsVisible(outX, outY));
        }

        [Fact]
        public void ArrowEndShortensTheLineToItsHead()
        {
            Line line = NewLine(Direction.Down);
            line.EndCap = LineCap.ArrowAnchor;

            // The head is LineWidth * sqrt(3) long, its tip on the old end (100,0).
            Assert.True(line.Region.IsVisible(100, 1));
            // sqrt(3) * 10 is about 17.3, so the head's base lies near y 17. Near the tip, at y 4,
            // the head is still narrow and x 96 is out. At y 16 it is wide enough to hold x 107, 2
            // past the band. At y 19, past the base, x 107 is out again.
            Assert.False(line.Region.IsVisible(96, 4));
            Assert.True(line.Region.IsVisible(107, 16));
            Assert.False(line.Region.IsVisible(107, 19));
        }

        // A 100 x 400 control, LineWidth 20: a SquareAnchor end cap is a square of half-side
        // 1.15 * 20 = 23 about the end, which AdjustPoint moves to t = 0.8. Turned with the line,
        // its two outer corners are in the region.
        [Theory]
        [InlineData(Direction.LowerRight, 100, 400, 0, 0)]
        [InlineData(Direction.LowerLeft, 0, 400, 100, 0)]
        [InlineData(Direction.UpperRight, 100, 0, 0, 400)]
        [InlineData(Direction.UpperLeft, 0, 0, 100, 400)]
        public void DiagonalCapsTurnWithTheLine(Direction direction, float sx, float sy, float ex, float ey)
        {
            Line line = NewLine(direction);
            line.Size = new Size(100, 400);
            line.LineWidth = 20;
            line.EndCap = LineCap.SquareAnchor;

            // The control's diagonal is about 412, so t 0.85 is 0.05 * 412, about 21 pixels, past
            // t 0.8 along the axis, and 21 across it. Both lie within the half-side of 23, on
            // either side of the line.
            Assert.True(line.Region.IsVisible(Along(sx, sy, ex, ey, 0.85f, 21)));
            Assert.True(line.Region.IsVisible(Along(sx, sy, ex, ey, 0.85f, -21)));
        }

        [Fact]
        public void RegionFollowsResize()
        {
            Line line = NewLine(Direction.Right);
            // Changing only the height must rebuild the region: the Right line moves from y 50 to
            // the new middle, y 100, and its old place is left out.
            line.Height = 200;

            Assert.True(line.Region.IsVisible(100, 100));
            Assert.False(line.Region.IsVisible(100, 50));
        }
    }
}
