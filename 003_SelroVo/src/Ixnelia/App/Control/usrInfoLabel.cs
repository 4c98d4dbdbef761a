/*
 * A WinForms user control that shows a fixed 16-pixel image docked to the left of a label, which
 * fills the rest of the control; useText reads and writes the label's text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelroVo.Ixnelia.App.Control
{
  internal class usrInfoLabel : UserControl
  {
    private IContainer components;
    private PictureBox pictureBox;
    private Label label;

    public usrInfoLabel() => this.InitializeComponent();

    public string useText
    {
      get => this.label.Text;
      set => this.label.Text = value;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// The label is added before the picture box because WinForms docks controls in reverse order
    /// of addition. The left-docked image therefore takes its strip first, and the label fills the
    /// space that remains.
    /// </summary>
    private void InitializeComponent()
    {
      this.pictureBox = new PictureBox();
      this.label = new Label();
      ((ISupportInitialize) this.pictureBox).BeginInit();
      this.SuspendLayout();
      this.pictureBox.Dock = DockStyle.Left;
      this.pictureBox.Image = Properties.Resources.IMG16_008;
      this.pictureBox.Location = new Point(0, 0);
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.Size = new Size(16, 22);
      this.pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
      this.pictureBox.TabIndex = 0;
      this.pictureBox.TabStop = false;
      this.label.Dock = DockStyle.Fill;
      this.label.Location = new Point(16, 0);
      this.label.Name = "label";
      this.label.Size = new Size(233, 22);
      this.label.TabIndex = 1;
      this.label.Text = "label1";
      this.label.TextAlign = ContentAlignment.MiddleLeft;
      this.Controls.Add(this.label);
      this.Controls.Add(this.pictureBox);
      this.Font = new Font("ＭＳ Ｐゴシック", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 128);
      this.MinimumSize = new Size(16, 16);
      this.Name = nameof (usrInfoLabel);
      this.Size = new Size(249, 22);
      ((ISupportInitialize) this.pictureBox).EndInit();
      this.ResumeLayout(false);
    }
  }
}
