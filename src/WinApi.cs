/*
 * Launches an external program with arguments from a given working directory, optionally blocking
 * until it exits.
 */
using System.Diagnostics;
using System.IO;

namespace WinApi
{
  public class CMD
  {
    public static void executeapp(string sApp, string sWorkDir, string sArgs, bool bWait)
    {
      ProcessStartInfo psi = new ProcessStartInfo(sApp, sArgs);
      // A relative directory is resolved against this process's current directory.
      psi.WorkingDirectory = Path.GetFullPath(sWorkDir);
      Process p = Process.Start(psi);
      if (bWait)
      {
        p.WaitForExit();
      }
    }
  }
}
