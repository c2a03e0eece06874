/*
 * Starts the application, refusing to run when two or more processes share the fixed name below,
 * otherwise setting up Windows Forms rendering and running the main menu form.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace RenleBex {
 static  class Program  {
        static bool IsAlreadyRunning() {
            
            
            int say=0;
            
            string s = "EdysScanner";
            // Matches process names exactly and case-sensitively; a count above one means at least
            // two such processes exist.
            foreach (Process process in Process.GetProcesses()) {
                if (process.ProcessName.Equals(s)) {
                    say++;
                }

            }
            if (say > 1)
                return true;
            
        return false;
        }
  [STAThread]
   static  void Main()
    {
      if (IsAlreadyRunning())
      {
          MessageBox.Show("UYGULAMA ZATEN ÇALIŞIYOR.");
          Application.Exit();
          return;
      }
        
      Application.EnableVisualStyles();
    Application.SetCompatibleTextRenderingDefault(false);
    Application.Run(new AnaMenu());
   }
 }
}
