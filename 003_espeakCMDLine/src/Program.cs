using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace espeakCMDLine
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine(args.Length);

            var espeakArguments = ""; // arguments only
            var tempPathToFiles = Path.GetTempPath();

            if (args.Length > 3) {
                espeakArguments = string.Join(" ", args, 0, 3); // join arguments into one string with " " space as spearator
                var text2read = string.Join(" ", args, 3, args.Length - 3); // till the end!

                File.WriteAllText(tempPathToFiles + "\\text2read.txt", text2read); // write text file to be read with temp folder path
            }
            else
            {
                Environment.Exit(0);
            }

            try
            {
                var espeakExec = "espeak.exe"; // should be only "espeak.exe" if in the same directory
                espeakArguments = espeakArguments + " \"" + tempPathToFiles + "\\text2read.txt\""; // add textfile to be read as argument

                // call espeak
                var psi = new ProcessStartInfo(); // process start info     
                psi.CreateNoWindow = false;
                psi.WindowStyle = ProcessWindowStyle.Hidden;
                psi.UseShellExecute = true;
                psi.FileName = espeakExec;
                psi.Arguments = espeakArguments;
                using (Process process = Process.Start(psi))
                {
                    process.WaitForExit(); // wait for process to end
                }


            }

            catch (Exception)
            {
                Environment.Exit(0); // exit
            }

            Environment.Exit(0); // exit
        }
    }
}
