/*
 * Tests the nrButton control. nrButtonDemoTests shows the nrTest demo form, works its shape,
 * direction, style, size, alignment, text, colour and font controls, and checks the button's
 * properties, Region and painted look. nrButtonRuleTests uses bare 200 x 100 diamond buttons and
 * paints them to bitmaps through Ui.Paint. It compares the centre pixel's brightness across hover
 * and press, or the box of red text pixels across press and TextAlign. Input arrives by invoking
 * the protected On... handlers directly, so no real mouse or keyboard is needed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Dalvafen.nrControls.Tests
{
    public class nrButtonDemoTests : IDisposable
    {
        readonly nrTest.Form1 form = new nrTest.Form1();
        readonly nrButton button;

        public nrButtonDemoTests()
        {
            form.Show();
            button = Ui.Find<nrButton>(form, "nrButton");
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Centre in the button's own coordinates, by integer halving, the frame the Region probes
        /// use.
        /// </summary>
        Point Centre
        {
            get { return new Point(button.Width / 2, button.Height / 2); }
        }

        [Fact]
        public void OpensWithTheYellowPentagonPointingRight()
        {
            Assert.Equal("nrButton Demo", form.Text);
            Assert.Equal(Shape.Pentagon, button.Shape);
            Assert.Equal(Direction.Right, button.Direction);
            Assert.Equal(Color.LightYellow, button.BackColor);
            Assert.Equal(Color.Olive, button.ForeColor);
            Assert.True(button.Font.Bold);
            Assert.Equal("nrButton", button.Text);
            // Probes 3 pixels inside the square of half-side half around the centre: the
            // right-hand tip is in, the upper right corner beside it is cut off, and the upper
            // left corner of the flat back is kept.
            int half = Math.Min(button.Width, button.Height) / 2;
            Assert.True(button.Region.IsVisible(Centre.X + half - 3, Centre.Y));
            Assert.False(button.Region.IsVisible(Centre.X + half - 3, Centre.Y - half + 3));
            Assert.True(button.Region.IsVisible(Centre.X - half + 3, Centre.Y - half + 3));
        }

        [Fact]
        public void ShapeRadiosReshapeAndDirectionIsForPointedShapesOnly()
        {
            GroupBox direction = Ui.Find<GroupBox>(form, "grpDirection");
            foreach (RadioButton radio in Ui.Find<GroupBox>(form, "grpShape").Controls)
            {
                radio.Checked = true;
                Shape shape = (Shape)radio.Tag;
                Assert.Equal(shape, button.Shape);
                // Of all shapes only Rectangle covers (1, 1), and the direction group is enabled
                // only for the pointed Triangle, Pentagon and Arrow.
                Assert.Equal(shape == Shape.Rectangle, button.Region.IsVisible(1, 1));
                Assert.Equal(shape == Shape.Triangle || shape == Shape.Pentagon || shape == Shape.Arrow, direction.Enabled);
            }
        }

        [Fact]
        public void DirectionRadiosTurnTheShape()
        {
            Ui.Find<RadioButton>(form, "rdoTriangle").Checked = true;
            // These are the corners of the square around the centre, 3 pixels in, ordered top
            // left, top right, bottom left, bottom right to match the expected array. For Right,
            // only top left and bottom left come out true: the base is on the left and the tip is
            // at the right-hand middle.
            int half = Math.Min(button.Width, button.Height) / 2 - 3;
            Point[] corners = { new Point(Centre.X - half, Centre.Y - half), new Point(Centre.X + half, Centre.Y - half),
                                new Point(Centre.X - half, Centre.Y + half), new Point(Centre.X + half, Centre.Y + half) };
            foreach (RadioButton radio in Ui.Find<GroupBox>(form, "grpDirection").Controls)
            {
                radio.Checked = true;
                Direction d = (Direction)radio.Tag;
                Assert.Equal(d, button.Direction);
                // Of the corners of the triangle's square, only the two of its base are in.
                Assert.Equal(new[] { d == Direction.Down || d == Direction.Right, d == Direction.Down || d == Direction.Left,
                                     d == Direction.Up || d == Direction.Right, d == Direction.Up || d == Direction.Left },
                    corners.Select(corner => button.Region.IsVisible(corner)));
            }
        }

        [Fact]
        public void FlatStylesPaintTheirOwnLookAndSystemTurnsOffTheShapeChoices()
        {
            // Each radio is checked before painting, so the bitmaps are the Flat, Popup and
            // Standard looks, and every pair must differ somewhere.
            Bitmap[] looks = new[] { "rdoFlat", "rdoPopup", "rdoStandard" }.Select(name =>
            {
                Ui.Find<RadioButton>(form, name).Checked = true;
                return Ui.Paint(button);
            }).ToArray();
            Assert.False(Ui.Same(looks[0], looks[1]));
            Assert.False(Ui.Same(looks[1], looks[2]));
            Assert.False(Ui.Same(looks[0], looks[2]));

            string[] off = { "grpShape", "grpDirection", "btnForeColor", "btnBackColor" };
            // Under System the shape, direction and colour controls are disabled; choosing Flat
            // again must enable all four.
            Ui.Find<RadioButton>(form, "rdoSystem").Checked = true;
            Assert.Equal(FlatStyle.System, button.FlatStyle);
            Assert.All(off, name => Assert.False(Ui.Find<Control>(form, name).Enabled));

            Ui.Find<RadioButton>(form, "rdoFlat").Checked = true;
            Assert.All(off, name => Assert.True(Ui.Find<Control>(form, name).Enabled));
        }

        [Fact]
        public void SizeBoxesResizeTheButtonAroundTheSameCentre()
        {
            Ui.Find<NumericUpDown>(form, "numHeight").Value = 120;
            Ui.Find<NumericUpDown>(form, "numWidth").Value = 72;

            // The new bounds keep the centre at (84, 84), that is 48 + 72/2 and 24 + 120/2. The
            // region probes use the button's own coordinates, where the centre is (36, 60). (66,
            // 60) lies on the centre line near the right-pointing tip, and (70, 40) lies beside
            // it.
            Assert.Equal(new Rectangle(48, 24, 72, 120), button.Bounds);
            Assert.True(button.Region.IsVisible(66, 60));
            Assert.False(button.Region.IsVisible(70, 40));
        }

        [Fact]
        public void TextAlignButtonsAndTextBoxSetTheText()
        {
            // Nine radios, one per ContentAlignment. After each is checked, the button takes the
            // alignment in its Tag and that radio shows ControlDark.
            RadioButton[] radios = Ui.Find<GroupBox>(form, "grpTextAlign").Controls.OfType<RadioButton>().ToArray();
            Assert.Equal(9, radios.Length);
            foreach (RadioButton radio in radios)
            {
                radio.Checked = true;
                Assert.Equal((ContentAlignment)radio.Tag, button.TextAlign);
                Assert.Equal(SystemColors.ControlDark, radio.BackColor);
            }
            Ui.Find<TextBox>(form, "txtText").Text = "Go";
            Assert.Equal("Go", button.Text);
        }

        [Fact]
        public void ColourAndFontButtonsApplyWhatTheirDialogsReturn()
        {
            ColorDialog colours = Ui.Field<ColorDialog>(form, "colorDialog");
            // One colour dialog serves both buttons. Preset to red, Cancel keeps olive and OK
            // applies red. Preset to blue, OK on the back colour button applies blue.
            colours.Color = Color.Red;
            Ui.Answer(Ui.Find<Button>(form, "btnForeColor").PerformClick, "Cancel");
            Assert.Equal(Color.Olive, button.ForeColor);
            Ui.Answer(Ui.Find<Button>(form, "btnForeColor").PerformClick, "OK");
            Assert.Equal(Color.Red.ToArgb(), button.ForeColor.ToArgb());

            colours.Color = Color.Blue;
            Ui.Answer(Ui.Find<Button>(form, "btnBackColor").PerformClick, "OK");
            Assert.Equal(Color.Blue.ToArgb(), button.BackColor.ToArgb());

            FontDialog fonts = Ui.Field<FontDialog>(form, "fontDialog");
            // The font dialog opens unchanged, so OK must give the button exactly the font the
            // dialog holds.
            Ui.Answer(Ui.Find<Button>(form, "btnFont").PerformClick, "OK");
            Assert.Equal(fonts.Font, button.Font);
        }

        [Fact]
        public void HoverAndPressChangeTheLook()
        {
            Bitmap normal = Ui.Paint(button);
            Ui.Raise(button, "OnMouseEnter", EventArgs.Empty);
            Bitmap hover = Ui.Paint(button);
            // Space is pressed through OnKeyDown, and the OnKeyUp after it must bring back the
            // normal look.
            Ui.Raise(button, "OnKeyDown", new KeyEventArgs(Keys.Space));
            Bitmap pressed = Ui.Paint(button);
            Ui.Raise(button, "OnKeyUp", new KeyEventArgs(Keys.Space));

            // Standard shows no hover, and presses with a dark outline.
            Assert.True(Ui.Same(normal, hover));
            Assert.False(Ui.Same(normal, pressed));
            Assert.True(Ui.Same(normal, Ui.Paint(button)));
        }
    }

    public class nrButtonRuleTests
    {
        /// <summary>
        /// A 200 x 100 diamond with no text, silver fill and red fore colour: the centre pixel
        /// (100, 50) shows only the fill, and the Text helper can tell red text from the silver.
        /// </summary>
        static nrButton NewButton(FlatStyle style)
        {
            nrButton button = new nrButton();
            button.Size = new Size(200, 100);
            button.FlatStyle = style;
            button.Shape = Shape.Diamond;
            button.Text = "";
            button.BackColor = Color.Silver;
            button.ForeColor = Color.Red;
            return button;
        }

        static Color Middle(nrButton button)
        {
            return Ui.Paint(button).GetPixel(100, 50);
        }

        [Fact]
        public void FlatHoverDarkensAndPressLightensAndPressWins()
        {
            nrButton button = NewButton(FlatStyle.Flat);
            Color normal = Middle(button);
            Ui.Raise(button, "OnMouseEnter", EventArgs.Empty);
            Color hover = Middle(button);
            Ui.Raise(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 50, 0));
            Color pressed = Middle(button);
            Ui.Raise(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 100, 50, 0));
            // Releasing the mouse returns to the hover look while the pointer is still inside, and
            // leaving returns to normal.
            Assert.Equal(hover, Middle(button));
            Ui.Raise(button, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal(normal, Middle(button));

            Assert.True(hover.GetBrightness() < normal.GetBrightness());
            Assert.True(pressed.GetBrightness() > normal.GetBrightness());
        }

        [Fact]
        public void OnlyTheLeftButtonAndABareSpacePress()
        {
            nrButton button = NewButton(FlatStyle.Flat);
            // On a black fill a press visibly changes the centre pixel, so an unchanged pixel
            // means no press happened.
            button.BackColor = Color.Black;
            Color normal = Middle(button);

            Ui.Raise(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 100, 50, 0));
            Assert.Equal(normal, Middle(button));
            // Space with Shift is not a bare Space and must not press.
            Ui.Raise(button, "OnKeyDown", new KeyEventArgs(Keys.Space | Keys.Shift));
            Assert.Equal(normal, Middle(button));

            Ui.Raise(button, "OnKeyDown", new KeyEventArgs(Keys.Space));
            Assert.NotEqual(normal, Middle(button));
            // Release goes by key code alone: a key-up of Space still releases with Shift held.
            Ui.Raise(button, "OnKeyUp", new KeyEventArgs(Keys.Space | Keys.Shift));
            Assert.Equal(normal, Middle(button));
        }

        [Fact]
        public void PopupHoversIn3DAndPressShiftsTheText()
        {
            nrButton button = NewButton(FlatStyle.Popup);
            button.Text = "Go";
            Bitmap normal = Ui.Paint(button);
            Ui.Raise(button, "OnMouseEnter", EventArgs.Empty);
            Bitmap hover = Ui.Paint(button);
            Ui.Raise(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 50, 0));
            Bitmap pressed = Ui.Paint(button);

            Assert.False(Ui.Same(normal, hover));
            // Pressing moves the red text box one pixel right and one pixel down.
            Assert.Equal(Shift(Text(normal), 1, 1), Text(pressed));
        }

        /// <summary>
        /// Rectangle is a struct, so Offset changes only this copy, and the caller's value is
        /// untouched.
        /// </summary>
        static Rectangle Shift(Rectangle rect, int x, int y)
        {
            rect.Offset(x, y);
            return rect;
        }

        // The box around the pixels of the text, drawn in red.
        static Rectangle Text(Bitmap bitmap)
        {
            // Bounds start inverted, with left and top at the far edges, and close in on each red
            // pixel; right and bottom are exclusive. Silver, 192 in every channel, fails the green
            // test. If there is no red pixel, the result has negative size.
            int left = bitmap.Width, top = bitmap.Height, right = 0, bottom = 0;
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (bitmap.GetPixel(x, y).R > 150 && bitmap.GetPixel(x, y).G < 100)
                    {
                        left = Math.Min(left, x);
                        top = Math.Min(top, y);
                        right = Math.Max(right, x + 1);
                        bottom = Math.Max(bottom, y + 1);
                    }
            return Rectangle.FromLTRB(left, top, right, bottom);
        }

        [Theory]
        [InlineData(ContentAlignment.TopLeft, 0, 0)]
        [InlineData(ContentAlignment.TopCenter, 1, 0)]
        [InlineData(ContentAlignment.TopRight, 2, 0)]
        [InlineData(ContentAlignment.MiddleLeft, 0, 1)]
        [InlineData(ContentAlignment.MiddleCenter, 1, 1)]
        [InlineData(ContentAlignment.MiddleRight, 2, 1)]
        [InlineData(ContentAlignment.BottomLeft, 0, 2)]
        [InlineData(ContentAlignment.BottomCenter, 1, 2)]
        [InlineData(ContentAlignment.BottomRight, 2, 2)]
        public void TextAlignPlacesTheText(ContentAlignment align, int column, int row)
        {
            nrButton button = NewButton(FlatStyle.Flat);
            button.Shape = Shape.Ellipse;
            button.Text = "Go";
            button.TextAlign = align;

            Rectangle text = Text(Ui.Paint(button));
            // Thirds of the client area: the text lies in the column and row TextAlign names.
            Assert.Equal(column, (text.Left + text.Right) * 3 / 2 / button.Width);
            Assert.Equal(row, (text.Top + text.Bottom) * 3 / 2 / button.Height);
            // Edge alignments must sit close to that edge: within 4 pixels left or right and 6
            // pixels top or bottom.
            if (column == 0) Assert.InRange(text.Left, 0, 4);
            if (column == 2) Assert.InRange(text.Right, button.Width - 4, button.Width);
            if (row == 0) Assert.InRange(text.Top, 0, 6);
            if (row == 2) Assert.InRange(text.Bottom, button.Height - 6, button.Height);
        }
    }
}
