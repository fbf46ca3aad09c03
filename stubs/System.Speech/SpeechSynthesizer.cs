// Stand-in for the Windows speech engine (System.Speech): it hands on to Debian's espeak-ng and
// writes the speech to speech.wav in the working directory, as there is no sound device here.
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;

namespace System.Speech.Synthesis
{
    public class VoiceInfo
    {
        public string Name { get; internal set; }
    }

    public class InstalledVoice
    {
        public VoiceInfo VoiceInfo { get; internal set; }
    }

    public class SpeechSynthesizer
    {
        string voiceName;

        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices(CultureInfo culture)
        {
            // Columns: Pty Language Age/Gender VoiceName File; the first line is the heading.
            var lines = Run("--voices=" + culture.TwoLetterISOLanguageName, "").Split('\n').Skip(1);
            return lines.Select(l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                .Where(c => c.Length > 3)
                .Select(c => new InstalledVoice { VoiceInfo = new VoiceInfo { Name = c[3].Replace('_', ' ') } })
                .ToList().AsReadOnly();
        }

        public void SelectVoice(string name)
        {
            voiceName = name;
        }

        public void Speak(string textToSpeak)
        {
            Run("-v \"" + voiceName + "\" -w speech.wav --stdin", textToSpeak);
        }

        static string Run(string arguments, string input)
        {
            var psi = new ProcessStartInfo("espeak-ng", arguments);
            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            psi.RedirectStandardOutput = true;
            using (Process process = Process.Start(psi))
            {
                process.StandardInput.Write(input);
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new InvalidOperationException("espeak-ng " + arguments + " exited with " + process.ExitCode);
                return output;
            }
        }
    }
}
