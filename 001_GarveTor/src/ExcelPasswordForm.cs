using System.Windows.Forms;

namespace GarveTor
{
  /// <summary>
  /// Asks for the password of a protected workbook. GarvizaExcelWrapper reads passwordText after OK.
  /// </summary>
  public class ExcelPasswordForm : Form
  {
    /// <summary>
    /// Public so the caller can read the typed text after the dialog closes.
    /// </summary>
    public TextBox passwordText;

    public ExcelPasswordForm()
    {
      Label label = new Label() { Text = "Workbook password:", Left = 12, Top = 15, Width = 120 };
      this.passwordText = new TextBox() { Left = 135, Top = 12, Width = 160, PasswordChar = '*' };
      // Setting DialogResult on the button closes a dialog shown with ShowDialog, with OK as the
      // result and no click handler needed.
      Button okButton = new Button() { Text = "OK", Left = 139, Top = 45, DialogResult = DialogResult.OK };
      Button cancelButton = new Button() { Text = "Cancel", Left = 220, Top = 45, DialogResult = DialogResult.Cancel };
      this.Text = "Garviza";
      this.ClientSize = new System.Drawing.Size(310, 80);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      // Enter presses OK and Esc presses Cancel.
      this.AcceptButton = okButton;
      this.CancelButton = cancelButton;
      this.Controls.AddRange(new Control[] { label, this.passwordText, okButton, cancelButton });
    }
  }
}
