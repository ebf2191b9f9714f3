/*
 * A dialog for creating or editing an icon entry. The user picks a type, an optional subtype, a
 * number, a description and an image. Changing the type enables or clears the subtype, rebuilds
 * the number list from EEPROM data and reloads the icon list from a per-type folder. When OK
 * passes validation, the choices are copied into public fields and the form closes, so the caller
 * reads them after it closes. Passing an existing Icona pre-fills the controls for editing.
 */
using System;
using static CoreLib.Class.Utils;
using CoreLib.Class.XWeb;
using CoreLib.EEProm;
using QSoft;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using Xtream6.EEprom;

namespace Xtream6.Windows.XWeb
{
    public partial class FrmAddIco : Form
    {
        /// <summary>
        /// These result fields keep their defaults unless OK passes validation, so the caller
        /// should check premuto_ok before using them.
        /// </summary>
        public bool premuto_ok = false;
        public string descrizione = "";
        public int tipo = -1;
        public int sottotipo = -1;
        public int numero = -1;
        public string imgName = "";
        public Image img;

        Xtream6EEprom eeprom;
        public bool bypassBlocco;
        /// <summary>
        /// Non-null only when the form is opened for editing. It triggers LoadIco and stops number
        /// changes from overwriting the description.
        /// </summary>
        Icona modified_icon;

        public FrmAddIco(Xtream6EEprom eeprom)
        {
            InitializeComponent();
            this.eeprom = eeprom;
        }

        public FrmAddIco(Icona ico, Xtream6EEprom eeprom)
        {
            InitializeComponent();
            modified_icon = ico;
            this.eeprom = eeprom;
        }

        /// <summary>
        /// Maps type keys 0 to 3 to an icon folder. Any other key, or no selection, leaves the
        /// current icon list untouched.
        /// </summary>
        private void LoadIcons()
        {
            if (cmbTipo.SelectedItem != null)
            {
                int tipo_scelto = (int)((CmbItem)cmbTipo.SelectedItem).chiave;
                if (tipo_scelto == 0) // Sistema
                {
                    LoadFolderIcons(".\\XWebIcons\\Sistema\\");
                }

                if (tipo_scelto == 1) // Uscite
                {
                    LoadFolderIcons(".\\XWebIcons\\Oc\\");
                }

                if (tipo_scelto == 2) // Zone
                {
                    LoadFolderIcons(".\\XWebIcons\\Zone\\");
                }

                if (tipo_scelto == 3) // Settori
                {
                    LoadFolderIcons(".\\XWebIcons\\Settori\\");
                }
            }
        }

        private void LoadFolderIcons(string p)
        {
            // Both lists are cleared together so that each ListView item's image index, counted
            // from 0 by i, matches its position in imageList.
            lstIco.Items.Clear();
            imageList.Images.Clear();

            // Backslashes are swapped for the platform separator. The relative folder is resolved
            // against the current working directory.
            string[] png_files = System.IO.Directory.GetFiles(p.Replace('\\', Path.DirectorySeparatorChar), "*.png");
            int i = 0;
            foreach (string item in png_files)
            {
                string name = Path.GetFileName(item);
                imageList.Images.Add(name, Image.FromFile(item));
                lstIco.Items.Add(name, i++);
            }
        }

