// Stand-in for Dotnetrix.Controls.TabControlEX, TabAppearanceEX and the SelectedIndexChanging event
// (TabPageChangeEventArgs/Handler): a WinForms TabControl with the members the callers use.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dotnetrix.Controls
{
    public enum TabAppearanceEX
    {
        Bevel,
        Bispheric,
        Flat,
        FlatButtons,
        System,
        VSNet2005
    }

    public class TabPageChangeEventArgs : CancelEventArgs
    {
        private readonly TabPage tabPrecedente;
        private readonly TabPage tabSuccessivo;

        public TabPageChangeEventArgs(TabPage currentTab, TabPage nextTab)
        {
            tabPrecedente = currentTab;
            tabSuccessivo = nextTab;
        }

        public TabPage CurrentTab { get { return tabPrecedente; } }
        public TabPage NextTab { get { return tabSuccessivo; } }
    }

    public delegate void TabPageChangeEventHandler(object sender, TabPageChangeEventArgs e);

    public class TabControlEX : TabControl
    {
        private TabAppearanceEX appearance = TabAppearanceEX.System;

        /// <summary>Raised before the selected page changes; setting Cancel keeps the current page.</summary>
        public event TabPageChangeEventHandler SelectedIndexChanging;

        public new TabAppearanceEX Appearance
        {
            get { return appearance; }
            set
            {
                appearance = value;
                base.Appearance = (value == TabAppearanceEX.FlatButtons) ? TabAppearance.FlatButtons : TabAppearance.Normal;
            }
        }

        /// <summary>
        /// In this stub, HotColor, SelectedTabColor, SelectedTabFontStyle and UseVisualStyles are
        /// only stored, and Appearance maps every style except FlatButtons to the standard look.
        /// The Dotnetrix control, by contrast, paints its tabs itself in the chosen style and
        /// colours.
        /// </summary>
        public Color HotColor { get; set; } = SystemColors.Highlight;
        public Color SelectedTabColor { get; set; } = SystemColors.Control;
        public FontStyle SelectedTabFontStyle { get; set; } = FontStyle.Regular;
        public bool UseVisualStyles { get; set; } = true;

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            if (SelectedIndexChanging != null && e.Action == TabControlAction.Selecting)
            {
                TabPageChangeEventArgs args = new TabPageChangeEventArgs(SelectedTab, e.TabPage);
                SelectedIndexChanging(this, args);
                e.Cancel = args.Cancel;
            }
            base.OnSelecting(e);
        }
    }

    public class TabPageEX : TabPage
    {
    }

    public class GroupBoxEX : GroupBox
    {
    }
}
