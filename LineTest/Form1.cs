/*
 * Builds a demo window that edits the Line control's drawing settings live. On load, Form1_Load
 * reads the line's current style, caps and width and selects the matching combo entries and
 * number. After that, each combo, the width box, the direction buttons and the color button write
 * their choice straight back to the line. Combo indexes map to the arrays below by position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using Dalvafen.nrControls;

namespace LineTest 
{
  public partial class Form1 : System.Windows.Forms.Form 
  {
    #region FIELDS

      /// <summary>
      /// Each array lists values in the same order as its combo box items, so a SelectedIndex is
      /// used directly as an array index; adding an item to one side alone shifts every mapping
      /// after it.
      /// </summary>
      DashStyle[] dashStyles = new DashStyle[] {DashStyle.Solid, DashStyle.Dot, DashStyle.Dash, DashStyle.DashDot, DashStyle.DashDotDot};
      LineCap[] lineCaps = new LineCap[] {LineCap.Flat, LineCap.Square, LineCap.Round, LineCap.Triangle, LineCap.SquareAnchor, LineCap.RoundAnchor, LineCap.DiamondAnchor, LineCap.ArrowAnchor};
      DashCap[] dashCaps = new DashCap[] {DashCap.Flat, DashCap.Round, DashCap.Triangle};

    #endregion

    #region EXTERNAL CODE

      public Form1()
      {
          InitializeComponent();
      }
    #endregion
       
    [STAThread]
    static void Main() 
    {
      Application.Run(new Form1());
    }
    
    private void Form1_Load(object sender, System.EventArgs e)
    {
      //設定畫面
      int i = 0;
      // Linear search for the position of the line's current style; with the designer default
      // Solid, the loop stops at i = 0.
      for (i=0; i < dashStyles.Length; i++){
        if (line.LineStyle == dashStyles[i])
          break;
      }
                
      // Setting SelectedIndex raises comboLineStyle_SelectedIndexChanged, which writes the same
      // style back to the line.
      comboLineStyle.SelectedIndex = i;

      for (i=0; i < lineCaps.Length; i++){
        if (line.StartCap == lineCaps[i])
          break;
      }
      comboStartCap.SelectedIndex = i;

      for (i=0; i < lineCaps.Length; i++){
        if (line.EndCap == lineCaps[i])
          break;
      }
      comboEndCap.SelectedIndex = i;

      for (i=0; i < dashCaps.Length; i++){
        if (line.DashCap == dashCaps[i])
          break;
      }
      comboDashCap.SelectedIndex = i;

      // With the designer's LineWidth of 10 this sets 10, above the box's minimum of 1, and raises
      // numLineWidth_ValueChanged.
      numLineWidth.Value = (decimal) line.LineWidth;
    }

    private void comboLineStyle_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      line.LineStyle = dashStyles[comboLineStyle.SelectedIndex];
    }

    private void comboStartCap_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      line.StartCap = lineCaps[comboStartCap.SelectedIndex];
    }

    private void comboEndCap_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      line.EndCap = lineCaps[comboEndCap.SelectedIndex];
    }

    private void comboDashCap_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      line.DashCap = dashCaps[comboDashCap.SelectedIndex];
    }

    private void Direction_CheckedChanged(object sender, System.EventArgs e)
    {
      //=== 設定方向
      if (((RadioButton) sender).Checked){
        // Tag holds the Direction value set in the designer. CheckedChanged fires for both the
        // button being left and the one being chosen, so the else branch clears the old highlight.
        this.line.Direction = (Dalvafen.nrControls.Direction) ((RadioButton) sender).Tag;
        ((RadioButton) sender).BackColor = SystemColors.ControlLightLight;
      }
      else
        ((RadioButton) sender).BackColor = SystemColors.Control;
    }

    private void buttonForeColor_Click(object sender, System.EventArgs e)
    {
      // Cancel leaves the color unchanged.
      if (colorDialog.ShowDialog() == DialogResult.OK)
        line.ForeColor = colorDialog.Color;
    }

    private void numLineWidth_ValueChanged(object sender, System.EventArgs e)
    {
      line.LineWidth = (float) numLineWidth.Value;
    }

    private void line_Click(object sender, System.EventArgs e)
    {
      MessageBox.Show("Line Clicked!");
    }

    }	
}
