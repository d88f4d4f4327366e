using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

using Dalvafen.nrControls;

namespace LineTest
{
	partial class Form1
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboStartCap;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboEndCap;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboLineStyle;
		private System.Windows.Forms.ComboBox comboDashCap;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown numLineWidth;
		private System.Windows.Forms.GroupBox groupDirection;
		private System.Windows.Forms.RadioButton radioLowerRight;
		private System.Windows.Forms.RadioButton radioDown;
		private System.Windows.Forms.RadioButton radioLowerLeft;
		private System.Windows.Forms.RadioButton radioRight;
		private System.Windows.Forms.RadioButton radioLeft;
		private System.Windows.Forms.RadioButton radioUpperRight;
		private System.Windows.Forms.RadioButton radioUp;
		private System.Windows.Forms.RadioButton radioUpperLeft;
		private System.Windows.Forms.Button buttonForeColor;
		private System.Windows.Forms.ColorDialog colorDialog;
		private Dalvafen.nrControls.Line line;
		private System.ComponentModel.IContainer components = null;
		protected override void Dispose( bool disposing )
			{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.comboStartCap = new System.Windows.Forms.ComboBox();
			this.comboEndCap = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.comboLineStyle = new System.Windows.Forms.ComboBox();
			this.comboDashCap = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.numLineWidth = new System.Windows.Forms.NumericUpDown();
			this.groupDirection = new System.Windows.Forms.GroupBox();
			this.radioLowerRight = new System.Windows.Forms.RadioButton();
			this.radioDown = new System.Windows.Forms.RadioButton();
			this.radioLowerLeft = new System.Windows.Forms.RadioButton();
			this.radioRight = new System.Windows.Forms.RadioButton();
			this.radioLeft = new System.Windows.Forms.RadioButton();
			this.radioUpperRight = new System.Windows.Forms.RadioButton();
			this.radioUp = new System.Windows.Forms.RadioButton();
			this.radioUpperLeft = new System.Windows.Forms.RadioButton();
			this.buttonForeColor = new System.Windows.Forms.Button();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.line = new Dalvafen.nrControls.Line();
			((System.ComponentModel.ISupportInitialize)(this.numLineWidth)).BeginInit();
			this.groupDirection.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "StartCap";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboStartCap
			// 
			this.comboStartCap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboStartCap.Items.AddRange(new object[] {
															   "Flat",
															   "Square",
															   "Round",
															   "Triangle",
															   "SquareAnchor",
															   "RoundAnchor",
															   "DiamondAnchor",
															   "ArrowAnchor"});
			this.comboStartCap.Location = new System.Drawing.Point(72, 32);
			this.comboStartCap.Name = "comboStartCap";
			this.comboStartCap.Size = new System.Drawing.Size(104, 20);
			this.comboStartCap.TabIndex = 1;
			this.comboStartCap.SelectedIndexChanged += new System.EventHandler(this.comboStartCap_SelectedIndexChanged);
			// 
			// comboEndCap
			// 
			this.comboEndCap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboEndCap.Items.AddRange(new object[] {
															 "Flat",
															 "Square",
															 "Round",
															 "Triangle",
															 "SquareAnchor",
															 "RoundAnchor",
															 "DiamondAnchor",
															 "ArrowAnchor"});
			this.comboEndCap.Location = new System.Drawing.Point(72, 56);
			this.comboEndCap.Name = "comboEndCap";
			this.comboEndCap.Size = new System.Drawing.Size(104, 20);
			this.comboEndCap.TabIndex = 2;
			this.comboEndCap.SelectedIndexChanged += new System.EventHandler(this.comboEndCap_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 16);
			this.label2.TabIndex = 0;
			this.label2.Text = "EndCap";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label3.Location = new System.Drawing.Point(8, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 16);
			this.label3.TabIndex = 0;
			this.label3.Text = "LineStyle";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboLineStyle
			// 
			this.comboLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboLineStyle.Items.AddRange(new object[] {
																"Solid",
																"Dot",
																"Dash",
																"DashDot",
																"DashDotDot"});
			this.comboLineStyle.Location = new System.Drawing.Point(72, 8);
			this.comboLineStyle.Name = "comboLineStyle";
			this.comboLineStyle.Size = new System.Drawing.Size(104, 20);
			this.comboLineStyle.TabIndex = 0;
			this.comboLineStyle.SelectedIndexChanged += new System.EventHandler(this.comboLineStyle_SelectedIndexChanged);
			// 
			// comboDashCap
			// 
			this.comboDashCap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboDashCap.Items.AddRange(new object[] {
															  "Flat",
															  "Round",
															  "Triangle"});
			this.comboDashCap.Location = new System.Drawing.Point(72, 80);
			this.comboDashCap.Name = "comboDashCap";
			this.comboDashCap.Size = new System.Drawing.Size(104, 20);
			this.comboDashCap.TabIndex = 3;
			this.comboDashCap.SelectedIndexChanged += new System.EventHandler(this.comboDashCap_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 16);
			this.label4.TabIndex = 0;
			this.label4.Text = "DashCap";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 104);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 16);
			this.label5.TabIndex = 0;
			this.label5.Text = "LineWidth";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numLineWidth
			// 
			this.numLineWidth.Location = new System.Drawing.Point(72, 104);
			this.numLineWidth.Minimum = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
			this.numLineWidth.Name = "numLineWidth";
			this.numLineWidth.Size = new System.Drawing.Size(56, 19);
			this.numLineWidth.TabIndex = 4;
			this.numLineWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numLineWidth.Value = new System.Decimal(new int[] {
																	   1,
																	   0,
																	   0,
																	   0});
			this.numLineWidth.ValueChanged += new System.EventHandler(this.numLineWidth_ValueChanged);
			// 
			// groupDirection
			// 
			this.groupDirection.Controls.Add(this.radioLowerRight);
			this.groupDirection.Controls.Add(this.radioDown);
			this.groupDirection.Controls.Add(this.radioLowerLeft);
			this.groupDirection.Controls.Add(this.radioRight);
			this.groupDirection.Controls.Add(this.radioLeft);
			this.groupDirection.Controls.Add(this.radioUpperRight);
			this.groupDirection.Controls.Add(this.radioUp);
			this.groupDirection.Controls.Add(this.radioUpperLeft);
			this.groupDirection.Location = new System.Drawing.Point(184, 0);
			this.groupDirection.Name = "groupDirection";
			this.groupDirection.Size = new System.Drawing.Size(88, 96);
			this.groupDirection.TabIndex = 5;
			this.groupDirection.TabStop = false;
			this.groupDirection.Text = "Direction";
			// 
			// radioLowerRight
			// 
			this.radioLowerRight.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioLowerRight.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.radioLowerRight.Checked = true;
			this.radioLowerRight.Location = new System.Drawing.Point(56, 64);
			this.radioLowerRight.Name = "radioLowerRight";
			this.radioLowerRight.Size = new System.Drawing.Size(24, 24);
			this.radioLowerRight.TabIndex = 7;
			this.radioLowerRight.TabStop = true;
			this.radioLowerRight.Tag = Dalvafen.nrControls.Direction.LowerRight;
			this.radioLowerRight.Text = "↘";
			this.radioLowerRight.CheckedChanged += new System.EventHandler(this.Direction_CheckedChanged);
			// 
			// radioDown
			// 
			this.radioDown.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioDown.Location = new System.Drawing.Point(32, 64);
			this.radioDown.Name = "radioDown";
			this.radioDown.Size = new System.Drawing.Size(24, 24);
			this.radioDown.TabIndex = 6;
			this.radioDown.Tag = Dalvafen.nrControls.Direction.Down;
			this.radioDown.Text = "↓";
			this.radioDown.CheckedChanged += new System.EventHandler(this.Direction_CheckedChanged);
			// 
			// radioLowerLeft
			// 
			this.radioLowerLeft.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioLowerLeft.Location = new System.Drawing.Point(8, 64);
			this.radioLowerLeft.Name = "radioLowerLeft";
			this.radioLowerLeft.Size = new System.Drawing.Size(24, 24);
			this.radioLowerLeft.TabIndex = 5;
			this.radioLowerLeft.Tag = Dalvafen.nrControls.Direction.LowerLeft;
			this.radioLowerLeft.Text = "↙";
			this.radioLowerLeft.CheckedChanged += new System.EventHandler(this.Direction_CheckedChanged);
			// 
			// radioRight
			// 
			this.radioRight.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioRight.Location = new System.Drawing.Point(56, 40);
			this.radioRight.Name = "radioRight";
			this.radioRight.Size = new System.Drawing.Size(24, 24);
			this.radioRight.TabIndex = 4;
			this.radioRight.Tag = Dalvafen.nrControls.Direction.Right;
			this.radioRight.Text = "→";
			this.radioRight.CheckedChanged += new System.EventHandler(this.Direction_CheckedChanged);
			// 
			// radioLeft
			// 
			this.radioLeft.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioLeft.Location = new System.Drawing.Point(8, 40);
			this.radioLeft.Name = "radioLeft";
			this.radioLeft.Size = new System.Drawing.Size(24, 24);
			this.radioLeft.TabIndex = 3;
			this.radioLeft.Tag = Dalvafen.nrControls.Direction.Left;
			this.radioLeft.Text = "←";
			this.radioLeft.CheckedChanged += new System.EventHandler(this.Direction_CheckedChanged);
			// 
			// radioUpperRight
			// 
			this.radioUpperRight.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioUpperRight.Location = new System.Drawing.Point(56, 16);
			this.radioUpperRight.Name = "radioUpperRight";
			this.radioUpperRight.Size = new System.Drawing.Size(24, 24);
			this.radioUpperRight.TabIndex = 2;
			this.radioUpperRight.Tag = Dalvafen.nrControls.Direction.UpperRight;
			this.radioUpperRight.Text = "↗";
			this.radioUpperRight.CheckedChanged += new System.EventHandler(this.Direction_CheckedChanged);
			// 
			// radioUp
			// 
			this.radioUp.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioUp.Location = new System.Drawing.Point(32, 16);
			this.radioUp.Name = "radioUp";
			this.radioUp.Size = new System.Drawing.Size(24, 24);
			this.radioUp.TabIndex = 1;
			this.radioUp.Tag = Dalvafen.nrControls.Direction.Up;
			this.radioUp.Text = "↑";
			this.radioUp.CheckedChanged += new System.EventHandler(this.Direction_CheckedChanged);
			// 
			// radioUpperLeft
			// 
			this.radioUpperLeft.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioUpperLeft.Location = new System.Drawing.Point(8, 16);
			this.radioUpperLeft.Name = "radioUpperLeft";
			this.radioUpperLeft.Size = new System.Drawing.Size(24, 24);
			this.radioUpperLeft.TabIndex = 0;
			this.radioUpperLeft.Tag = Dalvafen.nrControls.Direction.UpperLeft;
			this.radioUpperLeft.Text = "↖";
			this.radioUpperLeft.CheckedChanged += new System.EventHandler(this.Direction_CheckedChanged);
			// 
			// buttonForeColor
			// 
			this.buttonForeColor.Location = new System.Drawing.Point(184, 104);
			this.buttonForeColor.Name = "buttonForeColor";
			this.buttonForeColor.Size = new System.Drawing.Size(88, 24);
			this.buttonForeColor.TabIndex = 6;
			this.buttonForeColor.Text = "ForeColor...";
			this.buttonForeColor.Click += new System.EventHandler(this.buttonForeColor_Click);
			// 
			// line
			// 
			this.line.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.line.Cursor = System.Windows.Forms.Cursors.Hand;
			this.line.DashCap = System.Drawing.Drawing2D.DashCap.Flat;
			this.line.Direction = Dalvafen.nrControls.Direction.LowerRight;
			this.line.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
			this.line.ForeColor = System.Drawing.Color.Blue;
			this.line.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.line.LineWidth = 10F;
			this.line.Location = new System.Drawing.Point(8, 136);
			this.line.Name = "line";
			this.line.Size = new System.Drawing.Size(264, 160);
			this.line.StartCap = System.Drawing.Drawing2D.LineCap.Round;
			this.line.TabIndex = 7;
			this.line.Click += new System.EventHandler(this.line_Click);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(280, 303);
			this.Controls.Add(this.line);
			this.Controls.Add(this.buttonForeColor);
			this.Controls.Add(this.groupDirection);
			this.Controls.Add(this.numLineWidth);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.comboDashCap);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.comboLineStyle);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.comboEndCap);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.comboStartCap);
			this.Controls.Add(this.label1);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(288, 200);
			this.Name = "Form1";
			this.Text = "Line Demo";
			this.Load += new System.EventHandler(this.Form1_Load);
			((System.ComponentModel.ISupportInitialize)(this.numLineWidth)).EndInit();
			this.groupDirection.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
