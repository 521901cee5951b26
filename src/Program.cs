/*
 * Starts the settings form on an STA thread; any exception escaping Application.Run ends the
 * program after a message box that shows only its message.
 */
using System;
using System.Windows.Forms;

namespace TestMFA_1
{
  internal static class Program
  {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    private static void Main()
    {
      try
      {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new OTestMFA_1());
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Błąd aplikacji:", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
  }
}
