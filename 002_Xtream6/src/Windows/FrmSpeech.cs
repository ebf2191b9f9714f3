/*
 * Turns the text in txtTesto into speech, either played on the default audio device or written to
 * a .wav file the user picks. The constructor picks a voice for the program's language. Both
 * buttons go through Pronuncia, whose true or false result decides whether a save is reported as
 * done.
 */
using System;
using System.Globalization;
using System.Speech.Synthesis;
using System.Windows.Forms;

namespace Xtream6.Windows
{
    /// <summary>
    /// Text to speech: listens to a text or saves it as a .wav file, which ctrlFonie can then add
    /// to the panel as a custom voice message. The voice follows the program's language.
    /// </summary>
    public partial class FrmSpeech : Form
    {
        private SpeechSynthesizer sintetizzatore = new SpeechSynthesizer();

        private string _TL(string s) { return Xtream6Class.mainP.GestoreLingua.GetStaticTranslation(s); }

        public FrmSpeech()
        {
            InitializeComponent();
            Xtream6Class.mainP.GestoreLingua.TranslateForm(this);
            try
            {
                // The CultureInfo constructor throws CultureNotFoundException when language_id is
                // not a known culture; the synthesizer then keeps its current voice.
                sintetizzatore.SelectVoiceByHints(VoiceGender.NotSet, VoiceAge.NotSet, 0, new CultureInfo(Xtream6Class.mainP.GestoreLingua.language_id));
            }
            catch (CultureNotFoundException)
            { }
        }

        /// <summary>
        /// Speaks the text to the audio device, or into file_wav when it is not null.
        /// </summary>
        private bool Pronuncia(string file_wav)
        {
            // Blank or whitespace-only text speaks nothing and returns false, so no file is
            // written and no success message appears.
            if (txtTesto.Text.Trim() == "")
                return false;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (file_wav == null)
                    sintetizzatore.SetOutputToDefaultAudioDevice();
                else
                    sintetizzatore.SetOutputToWaveFile(file_wav);
                // Speak is synchronous: it returns only once the whole text is spoken or written,
                // which is why the wait cursor covers it.
                sintetizzatore.Speak(txtTesto.Text);
                return true;
            }
            catch (Exception ex)
            {
                Xtream6Class.mainP.GestoreLog.WriteLine("FrmSpeech: " + ex.Message);
                MessageBox.Show(_TL("Errore nella sintesi vocale") + "\n" + ex.Message, _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // False stops btnSalva_Click from reporting a save that failed.
                return false;
            }
            finally
            {
                // This runs on success and on failure alike, so the output always returns to the
                // audio device after a save.
                sintetizzatore.SetOutputToDefaultAudioDevice();
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnAscolta_Click(object sender, EventArgs e)
        {
            Pronuncia(null);
        }

        private void btnSalva_Click(object sender, EventArgs e)
        {
            saveFileDialog.Reset();
            saveFileDialog.Title = _TL("Memorizza file wav");
            saveFileDialog.InitialDirectory = Application.StartupPath;
            saveFileDialog.Filter = "WAV files (*.wav)|*.wav";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            // Pronuncia runs only after the dialog is confirmed with OK.
            if (saveFileDialog.ShowDialog() == DialogResult.OK && Pronuncia(saveFileDialog.FileName))
            {
                MessageBox.Show(_TL("File salvato con successo"), _TL("Sintesi vocale"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
