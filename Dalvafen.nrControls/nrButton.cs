/*
 * A Windows Forms button that can clip itself to an ellipse or polygon and paint that shape
 * itself. It does this unless FlatStyle is System or the shape is Rectangle. The Shape and
 * Direction setters copy their value into the nrDrawing instance, rebuild the clipping Region and
 * repaint. Key and mouse handlers keep the pressed and hover flags. OnPaint measures the text into
 * textRect, draws the shape according to FlatStyle and those flags, then draws the text into
 * textRect. The shape drawing may have shifted textRect by one pixel while the button is pressed.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dalvafen.nrControls
{
	public partial class nrButton : System.Windows.Forms.Button
	{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Each is kept here for the getter and copied into nrd, which does the geometry.
        /// </summary>
        Shape shape;
        Direction direction;
        // Created with the button, so it exists before the first property is set.
        nrDrawing nrd = new nrDrawing();
        /// <summary>
        /// Set by an unmodified Space key or the left mouse button, and cleared when that key or
        /// button is released.
        /// </summary>
        bool pressed;
        bool mouseHover;
        /// <summary>
        /// Recomputed at the start of every custom paint, so an offset applied while pressed does
        /// not build up across repaints.
        /// </summary>
        Rectangle textRect;

        public nrButton()
        {
            InitializeComponent();
        }

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        public Shape Shape
        {
            get { return this.shape; }
            set 
            { 
                this.shape = value;
                nrd.shape = shape;
                SetRegion();
                Invalidate();
            }
        }

        public Direction Direction
        {
            get { return direction; }
            set
            {
                direction = value;
                nrd.direction = direction;
                SetRegion();
                Invalidate();
            }
        }

        void SetRegion()
        {
            // Same test as in OnPaint: when the base class paints, the region is the whole client
            // area.
            if (FlatStyle == FlatStyle.System || shape == Shape.Rectangle)
                Region = new Region(ClientRectangle);
            else
            {
                // nrd needs the current client size before it builds the outline path.
                nrd.ClientRectangle = ClientRectangle;

                GraphicsPath path = new GraphicsPath();

                nrd.SetPath(path);

                // The Region is built from the path before the path is disposed.
                Region = new Region(path);
                path.Dispose();
            }
        }

        void DrawEllipse(Graphics graphics)
        {
            using (SolidBrush backBrush = new SolidBrush(this.BackColor))
                graphics.FillEllipse(backBrush, ClientRectangle);

            Rectangle innerRect = Rectangle.Inflate(ClientRectangle, -1, -1);

            if (FlatStyle == FlatStyle.Flat)
            {
                // In Flat style, pressed fills with the lightest brush and hover fills with the
                // darker one. Otherwise only the background fill shows.
                Brush brush = pressed ? nrDrawing.lightestBrush : mouseHover ? nrDrawing.darkerBrush : null;

                if (brush != null)
                    graphics.FillEllipse(brush, ClientRectangle);


                // The outline is drawn one pixel inside the client rectangle so the thick pen is
                // not cut off by the region edge.
                graphics.DrawEllipse(nrDrawing.thickDarkestPen, innerRect);

            }
            else if (FlatStyle == FlatStyle.Popup)
            {
                // In Popup style, a plain outline is drawn when the button is pressed or the mouse
                // is elsewhere. Only a hovered, unpressed button gets the 3D look.
                if (pressed || !mouseHover)
                    graphics.DrawEllipse(nrDrawing.thickDarkerPen, innerRect);
                else if (mouseHover)
                    nrd.Draw3DEllipse(graphics, true);
                else
                    nrd.Draw3DEllipse(graphics, false);

                // Moves the text down and right while pressed: a textRect at (10,8) becomes
                // (11,9).
                if (pressed)
                    textRect.Offset(1, 1);
            }
            else
            {
                // For other styles, pressed shows a flat dark outline with shifted text. Otherwise
                // the shape is drawn in 3D.
                if (pressed)
                {
                    graphics.DrawEllipse(nrDrawing.thickDarkestPen, innerRect);
                    textRect.Offset(1, 1);
                }
                else
                    nrd.Draw3DEllipse(graphics, true);
            }
        }

        void DrawPolygon(Graphics graphics)
        {
            Point[] points = null;

            // Picks the vertex array from nrd for the polygon shapes. Ellipse and Rectangle are
            // routed elsewhere by OnPaint.
            switch (shape)
            {
                case Shape.Diamond:
                    points = nrd.diamondPoints;
                    break;

                case Shape.Triangle:
                    points = nrd.trianglePoints;
                    break;

                case Shape.Pentagon:
                    points = nrd.pentagonPoints;
                    break;

                case Shape.Arrow:
                    points = nrd.arrowPoints;
                    break;
            }

            // The background is filled first so the outline and the state fills are drawn over it.
            using (SolidBrush backBrush = new SolidBrush(this.BackColor))
                graphics.FillPolygon(backBrush, points);


            if (FlatStyle == FlatStyle.Flat)
            {
                Brush brush = pressed ? nrDrawing.lightestBrush : mouseHover ? nrDrawing.darkerBrush : null;

                if (brush != null)
                    graphics.FillPolygon(brush, points);

                graphics.DrawPolygon(nrDrawing.thickDarkestPen, points);
            }
            else if (FlatStyle == FlatStyle.Popup)
            {
                if (pressed || !mouseHover)
                    graphics.DrawPolygon(nrDrawing.thickDarkerPen, points);
                else if (mouseHover)
                    nrd.Draw3DPolygon(graphics, true);
                else
                    nrd.Draw3DPolygon(graphics, false);

                if (pressed)
                    textRect.Offset(1, 1);
            }
            else
            {
                if (pressed)
                {
                    graphics.DrawPolygon(nrDrawing.thickDarkestPen, points);
                    textRect.Offset(1, 1);
                }
                else
                    nrd.Draw3DPolygon(graphics, true);
            }
        }

        protected override void OnCreateControl()
        {
            // The region is built on creation and on every resize so the clip follows the
            // control's size.
            SetRegion();
            base.OnCreateControl();
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            SetRegion();
            base.OnSizeChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs kevent)
        {
            // KeyData must equal Space exactly, so Space with a modifier held does not press. The
            // release check uses KeyCode, which ignores modifiers.
            if (kevent.KeyData == Keys.Space)
                pressed = true;

            base.OnKeyDown(kevent);
        }

        protected override void OnKeyUp(KeyEventArgs kevent)
        {
            if (kevent.KeyCode == Keys.Space)
                pressed = false;

            base.OnKeyUp(kevent);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (mevent.Button == MouseButtons.Left)
                pressed = true;

            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (mevent.Button == MouseButtons.Left)
                pressed = false;

            base.OnMouseUp(mevent);
        }

        protected override void OnMouseEnter(System.EventArgs eventargs)
        {
            mouseHover = true;

            base.OnMouseEnter(eventargs);
        }

        protected override void OnMouseLeave(System.EventArgs eventargs)
        {
            mouseHover = false;

            base.OnMouseLeave(eventargs);
        }

        void SetTextRect(Graphics graphics)
        {
            // The text is measured with this paint's Graphics, then placed in the client area:
            // TextAlign's column gives x and its row gives y.
            Size size = Size.Ceiling(graphics.MeasureString(this.Text, this.Font));
            Rectangle rect = ClientRectangle;
            int x = rect.Left;
            int y = rect.Top;

            // TextAlign bits are tested by column. For a 100-wide client area and 40-wide text,
            // centring gives x = 30 and right alignment gives x = 60.
            if ((TextAlign & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
                x += (rect.Width - size.Width) / 2;
            else if ((TextAlign & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                x = rect.Right - size.Width;

            // Rows are tested the same way. For a height of 30 and text 14 high, Middle gives y =
            // 8 and Bottom gives y = 16.
            if ((TextAlign & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
                y += (rect.Height - size.Height) / 2;
            else if ((TextAlign & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
                y = rect.Bottom - size.Height;

            textRect = new Rectangle(x, y, size.Width, size.Height);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            // System style and Rectangle shape fall back to standard button painting, matching the
            // full rectangle set in SetRegion.
            if (FlatStyle == FlatStyle.System || shape == Shape.Rectangle)
            {
                base.OnPaint(pevent);
                return;
            }

            // textRect must be set before the shape is drawn, because the drawing methods may
            // offset it.
            SetTextRect(pevent.Graphics);

            if (shape == Shape.Ellipse)
                DrawEllipse(pevent.Graphics);
            else
                DrawPolygon(pevent.Graphics);

            // The text is drawn last so it sits above the background, fills and outline.
            using (SolidBrush textBrush = new SolidBrush(this.ForeColor))
                pevent.Graphics.DrawString(this.Text, this.Font, textBrush, textRect);
        }
    }
}
