/*
 * Adds and removes WinForms handlers by event name through reflection. Per control, it records the
 * delegate it attached to each event, so a later Set or UnSet removes exactly that delegate. The
 * typed Set_/UnSet_ wrappers only fix the event name and handler type. A second map keeps named
 * values per control, which handlers read back with GetParametro.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Xtream6.Class
{
    /// <summary>
    /// Keeps, for each control, the one handler attached to each of its events and the parameters
    /// that the handlers read back. Setting an event again replaces its previous handler.
    /// </summary>
    public class GestoreEventi
    {
        /// <summary>
        /// Controls are keyed by reference, and a control's entry stays here even after its last
        /// event is unset.
        /// </summary>
        private Dictionary<Control, GestoreEventiControllo> eventi = new Dictionary<Control, GestoreEventiControllo>();
        private Dictionary<Control, Dictionary<string, object>> parametri = new Dictionary<Control, Dictionary<string, object>>();

        private void Set(Control c, string nome_evento, Delegate handler)
        {
            // Example: Set_TextChanged(t, h1) and then Set_TextChanged(t, h2) leaves only h2
            // attached. Handlers attached to the control by other code are left untouched.
            UnSet(c, nome_evento);
            if (!eventi.ContainsKey(c))
                eventi.Add(c, new GestoreEventiControllo());
            // The control's runtime type must declare a public event with exactly this name; if it
            // does not, GetEvent returns null and the call throws before the handler is recorded.
            c.GetType().GetEvent(nome_evento).AddEventHandler(c, handler);
            eventi[c].eventi_controllo[nome_evento] = handler;
        }

        private void UnSet(Control c, string nome_evento)
        {
            // Does nothing when this class never set that event on that control.
            if (eventi.ContainsKey(c) && eventi[c].eventi_controllo.ContainsKey(nome_evento))
            {
                c.GetType().GetEvent(nome_evento).RemoveEventHandler(c, (Delegate)eventi[c].eventi_controllo[nome_evento]);
                eventi[c].eventi_controllo.Remove(nome_evento);
            }
        }

        public void Set_CellValueChanged(Control c, DataGridViewCellEventHandler h) { Set(c, "CellValueChanged", h); }
        public void UnSet_CellValueChanged(Control c) { UnSet(c, "CellValueChanged"); }
        /// <summary>
        /// ChangeValueEvent is not a standard control event; QTrackBar declares it, so this pair
        /// serves controls of that kind.
        /// </summary>
        public void Set_ChangeValueEvent(Control c, EventHandler h) { Set(c, "ChangeValueEvent", h); }
        public void UnSet_ChangeValueEvent(Control c) { UnSet(c, "ChangeValueEvent"); }
        public void Set_CheckedChanged(Control c, EventHandler h) { Set(c, "CheckedChanged", h); }
        public void UnSet_CheckedChanged(Control c) { UnSet(c, "CheckedChanged"); }
        public void Set_ItemCheckEventHandler(Control c, ItemCheckEventHandler h) { Set(c, "ItemCheck", h); }
        public void UnSet_ItemCheckEventHandler(Control c) { UnSet(c, "ItemCheck"); }
        public void Set_LostFocus(Control c, EventHandler h) { Set(c, "LostFocus", h); }
        public void UnSet_LostFocus(Control c) { UnSet(c, "LostFocus"); }
        public void Set_MouseDown(Control c, MouseEventHandler h) { Set(c, "MouseDown", h); }
        public void Set_SelectedIndexChanged(Control c, EventHandler h) { Set(c, "SelectedIndexChanged", h); }
        public void UnSet_SelectedIndexChanged(Control c) { UnSet(c, "SelectedIndexChanged"); }
        public void Set_TextChanged(Control c, EventHandler h) { Set(c, "TextChanged", h); }
        public void UnSet_TextChanged(Control c) { UnSet(c, "TextChanged"); }
        public void Set_ValueChanged(Control c, EventHandler h) { Set(c, "ValueChanged", h); }
        public void UnSet_ValueChanged(Control c) { UnSet(c, "ValueChanged"); }
        public void Set_Click(Control c, EventHandler h) { Set(c, "Click", h); }

        public void AddParametro(Control c, string nome, object valore)
        {
            if (!parametri.ContainsKey(c))
                parametri.Add(c, new Dictionary<string, object>());
            // Adding the same name again overwrites the earlier value.
            parametri[c][nome] = valore;
        }

        public object GetParametro(Control c, string nome, object valore_default)
        {
            // An unknown control or name gives valore_default; a stored null is returned as null,
            // not replaced by the default.
            if (parametri.ContainsKey(c) && parametri[c].ContainsKey(nome))
                return parametri[c][nome];
            return valore_default;
        }
    }
}
