using System;
using System.Windows.Forms;

namespace CalbeNo
{
  class Form1 : Form
  {
    internal ListView list = new ListView { View = View.List, CheckBoxes = true, Dock = DockStyle.Fill };
    internal TextBox text = new TextBox();
    internal ComboBox sort = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
    internal Button add = new Button { Text = "Add" };
    internal Button save = new Button { Text = "Save" };
    ToDoSync sync = new ToDoSync(Program.user + Program.passwd);

    public Form1()
    {
      Text = "CalbeNo: " + Program.user;
      AcceptButton = add;
      // New items start undone; AddItem strips this leading '0' flag.
      add.Click += delegate { AddItem("0" + text.Text); text.Clear(); };
      save.Click += delegate
      {
        string[] entries = new string[list.Items.Count];
        foreach (ListViewItem i in list.Items)
          entries[(int)i.Tag] = Uri.EscapeDataString((i.Checked ? "1" : "0") + i.Text);
        if (!sync.SaveItems(string.Join(",", entries)))
          MessageBox.Show("Could not save the list.");
      };
      sort.Items.AddRange(new object[] { "By text", "Newest first", "Done first" });
      sort.SelectedIndexChanged += delegate { list.ListViewItemSorter = new ToDoSorter(sort.SelectedIndex); };
      FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
      bar.Controls.AddRange(new Control[] { text, add, sort, save });
      Controls.Add(list);
      Controls.Add(bar);

      string[] items = sync.GetItems();
      // A null result is reported only when the sync does not treat the user as new.
      if (items == null && !sync.NewUser)
        MessageBox.Show("Could not load the list.");
      foreach (string item in items ?? new string[0])
        if (item != "")
          AddItem(Uri.UnescapeDataString(item));
    }

    void AddItem(string entry)
    {
      // Tag is the count before adding, giving 0, 1, 2 for three items.
      list.Items.Add(new ListViewItem(entry.Substring(1)) { Tag = list.Items.Count, Checked = entry[0] == '1' });
    }
  }
}
