/*
 * Wraps a TrackBar and a value label in one control. The Value setter clamps its input, and the
 * bar's own ValueChanged refreshes the label and re-raises the change as ChangeValueEvent, the
 * event name GestoreEventi attaches to. Bitmap is only stored and returned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CoreLib.EEProm;

namespace Xtream6.MyUserControls
{
    /// <summary>
    /// A track bar with the value written beside it. Bitmap is the image field that the value
    /// belongs to (the caller writes it); ChangeValueEvent is raised when the user moves the bar.
    /// </summary>
    public class QTrackBar : UserControl
    {
        private TrackBar trackBar;
        private Label lblValore;
        private BITMAP_N bitmap = null;

        public event EventHandler ChangeValueEvent;

        public QTrackBar()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.trackBar = new TrackBar();
            this.lblValore = new Label();
            this.SuspendLayout();
            // 
            // trackBar
            // 
            this.trackBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.trackBar.Location = new Point(0, 0);
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new Size(135, 33);
            this.trackBar.TickStyle = TickStyle.BottomRight;
            this.trackBar.TabIndex = 0;
            this.trackBar.ValueChanged += new EventHandler(this.trackBar_ValueChanged);
            // 
            // lblValore
            // 
            this.lblValore.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblValore.Location = new Point(137, 3);
            this.lblValore.Name = "lblValore";
            this.lblValore.Size = new Size(33, 20);
            this.lblValore.TabIndex = 1;
            this.lblValore.Text = "0";
            this.lblValore.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // QTrackBar
            // 
            this.Controls.Add(this.trackBar);
            this.Controls.Add(this.lblValore);
            this.Name = "QTrackBar";
            this.Size = new Size(170, 33);
            this.ResumeLayout(false);
        }

        public int MinValue
        {
            get { return trackBar.Minimum; }
            set { trackBar.Minimum = value; }
        }

        public int MaxValue
        {
            get { return trackBar.Maximum; }
            set { trackBar.Maximum = value; }
        }

        public int Value
        {
            get { return trackBar.Value; }
            set
            {
                // Clamped first because TrackBar.Value throws on an out-of-range value: with a
                // range of 0–10, 15 becomes 10. So set MinValue and MaxValue before Value.
                trackBar.Value = Math.Max(trackBar.Minimum, Math.Min(trackBar.Maximum, value));
                lblValore.Text = trackBar.Value.ToString();
            }
        }

        public BITMAP_N Bitmap
        {
            get { return bitmap; }
            set { bitmap = value; }
        }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
                base.ForeColor = value;
                lblValore.ForeColor = value;
            }
        }

        private void trackBar_ValueChanged(object sender, EventArgs e)
        {
            lblValore.Text = trackBar.Value.ToString();
            // Fires for any change of the bar's value, including one made through the Value
            // setter; setting the value it already has fires nothing.
            if (ChangeValueEvent != null)
                ChangeValueEvent(this, e);
        }
    }
}
