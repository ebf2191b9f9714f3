// Stand-in for Windows' Sound Recorder (SoundRecorder.exe / sndrec32.exe in the system folder), which
// ctrlFonie starts to record a voice message: records from the default audio device with Debian's sox
// (`sox -d`, as `rec` does) until stopped, then saves the recording as a .wav file.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SoundRecorder
{
    internal sealed class Registratore : Form
    {
        private readonly Button btnRegistra = new Button();
        private readonly Label lblDurata = new Label();
        private readonly Timer tmrDurata = new Timer();
        private readonly StringBuilder errori = new StringBuilder();
        private Process sox;
        private string fileTemp;
        private DateTime inizio;

        public Registratore()
        {
            Text = "Registratore di suoni";
            ClientSize = new Size(320, 50);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            btnRegistra.SetBounds(10, 10, 200, 30);
            btnRegistra.Text = "Avvia registrazione";
            btnRegistra.Click += btnRegistra_Click;
            lblDurata.SetBounds(225, 18, 90, 20);
            lblDurata.Text = "0:00";
            tmrDurata.Interval = 500;
            tmrDurata.Tick += delegate { lblDurata.Text = (DateTime.Now - inizio).ToString(@"m\:ss"); };
            Controls.Add(btnRegistra);
            Controls.Add(lblDurata);
            FormClosing += delegate { Ferma(); };
        }

        private void btnRegistra_Click(object sender, EventArgs e)
        {
            if (sox == null)
                Avvia();
            else
            {
                Ferma();
                Salva();
            }
        }

        private void Avvia()
        {
            fileTemp = Path.Combine(Path.GetTempPath(), "registrazione_" + Process.GetCurrentProcess().Id + ".wav");
            errori.Length = 0;
            ProcessStartInfo psi = new ProcessStartInfo("sox", "-q -d -c 1 \"" + fileTemp + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            try
            {
                sox = Process.Start(psi);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "sox: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            sox.ErrorDataReceived += (s, a) => { if (a.Data != null) lock (errori) errori.AppendLine(a.Data); };
            sox.BeginErrorReadLine();
            if (sox.WaitForExit(500))
            {
                sox.WaitForExit();
                sox = null;
                lock (errori)
                    MessageBox.Show(this, "Registrazione non avviata:\n" + errori, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            inizio = DateTime.Now;
            tmrDurata.Start();
            btnRegistra.Text = "Interrompi registrazione";
        }

        /// <summary>SIGINT, so that sox writes the lengths into the .wav header before it ends.</summary>
        private void Ferma()
        {
            if (sox == null)
                return;
            ProcessStartInfo psi = new ProcessStartInfo("kill", "-INT " + sox.Id);
            psi.UseShellExecute = false;
            Process.Start(psi).WaitForExit();
            sox.WaitForExit();
            sox = null;
            tmrDurata.Stop();
            btnRegistra.Text = "Avvia registrazione";
        }

        private void Salva()
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Title = "Salva con nome";
                sfd.Filter = "WAV files (*.wav)|*.wav";
                sfd.FileName = "Registrazione.wav";
                if (sfd.ShowDialog(this) == DialogResult.OK)
                {
                    if (File.Exists(sfd.FileName))
                        File.Delete(sfd.FileName);
                    File.Move(fileTemp, sfd.FileName);
                }
                else
                    File.Delete(fileTemp);
            }
        }

        [STAThread]
        private static void Main()
        {
            Application.Run(new Registratore());
        }
    }
}
