/*
 * Collects a user name and password in a modal dialog, which OK or Cancel closes with its
 * DialogResult.
 */
using System.Windows.Forms;

namespace CalbeNo
{
  class Login : Form
  {
    internal TextBox user = new TextBox();
    internal TextBox passwd = new TextBox { UseSystemPasswordChar = true };

    public string User { get { return user.Text; } }
    public string Passwd { get { return passwd.Text; } }

    public Login()
    {
      Text = "CalbeNo login";
      AcceptButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
      CancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
      // With two columns, each label sits beside its text box and the two buttons share the last
      // row.
      TableLayoutPanel t = new TableLayoutPanel { ColumnCount = 2, AutoSize = true };
      t.Controls.AddRange(new Control[] { new Label { Text = "User name:" }, user,
        new Label { Text = "Password:" }, passwd, (Button)AcceptButton, (Button)CancelButton });
      Controls.Add(t);
    }
  }
}
