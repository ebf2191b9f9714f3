/*
 * Sets a context menu on a checked list box only when it has at least MIN_ITEMS entries, and
 * records each box's menu in a dictionary keyed by control.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Xtream6.Class
{
    public class GestioneContextMenu
    {
        Dictionary<Control, ContextMenuStrip> ht_context_menu;

        int MIN_ITEMS = 10;
        int GROUP_SIZE = 30;

        public GestioneContextMenu()
        {
            ht_context_menu = new Dictionary<Control, ContextMenuStrip>();
        }

        public void AddContextToCheckListBox(CheckedListBox chk, ContextMenuStrip mnu)
        {
            // A box with fewer than 10 items gets no menu and no record. A repeat call for the
            // same box replaces its stored menu.
            if (chk.Items.Count >= MIN_ITEMS)
            {
                chk.ContextMenuStrip = mnu;
                if (ht_context_menu.ContainsKey(chk))
                {
                    ht_context_menu[chk] = mnu;
                }
                else
                {
                    ht_context_menu.Add(chk, mnu);
                }
            }
        }

        public void RemoveContextFromCheckListBox(CheckedListBox chk)
        {
            if (ht_context_menu.ContainsKey(chk))
            {
                ht_context_menu.Remove(chk);
            }
        }
    }
}
