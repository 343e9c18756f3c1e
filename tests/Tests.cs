/*
 * Drives the forms in xUnit tests by setting the static login, typing into the text box and
 * clicking buttons, then compares a dump of each item's text, tag and done mark.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CalbeNo
{
  public class Tests
  {
    static Form1 Open(string user, string passwd, params string[] items)
    {
      Program.user = user;
      Program.passwd = passwd;
      Form1 f = new Form1();
      // PerformClick raises Click only when the button can be selected, which needs the form
      // shown.
      f.Show();
      foreach (string item in items)
      {
        f.text.Text = item;
        f.add.PerformClick();
      }
      return f;
    }

    static string Dump(Form1 f)
    {
      return string.Join(" ", f.list.Items.Cast<ListViewItem>().Select(i => i.Text + i.Tag + (i.Checked ? "x" : "")));
    }

    [Fact]
    public void LoginGivesWhatWasTyped()
    {
      Login l = new Login();
      l.Shown += delegate { l.user.Text = "ann"; l.passwd.Text = "pw"; ((Button)l.AcceptButton).PerformClick(); };
      Assert.Equal(DialogResult.OK, l.ShowDialog());
      Assert.Equal("ann pw", l.User + " " + l.Passwd);
    }

    [Fact]
    public void SavedListComesBack()
    {
      string user = Guid.NewGuid() + "";
      Form1 f = Open(user, "pw", "milk, eggs & 5% =+1", "call Bo");
      f.list.Items[0].Checked = true;
      f.save.PerformClick();
      Assert.Equal("milk, eggs & 5% =+10x call Bo1", Dump(Open(user, "pw")));
      // Another password gives another sync key, so no items load.
      Assert.Empty(Open(user, "other").list.Items);
    }

    [Fact]
    public void SortsOrderAsNamed()
    {
      Form1 f = Open(Guid.NewGuid() + "", "pw", "b", "c", "a");
      f.list.Items[1].Checked = true;
      string orders = "";
      for (int by = 0; by < 3; by++)
      {
        f.sort.SelectedIndex = by;
        orders += Dump(f) + "|";
      }
      // With c checked and tags b0 c1 a2, the sorts give text order, then highest tag first, then
      // checked first.
      Assert.Equal("a2 b0 c1x|a2 c1x b0|c1x a2 b0|", orders);
    }
  }
}
