/*
 * Builds one button per key of the form "code~version" in a top-down panel and sizes the dialog to
 * fit them. Each button is labelled with the panel's description from centrali plus its code and
 * version. After the form closes, the caller reads premuto_ok and key_pressed: a panel button sets
 * them to true and its own key, while Annulla sets premuto_ok to false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QSoft;
using QSoft.QDB3;

namespace Xwin.Forms
{
    /// <summary>
    /// One button for each of a customer's panels ("code~version"); the pressed one is key_pressed.
    /// </summary>
    public partial class FrmSceltaCentrale : Form
    {
        public bool premuto_ok = false;
        public string key_pressed = "";

        public FrmSceltaCentrale()
        {
            InitializeComponent();
        }

        public void LoadButton(List<string> lista_codici_centraline)
        {
            pnlPulsanti.Controls.Clear();
            using (QDB q = new QDB())
            {
                foreach (string chiave in lista_codici_centraline)
                {
                    // A key without '~' keeps itself as the button text and triggers no query.
                    // With "12~3", the text becomes the description of panel 12 version 3 followed
                    // by " (12 / 3)".
                    string[] vals = chiave.Split('~');
                    string testo = chiave;
                    if (vals.Length > 1)
                    {
                        QParam param = new QParam();
                        param.Add("codice", QConvert.GetIntOrZero(vals[0].Trim()));
                        param.Add("versione", QConvert.GetIntOrZero(vals[1].Trim()));
                        q.SetQuery("SELECT descrizione FROM centrali WHERE codice=@codice AND versione=@versione", param);
                        testo = q.GetRecordString(0, "descrizione") + " (" + vals[0].Trim() + " / " + vals[1].Trim() + ")";
                    }
                    Button b = new Button();
                    b.Text = testo;
                    // The caller gets back the untouched key, not the label.
                    b.Tag = chiave;
                    // Subtracting 12 leaves room for the panel's padding of 6 on each side.
                    b.Width = pnlPulsanti.ClientSize.Width - 12;
                    b.Height = 40;
                    b.Click += new EventHandler(btnCentrale_Click);
                    pnlPulsanti.Controls.Add(b);
                }
            }
            // Each button takes 46 pixels: its height of 40 plus the default margins of 3 above
            // and below. The 12 is the panel's top and bottom padding. With three keys, the height
            // is 30 + 30 + 12 + 138 = 210.
            ClientSize = new System.Drawing.Size(ClientSize.Width, lblScelta.Height + btnAnnulla.Height + 12 + lista_codici_centraline.Count * 46);
        }

        private void btnCentrale_Click(object sender, EventArgs e)
        {
            key_pressed = (string)((Button)sender).Tag;
            premuto_ok = true;
            Close();
        }

        private void btnAnnulla_Click(object sender, EventArgs e)
        {
            premuto_ok = false;
            Close();
        }
    }
}
