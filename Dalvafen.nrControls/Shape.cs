/*
 * Builds and shades the outline of a simple shape fitted into ClientRectangle. SetPath either adds
 * an ellipse for the whole rectangle or works out the centre and half the shorter side, builds the
 * corner points for the chosen shape, turns them to face the chosen direction, and adds them to
 * the caller's GraphicsPath as a polygon. Draw3DEllipse and Draw3DPolygon then draw the edges with
 * shared semi-transparent pens: lightest on edges facing up or left, darkest on edges facing down
 * or right, and swapped when convex is false. Draw3DPolygon reads the point arrays that SetPath
 * filled, so SetPath must run first with the same shape, direction and rectangle.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dalvafen.nrControls
{
    public enum Shape
    {
        /// <summary>
        /// SetPath adds nothing to the path for Rectangle, and Draw3DPolygon draws nothing for it.
        /// </summary>
        Rectangle,
        /// <summary>
        /// Ellipse is the only shape SetPath traces without a point array, and Draw3DEllipse rather
        /// than Draw3DPolygon shades it.
        /// </summary>
        Ellipse,
        Diamond,
        Triangle,
        Pentagon,
        Arrow
    }

    /// <summary>
    /// The four diagonal values take part only in TurnPoints; the Draw3D routines for triangle,
    /// pentagon and arrow handle just Up, Down, Left and Right.
    /// </summary>
    public enum Direction
    {
        Up,
        Down,
        Left,
        Right,
        UpperLeft,
        UpperRight,
        LowerLeft,
        LowerRight
    }

    public partial class nrDrawing
    {
        /// <summary>
        /// The brush colours are read from SystemColors once, when the class is initialised, and
        /// every nrDrawing shares these brushes and the pens built from them, so no instance may
        /// dispose them.
        /// </summary>
        public static SolidBrush lightestBrush = new SolidBrush(Color.FromArgb(
            127, SystemColors.ControlLightLight));
        public static SolidBrush lighterBrush = new SolidBrush(Color.FromArgb(
            63, SystemColors.ControlLight));
        public static SolidBrush darkerBrush = new SolidBrush(Color.FromArgb(
            63, SystemColors.ControlDark));
        public static SolidBrush darkestBrush = new SolidBrush(Color.FromArgb(
            127, SystemColors.ControlDarkDark));

        /// <summary>
        /// The thick pens outline polygons in Draw3DPolygon, and the thin ones draw the ellipse
        /// rings.
        /// </summary>
        public static Pen thickLightestPen = new Pen(lightestBrush, 3);
        public static Pen thickLighterPen = new Pen(lighterBrush, 3);
        public static Pen thickDarkerPen = new Pen(darkerBrush, 3);
        public static Pen thickDarkestPen = new Pen(darkestBrush, 3);

        public static Pen thinLightestPen = new Pen(lightestBrush, 1);
        public static Pen thinLighterPen = new Pen(lighterBrush, 1);
        public static Pen thinDarkerPen = new Pen(darkerBrush, 1);
        public static Pen thinDarkestPen = new Pen(darkestBrush, 1);

        /// <summary>
        /// These are set only by the non-ellipse branch of SetPath: rectCenter is the x of the
        /// centre, rectMiddle the y, and rectMin half the shorter side.
        /// </summary>
        public int rectCenter, rectMiddle, rectMin;
        /// <summary>
        /// Each array is rebuilt only when SetPath runs for its own shape, so the others keep
        /// whatever they last held.
        /// </summary>
        public Point[] diamondPoints;
        public Point[] trianglePoints;
        public Point[] pentagonPoints;
        public Point[] arrowPoints;

        public Rectangle ClientRectangle;
        public Shape shape;
        public Direction direction;

        /// <summary>
        /// The caller owns the path, and points are added to whatever it already holds.
        /// </summary>
        public void SetPath(GraphicsPath path)
        {
            if (this.shape == Shape.Ellipse)
            {
                path.AddEllipse(this.ClientRectangle);
            }
            else
            {
                // For a rectangle at (10, 0) sized 80 by 40: rectCenter = 10 + 40 = 50, rectMiddle
                // = 0 + 20 = 20, and rectMin = 40 / 2 = 20, so the shape fits a circle of radius
                // 20 about (50, 20).
                rectCenter = (this.ClientRectangle.Left + this.ClientRectangle.Width / 2);
                rectMiddle = (this.ClientRectangle.Top + this.ClientRectangle.Height / 2);
                rectMin = Math.Min(this.ClientRectangle.Height, this.ClientRectangle.Width) / 2;
                switch (shape)
                {
                    // Rectangle arrives here and leaves the path unchanged.
                    default:
                        break;
                    case Shape.Diamond:
                        SetDiamondPoints();
                        path.AddPolygon(diamondPoints);
                        break;
                    case Shape.Triangle:
                        SetTrianglePoints();
                        path.AddPolygon(trianglePoints);
                        break;
                    case Shape.Pentagon:
                        SetPentagonPoints();
                        path.AddPolygon(pentagonPoints);
                        break;
                    case Shape.Arrow:
                        SetArrowPoints();
                        path.AddPolygon(arrowPoints);
                        break;
                }
            }
        }

        /// <summary>
        /// The diamond does not turn: 0 top, 1 left, 2 bottom, 3 right, the order Draw3DDiamond
        /// shades.
        /// </summary>
        void SetDiamondPoints()
        {
            diamondPoints = new Point[] {
                new Point(rectCenter, rectMiddle - rectMin),
                new Point(rectCenter - rectMin, rectMiddle),
                new Point(rectCenter, rectMiddle + rectMin),
                new Point(rectCenter + rectMin, rectMiddle) };
        }

        // The shapes below are given pointing Up, in units of rectMin from the centre, with the
        // apex or tip first and the rest anticlockwise, the order the Draw3D routines shade.
        void SetTrianglePoints()
        {
            trianglePoints = TurnPoints(new PointF[] {
                new PointF(0, -1), new PointF(-1, 1), new PointF(1, 1) });
        }

        /// <summary>
        /// A house outline: the apex, the left shoulder, the two bottom corners, then the right
        /// shoulder.
        /// </summary>
        void SetPentagonPoints()
        {
            pentagonPoints = TurnPoints(new PointF[] {
                new PointF(0, -1), new PointF(-1, 0), new PointF(-1, 1), new PointF(1, 1),
                new PointF(1, 0) });
        }

        /// <summary>
        /// The tip, the left barb, then the shaft at half width down to the base and back up,
        /// ending at the right barb.
        /// </summary>
        void SetArrowPoints()
        {
            arrowPoints = TurnPoints(new PointF[] {
                new PointF(0, -1), new PointF(-1, 0), new PointF(-0.5f, 0), new PointF(-0.5f, 1),
                new PointF(0.5f, 1), new PointF(0.5f, 0), new PointF(1, 0) });
        }

        /// <summary>
        /// Scales the points of a shape pointing Up by rectMin and turns them about the centre the
        /// way direction says, an eighth of a turn clockwise on screen per step. A diagonal shape is
        /// also shrunk by 1/sqrt(2), so that its corners stay inside the client rectangle.
        /// </summary>
        Point[] TurnPoints(PointF[] points)
        {
            // Eighth turns from Up, in the order of the Direction values.
            int turns = new int[] { 0, 4, 6, 2, 7, 1, 5, 3 }[(int)direction];
            // With rectMin = 20, a diagonal gives a scale of about 14.14, so a unit corner such as
            // (1, 1) ends up 20 from the centre.
            float scale = rectMin * (turns % 2 == 0 ? 1 : (float)Math.Sqrt(0.5));
            // Matrix calls prepend by default, so each point is scaled first, then rotated, then
            // moved to the centre, the reverse of the call order. Up, with rectMin 20 about (50,
            // 30): (0, -1) becomes (0, -20), then (50, 10). Right, with two eighth turns: (0, -20)
            // rotates to (20, 0), then (70, 30).
            Matrix matrix = new Matrix();
            matrix.Translate(rectCenter, rectMiddle);
            matrix.Rotate(45 * turns);
            matrix.Scale(scale, scale);
            // TransformPoints overwrites the array passed in, which is a fresh literal on every
            // call.
            matrix.TransformPoints(points);
            // Point.Round takes each coordinate to the nearest whole pixel.
            return Array.ConvertAll(points, Point.Round);
        }

        /// <summary>
        /// Draws three nested rings, each inset one pixel on every side. Each ring has an
        /// upper-left arc in one pen and a lower-right arc in the opposite one. Needs only
        /// ClientRectangle, not SetPath.
        /// </summary>
        public void Draw3DEllipse(Graphics graphics, bool convex)
        {
            Pen tl, tm, bm, br;
            if (convex)
            {
                tl = thinLightestPen;
                tm = thinLighterPen;
                bm = thinDarkerPen;
                br = thinDarkestPen;
            }
            else
            {
                tl = thinDarkestPen;
                tm = thinDarkerPen;
                bm = thinLighterPen;
                br = thinLightestPen;
            }

            // Rectangle is a value type, so the Inflate calls below shrink this copy and never
            // the shared field.
            Rectangle rect = this.ClientRectangle;

            // Arc angles run clockwise from the positive x axis, so 180 to 270 is the upper-left
            // quarter and 0 to 90 the lower-right one.
            graphics.DrawArc(tl, rect, 180, 90);
            graphics.DrawArc(br, rect, 0, 90);

            rect.Inflate(-1, -1);
            // The inner rings widen each arc, here to 165 through 285 and -15 through 105, so the
            // shading overlaps near the side corners.
            graphics.DrawArc(tl, rect, 165, 120);
            graphics.DrawArc(br, rect, -15, 120);

            rect.Inflate(-1, -1);
            // The innermost ring uses the middle pens over 150 through 300 and -30 through 120,
            // which softens the edge.
            graphics.DrawArc(tm, rect, 150, 150);
            graphics.DrawArc(bm, rect, -30, 150);

        }

        /// <summary>
        /// When convex is true, index 0 is the lightest pen and index 3 the darkest, and the order
        /// reverses when it is false. The shape routines pick pens by index, so one table serves
        /// both raised and sunken looks.
        /// </summary>
        public void Draw3DPolygon(Graphics graphics, bool convex)
        {
            Pen[] pen = { convex  ? thickLightestPen : thickDarkestPen,
                          convex  ? thickLighterPen : thickDarkerPen,
                          convex  ? thickDarkerPen : thickLighterPen,
                          convex  ? thickDarkestPen : thickLightestPen };

            // Each case reads the point array for its shape, which is null until SetPath has run
            // for that shape.
            switch (shape)
            {
                default:
                    break;
                case Shape.Diamond:
                    Draw3DDiamond(graphics, pen);
                    break;
                case Shape.Triangle:
                    Draw3DTriangle(graphics, pen);
                    break;
                case Shape.Pentagon:
                    Draw3DPentagon(graphics, pen);
                    break;
                case Shape.Arrow:
                    Draw3DArrow(graphics, pen);
                    break;
            }
        }

        /// <summary>
        /// Upper-left edge lightest, upper-right pen 1, lower-left pen 2 and lower-right darkest,
        /// for a light from the upper left.
        /// </summary>
        void Draw3DDiamond(Graphics graphics, Pen[] pen )
        {
            graphics.DrawLine(pen[0], diamondPoints[0], diamondPoints[1]);
            graphics.DrawLine(pen[2], diamondPoints[1], diamondPoints[2]);
            graphics.DrawLine(pen[3], diamondPoints[2], diamondPoints[3]);
            graphics.DrawLine(pen[1], diamondPoints[3], diamondPoints[0]);
        }

        /// <summary>
        /// Edges are given in point order. Because the points turn with the direction, the same
        /// edge faces a different way in each case, so each case picks its own pens.
        /// </summary>
        void Draw3DTriangle(Graphics graphics, Pen[] pen)
        {
            switch (direction)
            {
                // The diagonal directions match no case, so no edges are drawn for them.
                default:
                    break;
                case Direction.Up:
                    graphics.DrawLine(pen[0], trianglePoints[0], trianglePoints[1]);
                    graphics.DrawLine(pen[3], trianglePoints[1], trianglePoints[2]);
                    graphics.DrawLine(pen[1], trianglePoints[2], trianglePoints[0]);

                    break;
                // Turned half a turn, point 1 is upper right and point 2 upper left, so the top
                // edge from 1 to 2 takes the lightest pen.
                case Direction.Down:
                    graphics.DrawLine(pen[3], trianglePoints[0], trianglePoints[1]);
                    graphics.DrawLine(pen[0], trianglePoints[1], trianglePoints[2]);
                    graphics.DrawLine(pen[2], trianglePoints[2], trianglePoints[0]);

                    break;
                case Direction.Left:
                    graphics.DrawLine(pen[2], trianglePoints[0], trianglePoints[1]);
                    graphics.DrawLine(pen[3], trianglePoints[1], trianglePoints[2]);
                    graphics.DrawLine(pen[0], trianglePoints[2], trianglePoints[0]);

                    break;
                case Direction.Right:
                    graphics.DrawLine(pen[1], trianglePoints[0], trianglePoints[1]);
                    graphics.DrawLine(pen[0], trianglePoints[1], trianglePoints[2]);
                    graphics.DrawLine(pen[3], trianglePoints[2], trianglePoints[0]);

                    break;
            }
        }


        /// <summary>
        /// Facing Up, the two left sides take pen 0 and the bottom and right side take pen 3, with
        /// pen 1 for the upper-right slope back to the apex.
        /// </summary>
        void Draw3DPentagon(Graphics graphics, Pen[] pen)
        {
            switch (direction)
            {
                default:
                    break;
                case Direction.Up:
                    graphics.DrawLine(pen[0], pentagonPoints[0], pentagonPoints[1]);
                    graphics.DrawLine(pen[0], pentagonPoints[1], pentagonPoints[2]);
                    graphics.DrawLine(pen[3], pentagonPoints[2], pentagonPoints[3]);
                    graphics.DrawLine(pen[3], pentagonPoints[3], pentagonPoints[4]);
                    graphics.DrawLine(pen[1], pentagonPoints[4], pentagonPoints[0]);

                    break;
                case Direction.Down:
                    graphics.DrawLine(pen[3], pentagonPoints[0], pentagonPoints[1]);
                    graphics.DrawLine(pen[3], pentagonPoints[1], pentagonPoints[2]);
                    graphics.DrawLine(pen[0], pentagonPoints[2], pentagonPoints[3]);
                    graphics.DrawLine(pen[0], pentagonPoints[3], pentagonPoints[4]);
                    graphics.DrawLine(pen[2], pentagonPoints[4], pentagonPoints[0]);

                    break;
                case Direction.Left:
                    graphics.DrawLine(pen[2], pentagonPoints[0], pentagonPoints[1]);
                    graphics.DrawLine(pen[3], pentagonPoints[1], pentagonPoints[2]);
                    graphics.DrawLine(pen[3], pentagonPoints[2], pentagonPoints[3]);
                    graphics.DrawLine(pen[0], pentagonPoints[3], pentagonPoints[4]);
                    graphics.DrawLine(pen[0], pentagonPoints[4], pentagonPoints[0]);

                    break;
                case Direction.Right:
                    graphics.DrawLine(pen[1], pentagonPoints[0], pentagonPoints[1]);
                    graphics.DrawLine(pen[0], pentagonPoints[1], pentagonPoints[2]);
                    graphics.DrawLine(pen[0], pentagonPoints[2], pentagonPoints[3]);
                    graphics.DrawLine(pen[3], pentagonPoints[3], pentagonPoints[4]);
                    graphics.DrawLine(pen[3], pentagonPoints[4], pentagonPoints[0]);

                    break;
            }
        }

        /// <summary>
        /// Seven edges, one per pair of neighbouring points including the closing edge from the
        /// right barb back to the tip.
        /// </summary>
        void Draw3DArrow(Graphics graphics, Pen[] pen)
        {
            switch (direction)
            {
                default:
                    break;
                case Direction.Up:
                    graphics.DrawLine(pen[0], arrowPoints[0], arrowPoints[1]);
                    // The underside of the left barb faces down, so it is shaded dark even though
                    // it lies on the left.
                    graphics.DrawLine(pen[3], arrowPoints[1], arrowPoints[2]);
                    graphics.DrawLine(pen[0], arrowPoints[2], arrowPoints[3]);
                    graphics.DrawLine(pen[3], arrowPoints[3], arrowPoints[4]);
                    graphics.DrawLine(pen[3], arrowPoints[4], arrowPoints[5]);
                    graphics.DrawLine(pen[3], arrowPoints[5], arrowPoints[6]);
                    graphics.DrawLine(pen[1], arrowPoints[6], arrowPoints[0]);

                    break;
                case Direction.Down:
                    graphics.DrawLine(pen[3], arrowPoints[0], arrowPoints[1]);
                    graphics.DrawLine(pen[0], arrowPoints[1], arrowPoints[2]);
                    graphics.DrawLine(pen[3], arrowPoints[2], arrowPoints[3]);
                    graphics.DrawLine(pen[0], arrowPoints[3], arrowPoints[4]);
                    graphics.DrawLine(pen[0], arrowPoints[4], arrowPoints[5]);
                    graphics.DrawLine(pen[0], arrowPoints[5], arrowPoints[6]);
                    graphics.DrawLine(pen[2], arrowPoints[6], arrowPoints[0]);

                    break;
                case Direction.Left:
                    // Facing Left, the tip is at the left, and the last two edges, both facing up
                    // or left, take pen 0.
                    graphics.DrawLine(pen[2], arrowPoints[0], arrowPoints[1]);
                    graphics.DrawLine(pen[3], arrowPoints[1], arrowPoints[2]);
                    graphics.DrawLine(pen[3], arrowPoints[2], arrowPoints[3]);
                    graphics.DrawLine(pen[3], arrowPoints[3], arrowPoints[4]);
                    graphics.DrawLine(pen[0], arrowPoints[4], arrowPoints[5]);
                    graphics.DrawLine(pen[3], arrowPoints[5], arrowPoints[6]);
                    graphics.DrawLine(pen[0], arrowPoints[6], arrowPoints[0]);

                    break;
                case Direction.Right:
                    graphics.DrawLine(pen[1], arrowPoints[0], arrowPoints[1]);
                    graphics.DrawLine(pen[0], arrowPoints[1], arrowPoints[2]);
                    graphics.DrawLine(pen[0], arrowPoints[2], arrowPoints[3]);
                    graphics.DrawLine(pen[0], arrowPoints[3], arrowPoints[4]);
                    graphics.DrawLine(pen[3], arrowPoints[4], arrowPoints[5]);
                    graphics.DrawLine(pen[0], arrowPoints[5], arrowPoints[6]);
                    graphics.DrawLine(pen[3], arrowPoints[6], arrowPoints[0]);

                    break;
            }
        }
    }
}
