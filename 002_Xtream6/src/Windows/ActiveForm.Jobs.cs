using System;
using System.Windows.Forms;
using CoreLib.Class.XWeb;
using CoreLib.Connections;
using CoreLib.Forms;
using Xtream6.Windows.Panels;
using Xtream6.Windows.XWeb;

namespace Xtream6.Windows
{
    /// <summary>
    /// The jobs that talk to the panel (read, write, online, real time, voice messages, firmware),
    /// print, and XWeb publishing.
    /// </summary>
    public partial class ActiveForm : Form
    {
        private GMap gmap = null;
        private Timer timerSpot = new Timer { Interval = 1000 };

        partial void InitJobButtons()
        {
            timerSpot.Tick += timerSpot_Tick;
            timerSpot.Start();
            Disposed += delegate { timerSpot.Dispose(); };
            btnLeggi.Click += delegate { ApriSincronizzazione(ctrlSyncEEprom.SyncOperations.DOWNLOAD); };
            btnScrivi.Click += delegate { ApriSincronizzazione(ctrlSyncEEprom.SyncOperations.UPLOAD); };
            btnOnline.Click += delegate { ApriSincronizzazione(ctrlSyncEEprom.SyncOperations.ONLINE); };
            btnRealTime.Click += btnRealTime_Click;
            btnStampa.Click += delegate { ShowPanel(new ctrlPrint(eeprom), false); };
            btnFonie.Click += delegate { ShowPanel(new ctrlFonie(eeprom), false); };
            btnAggPeriferiche.Click += delegate { ApriAggiornamento(FrmAggiornamento.TipoAggiornamento.Periferiche); };
            btnAggFonie.Click += delegate { ApriAggiornamento(FrmAggiornamento.TipoAggiornamento.FoniePrincipali); };
            btnXWeb.Click += btnXWeb_Click;
        }

        /// <summary>
        /// The link the user chooses, not yet connected (each panel connects when its job starts);
        /// null when the choice is cancelled.
        /// </summary>
        private ProtocolloA4 ScegliConnessione()
        {
            FrmChooseConnection cc = new FrmChooseConnection(Xtream6Class.mainP);
            Xtream6Class.mainP.GestoreSkin.ApplyToForm(cc);
            cc.ShowDialog();
            return cc.premuto_ok ? new ProtocolloA4(cc.Connection) : null;
        }

        private void ApriSincronizzazione(ctrlSyncEEprom.SyncOperations operazione)
        {
            ProtocolloA4 pa4 = ScegliConnessione();
            if (pa4 == null)
                return;
            ctrlSyncEEprom sync = new ctrlSyncEEprom(operazione, eeprom, pa4);
            sync.SetEvent(OnSincronizzazione);
            ShowPanel(sync, false);
        }

        /// <summary>
        /// Once the image is read in ONLINE mode the link stays open and programming goes on in
        /// SPOT mode, in place of the sync panel (after its callback has returned).
        /// </summary>
        private void OnSincronizzazione(ctrlSyncEEprom.TipoEvento t, ProtocolloA4 pa4)
        {
            if (t == ctrlSyncEEprom.TipoEvento.SPOT_READY)
                BeginInvoke((MethodInvoker)delegate { ShowPanel(new ctrlProgrammaEE(eeprom, pa4), false); });
        }

        /// <summary>
        /// In SPOT mode the changes made go to the panel (write, then read back) once the user has
        /// left the field being typed in; SyncNow disables the panel's pages until the panel has
        /// confirmed them.
        /// </summary>
        private void timerSpot_Tick(object sender, EventArgs e)
        {
            ctrlProgrammaEE p = pannello as ctrlProgrammaEE;
            if (p == null || p.IsDisposed)
                return;
            foreach (Control c in p.Controls)
                if (!c.Enabled)
                    return;
            Control attivo = p.ActiveControl;
            while (attivo is ContainerControl && ((ContainerControl)attivo).ActiveControl != null)
                attivo = ((ContainerControl)attivo).ActiveControl;
            if (!(attivo is TextBoxBase))
                p.SyncNow();
        }

        /// <summary>
        /// The job buttons stay disabled until the real-time panel closes itself.
        /// </summary>
        private void btnRealTime_Click(object sender, EventArgs e)
        {
            ProtocolloA4 pa4 = ScegliConnessione();
            if (pa4 != null)
                ShowPanel(new ctrlRealTime(eeprom, pa4, this), true);
        }

        /// <summary>
        /// The panel shown is closed first, as for every other job: it may hold the only link to the
        /// panel open (the voice-message archive does).
        /// </summary>
        private void ApriAggiornamento(FrmAggiornamento.TipoAggiornamento tipo)
        {
            ClosePanel();
            FrmAggiornamento fa = new FrmAggiornamento(tipo);
            Xtream6Class.mainP.GestoreSkin.ApplyToForm(fa);
            Xtream6Class.mainP.GestoreLingua.TranslateForm(fa);
            fa.ShowDialog();
        }

        private void btnXWeb_Click(object sender, EventArgs e)
        {
            if (gmap == null)
                gmap = FrmMappe.CaricaMappe();
            FrmPublish fp = new FrmPublish(eeprom, gmap);
            Xtream6Class.mainP.GestoreSkin.ApplyToForm(fp);
            Xtream6Class.mainP.GestoreLingua.TranslateForm(fp);
            fp.ShowDialog();
        }
    }
}
