/*
 * Groups the image's bitmaps by the part of their name before the first dot, and shares that
 * grouping with the expand handler through blocchi. The constructor creates only the block nodes,
 * each with a blank child. tree_BeforeExpand swaps that child for one line per bitmap in the
 * block.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CoreLib.EEProm;
using Xtream6.EEprom;

namespace Xtream6.Windows.Panels
{
    /// <summary>
    /// Debug view of the image: one branch per block (first part of the bitmap names), each
    /// bitmap with its address, name, value and description. Branches are filled when opened.
    /// </summary>
    public partial class ctrlTreeView : UserControl
    {
        private Dictionary<string, List<BITMAP_N>> blocchi = new Dictionary<string, List<BITMAP_N>>();

        public ctrlTreeView(Xtream6EEprom eeprom)
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            tree.BeginUpdate();
            foreach (BITMAP_N b in eeprom.ToBitMapArray())
            {
                string blocco = b.Nome.Split('.')[0];
                if (!blocchi.ContainsKey(blocco))
                {
                    blocchi.Add(blocco, new List<BITMAP_N>());
                    // The node key is the block name, which tree_BeforeExpand uses to find the
                    // list. The address shown is that of the first bitmap met in the block.
                    TreeNode tn = tree.Nodes.Add(blocco, string.Format("0x{0:X5} {1}", b.Address, blocco));
                    // Without this blank child the node would show no expand button, so
                    // BeforeExpand could never fire.
                    tn.Nodes.Add("");
                }
                blocchi[blocco].Add(b);
            }
            tree.EndUpdate();
            lblInfo.Text = string.Format("{0} byte, {1} bitmap, CRC 0x{2:X4}", eeprom.ByteCount, eeprom.ToBitMapArray().Length, eeprom.GetGCRC());
        }

        private void tree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.Parent != null || !blocchi.ContainsKey(e.Node.Name))
                return;
            tree.BeginUpdate();
            // Clearing on every expansion drops the placeholder and rebuilds the lines, so values
            // are read again each time the branch opens.
            e.Node.Nodes.Clear();
            foreach (BITMAP_N b in blocchi[e.Node.Name])
                e.Node.Nodes.Add(string.Format("0x{0:X5} {1} = {2} (0x{2:X}) {3}", b.Address, b.Nome, b.ToLong(), b.Descrizione));
            tree.EndUpdate();
        }
    }
}
