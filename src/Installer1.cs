/*
 * Hooks into setup so dpinst.exe in the install folder is passed to CMD.executeapp with silent
 * switches after installation, and once per .inf file there with /U before uninstallation. Both
 * handlers read that folder from the targetdir context parameter and are attached by the
 * constructor.
 */
using System;
using System.ComponentModel;

using Microsoft.Win32;

using System.Configuration.Install;
using System.IO;

using WinApi;

namespace CustomAction
{
  /// <summary>
  /// RunInstaller(true) lets installer tooling discover and run this class.
  /// </summary>
  [RunInstaller(true)]
  public class Installer1 : Installer
  {
    private System.ComponentModel.IContainer components;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.BeforeUninstall += new System.Configuration.Install.InstallEventHandler(Installer1_BeforeUninstall);
      this.AfterInstall += new System.Configuration.Install.InstallEventHandler(Installer1_AfterInstall);
    }

    public Installer1()
    {
      InitializeComponent();
    }

    private void Installer1_AfterInstall(object sender, InstallEventArgs e)
    {
      string sTargetDir = Context.Parameters["targetdir"];
      sTargetDir = sTargetDir.TrimEnd(new char[] { '/' });

      CMD.executeapp(sTargetDir + "dpinst.exe", sTargetDir, "/S /A /SA", true);
    }

    private void Installer1_BeforeUninstall(object sender, InstallEventArgs e)
    {
      string sTargetDir = Context.Parameters["targetdir"];
      sTargetDir = sTargetDir.TrimEnd(new char[] { '/' });

      DirectoryInfo d = new DirectoryInfo(sTargetDir);
      // Only .inf files directly in the folder match; with none, the loop runs no uninstall
      // command.
      FileInfo[] infs = d.GetFiles("*.inf");

      for (int i = 0; i < infs.Length; i++)
      {
        CMD.executeapp(sTargetDir + "dpinst.exe", sTargetDir, "/U \"" + infs[i].Name + "\" /S", true);
      }
    }
  }

}
