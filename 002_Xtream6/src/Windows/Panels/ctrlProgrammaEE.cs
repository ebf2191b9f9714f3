/*
 * Disposes the control by finishing spot mode when pa4 is set, then releasing the designer
 * components and finally the base control.
 */
using CoreLib.Connections;
using QSoft;
using System.IO.Ports;
using System.Windows;
using System.Windows.Forms;

namespace Xtream6.Windows.Panels
{
    public partial class ctrlProgrammaEE : UserControl
    {
        protected override void Dispose(bool disposing)
        {
            // Spot cleanup runs only on explicit disposal and only when components is non-null;
            // the finalizer path skips straight to the base disposal.
            if (disposing && components != null)
            {
                // --- Cleanup Spot ---
                if (pa4 != null)
                {
                    FinalizeSpotMode();
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