        /// <summary>
        /// Rebuilds the number choices for the current type and subtype. Keys are 1-based, so
        /// "Tastiera 3" has key 3. Sistema with subtype Centrale (key 0), or with no subtype,
        /// leaves the list empty.
        /// </summary>
        public void LoadNumber()
        {
            cmbNumero.Items.Clear();

            if (cmbTipo.SelectedItem != null && (int)((CmbItem)cmbTipo.SelectedItem).chiave == 0)
            {
                if (cmbSottotipo.SelectedItem != null && (int)((CmbItem)cmbSottotipo.SelectedItem).chiave == 1)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        cmbNumero.Items.Add(new CmbItem(i + 1, _TL("Tastiera") + " " + (i + 1).ToString()));
                    }
                }
                else if (cmbSottotipo.SelectedItem != null && (int)((CmbItem)cmbSottotipo.SelectedItem).chiave == 2)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        cmbNumero.Items.Add(new CmbItem(i + 1, _TL("Satellite") + " " + (i + 1).ToString()));
                    }
                }
                else if (cmbSottotipo.SelectedItem != null && (int)((CmbItem)cmbSottotipo.SelectedItem).chiave == 5)
                {
                    for (int i = 0; i < 32; i++)
                    {
                        cmbNumero.Items.Add(new CmbItem(i + 1, _TL("Inseritore") + " " + (i + 1).ToString()));
                    }
                }
            }
            else if (cmbTipo.SelectedItem != null && (int)((CmbItem)cmbTipo.SelectedItem).chiave == 1) // OC
            {
                cmbNumero.Items.AddRange(GetNomiOC());
            }
            else if (cmbTipo.SelectedItem != null && (int)((CmbItem)cmbTipo.SelectedItem).chiave == 2) // Zone
            {
                cmbNumero.Items.AddRange(GetNomiZone());
            }
            else if (cmbTipo.SelectedItem != null && (int)((CmbItem)cmbTipo.SelectedItem).chiave == 3) // Settori
            {
                cmbNumero.Items.AddRange(GetNomiSettori());
            }
        }

        /// <summary>
        /// A zone counts as configured when either of its type bitmaps is nonzero. For example,
        /// index 4 with the stored name "Garage" gives "5 - Garage" with key 5. A blank name gives
        /// the translated "Zona 5".
        /// </summary>
        public CmbItem[] GetNomiZone()
        {
            List<CmbItem> res = new List<CmbItem>();

            for (int i = 0; i < 10; i++)
            {
                bool ZONA_CONFIGURATA = (((BITMAP_N)eeprom.dati_zona[i].tipo).IntValue > 0 || ((BITMAP_N)eeprom.dati_zona[i].tipoP2).IntValue > 0);
                if (ZONA_CONFIGURATA)
                {
                    string nome = CoreLib.EEProm.BITMAP8.GetAsciiString(eeprom.stringhe_person.zona[i]).Trim();
                    if (nome == "")
                    {
                        nome = _TL("Zona") + " " + (i + 1).ToString();
                    }
                    else
                    {
                        nome = (i + 1).ToString() + " - " + nome;
                    }
                    res.Add(new CmbItem(i + 1, nome));
                }
            }
            return res.ToArray();
        }

        /// <summary>
        /// Only outputs whose category value is 8 are listed. Names follow the same rule as zones,
        /// and the key is the index plus 1.
        /// </summary>
        public CmbItem[] GetNomiOC()
        {
            List<CmbItem> res = new List<CmbItem>();

            for (int i = 0; i < 8; i++)
            {
                if (((BITMAP_N)eeprom.oc[i].categoria).ToInt() == 8) // Solo uscite utente
                {
                    string nome;
                    nome = CoreLib.EEProm.BITMAP8.GetAsciiString(eeprom.stringhe_person.oc[i]).Trim();
                    if (nome == "")
                    {
                        nome = _TL("Uscita") + " " + (i + 1).ToString();
                    }
                    else
                    {
                        nome = (i + 1) + " - " + nome;
                    }

                    res.Add(new CmbItem(i + 1, nome));
                }
            }
            return res.ToArray();
        }

        /// <summary>
        /// Each set bit i in settori_attivi adds "Settore i+1" with key i+1. No custom names are
        /// read.
        /// </summary>
        public CmbItem[] GetNomiSettori()
        {
            List<CmbItem> res = new List<CmbItem>();

            for (int i = 0; i < 8; i++)
            {
                if (((BITMAP_N)eeprom.param_gen.settori_attivi).GetAt(i))
                {
                    string nome = _TL("Settore") + " " + (i + 1).ToString();

                    res.Add(new CmbItem(i + 1, nome));
                }
            }
            return res.ToArray();
        }

        /// <summary>
        /// Handlers are attached only after the items are added, so filling the combos fires
        /// nothing. The direct handler call with null arguments runs with no type selected. That
        /// leaves the number list empty and the icon list unloaded until the user picks a type or
        /// LoadIco selects one.
        /// </summary>
        private void FrmAddIco_Load(object sender, EventArgs e)
        {
            cmbTipo.Items.Add(new CmbItem(0, _TL("Sistema")));
            cmbTipo.Items.Add(new CmbItem(1, _TL("Uscite")));
            cmbTipo.Items.Add(new CmbItem(2, _TL("Zona")));
            cmbTipo.Items.Add(new CmbItem(3, _TL("Settore")));
            cmbTipo.SelectedIndexChanged += cmbTipo_SelectedIndexChanged;
            
            cmbSottotipo.Items.Add(new CmbItem(0, _TL("Centrale")));
            cmbSottotipo.Items.Add(new CmbItem(1, _TL("Tastiera")));
            cmbSottotipo.Items.Add(new CmbItem(2, _TL("Satellite")));
            cmbSottotipo.Items.Add(new CmbItem(5, _TL("Inseritore")));
            cmbSottotipo.SelectedIndexChanged += cmbSottotipo_SelectedIndexChanged;
            cmbSottotipo.Enabled = false;

            LoadNumber();
            cmbTipo_SelectedIndexChanged(null, null);

            if (modified_icon != null)
            {
                LoadIco();
            }
        }

        /// <summary>
        /// The order matters here. Setting cmbTipo.SelectedIndex fires its handler, which loads the
        /// numbers and icons for that type. Selecting the subtype fires its handler and reloads the
        /// numbers. Only after that can the stored number and icon file name be matched against the
        /// lists.
        /// </summary>
        private void LoadIco()
        {
            txtDescrizione.Text = modified_icon.Name;
            
            // Relies on the type index equalling its key, because the items were added in key
            // order 0 to 3.
            cmbTipo.SelectedIndex = modified_icon.tipo;
            
            chkBypassBlocco.Checked = modified_icon.bypassBlocco;
            foreach (CmbItem item in cmbSottotipo.Items)
            {
                if (QConvert.GetIntOrZero(item.chiave) == modified_icon.sottotipo)
                {
                    cmbSottotipo.SelectedItem = item;
                }
            }

            // Cleared first, so that if no key matches the stored number, nothing stays selected.
            cmbNumero.SelectedIndex = -1;
            foreach (CmbItem item in cmbNumero.Items)
            {
                if (QConvert.GetIntOrZero(item.chiave) == modified_icon.numero)
                {
                    cmbNumero.SelectedItem = item;
                }
            }

            // The icon is matched by file name only, since the list items are labelled with names
            // and not full paths.
            string last_ico = Path.GetFileName(modified_icon.icoPath);
            modified_icon.ToImage();
            foreach (ListViewItem item in lstIco.Items)
            {
                if (item.Text == last_ico)
                {
                    item.Selected = true;
                }
            }
        }

        

        /// <summary>
        /// Sistema with Centrale has no number choices, so the number combo is cleared and
        /// disabled. OK then accepts it without a number.
        /// </summary>
        private void cmbSottotipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbTipo.SelectedItem != null && cmbSottotipo.SelectedItem != null)
            {
                if ((int)((CmbItem)cmbTipo.SelectedItem).chiave == 0 && (int)((CmbItem)cmbSottotipo.SelectedItem).chiave == 0) // Sistema e centrale
                {
                    cmbNumero.SelectedIndex = -1;
                    cmbNumero.Enabled = false;
                }
                else
                {
                    cmbNumero.Enabled = true;
                }
            }
            LoadNumber();
        }

        private void cmbTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbTipo.SelectedItem != null)
            {
                if ((int)((CmbItem)cmbTipo.SelectedItem).chiave == 0)
                {
                    cmbSottotipo.Enabled = true;
                }
                else
                {
                    // Other types have no subtype, so it is cleared and OK reports sottotipo as
                    // -1.
                    cmbSottotipo.SelectedIndex = -1;
                    cmbSottotipo.Enabled = false;
                    cmbNumero.Enabled = true;
                }
            }

            if (cmbTipo.SelectedItem != null && cmbSottotipo.SelectedItem != null)
            {
                if ((int)((CmbItem)cmbTipo.SelectedItem).chiave == 0 && (int)((CmbItem)cmbSottotipo.SelectedItem).chiave == 0) // Sistema e centrale
                {
                    cmbNumero.SelectedIndex = -1;
                    cmbNumero.Enabled = false;
                }
                else
                {
                    cmbNumero.Enabled = true;
                }
            }

            if (cmbTipo.SelectedItem != null)
            {
                if ((int)((CmbItem)cmbTipo.SelectedItem).chiave == 1)
                {
                    // The timeout bypass option is shown only for the Uscite type (key 1). Its
                    // checked state is still read on OK either way.
                    chkBypassBlocco.Visible = true;
                }
                else
                {
                    chkBypassBlocco.Visible = false;
                }
            }

            LoadNumber();
            LoadIcons();
        }

        

        private void btnOk_Click(object sender, EventArgs e)
        {
            // OK requires a non-empty description, a selected number unless the number combo is
            // disabled, and a selected icon. Otherwise a warning is shown and the form stays open.
            if (txtDescrizione.Text != "" && (cmbNumero.Enabled==false || cmbNumero.SelectedIndex>=0) && lstIco.SelectedItems.Count>0)
            {
                premuto_ok = true;
                descrizione = txtDescrizione.Text;
                // Stores the index rather than the key; the two agree because of the order in
                // which items were added.
                tipo = cmbTipo.SelectedIndex;
                if (cmbSottotipo.SelectedItem != null) sottotipo = (int)((CmbItem)cmbSottotipo.SelectedItem).chiave;
                else sottotipo = -1;
                if (cmbNumero.SelectedItem != null) numero = (int)((CmbItem)cmbNumero.SelectedItem).chiave;
                else numero = -1;
                imgName = lstIco.SelectedItems[0].Text;
                // The image is fetched through the item's ImageIndex, which points into the
                // current imageList.
                img = imageList.Images[lstIco.SelectedItems[0].ImageIndex];
                bypassBlocco = chkBypassBlocco.Checked;
                Close();
            }
            else
            {
                MessageBox.Show(_TL("Compilare tutti i campi e selezionare un'icona per proseguire"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        

        private void btnAnnulla_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmbNumero_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The description is auto-filled from the chosen number's label only when creating, so
            // an edited icon keeps its existing name.
            if (cmbNumero.SelectedItem != null && modified_icon==null)
            {
                txtDescrizione.Text = cmbNumero.Text;
            }
        }

        /// <summary>
        /// Translates a UI string through the application's language manager.
        /// </summary>
        private static string _TL(string s) 
        {
            return Xtream6Class.mainP.GestoreLingua.GetStaticTranslation(s);
        }
    }
}
