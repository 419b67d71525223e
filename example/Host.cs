// Example host: plays InstallUtil's part for CustomAction.Installer1, which Mono's installutil
// cannot (it gives an installer no Context and passes no parameters).
using System.Collections;
using System.Configuration.Install;

namespace Example
{
  public class Host : CustomAction.Installer1
  {
    public static void Main(string[] args)
    {
      Host h = new Host();
      h.Context = new InstallContext();
      h.Context.Parameters["targetdir"] = args[args.Length - 1];
      if (args[0] == "/u")
      {
        h.OnBeforeUninstall(new Hashtable());
      }
      else
      {
        h.OnAfterInstall(new Hashtable());
      }
    }
  }
}
