using System;
using System.Windows.Forms;

namespace CalbeNo
{
  static class Program
  {
    public static string user;
    public static string passwd;

    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);

      Login l1 = new Login();
      DialogResult ret = l1.ShowDialog();
      if (ret == DialogResult.OK) {
        user = l1.User;
        passwd = l1.Passwd;
        Application.Run(new Form1());
      }
    }
  }
}
