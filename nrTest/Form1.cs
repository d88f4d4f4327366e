/*
 * A demo window for the nrButton control that copies each setting picked in its own controls onto
 * that button. Each radio button's Tag holds the enum value it stands for, and a shared handler
 * per group casts the sender's Tag and assigns it to the matching nrButton property. Choosing the
 * System flat style turns off the shape, direction and colour controls. Changing the size keeps
 * the button centred in its 168-pixel group box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Dalvafen.nrControls;

namespace nrTest
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox grpShape;
		private System.Windows.Forms.RadioButton rdoRectangle;
		private System.Windows.Forms.RadioButton rdoEllipse;
		private System.Windows.Forms.RadioButton rdoDiamond;
		private System.Windows.Forms.RadioButton rdoTriangle;
		private System.Windows.Forms.RadioButton rdoPentagon;
		private System.Windows.Forms.RadioButton rdoArrow;
		private System.Windows.Forms.GroupBox grpDirection;
		private System.Windows.Forms.RadioButton rdoUp;
		private System.Windows.Forms.RadioButton rdoRight;
		private System.Windows.Forms.RadioButton rdoLeft;
		private System.Windows.Forms.RadioButton rdoDown;
		private System.Windows.Forms.GroupBox grpFlatStyle;
		private System.Windows.Forms.RadioButton rdoSystem;
		private System.Windows.Forms.RadioButton rdoStandard;
		private System.Windows.Forms.RadioButton rdoPopup;
		private System.Windows.Forms.RadioButton rdoFlat;
		private System.Windows.Forms.GroupBox grpButton;
		/// <summary>
		/// Holds the height and width spinners that resize and recentre nrButton.
		/// </summary>
		private System.Windows.Forms.GroupBox grSize;
		private System.Windows.Forms.NumericUpDown numWidth;
		private System.Windows.Forms.NumericUpDown numHeight;
		private System.Windows.Forms.Label lblWidth;
		private System.Windows.Forms.Label lblHeight;
		private System.Windows.Forms.GroupBox grpTextAlign;
		private System.Windows.Forms.RadioButton rdoTopLeft;
		private System.Windows.Forms.RadioButton rdoBottomRight;
		private System.Windows.Forms.RadioButton rdoBottomCenter;
		private System.Windows.Forms.RadioButton rdoBottomLeft;
		private System.Windows.Forms.RadioButton rdoMiddleRight;
		private System.Windows.Forms.RadioButton rdoMiddleCenter;
		private System.Windows.Forms.RadioButton rdoMiddleLeft;
		private System.Windows.Forms.RadioButton rdoTopRight;
		private System.Windows.Forms.RadioButton rdoTopCenter;
		/// <summary>
		/// Every edit is copied at once into nrButton.Text, one keystroke at a time.
		/// </summary>
		private System.Windows.Forms.TextBox txtText;
		private System.Windows.Forms.Button btnForeColor;
		private System.Windows.Forms.Button btnBackColor;
		private System.Windows.Forms.Button btnFont;
		/// <summary>
		/// The one control that every handler below changes.
		/// </summary>
		private Dalvafen.nrControls.nrButton nrButton;
		/// <summary>
		/// One dialog serves both colour buttons, so each opens on the colour last chosen with
		/// either.
		/// </summary>
		private System.Windows.Forms.ColorDialog colorDialog;
		private System.Windows.Forms.FontDialog fontDialog;

		/// <summary> Required designer variable. </summary>
		private System.ComponentModel.Container components = null;

		// constructor
		public Form1()
		{
			// The designer code sets Checked on the default radio buttons before it attaches the
			// CheckedChanged handlers, so no handler runs at start-up. nrButton's starting Shape,
			// Direction, size and colours are set directly to match those defaults.
			InitializeComponent();
		}


		/// <summary> Clean up any resources being used.</summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false the call comes from the finalizer, and managed objects must
			// not be touched.
			if( disposing )
			{
				// InitializeComponent never creates components, so here it is null and the call is
				// skipped.
				if (components != null) 
				{
					components.Dispose();
				}
			}

			// chain function
			base.Dispose(disposing);
		}


		/// <summary> Required method for designer support. </summary>
		private void InitializeComponent()
		{
			// init
			this.grpShape = new System.Windows.Forms.GroupBox();
			this.rdoArrow = new System.Windows.Forms.RadioButton();
			this.rdoPentagon = new System.Windows.Forms.RadioButton();
			this.rdoTriangle = new System.Windows.Forms.RadioButton();
			this.rdoDiamond = new System.Windows.Forms.RadioButton();
			this.rdoEllipse = new System.Windows.Forms.RadioButton();
			this.rdoRectangle = new System.Windows.Forms.RadioButton();
			this.grpDirection = new System.Windows.Forms.GroupBox();
			this.rdoRight = new System.Windows.Forms.RadioButton();
			this.rdoLeft = new System.Windows.Forms.RadioButton();
			this.rdoDown = new System.Windows.Forms.RadioButton();
			this.rdoUp = new System.Windows.Forms.RadioButton();
			this.grpFlatStyle = new System.Windows.Forms.GroupBox();
			this.rdoSystem = new System.Windows.Forms.RadioButton();
			this.rdoStandard = new System.Windows.Forms.RadioButton();
			this.rdoPopup = new System.Windows.Forms.RadioButton();
			this.rdoFlat = new System.Windows.Forms.RadioButton();
			this.grpButton = new System.Windows.Forms.GroupBox();
			this.nrButton = new Dalvafen.nrControls.nrButton();
			this.grSize = new System.Windows.Forms.GroupBox();
			this.numWidth = new System.Windows.Forms.NumericUpDown();
			this.numHeight = new System.Windows.Forms.NumericUpDown();
			this.lblWidth = new System.Windows.Forms.Label();
			this.lblHeight = new System.Windows.Forms.Label();
			this.grpTextAlign = new System.Windows.Forms.GroupBox();
			this.rdoBottomRight = new System.Windows.Forms.RadioButton();
			this.rdoBottomCenter = new System.Windows.Forms.RadioButton();
			this.rdoBottomLeft = new System.Windows.Forms.RadioButton();
			this.rdoMiddleRight = new System.Windows.Forms.RadioButton();
			this.rdoMiddleCenter = new System.Windows.Forms.RadioButton();
			this.rdoMiddleLeft = new System.Windows.Forms.RadioButton();
			this.rdoTopRight = new System.Windows.Forms.RadioButton();
			this.rdoTopCenter = new System.Windows.Forms.RadioButton();
			this.rdoTopLeft = new System.Windows.Forms.RadioButton();
			this.txtText = new System.Windows.Forms.TextBox();
			this.btnForeColor = new System.Windows.Forms.Button();
			this.btnBackColor = new System.Windows.Forms.Button();
			this.btnFont = new System.Windows.Forms.Button();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.fontDialog = new System.Windows.Forms.FontDialog();
			this.grpShape.SuspendLayout();
			this.grpDirection.SuspendLayout();
			this.grpFlatStyle.SuspendLayout();
			this.grpButton.SuspendLayout();
			this.grSize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
			this.grpTextAlign.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpShape
			// 
			this.grpShape.Controls.Add(this.rdoArrow);
			this.grpShape.Controls.Add(this.rdoPentagon);
			this.grpShape.Controls.Add(this.rdoTriangle);
			this.grpShape.Controls.Add(this.rdoDiamond);
			this.grpShape.Controls.Add(this.rdoEllipse);
			this.grpShape.Controls.Add(this.rdoRectangle);
			this.grpShape.Location = new System.Drawing.Point(8, 8);
			this.grpShape.Name = "grpShape";
			this.grpShape.Size = new System.Drawing.Size(96, 160);
			this.grpShape.TabIndex = 0;
			this.grpShape.TabStop = false;
			this.grpShape.Text = "Shape";
			// 
			// rdoArrow
			// 
			this.rdoArrow.Location = new System.Drawing.Point(8, 136);
			this.rdoArrow.Name = "rdoArrow";
			this.rdoArrow.Size = new System.Drawing.Size(80, 16);
			this.rdoArrow.TabIndex = 5;
			this.rdoArrow.Tag = Dalvafen.nrControls.Shape.Arrow;
			this.rdoArrow.Text = "Arrow";
			this.rdoArrow.CheckedChanged += new System.EventHandler(this.Shape_CheckedChanged);
			// 
			// rdoPentagon
			// 
			this.rdoPentagon.Checked = true;
			this.rdoPentagon.Location = new System.Drawing.Point(8, 112);
			this.rdoPentagon.Name = "rdoPentagon";
			this.rdoPentagon.Size = new System.Drawing.Size(80, 16);
			this.rdoPentagon.TabIndex = 4;
			this.rdoPentagon.TabStop = true;
			this.rdoPentagon.Tag = Dalvafen.nrControls.Shape.Pentagon;
			this.rdoPentagon.Text = "Pentagon";
			this.rdoPentagon.CheckedChanged += new System.EventHandler(this.Shape_CheckedChanged);
			// 
			// rdoTriangle
			// 
			this.rdoTriangle.Location = new System.Drawing.Point(8, 88);
			this.rdoTriangle.Name = "rdoTriangle";
			this.rdoTriangle.Size = new System.Drawing.Size(80, 16);
			this.rdoTriangle.TabIndex = 3;
			this.rdoTriangle.Tag = Dalvafen.nrControls.Shape.Triangle;
			this.rdoTriangle.Text = "Triangle";
			this.rdoTriangle.CheckedChanged += new System.EventHandler(this.Shape_CheckedChanged);
			// 
			// rdoDiamond
			// 
			this.rdoDiamond.Location = new System.Drawing.Point(8, 64);
			this.rdoDiamond.Name = "rdoDiamond";
			this.rdoDiamond.Size = new System.Drawing.Size(80, 16);
			this.rdoDiamond.TabIndex = 2;
			this.rdoDiamond.Tag = Dalvafen.nrControls.Shape.Diamond;
			this.rdoDiamond.Text = "Diamond";
			this.rdoDiamond.CheckedChanged += new System.EventHandler(this.Shape_CheckedChanged);
			// 
			// rdoEllipse
			// 
			this.rdoEllipse.Location = new System.Drawing.Point(8, 40);
			this.rdoEllipse.Name = "rdoEllipse";
			this.rdoEllipse.Size = new System.Drawing.Size(80, 16);
			this.rdoEllipse.TabIndex = 1;
			this.rdoEllipse.Tag = Dalvafen.nrControls.Shape.Ellipse;
			this.rdoEllipse.Text = "Ellipse";
			this.rdoEllipse.CheckedChanged += new System.EventHandler(this.Shape_CheckedChanged);
			// 
			// rdoRectangle
			// 
			this.rdoRectangle.Location = new System.Drawing.Point(8, 16);
			this.rdoRectangle.Name = "rdoRectangle";
			this.rdoRectangle.Size = new System.Drawing.Size(80, 16);
			this.rdoRectangle.TabIndex = 0;
			this.rdoRectangle.Tag = Dalvafen.nrControls.Shape.Rectangle;
			this.rdoRectangle.Text = "Rectangle";
			this.rdoRectangle.CheckedChanged += new System.EventHandler(this.Shape_CheckedChanged);
			// 
			// grpDirection
			// 
			this.grpDirection.Controls.Add(this.rdoRight);
			this.grpDirection.Controls.Add(this.rdoLeft);
			this.grpDirection.Controls.Add(this.rdoDown);
			this.grpDirection.Controls.Add(this.rdoUp);
			this.grpDirection.Location = new System.Drawing.Point(112, 8);
			this.grpDirection.Name = "grpDirection";
			this.grpDirection.Size = new System.Drawing.Size(72, 112);
			this.grpDirection.TabIndex = 1;
			this.grpDirection.TabStop = false;
			this.grpDirection.Text = "Direction";
			// 
			// rdoRight
			// 
			this.rdoRight.Checked = true;
			this.rdoRight.Location = new System.Drawing.Point(8, 88);
			this.rdoRight.Name = "rdoRight";
			this.rdoRight.Size = new System.Drawing.Size(56, 16);
			this.rdoRight.TabIndex = 3;
			this.rdoRight.TabStop = true;
			this.rdoRight.Tag = Dalvafen.nrControls.Direction.Right;
			this.rdoRight.Text = "Right";
			this.rdoRight.CheckedChanged += new System.EventHandler(this.Direction_CheckedChanged);
			// 
			// rdoLeft
			// 
			this.rdoLeft.Location = new System.Drawing.Point(8, 64);
			this.rdoLeft.Name = "rdoLeft";
			this.rdoLeft.Size = new System.Drawing.Size(56, 16);
			this.rdoLeft.TabIndex = 2;
			this.rdoLeft.Tag = Dalvafen.nrControls.Direction.Left;
			this.rdoLeft.Text = "Left";
			this.rdoLeft.CheckedChanged += new System.EventHandler(this.Direction_CheckedChanged);
			// 
			// rdoDown
			// 
			this.rdoDown.Location = new System.Drawing.Point(8, 40);
			this.rdoDown.Name = "rdoDown";
			this.rdoDown.Size = new System.Drawing.Size(56, 16);
			this.rdoDown.TabIndex = 1;
			this.rdoDown.Tag = Dalvafen.nrControls.Direction.Down;
			this.rdoDown.Text = "Down";
			this.rdoDown.CheckedChanged += new System.EventHandler(this.Direction_CheckedChanged);
			// 
			// rdoUp
			// 
			this.rdoUp.Location = new System.Drawing.Point(8, 16);
			this.rdoUp.Name = "rdoUp";
			this.rdoUp.Size = new System.Drawing.Size(56, 16);
			this.rdoUp.TabIndex = 0;
			this.rdoUp.Tag = Dalvafen.nrControls.Direction.Up;
			this.rdoUp.Text = "Up";
			this.rdoUp.CheckedChanged += new System.EventHandler(this.Direction_CheckedChanged);
			// 
			// grpFlatStyle
			// 
			this.grpFlatStyle.Controls.Add(this.rdoSystem);
			this.grpFlatStyle.Controls.Add(this.rdoStandard);
			this.grpFlatStyle.Controls.Add(this.rdoPopup);
			this.grpFlatStyle.Controls.Add(this.rdoFlat);
			this.grpFlatStyle.Location = new System.Drawing.Point(192, 8);
			this.grpFlatStyle.Name = "grpFlatStyle";
			this.grpFlatStyle.Size = new System.Drawing.Size(88, 112);
			this.grpFlatStyle.TabIndex = 2;
			this.grpFlatStyle.TabStop = false;
			this.grpFlatStyle.Text = "FlatStyle";
			// 
			// rdoSystem
			// 
			this.rdoSystem.Location = new System.Drawing.Point(8, 88);
			this.rdoSystem.Name = "rdoSystem";
			this.rdoSystem.Size = new System.Drawing.Size(72, 16);
			this.rdoSystem.TabIndex = 3;
			this.rdoSystem.Tag = FlatStyle.System;
			this.rdoSystem.Text = "System";
			this.rdoSystem.CheckedChanged += new System.EventHandler(this.FlatStyle_CheckedChanged);
			// 
			// rdoStandard
			// 
			this.rdoStandard.Checked = true;
			this.rdoStandard.Location = new System.Drawing.Point(8, 64);
			this.rdoStandard.Name = "rdoStandard";
			this.rdoStandard.Size = new System.Drawing.Size(72, 16);
			this.rdoStandard.TabIndex = 2;
			this.rdoStandard.TabStop = true;
			this.rdoStandard.Tag = FlatStyle.Standard;
			this.rdoStandard.Text = "Standard";
			this.rdoStandard.CheckedChanged += new System.EventHandler(this.FlatStyle_CheckedChanged);
			// 
			// rdoPopup
			// 
			this.rdoPopup.Location = new System.Drawing.Point(8, 40);
			this.rdoPopup.Name = "rdoPopup";
			this.rdoPopup.Size = new System.Drawing.Size(72, 16);
			this.rdoPopup.TabIndex = 1;
			this.rdoPopup.Tag = FlatStyle.Popup;
			this.rdoPopup.Text = "Popup";
			this.rdoPopup.CheckedChanged += new System.EventHandler(this.FlatStyle_CheckedChanged);
			// 
			// rdoFlat
			// 
			this.rdoFlat.Location = new System.Drawing.Point(8, 16);
			this.rdoFlat.Name = "rdoFlat";
			this.rdoFlat.Size = new System.Drawing.Size(72, 16);
			this.rdoFlat.TabIndex = 0;
			this.rdoFlat.Tag = FlatStyle.Flat;
			this.rdoFlat.Text = "Flat";
			this.rdoFlat.CheckedChanged += new System.EventHandler(this.FlatStyle_CheckedChanged);
			// 
			// grpButton
			// 
			this.grpButton.Controls.Add(this.nrButton);
			this.grpButton.Location = new System.Drawing.Point(112, 120);
			this.grpButton.Name = "grpButton";
			this.grpButton.Size = new System.Drawing.Size(168, 168);
			this.grpButton.TabIndex = 9;
			this.grpButton.TabStop = false;
			// 
			// nrButton
			// 
			this.nrButton.BackColor = System.Drawing.Color.LightYellow;
			this.nrButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.nrButton.Direction = Dalvafen.nrControls.Direction.Right;
			this.nrButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.nrButton.ForeColor = System.Drawing.Color.Olive;
			this.nrButton.Location = new System.Drawing.Point(24, 48);
			this.nrButton.Name = "nrButton";
			this.nrButton.Shape = Dalvafen.nrControls.Shape.Pentagon;
			this.nrButton.Size = new System.Drawing.Size(120, 80);
			this.nrButton.TabIndex = 0;
			this.nrButton.Text = "nrButton";
			// 
			// grSize
			// 
			this.grSize.Controls.Add(this.numWidth);
			this.grSize.Controls.Add(this.numHeight);
			this.grSize.Controls.Add(this.lblWidth);
			this.grSize.Controls.Add(this.lblHeight);
			this.grSize.Location = new System.Drawing.Point(8, 288);
			this.grSize.Name = "grSize";
			this.grSize.Size = new System.Drawing.Size(96, 64);
			this.grSize.TabIndex = 4;
			this.grSize.TabStop = false;
			this.grSize.Text = "Size";
			// 
			// numWidth
			// 
			this.numWidth.Increment = new System.Decimal(new int[] {
																	   8,
																	   0,
																	   0,
																	   0});
			this.numWidth.Location = new System.Drawing.Point(48, 40);
			this.numWidth.Maximum = new System.Decimal(new int[] {
																	 152,
																	 0,
																	 0,
																	 0});
			this.numWidth.Minimum = new System.Decimal(new int[] {
																	 32,
																	 0,
																	 0,
																	 0});
			this.numWidth.Name = "numWidth";
			this.numWidth.Size = new System.Drawing.Size(40, 19);
			this.numWidth.TabIndex = 3;
			this.numWidth.Value = new System.Decimal(new int[] {
																   120,
																   0,
																   0,
																   0});
			this.numWidth.ValueChanged += new System.EventHandler(this.numWidth_ValueChanged);
			// 
			// numHeight
			// 
			this.numHeight.Increment = new System.Decimal(new int[] {
																		8,
																		0,
																		0,
																		0});
			this.numHeight.Location = new System.Drawing.Point(48, 16);
			this.numHeight.Maximum = new System.Decimal(new int[] {
																	  144,
																	  0,
																	  0,
																	  0});
			this.numHeight.Minimum = new System.Decimal(new int[] {
																	  32,
																	  0,
																	  0,
																	  0});
			this.numHeight.Name = "numHeight";
			this.numHeight.Size = new System.Drawing.Size(40, 19);
			this.numHeight.TabIndex = 1;
			this.numHeight.Value = new System.Decimal(new int[] {
																	80,
																	0,
																	0,
																	0});
			this.numHeight.ValueChanged += new System.EventHandler(this.numHeight_ValueChanged);
			// 
			// lblWidth
			// 
			this.lblWidth.Location = new System.Drawing.Point(8, 40);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new System.Drawing.Size(40, 16);
			this.lblWidth.TabIndex = 2;
			this.lblWidth.Text = "Width";
			// 
			// lblHeight
			// 
			this.lblHeight.Location = new System.Drawing.Point(8, 16);
			this.lblHeight.Name = "lblHeight";
			this.lblHeight.Size = new System.Drawing.Size(40, 16);
			this.lblHeight.TabIndex = 0;
			this.lblHeight.Text = "Height";
			// 
			// grpTextAlign
			// 
			this.grpTextAlign.Controls.Add(this.rdoBottomRight);
			this.grpTextAlign.Controls.Add(this.rdoBottomCenter);
			this.grpTextAlign.Controls.Add(this.rdoBottomLeft);
			this.grpTextAlign.Controls.Add(this.rdoMiddleRight);
			this.grpTextAlign.Controls.Add(this.rdoMiddleCenter);
			this.grpTextAlign.Controls.Add(this.rdoMiddleLeft);
			this.grpTextAlign.Controls.Add(this.rdoTopRight);
			this.grpTextAlign.Controls.Add(this.rdoTopCenter);
			this.grpTextAlign.Controls.Add(this.rdoTopLeft);
			this.grpTextAlign.Location = new System.Drawing.Point(8, 184);
			this.grpTextAlign.Name = "grpTextAlign";
			this.grpTextAlign.Size = new System.Drawing.Size(96, 96);
			this.grpTextAlign.TabIndex = 3;
			this.grpTextAlign.TabStop = false;
			this.grpTextAlign.Text = "TextAlign";
			// 
			// rdoBottomRight
			// 
			this.rdoBottomRight.Appearance = System.Windows.Forms.Appearance.Button;
			this.rdoBottomRight.Location = new System.Drawing.Point(56, 64);
			this.rdoBottomRight.Name = "rdoBottomRight";
			this.rdoBottomRight.Size = new System.Drawing.Size(24, 24);
			this.rdoBottomRight.TabIndex = 8;
			this.rdoBottomRight.Tag = System.Drawing.ContentAlignment.BottomRight;
			this.rdoBottomRight.CheckedChanged += new System.EventHandler(this.TextAlign_CheckedChanged);
			// 
			// rdoBottomCenter
			// 
			this.rdoBottomCenter.Appearance = System.Windows.Forms.Appearance.Button;
			this.rdoBottomCenter.Location = new System.Drawing.Point(32, 64);
			this.rdoBottomCenter.Name = "rdoBottomCenter";
			this.rdoBottomCenter.Size = new System.Drawing.Size(24, 24);
			this.rdoBottomCenter.TabIndex = 7;
			this.rdoBottomCenter.Tag = System.Drawing.ContentAlignment.BottomCenter;
			this.rdoBottomCenter.CheckedChanged += new System.EventHandler(this.TextAlign_CheckedChanged);
			// 
			// rdoBottomLeft
			// 
			this.rdoBottomLeft.Appearance = System.Windows.Forms.Appearance.Button;
			this.rdoBottomLeft.Location = new System.Drawing.Point(8, 64);
			this.rdoBottomLeft.Name = "rdoBottomLeft";
			this.rdoBottomLeft.Size = new System.Drawing.Size(24, 24);
			this.rdoBottomLeft.TabIndex = 6;
			this.rdoBottomLeft.Tag = System.Drawing.ContentAlignment.BottomLeft;
			this.rdoBottomLeft.CheckedChanged += new System.EventHandler(this.TextAlign_CheckedChanged);
			// 
			// rdoMiddleRight
			// 
			this.rdoMiddleRight.Appearance = System.Windows.Forms.Appearance.Button;
			this.rdoMiddleRight.Location = new System.Drawing.Point(56, 40);
			this.rdoMiddleRight.Name = "rdoMiddleRight";
			this.rdoMiddleRight.Size = new System.Drawing.Size(24, 24);
			this.rdoMiddleRight.TabIndex = 5;
			this.rdoMiddleRight.Tag = System.Drawing.ContentAlignment.MiddleRight;
			this.rdoMiddleRight.CheckedChanged += new System.EventHandler(this.TextAlign_CheckedChanged);
			// 
			// rdoMiddleCenter
			// 
			this.rdoMiddleCenter.Appearance = System.Windows.Forms.Appearance.Button;
			this.rdoMiddleCenter.BackColor = System.Drawing.SystemColors.ControlDark;
			this.rdoMiddleCenter.Checked = true;
			this.rdoMiddleCenter.Location = new System.Drawing.Point(32, 40);
			this.rdoMiddleCenter.Name = "rdoMiddleCenter";
			this.rdoMiddleCenter.Size = new System.Drawing.Size(24, 24);
			this.rdoMiddleCenter.TabIndex = 4;
			this.rdoMiddleCenter.TabStop = true;
			this.rdoMiddleCenter.Tag = System.Drawing.ContentAlignment.MiddleCenter;
			this.rdoMiddleCenter.CheckedChanged += new System.EventHandler(this.TextAlign_CheckedChanged);
			// 
			// rdoMiddleLeft
			// 
			this.rdoMiddleLeft.Appearance = System.Windows.Forms.Appearance.Button;
			this.rdoMiddleLeft.Location = new System.Drawing.Point(8, 40);
			this.rdoMiddleLeft.Name = "rdoMiddleLeft";
			this.rdoMiddleLeft.Size = new System.Drawing.Size(24, 24);
			this.rdoMiddleLeft.TabIndex = 3;
			this.rdoMiddleLeft.Tag = System.Drawing.ContentAlignment.MiddleLeft;
			this.rdoMiddleLeft.CheckedChanged += new System.EventHandler(this.TextAlign_CheckedChanged);
			// 
			// rdoTopRight
			// 
			this.rdoTopRight.Appearance = System.Windows.Forms.Appearance.Button;
			this.rdoTopRight.Location = new System.Drawing.Point(56, 16);
			this.rdoTopRight.Name = "rdoTopRight";
			this.rdoTopRight.Size = new System.Drawing.Size(24, 24);
			this.rdoTopRight.TabIndex = 2;
			this.rdoTopRight.Tag = System.Drawing.ContentAlignment.TopRight;
			this.rdoTopRight.CheckedChanged += new System.EventHandler(this.TextAlign_CheckedChanged);
			// 
			// rdoTopCenter
			// 
			this.rdoTopCenter.Appearance = System.Windows.Forms.Appearance.Button;
			this.rdoTopCenter.Location = new System.Drawing.Point(32, 16);
			this.rdoTopCenter.Name = "rdoTopCenter";
			this.rdoTopCenter.Size = new System.Drawing.Size(24, 24);
			this.rdoTopCenter.TabIndex = 1;
			this.rdoTopCenter.Tag = System.Drawing.ContentAlignment.TopCenter;
			this.rdoTopCenter.CheckedChanged += new System.EventHandler(this.TextAlign_CheckedChanged);
			// 
			// rdoTopLeft
			// 
			this.rdoTopLeft.Appearance = System.Windows.Forms.Appearance.Button;
			this.rdoTopLeft.Location = new System.Drawing.Point(8, 16);
			this.rdoTopLeft.Name = "rdoTopLeft";
			this.rdoTopLeft.Size = new System.Drawing.Size(24, 24);
			this.rdoTopLeft.TabIndex = 0;
			this.rdoTopLeft.Tag = System.Drawing.ContentAlignment.TopLeft;
			this.rdoTopLeft.CheckedChanged += new System.EventHandler(this.TextAlign_CheckedChanged);
			// 
			// txtText
			// 
			this.txtText.AutoSize = false;
			this.txtText.Location = new System.Drawing.Point(112, 296);
			this.txtText.Name = "txtText";
			this.txtText.Size = new System.Drawing.Size(112, 24);
			this.txtText.TabIndex = 5;
			this.txtText.Text = "nrButton";
			this.txtText.TextChanged += new System.EventHandler(this.txtText_TextChanged);
			// 
			// btnForeColor
			// 
			this.btnForeColor.Location = new System.Drawing.Point(112, 328);
			this.btnForeColor.Name = "btnForeColor";
			this.btnForeColor.Size = new System.Drawing.Size(80, 24);
			this.btnForeColor.TabIndex = 7;
			this.btnForeColor.Text = "ForeColor...";
			this.btnForeColor.Click += new System.EventHandler(this.btnForeColor_Click);
			// 
			// btnBackColor
			// 
			this.btnBackColor.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnBackColor.Location = new System.Drawing.Point(200, 328);
			this.btnBackColor.Name = "btnBackColor";
			this.btnBackColor.Size = new System.Drawing.Size(80, 24);
			this.btnBackColor.TabIndex = 8;
			this.btnBackColor.Text = "BackColor...";
			this.btnBackColor.Click += new System.EventHandler(this.btnBackColor_Click);
			// 
			// btnFont
			// 
			this.btnFont.Location = new System.Drawing.Point(232, 296);
			this.btnFont.Name = "btnFont";
			this.btnFont.Size = new System.Drawing.Size(48, 24);
			this.btnFont.TabIndex = 6;
			this.btnFont.Text = "Font...";
			this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.btnBackColor;
			this.CausesValidation = false;
			this.ClientSize = new System.Drawing.Size(288, 359);
			this.Controls.Add(this.btnFont);
			this.Controls.Add(this.btnBackColor);
			this.Controls.Add(this.btnForeColor);
			this.Controls.Add(this.txtText);
			this.Controls.Add(this.grpTextAlign);
			this.Controls.Add(this.grSize);
			this.Controls.Add(this.grpButton);
			this.Controls.Add(this.grpFlatStyle);
			this.Controls.Add(this.grpDirection);
			this.Controls.Add(this.grpShape);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.Name = "Form1";
			this.Text = "nrButton Demo";
			this.grpShape.ResumeLayout(false);
			this.grpDirection.ResumeLayout(false);
			this.grpFlatStyle.ResumeLayout(false);
			this.grpButton.ResumeLayout(false);
			this.grSize.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
			this.grpTextAlign.ResumeLayout(false);
			this.ResumeLayout(false);
		}


		/// <summary> Main function. </summary>
		[STAThread]
		static void Main() 
		{
			// init
			Application.Run(new Form1());
		}


		/// <summary> Shape changed. </summary>
		private void Shape_CheckedChanged(object sender, System.EventArgs e)
		{
			// check
			if (((RadioButton)sender).Checked)
			{
				// CheckedChanged fires for the button that lost its check as well as the one that
				// gained it. Only the newly checked one assigns, and its Tag is the Shape value
				// set in InitializeComponent.
				this.nrButton.Shape = (Shape)(((RadioButton)sender).Tag);
			}

			// update direction group
			this.grpDirection.Enabled = (this.nrButton.Shape == Shape.Triangle || this.nrButton.Shape == Shape.Pentagon || this.nrButton.Shape == Shape.Arrow);
		}


		/// <summary> Direction changed. </summary>
		private void Direction_CheckedChanged(object sender, System.EventArgs e)
		{
			// check
			if (((RadioButton)sender).Checked)
			{
				// Same pattern as the shape group: only the newly checked sender's Tag is cast and
				// applied.
				this.nrButton.Direction = (Direction)(((RadioButton)sender).Tag);
			}
		}


		/// <summary> FlatStyle changed. </summary>
		private void FlatStyle_CheckedChanged(object sender, System.EventArgs e)
		{
			// check
			if (((RadioButton)sender).Checked)
			{
				// The Tag here holds a WinForms FlatStyle value rather than an nrControls enum.
				this.nrButton.FlatStyle = (FlatStyle)(((RadioButton)sender).Tag);
			}

			// disable shape if system painting is used
			if (this.nrButton.FlatStyle == FlatStyle.System)
			{
				// disable all groups
				this.grpShape.Enabled = false;
				// With System painting, shape, direction and both colour buttons are all turned
				// off together.
				this.grpDirection.Enabled = false;
				this.btnForeColor.Enabled = false;
				this.btnBackColor.Enabled = false;
			}
			else
			{
				// update groups
				this.grpShape.Enabled = true;
				// Same rule as in Shape_CheckedChanged: direction applies only to Triangle,
				// Pentagon and Arrow, so keep both copies in step.
				this.grpDirection.Enabled = (this.nrButton.Shape == Shape.Triangle || this.nrButton.Shape == Shape.Pentagon || this.nrButton.Shape == Shape.Arrow);
				this.btnForeColor.Enabled = true;
				this.btnBackColor.Enabled = true;
			}
		}


		/// <summary> Heigt changed. </summary>
		private void numHeight_ValueChanged(object sender, System.EventArgs e)
		{
			// update
			this.nrButton.Top = 84 - (int)this.numHeight.Value / 2;
			// 84 is half of grpButton's 168-pixel height, so Top is centre minus half the height.
			// The int cast binds before the division: 80 gives Top 44, the maximum 144 gives 12,
			// and an odd 33 gives 84 - 16 = 68.
			this.nrButton.Height = (int)this.numHeight.Value;
		}


		/// <summary> Width changed. </summary>
		private void numWidth_ValueChanged(object sender, System.EventArgs e)
		{
			// update
			this.nrButton.Left = 84 - (int)this.numWidth.Value / 2;
			// Same centring as for height: width 120 gives Left 84 - 60 = 24, and the maximum 152
			// gives 8.
			this.nrButton.Width = (int)this.numWidth.Value;
		}


		/// <summary> TextAlign changed. </summary>
		private void TextAlign_CheckedChanged(object sender, System.EventArgs e)
		{
			// check
			if (((RadioButton)sender).Checked)
			{
				// update control
				this.nrButton.TextAlign = (ContentAlignment)(((RadioButton)sender).Tag);

				// update radiobutton
				((RadioButton)sender).BackColor = SystemColors.ControlDark;
			}
			else
			{
				// update radiobutton
				((RadioButton)sender).BackColor = SystemColors.Control;
			}
		}


		/// <summary> Text changed. </summary>
		private void txtText_TextChanged(object sender, System.EventArgs e)
		{
			// update
			this.nrButton.Text = this.txtText.Text;
		}


		/// <summary> ForeColor changed. </summary>
		private void btnForeColor_Click(object sender, System.EventArgs e)
		{
			// check
			if (this.colorDialog.ShowDialog() == DialogResult.OK)
			{
				// update
				this.nrButton.ForeColor = this.colorDialog.Color;
			}
		}


		/// <summary> BackColor changed. </summary>
		private void btnBackColor_Click(object sender, System.EventArgs e)
		{
			// check
			if (this.colorDialog.ShowDialog() == DialogResult.OK)
			{
				// update
				this.nrButton.BackColor = this.colorDialog.Color;
			}
		}


		/// <summary> Font changed. </summary>
		private void btnFont_Click(object sender, System.EventArgs e)
		{
			// check
			if (this.fontDialog.ShowDialog() == DialogResult.OK)
			{
				// update
				this.nrButton.Font = this.fontDialog.Font;
			}
		}
	}
}
