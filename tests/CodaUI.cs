using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Program.Tests
{
    /// <summary>
    /// The program's UI thread on the test's thread while it lives: what a BackgroundWorker started
    /// meanwhile posts runs in order on Esegui. Mono's own WinForms context posts through a control
    /// of the thread that first made one (maybe another test's), so a new control must not install
    /// it: AutoInstall is off meanwhile. Dispose puts back the context and the AutoInstall found.
    /// </summary>
    internal sealed class CodaUI : SynchronizationContext, IDisposable
    {
        private readonly ConcurrentQueue<KeyValuePair<SendOrPostCallback, object>> coda = new ConcurrentQueue<KeyValuePair<SendOrPostCallback, object>>();
        private readonly SynchronizationContext prima = Current;
        private readonly bool autoInstall = WindowsFormsSynchronizationContext.AutoInstall;

        public CodaUI()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SetSynchronizationContext(this);
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            coda.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state));
        }

        public void Esegui()
        {
            KeyValuePair<SendOrPostCallback, object> p;
            while (coda.TryDequeue(out p))
                p.Key(p.Value);
        }

        public void Dispose()
        {
            SetSynchronizationContext(prima);
            WindowsFormsSynchronizationContext.AutoInstall = autoInstall;
        }
    }
}
