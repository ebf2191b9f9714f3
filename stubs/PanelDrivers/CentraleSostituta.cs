// Stand-in for the panel drivers that Xwin names (W/Class/GestioneStato.cs) and that are not part of
// this program: a plain ICentraleLIB whose form says which panel and customer it stands in for.
using System.Drawing;
using System.Windows.Forms;
using CoreLib.CentraleLIB;

namespace PanelDrivers
{
    public abstract class CentraleSostituta : ICentraleLIB
    {
        private readonly string nome;
        private MainParameters mainP;
        private Form frm;

        protected CentraleSostituta(string nome)
        {
            this.nome = nome;
        }

        public void Init(MainParameters mainP)
        {
            this.mainP = mainP;
        }

        public bool Close()
        {
            return true;
        }

        public CoreLib.EEProm.EEProm Eeprom { get; set; }

        public Form GetActiveForm()
        {
            if (frm == null || frm.IsDisposed)
            {
                frm = new Form();
                frm.Name = "FrmCentraleSostituta";
                frm.Text = nome;
                Label lbl = new Label();
                lbl.Dock = DockStyle.Fill;
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.Font = new Font(FontFamily.GenericSansSerif, 12F);
                lbl.Text = string.Format("Centrale {0} (tipo {1}, versione eeprom {2}) del cliente {3}.\n" +
                    "La libreria di questa centrale non fa parte del programma: questo pannello ne prende il posto.",
                    nome, mainP.CENTRALE_ID, mainP.EEPROM_CODE, mainP.CodiceCliente);
                frm.Controls.Add(lbl);
            }
            return frm;
        }

        public override string ToString()
        {
            return nome + " (sostituto)";
        }
    }
}
