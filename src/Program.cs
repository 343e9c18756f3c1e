/*
 * Shows a login dialog first. Only if it closes with OK are the entered user and password stored
 * in static fields and the main form run; otherwise the program ends.
 */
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

      Login login = new Login();
      if (login.ShowDialog() == DialogResult.OK) {
        user = login.User;
        passwd = login.Passwd;
        Application.Run(new Form1());
      }
    }
  }
}
