/*
 * Shows the programmed logical zones as a tree grouped by where each is wired: central-unit
 * terminals, keypads, or satellite terminals. InitTree scans the EEPROM zone table, resolves each
 * physical zone with GestoreZone.ReverseSearch, and uses four hashtables so zones sharing a
 * terminal, keypad or satellite end up under one group node. Double-clicking a zone leaf passes
 * its index to ctrlProgrammaEE.GotoZonaLogica. The form is fully opaque while the pointer is over
 * the tree or status strip, and drops to current_lost_trasp percent when it leaves them.
 */
using System;
using System.Windows.Forms;
using Xtream6.EEprom;
using static Xtream6.EEprom.CustomBitmaps;
using Xtream6.Class;
using System.Collections;
using Xtream6.Windows.Panels;
using Xtream6;

namespace Xtream6.Windows
{
	public partial class FrmShowZone : Form
	{
		#region Dichiarazioni e costruttore
		/// <summary>
		/// Opacity percentage applied when the pointer leaves: 66 gives Opacity 0.66.
		/// </summary>
		int LOST_TRASPARENCY = 66;
		/// <summary>
		/// Percentage actually used on leave; it becomes 100 when transparency is turned off, so
		/// leaving then keeps the form opaque.
		/// </summary>
		int current_lost_trasp = 0;
		bool top_most = true;
		Xtream6EEprom eeprom;
		ctrlProgrammaEE ctrPE;
		/// <summary>
		/// Group-node caches, emptied at the start of each InitTree; the satellite-terminal table
		/// is keyed by the physical zone value, the others by terminal or position number.
		/// </summary>
		Hashtable ht_morsetti_centrale = new Hashtable();
		Hashtable ht_tastiere = new Hashtable();
		Hashtable ht_satellite = new Hashtable();
		Hashtable ht_morsetti_satellite = new Hashtable();
		public FrmShowZone(ctrlProgrammaEE ctrlPE, Xtream6EEprom eeprom)
		{
			InitializeComponent();
			// Runs after InitializeComponent because the status strip items must already exist to
			// be translated.
			Xtream6.Xtream6Class.mainP.GestoreLingua.TraduciStatusStrip(this.statusStrip1);
			this.ctrPE = ctrlPE;
			this.eeprom = eeprom;
			current_lost_trasp = LOST_TRASPARENCY;
			// Starts topmost, matching the designer's checked "always on top" item.
			this.TopMost = top_most;
		}
		private string _TL(string s)
		{
			return Xtream6Class.mainP.GestoreLingua.GetStaticTranslation(s);
		}
		#endregion
		#region Events
		private void FrmShowZone_Load(object sender, EventArgs e)
		{
			InitTree();
		}
		private void FrmShowZone_MouseLeave(object sender, EventArgs e)
		{
		}
		private void FrmShowZone_MouseEnter(object sender, EventArgs e)
		{
		}
		private void rendiTrasparenteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The new percentage takes effect at the next MouseLeave, not immediately.
			if (rendiTrasparenteToolStripMenuItem.Checked)
			{
				current_lost_trasp = 100;
				rendiTrasparenteToolStripMenuItem.Checked = false;
			}
			else
			{
				current_lost_trasp = LOST_TRASPARENCY;
				rendiTrasparenteToolStripMenuItem.Checked = true;
			}
		}
		private void sempreInPrimoPianoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Field, window state and check mark are kept in step so the next click inverts all
			// three together.
			top_most = !top_most;
			this.TopMost = top_most;
			sempreInPrimoPianoToolStripMenuItem.Checked = top_most;
		}
		private void tree_MouseLeave(object sender, EventArgs e)
		{
			// Converts the integer percentage to the 0..1 range Opacity expects.
			this.Opacity = (double)current_lost_trasp / (double)100;
			this.Refresh();
		}
		private void tree_MouseEnter(object sender, EventArgs e)
		{
			this.Opacity = 1.0;
			this.Refresh();
		}
		private void statusStrip1_MouseEnter(object sender, EventArgs e)
		{
			this.Opacity = 1.0;
			this.Refresh();
		}
		private void statusStrip1_MouseLeave(object sender, EventArgs e)
		{
			this.Opacity = (double)current_lost_trasp / (double)100;
			this.Refresh();
		}
		private void tree_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				// Group nodes have no Tag, so double-clicking them does nothing; only zone leaves
				// carry one.
				if (tree.SelectedNode != null)
				{
					if (tree.SelectedNode.Tag != null)
					{
						// Tag holds the zero-based zone index q.
						int ZONA_LOGICA = QSoft.QConvert.GetIntOrZero(tree.SelectedNode.Tag);
						ctrPE.GotoZonaLogica(ZONA_LOGICA);
					}
				}
			}
			catch
			{
				// Any exception from converting the tag or navigating closes this window.
				this.Close();
			}
		}
		private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
		{
			InitTree();
		}
		#endregion
		#region Nuova procedura
		private void InitTree()
		{
			// Clearing both the tree and the caches stops a refresh from reusing nodes of the
			// previous tree or duplicating groups.
			tree.Nodes.Clear();
			ht_morsetti_centrale.Clear();
			ht_tastiere.Clear();
			ht_satellite.Clear();
			ht_morsetti_satellite.Clear();
			TreeNode treeImpianto = new TreeNode(_TL("Impianto"));
			TreeNode treeCentrale = new TreeNode(_TL("Centrale"));
			TreeNode treeTastiere = new TreeNode(_TL("Tastiere")); ;
			TreeNode treeSatelliti = new TreeNode(_TL("Satelliti"));
			treeImpianto.Nodes.Add(treeCentrale);
			treeImpianto.Nodes.Add(treeTastiere);
			treeImpianto.Nodes.Add(treeSatelliti);
			int q;
			// Only the first 10 zone entries are scanned.
			for (q = 0; q < 10; q++)
			{
				Dati_zona dz_val = eeprom.dati_zona[q];
				// A negative physical zone value means the entry is skipped.
				if (dz_val.zona_fisica.IntValue >= 0)
				{
					int quasi_fisica = dz_val.zona_fisica.ToInt();
					GestoreZone.PosizioniZona pz;
					int presunta_posizione, presunto_morsetto;
					bool sat_neg;
					GestoreZone.ReverseSearch(quasi_fisica, out pz, out presunta_posizione, out presunto_morsetto, out sat_neg);
					switch (pz)
					{
						case GestoreZone.PosizioniZona.CENTRALE:
							Satellite st1_1 = new TIPO_SAT_CENATRALE();
							TreeNode leafMorsetto = null;
							// One node per central terminal; later zones on the same terminal add
							// leaves to it.
							if (ht_morsetti_centrale.Contains(presunto_morsetto))
							{
								leafMorsetto = (TreeNode)ht_morsetti_centrale[presunto_morsetto];
							}
							else
							{
								leafMorsetto = new TreeNode(st1_1.GetDescrizioneMorsetto(presunto_morsetto));
								ht_morsetti_centrale.Add(presunto_morsetto, leafMorsetto);
							}
							string zn = _TL("Zona logica: {0}");
							// The label is one-based while the Tag stays zero-based: q = 0 shows
							// "Zona logica: 1" with Tag 0.
							TreeNode leafZona = new TreeNode(string.Format(zn, q + 1));
							leafZona.Tag = q;
							leafMorsetto.Nodes.Add(leafZona);
							break;
						case GestoreZone.PosizioniZona.TASTIERA:
							st1_1 = new TIPO_SAT_TASTIERA();
							zn = _TL("Tastiera") + " {0}";
							TreeNode nodeTast = null;
							if (ht_tastiere.ContainsKey(presunta_posizione))
							{
								nodeTast = (TreeNode)ht_tastiere[presunta_posizione];
							}
							else
							{
								nodeTast = new TreeNode(string.Format(zn, presunta_posizione));
								ht_tastiere.Add(presunta_posizione, nodeTast);
							}
							zn = _TL("Zona logica: {0}");
							leafZona = new TreeNode(string.Format(zn, q + 1));
							leafZona.Tag = q;
							nodeTast.Nodes.Add(leafZona);
							nodeTast.ExpandAll();
							break;
						case GestoreZone.PosizioniZona.SATELLITE:
							int tipoSat = -1;
							// Positions 1..32 index tipo_satelliti at position - 1; outside that
							// range tipoSat stays -1, and if no satellite is returned or the
							// terminal is not available the zone is left out.
							if ((presunta_posizione > 0) && (presunta_posizione <= 32)) tipoSat = eeprom.tipo_satelliti[presunta_posizione - 1].ToInt();
							st1_1 = Satellite.GetSatellite(tipoSat);
							if ((st1_1 != null) && (st1_1.IsDisponibile(presunto_morsetto)))
							{
								zn = _TL("Satellite") + " {0}";
								TreeNode nodeSatel = null;
								if (ht_satellite.Contains(presunta_posizione))
								{
									nodeSatel = (TreeNode)ht_satellite[presunta_posizione];
								}
								else
								{
									nodeSatel = new TreeNode(string.Format(zn, presunta_posizione));
									ht_satellite.Add(presunta_posizione, nodeSatel);
								}
								TreeNode nodeSateMors = null;
								if (ht_morsetti_satellite.ContainsKey(quasi_fisica))
								{
									nodeSateMors = (TreeNode)ht_morsetti_satellite[quasi_fisica];
								}
								else
								{
									nodeSateMors = new TreeNode(st1_1.GetDescrizioneMorsetto(presunto_morsetto));
									ht_morsetti_satellite.Add(quasi_fisica, nodeSateMors);
									// Satellite terminals are attached to their satellite when
									// first created, so they appear in order of first occurrence,
									// not sorted.
									nodeSatel.Nodes.Add(nodeSateMors);
									nodeSateMors.ExpandAll();
								}
								zn = _TL("Zona logica: {0}");
								leafZona = new TreeNode(string.Format(zn, q + 1, quasi_fisica));
								leafZona.Tag = q;
								nodeSateMors.Nodes.Add(leafZona);
							}
							break;
					}
				}
			}
			// Hashtable key order is not defined, so keys are copied and sorted to list groups in
			// ascending number.
			ArrayList lst = new ArrayList();
			foreach (int k in ht_morsetti_centrale.Keys) lst.Add(k);
			lst.Sort();
			foreach (int k in lst) treeCentrale.Nodes.Add((TreeNode)ht_morsetti_centrale[k]);
			lst.Clear();
			foreach (int k in ht_tastiere.Keys) lst.Add(k);
			lst.Sort();
			foreach (int k in lst) treeTastiere.Nodes.Add((TreeNode)ht_tastiere[k]);
			lst.Clear();
			foreach (int k in ht_satellite.Keys) lst.Add(k);
			lst.Sort();
			TreeNode n0;
			foreach (int k in lst)
			{
				n0 = (TreeNode)ht_satellite[k];
				treeSatelliti.Nodes.Add(n0);
			}
			// Only the root level is expanded; keypad and satellite groups were expanded as they
			// were built.
			treeImpianto.Expand();
			tree.Nodes.Add(treeImpianto);
		}
		#endregion
	}
}
