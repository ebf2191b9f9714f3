/*
 * Edits the customer's GMap in a window. CaricaMappe loads the saved set, the list shows its maps,
 * and pctMappa shows the selected map's image with each icon painted over it. Mouse handlers
 * select icons and drag them by changing their coordinates directly. All edits act on the GMap
 * object passed in, and only btnSalva_Click writes them to the customer's folder. Icon images are
 * cached per icon, so the cache entry must be dropped whenever an icon's picture changes or the
 * icon goes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CoreLib.Class.XWeb;
using CoreLib.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Xtream6.EEprom;

namespace Xtream6.Windows.XWeb
{
    /// <summary>
    /// The maps that XWeb publishes: background images with icons of the panel's devices, outputs,
    /// zones and sectors placed on them (FrmAddIco) and dragged into position. Each customer's maps
    /// are kept in .\xweb\&lt;codice cliente&gt;\ as GMap.SaveToFolder packs them: map_config.js,
    /// maps\ and icons\.
    /// </summary>
    public partial class FrmMappe : Form
    {
        /// <summary>
        /// Indexed by FrmAddIco.tipo in ImpostaIcona, so tipo 0 gives Sistema and 3 gives Settori;
        /// any tipo outside 0..3 throws IndexOutOfRangeException.
        /// </summary>
        private static readonly string[] CARTELLE_ICONE = { "Sistema", "Oc", "Zone", "Settori" };

        private Xtream6EEprom eeprom;
        private GMap gmap;
        /// <summary>
        /// Keyed by the icon object itself. ImpostaIcona and btnRimuoviIcona_Click remove entries
        /// so that a changed or deleted icon is not drawn from a stale image.
        /// </summary>
        private Dictionary<Icona, Image> immagini_icone = new Dictionary<Icona, Image>();
        private Icona icona_selezionata = null;
        /// <summary>
        /// Not null only between a left MouseDown on an icon and the next MouseUp.
        /// </summary>
        private Icona icona_trascinata = null;
        /// <summary>
        /// Offset of the grab point from the icon's top left, so the icon does not jump under the
        /// cursor. Example: an icon at (100,50) clicked at (110,60) gives (10,10); moving to
        /// (200,80) then puts the icon at (190,70).
        /// </summary>
        private Point presa;

        private static string _TL(string s) { return Xtream6Class.mainP.GestoreLingua.GetStaticTranslation(s); }

        public static string CartellaMappe
        {
            // A relative path, so it resolves against the current working directory; customer code
            // 42 gives xweb\42.
            get { return Path.Combine("xweb", Xtream6Class.mainP.CodiceCliente.ToString()); }
        }

        /// <summary>
        /// The customer's saved maps, or no map.
        /// </summary>
        public static GMap CaricaMappe()
        {
            string file = Path.Combine(CartellaMappe, "map_config.js");
            if (File.Exists(file))
            {
                try
                {
                    // FromJSON receives the absolute folder path ending in a separator, along with
                    // the file text read in the system default encoding.
                    return GMap.FromJSON(Path.GetFullPath(CartellaMappe) + Path.DirectorySeparatorChar, File.ReadAllText(file, Encoding.Default));
                }
                catch (Exception ex)
                {
                    // A parse failure is only logged, and the caller gets an empty GMap just as
                    // when no file exists.
                    Xtream6Class.mainP.GestoreLog.WriteLine("FrmMappe: errore nel caricare " + file + ": " + ex.Message);
                }
            }
            return new GMap();
        }

        public FrmMappe(Xtream6EEprom eeprom, GMap gmap)
        {
            InitializeComponent();
            this.eeprom = eeprom;
            this.gmap = gmap;
            Xtream6Class.mainP.GestoreLingua.TranslateForm(this);
            // The items are the Map objects themselves, which is how MappaCorrente gets them back
            // by a cast.
            foreach (Map m in gmap.Maps)
                lstMappe.Items.Add(m);
            if (lstMappe.Items.Count > 0)
                lstMappe.SelectedIndex = 0;
            AggiornaPulsanti();
        }

        private Map MappaCorrente
        {
            get { return lstMappe.SelectedItem as Map; }
        }

        private void AggiornaPulsanti()
        {
            bool mappa = MappaCorrente != null;
            btnRimuoviMappa.Enabled = mappa;
            chkVisibile.Enabled = mappa;
            btnAggiungiIcona.Enabled = mappa;
            // The icon buttons depend on the selection, not just on a map being open.
            btnModificaIcona.Enabled = icona_selezionata != null;
            btnRimuoviIcona.Enabled = icona_selezionata != null;
        }

        private void SelezionaIcona(Icona ico)
        {
            icona_selezionata = ico;
            AggiornaPulsanti();
            // Repaints so that the red frame follows the selection.
            pctMappa.Invalidate();
        }

        private Image ImmagineIcona(Icona ico)
        {
            Image img;
            // A null image is cached too, since TryGetValue then succeeds; Paint then draws a gray
            // outline instead.
            if (!immagini_icone.TryGetValue(ico, out img))
            {
                img = ico.ToImage();
                immagini_icone[ico] = img;
            }
            return img;
        }

        private void lstMappe_SelectedIndexChanged(object sender, EventArgs e)
        {
            Map m = MappaCorrente;
            pctMappa.Image = m == null ? null : m.ToImage();
            // Setting Checked raises chkVisibile_CheckedChanged, which writes the same value back.
            chkVisibile.Checked = m != null && m.visible == "1";
            // An icon on the previous map cannot stay selected.
            SelezionaIcona(null);
        }

        private void chkVisibile_CheckedChanged(object sender, EventArgs e)
        {
            if (MappaCorrente != null)
                MappaCorrente.visible = chkVisibile.Checked ? "1" : "0";
        }

        private void btnAggiungiMappa_Click(object sender, EventArgs e)
        {
            openFileDialog.Reset();
            openFileDialog.Title = _TL("Carica immagine mappa");
            openFileDialog.Filter = "Immagini (*.png;*.jpg;*.gif;*.bmp)|*.png;*.jpg;*.gif;*.bmp";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;
            // Proposes the file name without extension. Cancelling, or entering only blanks, adds
            // nothing.
            FrmInput fi = new FrmInput(Xtream6Class.mainP.GestoreLingua, _TL("Nome mappa"), Path.GetFileNameWithoutExtension(openFileDialog.FileName));
            fi.ShowDialog();
            if (!fi.premuto_ok || fi.txtInput.Text.Trim() == "")
                return;
            Map m = new Map(fi.txtInput.Text.Trim(), openFileDialog.FileName);
            gmap.AddMap(m);
            lstMappe.Items.Add(m);
            // Selecting the new map raises SelectedIndexChanged, which shows its image.
            lstMappe.SelectedItem = m;
        }

        private void btnRimuoviMappa_Click(object sender, EventArgs e)
        {
            Map m = MappaCorrente;
            if (m == null || MessageBox.Show(_TL("Eliminare la mappa selezionata?"), _TL("Attenzione"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            gmap.RemoveMap(m);
            lstMappe.Items.Remove(m);
            if (lstMappe.Items.Count > 0)
                lstMappe.SelectedIndex = 0;
            else
                lstMappe_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Copies the choice of FrmAddIco into ico; the icon file is in .\XWebIcons\&lt;tipo&gt;\.
        /// </summary>
        private void ImpostaIcona(Icona ico, FrmAddIco fa)
        {
            ico.Name = fa.descrizione;
            ico.tipo = fa.tipo;
            ico.sottotipo = fa.sottotipo;
            ico.numero = fa.numero;
            ico.bypassBlocco = fa.bypassBlocco;
            // Made absolute from the current folder; tipo 2 with imgName a.png gives
            // <cwd>\XWebIcons\Zone\a.png.
            ico.icoPath = Path.GetFullPath(Path.Combine(Path.Combine("XWebIcons", CARTELLE_ICONE[fa.tipo]), fa.imgName));
            // Forces the next paint to load the new picture.
            immagini_icone.Remove(ico);
        }

        private void btnAggiungiIcona_Click(object sender, EventArgs e)
        {
            if (MappaCorrente == null)
                return;
            FrmAddIco fa = new FrmAddIco(eeprom);
            Xtream6Class.mainP.GestoreSkin.ApplyToForm(fa);
            Xtream6Class.mainP.GestoreLingua.TranslateForm(fa);
            fa.ShowDialog();
            if (!fa.premuto_ok)
                return;
            Icona ico = new Icona(fa.descrizione, "");
            ImpostaIcona(ico, fa);
            // Placed at the top left of the part of the map in view.
            ico.startX = -pnlMappa.AutoScrollPosition.X + 10;
            ico.startY = -pnlMappa.AutoScrollPosition.Y + 10;
            MappaCorrente.AddIcon(ico);
            SelezionaIcona(ico);
        }

        private void btnModificaIcona_Click(object sender, EventArgs e)
        {
            Icona ico = icona_selezionata;
            if (ico == null)
                return;
            FrmAddIco fa = new FrmAddIco(ico, eeprom);
            Xtream6Class.mainP.GestoreSkin.ApplyToForm(fa);
            Xtream6Class.mainP.GestoreLingua.TranslateForm(fa);
            fa.ShowDialog();
            if (!fa.premuto_ok)
                return;
            ImpostaIcona(ico, fa);
            SelezionaIcona(ico);
        }

        private void btnRimuoviIcona_Click(object sender, EventArgs e)
        {
            Icona ico = icona_selezionata;
            if (ico == null)
                return;
            ico.Remove();
            immagini_icone.Remove(ico);
            SelezionaIcona(null);
        }

        private void pctMappa_Paint(object sender, PaintEventArgs e)
        {
            if (MappaCorrente == null)
                return;
            foreach (Icona ico in MappaCorrente.Icons)
            {
                // Width and height come from the icon, not the image, so DrawImage scales the
                // picture to fit.
                Rectangle r = new Rectangle(ico.startX, ico.startY, ico.width, ico.height);
                Image img = ImmagineIcona(ico);
                if (img != null)
                    e.Graphics.DrawImage(img, r);
                else
                    e.Graphics.DrawRectangle(Pens.Gray, r);
                if (ico == icona_selezionata)
                    e.Graphics.DrawRectangle(Pens.Red, r.X - 1, r.Y - 1, r.Width + 1, r.Height + 1);
            }
        }

        private Icona IconaIn(Point p)
        {
            if (MappaCorrente == null)
                return null;
            Icona[] icone = MappaCorrente.Icons;
            // The last icon is drawn on top.
            for (int i = icone.Length - 1; i >= 0; i--)
            {
                if (new Rectangle(icone[i].startX, icone[i].startY, icone[i].width, icone[i].height).Contains(p))
                    return icone[i];
            }
            return null;
        }

        private void pctMappa_MouseDown(object sender, MouseEventArgs e)
        {
            Icona ico = IconaIn(e.Location);
            // A click on empty map clears the selection. Any button selects, but only the left
            // button starts a drag.
            SelezionaIcona(ico);
            if (ico != null && e.Button == MouseButtons.Left)
            {
                icona_trascinata = ico;
                presa = new Point(e.X - ico.startX, e.Y - ico.startY);
            }
        }

        private void pctMappa_MouseMove(object sender, MouseEventArgs e)
        {
            if (icona_trascinata == null)
                return;
            // Clamped at 0 so icons cannot leave the top or left edge; there is no limit on the
            // right or bottom.
            icona_trascinata.startX = Math.Max(0, e.X - presa.X);
            icona_trascinata.startY = Math.Max(0, e.Y - presa.Y);
            pctMappa.Invalidate();
        }

        private void pctMappa_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the drag; the selection stays.
            icona_trascinata = null;
        }

        /// <summary>
        /// Packs the maps as for publishing and unpacks them into the customer's folder.
        /// </summary>
        private void btnSalva_Click(object sender, EventArgs e)
        {
            string zip = Path.GetTempFileName() + ".gweb";
            try
            {
                // SaveToFolder writes the packed maps to the temporary zip, and a false result is
                // turned into an exception so it reaches the same error path.
                if (!gmap.SaveToFolder(zip))
                    throw new IOException(_TL("Impossibile esportare le mappe"));
                Directory.CreateDirectory(CartellaMappe);
                // Unpacks the zip into the customer's folder; files already there that are not in
                // the zip are left in place.
                new FastZip().ExtractZip(zip, CartellaMappe, null);
                File.Delete(zip);
                MessageBox.Show(_TL("Mappe salvate con successo"), _TL("Conferma"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Any failure in exporting, creating the folder or extracting is logged and shown,
                // and nothing propagates out of the handler.
                Xtream6Class.mainP.GestoreLog.WriteLine("FrmMappe: " + ex.Message);
                MessageBox.Show(ex.Message, _TL("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
