using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The program's UI thread while it lives: what a BackgroundWorker started meanwhile posts runs on
    /// the thread of the control (by default one of its own, made on the thread that makes this), in
    /// order, when that thread's messages are handled (Application.Run or DoEvents). Mono's own WinForms
    /// context posts through a control of the thread that first made one (maybe another test's), so a
    /// new control must not install it: AutoInstall is off meanwhile. Dispose puts back the context and
    /// the AutoInstall found.
    /// </summary>
    internal sealed class ContestoUI : SynchronizationContext, IDisposable
    {
        private readonly Control controllo;
        private readonly bool proprio;
        private readonly SynchronizationContext prima = Current;
        private readonly bool autoInstall = WindowsFormsSynchronizationContext.AutoInstall;

        public ContestoUI(Control controllo = null)
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            proprio = controllo == null;
            this.controllo = controllo ?? new Control();
            IntPtr creato = this.controllo.Handle;
            SetSynchronizationContext(this);
        }

        /// <summary>
        /// Handles this thread's messages (the workers' reports among them) until fatto holds;
        /// fails when it doesn't within the seconds given.
        /// </summary>
        public static void Attendi(Func<bool> fatto, int secondi)
        {
            DateTime fine = DateTime.Now.AddSeconds(secondi);
            while (!fatto() && DateTime.Now < fine)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(fatto());
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            controllo.BeginInvoke(d, state);
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            controllo.Invoke(d, state);
        }

        public void Dispose()
        {
            SetSynchronizationContext(prima);
            WindowsFormsSynchronizationContext.AutoInstall = autoInstall;
            if (proprio)
                controllo.Dispose();
        }
    }
}
