/*
 * Shows a prompt looked up through the main form's language table and, unless the prompt key
 * contains "OK", a masked four-digit code box. Load fills the texts, then Shown seeds the box with
 * "0000" and selects it. OK or the Enter key stores the code in the port parameter "LVF_Code_out"
 * and closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace P2x
{
  public class PW_Form : System.Windows.Forms.Form
  {
    private System.ComponentModel.IContainer components;
    private Label PW_Text;
    private Button OK_Button;
    private MaskedTextBox PW_TextBox;
    private fMain mainForm;

    public PW_Form(fMain mainForm)
    {
      this.mainForm = mainForm;
      this.InitializeComponent();
    }

    private void PW_Form_Load(object sender, EventArgs e)
    {
      this.Text = this.mainForm.Language.GetText("lLVF_Code");
      this.PW_Text.Text = this.mainForm.Language.GetText(this.mainForm.Text_Pnt);
      this.PW_TextBox.Text = "";
      // The match is case-sensitive and may fall anywhere in the key, so "Code_OK" hides the box
      // while "Code_ok" shows it.
      if (this.mainForm.Text_Pnt.Contains("OK"))
      {
        this.PW_TextBox.Visible = false;
      }
      else
      {
        this.PW_TextBox.Visible = true;
      }
    }

    private void OK_Button_Click(object sender, EventArgs e)
    {
      // With mask "0000" the text may hold fewer than four digits if the operator leaves positions
      // empty. A hidden box takes no code, so OK then only closes the dialog.
      if (this.PW_TextBox.Visible)
        this.mainForm.Port.Parameter.SetValue("LVF_Code_out", this.PW_TextBox.Text);
      this.Close();
    }

    private void PW_Form_Shown(object sender, EventArgs e)
    {
      this.PW_TextBox.Focus();
      // Shown runs after Load, so this replaces the empty text; with all of it selected, the first
      // keystroke overwrites the placeholder.
      this.PW_TextBox.Text = "0000";
      this.PW_TextBox.SelectionStart = 0;
      this.PW_TextBox.SelectionLength = this.PW_TextBox.Text.Length;
    }

    private void PW_TextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Enter goes through the button handler, so the visibility check and the closing work as
      // they do for a click.
      if (e.KeyChar == '\r')
      {
        this.OK_Button_Click(this, EventArgs.Empty);
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.PW_Text = new Label();
      this.OK_Button = new Button();
      this.PW_TextBox = new MaskedTextBox();
      base.SuspendLayout();
      this.PW_Text.AutoSize = true;
      this.PW_Text.Location = new Point(12, 9);
      this.PW_Text.Name = "PW_Text";
      this.PW_Text.Size = new Size(35, 13);
      this.PW_Text.TabIndex = 1;
      this.PW_Text.Text = "label1";
      this.OK_Button.Location = new Point(138, 32);
      this.OK_Button.Name = "OK_Button";
      this.OK_Button.Size = new Size(75, 23);
      this.OK_Button.TabIndex = 0;
      this.OK_Button.Text = "OK";
      this.OK_Button.UseVisualStyleBackColor = true;
      this.OK_Button.Click += new EventHandler(this.OK_Button_Click);
      this.PW_TextBox.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.PW_TextBox.Location = new Point(60, 32);
      this.PW_TextBox.Mask = "0000";
      this.PW_TextBox.Name = "PW_TextBox";
      this.PW_TextBox.PasswordChar = '*';
      this.PW_TextBox.Size = new Size(38, 23);
      this.PW_TextBox.TabIndex = 3;
      this.PW_TextBox.KeyPress += new KeyPressEventHandler(this.PW_TextBox_KeyPress);
      base.AutoScaleDimensions = new SizeF(6f, 13f);
      base.AutoScaleMode = AutoScaleMode.Font;
      base.BackgroundImageLayout = ImageLayout.Zoom;
      base.ClientSize = new Size(250, 86);
      base.ControlBox = false;
      base.Controls.Add(this.PW_TextBox);
      base.Controls.Add(this.OK_Button);
      base.Controls.Add(this.PW_Text);
      base.Name = "PW_Form";
      base.StartPosition = FormStartPosition.CenterParent;
      this.Text = "PW_Form";
      base.Load += new EventHandler(this.PW_Form_Load);
      base.Shown += new EventHandler(this.PW_Form_Shown);
      base.ResumeLayout(false);
      base.PerformLayout();
    }
  }
}
