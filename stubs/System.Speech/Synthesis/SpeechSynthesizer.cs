// Stand-in for System.Speech.Synthesis.SpeechSynthesizer (Mono has none): speaks by handing the text
// on to Debian's espeak-ng, to the default audio device or to a .wav file.
using System.Diagnostics;
using System.Globalization;
using System.Text;

namespace System.Speech.Synthesis
{
    public enum VoiceGender
    {
        NotSet,
        Male,
        Female,
        Neutral
    }

    public enum VoiceAge
    {
        NotSet = 0,
        Child = 10,
        Teen = 15,
        Adult = 30,
        Senior = 65
    }

    public sealed class SpeechSynthesizer
    {
        private string file_wav;
        private string voce = "";

        /// <summary>
        /// espeak-ng has no voice age: the culture picks the language, the gender a variant.
        /// </summary>
        public void SelectVoiceByHints(VoiceGender gender, VoiceAge age, int voiceAlternate, CultureInfo culture)
        {
            // The voiceAlternate argument is ignored here, and Neutral adds no variant, whereas
            // System.Speech uses voiceAlternate to choose among several matching installed voices.
            voce = culture == null || culture.TwoLetterISOLanguageName == "iv" ? "" : culture.TwoLetterISOLanguageName;
            if (gender == VoiceGender.Female)
                voce += "+f3";
            else if (gender == VoiceGender.Male)
                voce += "+m3";
        }

        public void SetOutputToWaveFile(string path)
        {
            file_wav = path;
        }

        public void SetOutputToDefaultAudioDevice()
        {
            file_wav = null;
        }

        public void Speak(string textToSpeak)
        {
            StringBuilder args = new StringBuilder("--stdin");
            if (voce != "")
                args.Append(" -v ").Append(voce);
            if (file_wav != null)
                args.Append(" -w \"").Append(file_wav.Replace("\"", "\\\"")).Append('"');
            ProcessStartInfo psi = new ProcessStartInfo("espeak-ng", args.ToString());
            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            using (Process p = Process.Start(psi))
            {
                byte[] testo = Encoding.UTF8.GetBytes(textToSpeak);
                p.StandardInput.BaseStream.Write(testo, 0, testo.Length);
                p.StandardInput.Close();
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new InvalidOperationException("espeak-ng: exit code " + p.ExitCode);
            }
        }
    }
}
