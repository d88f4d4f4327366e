/*
 * Draws a straight line inside a Windows Forms control and shapes the control's Region to the line
 * and its end caps, so only that outline is painted and hit. Every property setter and each resize
 * run SetRegion. SetRegion calls SetPoint to place the start, middle and end from the size and
 * Direction, then AdjustPoint for each end to pull it inward by the cap size. It then builds the
 * line body and both cap shapes and unions them into the Region. These steps share the geometry
 * fields, so SetPoint must come before AdjustPoint, and both must come before the path builders.
 * OnPaint then strokes a pen with the chosen caps and dash style between the adjusted end points.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Dalvafen.nrControls
{
	[ToolboxBitmap(typeof(Line), "Line.Line.bmp"),
		Designer("Dalvafen.nrControls.Design.LineDesigner, Dalvafen.nrControls.Design"),
		Description("Line")]
	public partial class Line : Control
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// These defaults match the DefaultValue attributes on the properties, so the designer
		/// writes no code for an untouched line.
		/// </summary>
		private float lineWidth = 1.0f;
		private DashStyle lineStyle = DashStyle.Solid;
		private Direction direction = Direction.Down;
		private LineCap startCap = LineCap.Flat;
		private LineCap endCap = LineCap.Flat;
		private DashCap dashCap = DashCap.Flat;

		// Geometry that SetRegion computes and the path builders and OnPaint read.
		private PointF midPoint, startPoint, endPoint;
		/// <summary>
		/// True when Width &gt;= Height. For diagonals it decides which axis AdjustPoint moves by
		/// exactly the cap size.
		/// </summary>
		private bool landscape;
		/// <summary>
		/// lineLength starts as the box diagonal, but GetLinePath overwrites it with the body
		/// length, so sin and cos (Height and Width over that diagonal) must be taken in SetPoint
		/// first. mulAngle is 0 for the four axis directions and plus or minus 1 for diagonals; it
		/// gives the sign of the cap rotation by diagonalAngle, which is atan(Height/Width).
		/// </summary>
		private float lineLength, sin, cos, HperW, WperH, diagonalAngle, mulAngle;
		/// <summary>
		/// mulX and mulY point from the end toward the start. startAdjust and endAdjust hold the
		/// cap sizes that AdjustPoint found, and the path builders read them back.
		/// </summary>
		private float mulX, mulY, startAdjust, endAdjust;

		public Line()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The geometry divides by Width and Height, so the control has a size before any
		/// property setter builds its region.
		/// </summary>
		protected override Size DefaultSize
		{
			get
			{
				return new Size(100, 100);
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		[Category("Apperance"),
			DefaultValue(1.0f),
			Description("Line width")]
			public float LineWidth
		{
			get
			{
				return lineWidth;
			}
			set
			{
				lineWidth = value;
				// The Region is rebuilt before Invalidate so the repaint is clipped to the new
				// shape; the other setters follow the same order.
				SetRegion();
				Invalidate();
			}
		}

		[Category("Apperance"),
			DefaultValue(DashStyle.Solid),
			Description("Line dash style.")]
			public DashStyle LineStyle
		{
			get
			{
				return lineStyle;
			}
			set
			{
				lineStyle = value;
				SetRegion();
				Invalidate();
			}
		}

		[Category("Apperance"),
			DefaultValue(Direction.Down),
			Description("Direction")]
			public Direction Direction
		{
			get
			{
				return direction;
			}
			set
			{
				direction = value;
				SetRegion();
				Invalidate();
			}
		}

		[Category("Apperance"),
			DefaultValue(LineCap.Flat),
			Description("Cap style for beginning of line")]
			public LineCap StartCap
		{
			get
			{
				return startCap;
			}
			set
			{
				startCap = value;
				SetRegion();
				Invalidate();
			}
		}
		[Category("Apperance"),
			DefaultValue(LineCap.Flat),
			Description("Cap style for end of line")]
			public LineCap EndCap
		{
			get
			{
				return endCap;
			}
			set
			{
				endCap = value;
				SetRegion();
				Invalidate();
			}
		}
		[Category("Apperance"),
			DefaultValue(DashCap.Flat),
			Description("The cap style to use at the end of dashes that make up the line.")]
			public DashCap DashCap
		{
			get
			{
				return dashCap;
			}
			set
			{
				dashCap = value;
				SetRegion();
				Invalidate();
			}
		}


		/// <summary>
		/// Call order matters here. AdjustPoint reads the points SetPoint just placed, and the path
		/// builders read the adjusted points and the mul and adjust fields. The three temporary
		/// paths are disposed once the new Region has been built from them.
		/// </summary>
		private void SetRegion()
		{
			SetPoint();
			AdjustPoint(true);
			AdjustPoint(false);

			using (GraphicsPath linePath = GetLinePath(), startCapPath = GetCapPath(true), endCapPath = GetCapPath(false))
			{
				Region rgn = new Region(linePath);
				rgn.Union(startCapPath);
				rgn.Union(endCapPath);
				Region = rgn;
			}
		}
		private void SetPoint()
		{	//Initialize start and end points and middle point.
			// These are float divisions, so a zero Width or Height gives infinity or NaN instead
			// of an exception.
			midPoint.X = Width / 2f;
			midPoint.Y = Height / 2f;
			landscape = Width >= Height;
			lineLength	= (float)Math.Sqrt( Height * Height + Width * Width );
			sin = Height / lineLength;
			cos = Width / lineLength;
			HperW = (float)Height / Width;
			WperH = (float)Width / Height;
			diagonalAngle = (float)Math.Atan( HperW );
			mulAngle = 0.0f;
			// The ends sit on the box edges: axis directions run through the middle, diagonals run
			// corner to corner. Example: Down in a 100x40 box starts at (50,40) and ends at
			// (50,0).
			switch(Direction)
			{
				case Direction.Down:
					startPoint.X = midPoint.X;
					startPoint.Y = Height;
					endPoint.X = midPoint.X;
					endPoint.Y = 0;
					break;
				case Direction.Up:
					startPoint.X = midPoint.X;
					startPoint.Y = 0;
					endPoint.X = midPoint.X;
					endPoint.Y = Height;
					break;
				case Direction.Left:
					startPoint.X = Width;
					startPoint.Y = midPoint.Y;
					endPoint.X = 0;
					endPoint.Y = midPoint.Y;
					break;
				case Direction.Right:
					startPoint.X = 0;
					startPoint.Y = midPoint.Y;
					endPoint.X = Width;
					endPoint.Y = midPoint.Y;
					break;
				case Direction.LowerRight:
					startPoint.X = Width;
					startPoint.Y = Height;
					endPoint.X = 0;
					endPoint.Y = 0;
					mulAngle = 1.0f;
					break;
				case Direction.LowerLeft:
					startPoint.X = 0;
					startPoint.Y = Height;
					endPoint.X = Width;
					endPoint.Y = 0;
					mulAngle = -1.0f;
					break;
				case Direction.UpperRight:
					startPoint.X = Width;
					startPoint.Y = 0;
					endPoint.X = 0;
					endPoint.Y = Height;
					mulAngle = -1.0f;
					break;
				case Direction.UpperLeft:
					startPoint.X = 0;
					startPoint.Y = 0;
					endPoint.X = Width;
					endPoint.Y = Height;
					mulAngle = 1.0f;
					break;
			}
		}
		private void AdjustPoint(bool start)
		{	//Calculate multiplication factor for adjust control area;

			// Both calls set the same factors. On a diagonal the longer axis is scaled so the move
			// follows the slope, while the shorter axis moves by exactly the cap size. Example:
			// LowerRight in 200x100 is landscape, giving mulX 2 and mulY 1, so a 3-pixel cap moves
			// the end from (0,0) to (6,3).
			switch(Direction)
			{
				case Direction.Down:
					mulX = 0.0f;
					mulY = 1.0f;
					break;
				case Direction.Up:
					mulX = 0.0f;
					mulY = -1.0f;
					break;
				case Direction.Left:
					mulX = 1.0f;
					mulY = 0.0f;
					break;
				case Direction.Right:
					mulX = -1.0f;
					mulY = 0.0f;
					break;
				case Direction.LowerRight:
					if (landscape)
					{
						mulX = WperH;
						mulY = 1;
					}
					else
					{
						mulX = 1;
						mulY = HperW;
					}
					break;
				case Direction.LowerLeft:
					if (landscape)
					{
						mulX = -WperH;
						mulY = 1;
					}
					else
					{
						mulX = -1;
						mulY = HperW;
					}					
					break;
				case Direction.UpperRight:
					if (landscape)
					{
						mulX = WperH;
						mulY = -1;
					}
					else
					{
						mulX = 1;
						mulY = -HperW;
					}
					break;
				case Direction.UpperLeft:
					if (landscape)
					{
						mulX = -WperH;
						mulY = -1;
					}
					else
					{
						mulX = -1;
						mulY = -HperW;
					}
					break;
			}
			LineCap	capStyle = EndCap;
			PointF point = endPoint;
			float mulTmpX = mulX;
			float mulTmpY = mulY;
			// The start moves the opposite way, because (mulX, mulY) points toward the start.
			if ( start )
			{
				capStyle = StartCap;
				point = startPoint;
				mulTmpX = -mulX;
				mulTmpY = -mulY;
			}
			float capSize = 0;
			// Square, Round and Triangle caps reach half the line width, and the anchor caps a
			// full width. Every other cap, ArrowAnchor included, leaves the point in place.
			// Example: width 4 with a RoundAnchor end on Down moves the end from Y 0 to Y 4.
			switch(capStyle)
			{
				case LineCap.Square:
				case LineCap.Round:
				case LineCap.Triangle:
					capSize = LineWidth / 2; //line width X (1/2)
					break;
				case LineCap.SquareAnchor:
				case LineCap.RoundAnchor:
				case LineCap.DiamondAnchor:
					capSize = LineWidth;
					break;
			}
			point.X += capSize * mulTmpX;
			point.Y += capSize * mulTmpY;
			// ArrowAnchor gets its size only after the move, so its end stays on the box edge. The
			// stored size, width times the square root of 3, tells GetLinePath how far to shorten
			// the body and GetCapPath how long to make the head.
			if ( capStyle == LineCap.ArrowAnchor )
				capSize = LineWidth * (float)Math.Sqrt( 3 );
			if ( start )
			{
				startPoint = point;
				startAdjust = capSize;
			}
			else
			{
				endPoint = point;
				endAdjust = capSize;

			}
		}

		private GraphicsPath GetLinePath()
		{	//Get line path
			GraphicsPath path = new GraphicsPath();
			float mulTmp;
			PointF point1 = startPoint;
			PointF point2 = endPoint;
			// This normalizes (mulX, mulY) so the arrow shortening is measured along the line. The
			// vector points from end to start, so subtracting at the start and adding at the end
			// both move inward.
			mulTmp = (float)(1 / Math.Sqrt( mulX * mulX + mulY * mulY ));
			float unitX = mulX * mulTmp;
			float unitY = mulY * mulTmp;
			if ( StartCap == LineCap.ArrowAnchor )
			{
				point1.X -= startAdjust * unitX;
				point1.Y -= startAdjust * unitY;
			}
			if ( EndCap == LineCap.ArrowAnchor )
			{
				point2.X += endAdjust * unitX;
				point2.Y += endAdjust * unitY;
			}
			// Axis directions get a rectangle LineWidth wide, centered on the middle line and
			// running between the two adjusted points.
			switch(Direction)
			{
				case Direction.Down:
					lineLength = point1.Y - point2.Y;
					path.AddRectangle( new RectangleF(point2.X - LineWidth /2 , point2.Y, LineWidth, lineLength));
					break;
				case Direction.Up:
					lineLength = point2.Y - point1.Y;
					path.AddRectangle( new RectangleF(point1.X - LineWidth /2 , point1.Y, LineWidth, lineLength));
					break;
				case Direction.Left:
					lineLength = point1.X - point2.X;
					path.AddRectangle( new RectangleF(point2.X, point2.Y - LineWidth /2, lineLength, LineWidth));
					
					break;
				case Direction.Right:
					lineLength = point2.X - point1.X;
					path.AddRectangle( new RectangleF(point1.X, point1.Y - LineWidth /2, lineLength, LineWidth));
					break;
				// Diagonals get a four-corner polygon, offset by half the width at each end,
				// perpendicular to the box diagonal through sin and cos.
				default:
					float adjust = lineWidth /2;
					PointF[] points = new PointF[4];
					points[0] = new PointF( 0, 1 );
					points[1] = new PointF( -1, 0 );
					points[2] = new PointF( 0, -1 );
					points[3] = new PointF( 1, 0 );
					// After this swap point1 is always the left end, so each branch lists the
					// corners in a consistent order around the quadrilateral.
					if ( Direction == Direction.LowerRight || Direction == Direction.UpperRight )
					{
						PointF tmpPt = point2;
						point2 = point1;
						point1 = tmpPt;
					}

					// Lines rising to the right run along (Width, -Height), so their perpendicular
					// offset is (sin, cos). The else branch, for lines falling to the right, uses
					// (sin, -cos).
					if ( Direction == Direction.LowerLeft || Direction == Direction.UpperRight )
					{
						points[0].X = point2.X - adjust * sin;
						points[0].Y = point2.Y - adjust * cos;
						points[1].X = point1.X - adjust * sin;
						points[1].Y = point1.Y - adjust * cos;
						points[2].X = point1.X + adjust * sin;
						points[2].Y = point1.Y + adjust * cos;
						points[3].X = point2.X + adjust * sin;
						points[3].Y = point2.Y + adjust * cos;
					}
					else
					{
						points[0].X = point1.X + adjust * sin;
						points[0].Y = point1.Y - adjust * cos;
						points[1].X = point1.X - adjust * sin;
						points[1].Y = point1.Y + adjust * cos;
						points[2].X = point2.X - adjust * sin;
						points[2].Y = point2.Y + adjust * cos;
						points[3].X = point2.X + adjust * sin;
						points[3].Y = point2.Y - adjust * cos;
					}
					path.AddPolygon( points );
					break;
			}
			return path;
		}

		/// <summary>
		/// This picks the same end, cap and direction sign as AdjustPoint and draws the cap
		/// centered on the already adjusted point, with adjust as its half-size.
		/// </summary>
		private GraphicsPath GetCapPath(bool start)
		{	//Get cap path;
			GraphicsPath path = new GraphicsPath();
			LineCap	capStyle = EndCap;
			PointF point = endPoint;
			float adjust = endAdjust;
			float mulTmpX = mulX;
			float mulTmpY = mulY;
			if ( start )
			{
				capStyle = StartCap;
				point = startPoint;
				adjust = startAdjust;
				mulTmpX = -mulX;
				mulTmpY = -mulY;
			}
			// On a diagonal, every cap except a round one is enlarged by 15 percent. Its rotation
			// angle stays the line's own, so the cap lines up with the line.
			float rateForDiagonal = 1.0f;
			if ( mulAngle != 0.0f )
				if ( capStyle != LineCap.Round && capStyle != LineCap.RoundAnchor )
					rateForDiagonal = 1.15f;
			adjust *= rateForDiagonal;
			switch( capStyle )
			{
				// A square of side 2*adjust. On a diagonal its corners are rotated about the
				// point; otherwise the axis-aligned rectangle is used. Example: width 4 with
				// SquareAnchor on a diagonal gives adjust 4*1.15 = 4.6 and a 9.2 square.
				case LineCap.Square:
				case LineCap.SquareAnchor:
					RectangleF rc;
					rc = new RectangleF(point.X - adjust, point.Y - adjust, adjust * 2, adjust * 2);
					if ( mulAngle != 0 )
						path.AddPolygon( Rotate( point, diagonalAngle, rc ) );
					else
						path.AddRectangle( rc );
					break;
				case LineCap.Round:
				case LineCap.RoundAnchor:
					path.AddEllipse( point.X - adjust, point.Y - adjust, adjust * 2, adjust * 2);
					break;
				// Triangle and DiamondAnchor share one diamond that reaches adjust from the point
				// along each axis.
				case LineCap.Triangle:
				case LineCap.DiamondAnchor:
					PointF[] points = new PointF[4];
					points[0] = new PointF( point.X, point.Y - adjust );
					points[1] = new PointF( point.X - adjust, point.Y );
					points[2] = new PointF( point.X, point.Y + adjust );
					points[3] = new PointF( point.X + adjust, point.Y );
					if ( mulAngle != 0 )
						points = Rotate( point, diagonalAngle, points );
					path.AddPolygon( points );
					break;
				// The base of the head moves inward by adjust along the unit direction, meeting
				// the shortened body, and the tip points back toward the end. Example: width 2 on
				// Down gives adjust about 3.46, so the end's head has its base at Y 3.46,
				// half-width 1.73 and its tip at Y 0.
				case LineCap.ArrowAnchor:
					float mulTmp;
					mulTmp = (float)( 1 / Math.Sqrt( mulX * mulX + mulY * mulY ) );
					point.X += adjust * mulTmpX * mulTmp;
					point.Y += adjust * mulTmpY * mulTmp;
					if (( start && Direction == Direction.Up) ||
						(!start && Direction == Direction.Down) )
					{
						points = new PointF[3];
						points[0] = new PointF( point.X - adjust/2, point.Y );
						points[1] = new PointF( point.X + adjust/2, point.Y );
						points[2] = new PointF( point.X           , point.Y - adjust );
						path.AddPolygon( points );
					}
					else if ((start && Direction == Direction.Down) || 
						    (!start && Direction == Direction.Up))
					{
						points = new PointF[3];
						points[0] = new PointF( point.X - adjust/2, point.Y );
						points[1] = new PointF( point.X + adjust/2, point.Y );
						points[2] = new PointF( point.X           , point.Y + adjust );
						path.AddPolygon( points );
					}
					else if ((start && Direction == Direction.Right) ||
							 (!start && Direction == Direction.Left) ||
						     (start && Direction == Direction.LowerLeft) ||
							 (!start && Direction == Direction.UpperRight) ||
							 (start && Direction == Direction.UpperLeft) ||
							 (!start && Direction == Direction.LowerRight) )
					{
						// Heads pointing left are built along the X axis and, on diagonals, turned
						// by the signed diagonal angle toward their corner. The final else builds
						// the right-pointing heads the same way.
						points = new PointF[3];
						points[0] = new PointF( point.X, point.Y - adjust/2 );
						points[1] = new PointF( point.X, point.Y + adjust/2 );
						points[2] = new PointF( point.X - adjust, point.Y );
						if ( mulAngle != 0 )
							points = Rotate( point, diagonalAngle, points );
						path.AddPolygon( points );
					}
					else
					{
						points = new PointF[3];
						points[0] = new PointF( point.X, point.Y - adjust/2 );
						points[1] = new PointF( point.X, point.Y + adjust/2 );
						points[2] = new PointF( point.X + adjust, point.Y );
						if ( mulAngle != 0 )
							points = Rotate( point, diagonalAngle, points );
						path.AddPolygon( points );
					}
					break;
			}
			return path;
		}

		/// <summary>
		/// This expands the rectangle into its four corners in order so they can be rotated as a
		/// polygon.
		/// </summary>
		PointF[] Rotate( PointF origin, float angle, RectangleF rc )
		{
			PointF[] points = {new PointF(rc.X,rc.Y),
								  new PointF(rc.X, rc.Y+rc.Height),
								 new PointF(rc.X+rc.Width, rc.Y+rc.Height),
								 new PointF(rc.X+rc.Width, rc.Y) };
			return Rotate( origin, angle, points );
		}
		/// <summary>
		/// The array is rotated in place, and that same array is returned.
		/// </summary>
		PointF[] Rotate( PointF origin, float angle, PointF[] points )
		{
			for(int i = 0; i < points.Length; ++i)
			{
				points[i] = Rotate( origin, angle, points[i].X, points[i].Y );
			}
			return points;
		}
		/// <summary>
		/// A standard 2D rotation about origin, signed by mulAngle. With Y pointing down, a
		/// positive angle turns clockwise on screen. Example: a 100x100 box gives diagonalAngle of
		/// 45 degrees.
		/// </summary>
		PointF Rotate( PointF origin, float angle, float x, float y )
		{	//Calculate rotation;
			PointF newPt = new PointF( 0, 0);
			float rotAngle = angle * mulAngle;
			x = x - origin.X;
			y = y - origin.Y;
			newPt.X = (float)(x * Math.Cos( rotAngle ) - y * Math.Sin( rotAngle ) + origin.X );
			newPt.Y = (float)(x * Math.Sin( rotAngle ) + y * Math.Cos( rotAngle ) + origin.Y );
			return newPt;
		}
		

		/// <summary>
		/// The Region is rebuilt from the new size before base raises SizeChanged, so handlers see
		/// the updated shape.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			SetRegion();
			Invalidate();
			base.OnSizeChanged (e);
		}

		

		/// <summary>
		/// The pen strokes between the adjusted points with the chosen caps and dashes, and drawing
		/// outside the Region is clipped. The pen is disposed right after the single DrawLine.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Pen pen = new Pen(ForeColor, LineWidth);
			pen.SetLineCap( StartCap, EndCap, DashCap );
			pen.DashStyle = LineStyle;
			e.Graphics.DrawLine(pen, startPoint, endPoint);			
			pen.Dispose();
		}
	}
}
