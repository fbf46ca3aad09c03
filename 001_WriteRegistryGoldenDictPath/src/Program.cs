/*
 * Starts from the working directory: when a goldendict process is already running, it relaunches
 * goldendict.exe if present and quits; otherwise, if goldendict.exe exists, it saves that path in
 * the current user's registry and starts Punta_e_Traduci.exe when present.
 */
using System.Diagnostics;
using System.IO;
using System;
using Microsoft.Win32;

namespace WriteRegistryGoldenDictPath
{
    class Program
    {
        static void Main(string[] args)
        {

            string dir = Directory.GetCurrentDirectory();
            string pathGD = dir + @"\goldendict.exe";

            Process[] runningGD = Process.GetProcessesByName("goldendict");
            if (runningGD.Length >= 1)
            {
                if (File.Exists(dir + @"\goldendict.exe"))
                {
                    Process.Start(dir + @"\goldendict.exe", "");
                }

                Environment.Exit(0);
            }


            if (File.Exists(pathGD))
            {
                // CreateSubKey opens the key or creates it, so each rerun overwrites GDpath.
                using (RegistryKey KeyPath = Registry.CurrentUser.CreateSubKey(@"Software\\PTGD"))
                {
                    KeyPath.SetValue("GDpath", pathGD);
                }
                if (File.Exists(dir + @"\Punta_e_Traduci.exe"))
                {
                    Process.Start(dir + @"\Punta_e_Traduci.exe", "");
                }
            }
            Environment.Exit(0);
        }
    }
}
