/*
 * Speaks a message aloud through System.Speech from three command-line arguments: a culture code,
 * a voice given as an index or name, and the text. It echoes the arguments to the console, then
 * exits with code 0 on every path, including missing arguments and speech errors.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Speech.Synthesis;

namespace MSTTScmdline
{
    class Program
    {
        static void Main(string[] args)
        {
            string message = "";
            string textlngcode = "";
            string voicePart = "";
            bool isvoiceIndex = false;

            if (args.Length > 2)
            {
                textlngcode = args[0];
                voicePart = args[1];
                message = args[2];

                int voiceindex;
                // Only the success flag is kept, so "1" selects by index while any non-numeric
                // value is treated as a voice name.
                isvoiceIndex = int.TryParse(args[1], out voiceindex);
            }
            else
            {
                // if any thing is incorrect on the command line, exit without doing anything
                Environment.Exit(0);
            }
            Console.WriteLine(args[0]);
            Console.WriteLine(args[1]);
            Console.WriteLine(args[2]);
            Console.WriteLine(message);
            Console.WriteLine(voicePart);
            try
            {
                SpeechSynthesizer speaker = new SpeechSynthesizer();
                // An unknown culture code throws here and is caught below, ending silently.
                ReadOnlyCollection<InstalledVoice> voices = speaker.GetInstalledVoices(new CultureInfo(textlngcode));

                if (isvoiceIndex)
                {
                    // vocice is specified by index
                    int voiceindex = Convert.ToInt16(voicePart);
                    // The index counts within the culture-filtered list, so an out-of-range index
                    // throws and is caught.
                    speaker.SelectVoice(voices[voiceindex].VoiceInfo.Name);
                }
                else
                {
                    // voice is specified by name
                    speaker.SelectVoice(voicePart);
                }

                // Speak blocks until the whole message has been spoken.
                speaker.Speak(message);
            }
            catch (Exception)
            {
                Environment.Exit(0);
            }
            Environment.Exit(0);
        }
    }
}
