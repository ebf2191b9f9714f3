using System.Windows.Forms;
using Xtream6.EEprom;

namespace Xtream6.Windows
{
    /// <summary>
    /// Phone data of an event of the event memory: tel holds one bit per phone number of the panel
    /// (number n is bit (n - 1) % 8 of tel[(n - 1) / 8]), set when the event called that number.
    /// </summary>
    public partial class FrmMostraEventiTelefono : Form
    {
        public FrmMostraEventiTelefono()
        {
            InitializeComponent();
            Xtream6Class.mainP.GestoreLingua.TranslateForm(this);
            Xtream6Class.mainP.GestoreSkin.ApplyToForm(this);
            string tel = Xtream6Class.mainP.GestoreLingua.GetStaticTranslation("Telefono");
            for (int i = 1; i <= Xtream6EEprom.DIM_NTEL; i++)
            {
                dgTelefoni.Rows.Add(tel + " " + i, false);
            }
        }

        public void AggiornaStato(byte[] tel)
        {
            for (int i = 0; i < dgTelefoni.Rows.Count; i++)
            {
                dgTelefoni[dgc_chiamato.Index, i].Value = tel != null && i / 8 < tel.Length && (tel[i / 8] & (1 << (i % 8))) != 0;
            }
        }
    }
}
