/*
 * Edits one byte of a BITMAP8 that holds a command mode: disabled, bistable, bistable BLK, or a
 * time span packed into a single byte. AssignBitmap hands in the bitmap, and the private Value
 * setter decodes its byte with decoderNuoviTempi, picks the matching mode, unit and numbers, and
 * shows or hides the time controls. Changing the unit combo or either numeric box, or picking the
 * timed mode, re-encodes the controls with encoderNuoviTempi and writes the result back with
 * FromInt; picking a fixed mode writes its constant. The start_eventi flag is cleared while lists
 * or values are set from code, so those handlers do not fire midway.
 */
using CoreLib.Class;
using static CoreLib.Class.Utils;
using CoreLib.EEProm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Xtream6.MyUserControls
{
    public class QTime : UserControl
    {
        /// <summary>
        /// Unit selectors: each equals cmbUm.SelectedIndex + 1, chooses the branch in
        /// encoderNuoviTempi, and comes back as the decoder's first output.
        /// </summary>
        private const byte ENCOD_SSDD = 1;
        private const byte ENCOD_MMSS = 2;
        private const byte ENCOD_HHMM = 3;
        private const byte ENCOD_GGHH = 4;
        /// <summary>
        /// Bytes stored for the three fixed modes, also used as combo keys; the timed item uses key
        /// 99 and stores an encoded time instead.
        /// </summary>
        private const byte VALUE_DISATTIVO = 0;
        private const byte VALUE_BISTABILE = 1;
        private const byte VALUE_BISTABILE_BLK = 2;

        private IContainer components = null;
        private ComboBox cmbModo;
        private Label lbl_modo_comando;
        private Label label_um;
        private ComboBox cmbUm;
        private NumericUpDown num1;
        private NumericUpDown num2;
        private Label lblUm1;
        private Label lblUm2;
        private Label lb_lValue;
        /// <summary>
        /// Whether InitItems adds the BLK item; kept so TranslateMe rebuilds the list the same way.
        /// </summary>
        private bool _full_mode;
        /// <summary>
        /// When false, all four change handlers return at once.
        /// </summary>
        private bool start_eventi;

        /// <summary>
        /// Target of every write; AssignBitmap replaces it, and until then edits land in this
        /// instance.
        /// </summary>
        private BITMAP8 bitmap = new BITMAP8();

        /// <summary>
        /// Display texts, swapped for translations by TranslateMe; combo items and unit labels are
        /// built from them.
        /// </summary>
        private String STR_DISATTIVO = "Disattivato";
        private String STR_BISTABILE = "Bistabile";
        private String STR_BISTABILE_BLK = "Bistabile BLK";
        private String STR_A_TEMPO = "A tempo";
        private String STR_GG = "gg";
        private String STR_HH = "hh";
        private String STR_MM = "mm";
        private String STR_SS = "ss";

        Color foreColor = SystemColors.ControlText;

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// num1 and num2 keep the NumericUpDown default range of 0 to 100, which the Value setter
        /// checks before assigning.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbModo = new ComboBox();
            this.lbl_modo_comando = new Label();
            this.label_um = new Label();
            this.cmbUm = new ComboBox();
            this.num1 = new NumericUpDown();
            this.num2 = new NumericUpDown();
            this.lblUm1 = new Label();
            this.lblUm2 = new Label();
            this.lb_lValue = new Label();
            ((ISupportInitialize)(this.num1)).BeginInit();
            ((ISupportInitialize)(this.num2)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbModo
            // 
            this.cmbModo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbModo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbModo.FormattingEnabled = true;
            this.cmbModo.Location = new Point(90, 22);
            this.cmbModo.Name = "cmbModo";
            this.cmbModo.Size = new Size(195, 21);
            this.cmbModo.TabIndex = 0;
            this.cmbModo.SelectedIndexChanged += new EventHandler(this.cmbModo_SelectedIndexChanged);
            // 
            // lbl_modo_comando
            // 
            this.lbl_modo_comando.AutoSize = true;
            this.lbl_modo_comando.Location = new Point(3, 25);
            this.lbl_modo_comando.Name = "lbl_modo_comando";
            this.lbl_modo_comando.Size = new Size(81, 13);
            this.lbl_modo_comando.TabIndex = 1;
            this.lbl_modo_comando.Text = "Modo comando";
            // 
            // label_um
            // 
            this.label_um.AutoSize = true;
            this.label_um.Location = new Point(3, 52);
            this.label_um.Name = "label_um";
            this.label_um.Size = new Size(76, 13);
            this.label_um.TabIndex = 2;
            this.label_um.Text = "Unità di misura";
            // 
            // cmbUm
            // 
            this.cmbUm.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbUm.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbUm.FormattingEnabled = true;
            this.cmbUm.Location = new Point(90, 49);
            this.cmbUm.Name = "cmbUm";
            this.cmbUm.Size = new Size(195, 21);
            this.cmbUm.TabIndex = 3;
            this.cmbUm.SelectedIndexChanged += new EventHandler(this.cmbUm_SelectedIndexChanged);
            // 
            // num1
            // 
            this.num1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.num1.Location = new Point(183, 90);
            this.num1.Name = "num1";
            this.num1.Size = new Size(48, 20);
            this.num1.TabIndex = 4;
            this.num1.ValueChanged += new EventHandler(this.num1_ValueChanged);
            // 
            // num2
            // 
            this.num2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.num2.Location = new Point(237, 90);
            this.num2.Name = "num2";
            this.num2.Size = new Size(48, 20);
            this.num2.TabIndex = 5;
            this.num2.ValueChanged += new EventHandler(this.num2_ValueChanged);
            // 
            // lblUm1
            // 
            this.lblUm1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblUm1.AutoSize = true;
            this.lblUm1.Location = new Point(180, 74);
            this.lblUm1.Name = "lblUm1";
            this.lblUm1.Size = new Size(23, 13);
            this.lblUm1.TabIndex = 6;
            this.lblUm1.Text = "mm";
            // 
            // lblUm2
            // 
            this.lblUm2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblUm2.AutoSize = true;
            this.lblUm2.Location = new Point(249, 74);
            this.lblUm2.Name = "lblUm2";
            this.lblUm2.Size = new Size(17, 13);
            this.lblUm2.TabIndex = 7;
            this.lblUm2.Text = "ss";
            // 
            // lb_lValue
            // 
            this.lb_lValue.AutoSize = true;
            this.lb_lValue.Location = new Point(3, 92);
            this.lb_lValue.Name = "lb_lValue";
            this.lb_lValue.Size = new Size(37, 13);
            this.lb_lValue.TabIndex = 8;
            this.lb_lValue.Text = "Valore";
            // 
            // QTime
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.num1);
            this.Controls.Add(this.lb_lValue);
            this.Controls.Add(this.lblUm2);
            this.Controls.Add(this.lblUm1);
            this.Controls.Add(this.num2);
            this.Controls.Add(this.cmbUm);
            this.Controls.Add(this.label_um);
            this.Controls.Add(this.lbl_modo_comando);
            this.Controls.Add(this.cmbModo);
            this.Name = "QTime";
            this.Size = new Size(288, 131);
            ((ISupportInitialize)(this.num1)).EndInit();
            ((ISupportInitialize)(this.num2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public QTime()
        {
            InitializeComponent();
            // Builds the mode list without the BLK item and selects Disattivato.
            InitItems(false);
        }

        public QTime(bool fullMode)
        {
            InitializeComponent();
            InitItems(fullMode);
        }

        public void TranslateMe(GestoreLingua gl)
        {
            STR_DISATTIVO = gl.GetStaticTranslation(STR_DISATTIVO);
            STR_BISTABILE = gl.GetStaticTranslation(STR_BISTABILE);
            STR_BISTABILE_BLK = gl.GetStaticTranslation(STR_BISTABILE_BLK);
            STR_A_TEMPO = gl.GetStaticTranslation(STR_A_TEMPO);
            STR_GG = gl.GetStaticTranslation(STR_GG);
            STR_HH = gl.GetStaticTranslation(STR_HH);
            STR_MM = gl.GetStaticTranslation(STR_MM);
            STR_SS = gl.GetStaticTranslation(STR_SS);
            // Rebuilding puts the new strings into both combos; selections return to index 0 with
            // handlers off, so the bitmap keeps its current byte.
            InitItems(_full_mode);
        }

        public void AttivaBLK(bool attiva)
        {
            // The BLK item is added only when the list holds exactly three items and removed only
            // when it holds four, so repeating a call with the same argument changes nothing.
            if(attiva && cmbModo.Items.Count == 3)
                cmbModo.Items.Add(new CmbItem(VALUE_BISTABILE_BLK, STR_BISTABILE_BLK));

            if(!attiva && cmbModo.Items.Count == 4)
            {
                foreach(CmbItem it in cmbModo.Items)
                    if((byte)it.chiave == VALUE_BISTABILE_BLK)
                    {
                        // With events enabled, moving to index 0 runs
                        // cmbModo_SelectedIndexChanged, which writes 0 to the bitmap before the
                        // item goes.
                        if(cmbModo.SelectedItem == it)
                            cmbModo.SelectedIndex = 0;

                        cmbModo.Items.Remove(it);
                        break;
                    }
            }
        }

        public void DisattivaBistabile()
        {
            // Finds Bistabile by key wherever it sits; a selected one is first replaced by index
            // 0, as in AttivaBLK.
            foreach(CmbItem it in cmbModo.Items)
                if((byte)it.chiave == VALUE_BISTABILE)
                {
                    if(cmbModo.SelectedItem == it)
                        cmbModo.SelectedIndex = 0;

                    cmbModo.Items.Remove(it);
                    break;
                }
        }

        private void InitItems(bool fullMode)
        {
            _full_mode = fullMode;
            // Handlers stay off while the lists are refilled, so clearing and selecting index 0
            // write nothing to the bitmap.
            start_eventi = false;
            cmbModo.Items.Clear();
            cmbModo.Items.Add(new CmbItem((byte)VALUE_DISATTIVO, STR_DISATTIVO));
            // Key 99 marks the timed mode and is never stored; cmbModo_SelectedIndexChanged
            // encodes a time for it instead.
            cmbModo.Items.Add(new CmbItem((byte)99, STR_A_TEMPO));
            cmbModo.Items.Add(new CmbItem((byte)VALUE_BISTABILE, STR_BISTABILE));
            if(fullMode)
                cmbModo.Items.Add(new CmbItem((byte)VALUE_BISTABILE_BLK, STR_BISTABILE_BLK));

            InitUm();
            cmbModo.SelectedIndex = 0;
            start_eventi = true;
        }

        private void InitUm()
        {
            cmbUm.Items.Clear();
            // Order must run from ENCOD_SSDD to ENCOD_GGHH, since the handlers pass SelectedIndex
            // + 1 as the unit selector.
            cmbUm.Items.Add(String.Format("{0} / --", STR_SS));
            cmbUm.Items.Add(String.Format("{0} / {1}", STR_MM, STR_SS));
            cmbUm.Items.Add(String.Format("{0} / {1}", STR_HH, STR_MM));
            cmbUm.Items.Add(String.Format("{0} / {1}", STR_GG, STR_HH));
            cmbUm.SelectedIndex = 0;
        }

        public void AssignBitmap(BITMAP8 bitmap)
        {
            this.bitmap = bitmap;
            // The Value setter decodes this byte and sets the controls from it.
            Value = (byte)bitmap.ToInt();
        }

        public override Color ForeColor
        {
            get
            {
                return foreColor;
            }
            set
            {
                foreColor = value;
                // Only the three caption labels take the colour; the unit labels above the numeric
                // boxes keep theirs.
                lbl_modo_comando.ForeColor = value;
                label_um.ForeColor = value;
                lb_lValue.ForeColor = value;
            }
        }

        private void cmbModo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(!start_eventi)
                return;

            // Time controls are hidden first and shown again only for the timed mode.
            label_um.Hide();
            cmbUm.Hide();
            lblUm1.Hide();
            lb_lValue.Hide();
            num1.Hide();
            lblUm2.Hide();
            num2.Hide();
            byte val = (byte)((CmbItem)cmbModo.SelectedItem).chiave;

            if(val == VALUE_DISATTIVO)
            {
                bitmap.FromInt(VALUE_DISATTIVO);
            }
            else if(val == VALUE_BISTABILE)
            {
                bitmap.FromInt(VALUE_BISTABILE);
            }
            else if(val == VALUE_BISTABILE_BLK)
            {
                bitmap.FromInt(VALUE_BISTABILE_BLK);
            }
            else
            {
                label_um.Show();
                cmbUm.Show();
                lblUm1.Show();
                lb_lValue.Show();
                num1.Show();
                lblUm2.Show();
                num2.Show();

                // Encodes the current boxes and unit; the call below encodes the same inputs again
                // and sets the unit labels.
                byte val_da_assegnare = encoderNuoviTempi((byte)num1.Value, (byte)num2.Value, (byte)(cmbUm.SelectedIndex + 1));
                bitmap.FromInt(val_da_assegnare);
                cmbUm_SelectedIndexChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Writes the encoding first, then relabels; cmbModo_SelectedIndexChanged and the Value
        /// setter call it directly to refresh the labels.
        /// </summary>
        private void cmbUm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(!start_eventi)
                return;

            byte val_da_assegnare = encoderNuoviTempi((byte)num1.Value, (byte)num2.Value, (byte)(cmbUm.SelectedIndex + 1));
            bitmap.FromInt(val_da_assegnare);

            lblUm2.Show();
            num2.Show();
            // ENCOD_SSDD uses only num1, so the second box and its label are hidden; other units
            // label num1 with the larger unit and num2 with the smaller.
            switch(cmbUm.SelectedIndex + 1)
            {
                case 1: //ENCOD_SSDD
                    lblUm2.Hide();
                    num2.Hide();
                    lblUm1.Text = STR_SS;
                    break;
                case 2: // ENCOD_MMSS
                    lblUm1.Text = STR_MM;
                    lblUm2.Text = "ss";
                    break;
                case 3: //ENCOD_HHMM
                    lblUm1.Text = STR_HH;
                    lblUm2.Text = STR_MM;
                    break;
                case 4: // ENCOD_GGHH
                    lblUm1.Text = STR_GG;
                    lblUm2.Text = STR_HH;
                    break;
            }
        }

        public override String ToString()
        {
            // Fixed modes give their label; the timed mode gives the raw box values with the unit
            // labels, e.g. 2 and 30 under mm/ss give "2:30 [mm:ss]".
            byte val = (byte)((CmbItem)cmbModo.SelectedItem).chiave;

            if(val == VALUE_DISATTIVO)
                return STR_DISATTIVO;

            if(val == VALUE_BISTABILE)
                return STR_BISTABILE;

            if(val == VALUE_BISTABILE_BLK)
                return STR_BISTABILE_BLK;

            int selezione = cmbUm.SelectedIndex + 1;
            if(selezione == ENCOD_SSDD)
                return String.Format("{0} [{1}]", num1.Value, lblUm1.Text);
            else
                return String.Format("{0}:{1} [{2}:{3}]", num1.Value, num2.Value, lblUm1.Text, lblUm2.Text);
        }

        private void num1_ValueChanged(object sender, EventArgs e)
        {
            if(!start_eventi)
                return;

            // Every change re-encodes at once, so the bitmap holds the rounded code, not the raw
            // box values.
            byte val_da_assegnare = encoderNuoviTempi((byte)num1.Value, (byte)num2.Value, (byte)(cmbUm.SelectedIndex + 1));
            bitmap.FromInt(val_da_assegnare);
        }

        private void num2_ValueChanged(object sender, EventArgs e)
        {
            if(!start_eventi)
                return;

            byte val_da_assegnare = encoderNuoviTempi((byte)num1.Value, (byte)num2.Value, (byte)(cmbUm.SelectedIndex + 1));
            bitmap.FromInt(val_da_assegnare);
        }

        /// <summary>
        /// The getter reads the bitmap's current byte; the setter is the decode path used by
        /// AssignBitmap.
        /// </summary>
        private byte Value
        {
            get
            {
                return (byte)bitmap.IntValue;
            }
            set
            {

                label_um.Hide();
                cmbUm.Hide();
                lblUm1.Hide();
                lb_lValue.Hide();
                num1.Hide();
                lblUm2.Hide();
                num2.Hide();

                byte u0, u1, u2;
                // u0 is the unit selector (0 for codes below 16); u1 and u2 are the two numbers
                // for that unit.
                decoderNuoviTempi(out u0, out u1, out u2, value);

                // 0, 1 and 2 select fixed modes through SetModo, whose selection change runs
                // cmbModo_SelectedIndexChanged to write the constant; any other byte is a time.
                switch(value)
                {
                    case VALUE_DISATTIVO:
                        SetModo(VALUE_DISATTIVO);
                        break;
                    case VALUE_BISTABILE:
                        SetModo(VALUE_BISTABILE);
                        break;
                    case VALUE_BISTABILE_BLK:
                        SetModo(VALUE_BISTABILE_BLK);
                        break;

                    default:
                        label_um.Show();
                        cmbUm.Show();
                        lblUm1.Show();
                        lb_lValue.Show();
                        num1.Show();
                        lblUm2.Show();
                        num2.Show();

                        // Handlers are off, so setting mode, unit and numbers one by one writes no
                        // partial encodings.
                        start_eventi = false;

                        SetModo(99);

                        // Values outside the unit list or the box range are skipped, leaving the
                        // old control value.
                        if(u0 - 1 >= 0 && u0 - 1 < cmbUm.Items.Count)
                            cmbUm.SelectedIndex = u0 - 1;
                        if(u1 >= num1.Minimum && u1 <= num1.Maximum)
                            num1.Value = u1;
                        if(u2 >= num2.Minimum && u2 <= num2.Maximum)
                            num2.Value = u2;

                        start_eventi = true;
                        // The decoded byte is written, then cmbUm_SelectedIndexChanged relabels
                        // and writes the encoding of the controls over it; e.g. 74 decodes to unit
                        // 2, 2 and 30, which encodes back to 74.
                        bitmap.FromInt(value);
                        cmbUm_SelectedIndexChanged(this, new EventArgs());
                        break;
                }
            }
        }

        /// <summary>
        /// Selects the item keyed modo; if none exists, such as BLK never added, falls back to
        /// index 0 and writes 0.
        /// </summary>
        private void SetModo(byte modo)
        {
            foreach(CmbItem it in cmbModo.Items)
                if((byte)it.chiave == modo)
                {
                    cmbModo.SelectedItem = it;
                    return;
                }

            cmbModo.SelectedIndex = 0;
            bitmap.FromInt(0);
        }

        /// <summary>
        /// Packs a time into one byte by unit selector: 16–64 seconds, 65–95 minutes with
        /// ten-second steps, 96–127 whole minutes, 128–129 for 40 and 50 minutes, 130–190 hours
        /// with ten-minute steps, 191–202 whole hours, 203–255 total hours from days. A sel outside
        /// 1 to 4 returns 0.
        /// </summary>
        public byte encoderNuoviTempi(byte vt1, byte vt2, byte sel)
        {
            byte result = 0;
            byte ww;
            //Code as value vt1 = ss, vt2 = 00
            if(sel == ENCOD_SSDD)
            {
                // Zero seconds gives 0, which decodes as no time.
                if(vt1 == 0)
                    return 0;
                // One second becomes two, so the smallest code is 16; the decoder treats anything
                // below 16 as zero.
                if(vt1 == 1)
                    vt1 = 2;
                // E.g. 10 s gives 24, decoded as 24 - 14 = 10; 50–54 s give 64, and 55 s or more
                // fall through with 65, the one-minute code.
                if(vt1 < 50)	// 1 - 49
                    return (byte)(vt1 + 14);
                else if((vt1 >= 50) & (vt1 <= 54))	// 50 - 54
                    return 64;
                else
                    result = 65;
            }
            //Code as value vt1 = mm, vt2 = ss
            if(sel == ENCOD_MMSS)
            {
                // With no minutes the seconds use the ENCOD_SSDD codes; 0:00 gives 14, which
                // decodes as zero.
                if(vt1 == 0)
                {
                    if(vt2 == 1)
                        vt2 = 2;
                    if(vt2 < 50)	// 1 - 49
                        return (byte)(vt2 + 14);
                    else if((vt2 >= 50) & (vt2 <= 54))	// 50 - 54
                        return 64;
                    else
                        return 64;
                }

                // 6 minutes is the last row with seconds: below 6:30 it becomes 6:00, from 6:30 it
                // becomes 7:00.
                if(vt1 == 6)
                {
                    if(vt2 >= 30)
                    {
                        vt1 = 7;
                        vt2 = 0;
                    }
                    else if(vt2 > 0)
                        vt2 = 0;

                }

                if(vt1 <= 6)
                {
                    // ww rounds seconds to the nearest ten, half up; e.g. 2:25 gives ww 3 and
                    // 2*6+3+59 = 74, decoded as 2:30, while 1:55 gives ww 6 and 71, the same code
                    // as 2:00.
                    ww = (byte)(vt2 / 10);
                    if((vt2 - ww * 10) > 4)
                    {
                        ww++;
                    }
                    return (byte)(vt1 * 6 + ww + 59);
                }
                else
                {
                    // 38:30 or more jumps to 40 and joins the 40-minute code 128; below that, 30 s
                    // or more round up a whole minute, e.g. 10:30 gives 11+89 = 100.
                    if(vt1 == 38)
                    {
                        if(vt2 >= 30)
                            vt1 = 40;
                        else vt2 = 0;
                    }
                    if(vt1 <= 38)
                    {
                        if(vt2 >= 30)
                        {
                            vt1 = (byte)(vt1 + 1);
                            return (byte)(vt1 + 89);
                        }
                        return (byte)(vt1 + 89);
                    }
                    else
                    {
                        // 39 to 44 minutes give 128 (40 min), 45 to 54 give 129 (50 min), 55 or
                        // more give 130, the one-hour code.
                        if(vt1 == 39)
                            vt1 = 40;
                        if((vt1 >= 40) & (vt1 <= 44))
                            return 128;
                        else if((vt1 >= 45) & (vt1 <= 54))
                            return 129;
                        else
                            return 130;
                    }
                }
            }

            //Code as value vt1 = hh, vt2 = mm
            if(sel == ENCOD_HHMM)
            {
                //abbiamo sempre e soltanto mm
                if((vt1 == 0) & (vt2 < 39))
                {
                    // With no hours and under 39 minutes the minute codes are reused: up to 6 min
                    // through the ten-second table, then whole minutes, e.g. 0:20 gives 109.
                    if(vt2 < 7)
                        return (byte)(vt2 * 6 + 59);
                    else
                        return (byte)(vt2 + 89);
                }
                else
                {
                    // 0:39 becomes 0:40 and goes on to the hour table, where hour 0 with 40 or 50
                    // minutes gives 128 or 129.
                    if((vt1 == 0) & (vt2 == 39))
                        vt2 = 40;
                }
                //Correction for internal command representation
                //01 - 11  -->  --.-- nothing to do
                if(vt1 == 11)
                {
                    // 11 hours becomes 11:00 below half past and 12:00 from there.
                    if(vt2 < 30)
                        vt2 = 0;
                    else
                    {
                        vt1 = 12;
                        vt2 = 0;
                    }
                }

                if(vt1 < 12)
                {
                    // Minutes round to tens as in ENCOD_MMSS; e.g. 2:35 gives 2*6+4+124 = 140,
                    // decoded as 2:40.
                    ww = (byte)(vt2 / 10);
                    if((vt2 - ww * 10) > 4)
                    {
                        ww++;
                    }
                    return (byte)(vt1 * 6 + ww + 124);
                }
                else
                {
                    // From 12 hours only whole hours remain, 191 (12 h) to 202 (23 h); 23 h with
                    // more than 30 min rounds to 24, and 24 h or more gives 203.
                    if(vt1 == 23)
                    {
                        if(vt2 > 30)
                            vt1 = 24;
                        vt2 = 0;
                    }
                    if(vt1 >= 24)
                    {
                        return 203;
                    }
                    else
                    {
                        if(vt2 >= 30)
                        {
                            vt1 = (byte)(vt1 + 1);
                            return (byte)(vt1 + 179);
                        }
                        return (byte)(vt1 + 179);
                    }
                }
            }

            //Code as value vt1 = dd, vt2 = hh
            if(sel == ENCOD_GGHH)
            {
                // Total hours, capped at 255 before the byte cast; under 12 h they use the
                // ten-minute hour codes, 12 to 76 h map to 191–255, e.g. 1 day 6 h = 30 h gives
                // 209, and more than 76 h gives 255.
                vt1 = (byte)Math.Min(vt1 * 24 + vt2, 255);
                if(vt1 < 12)
                    return (byte)(vt1 * 6 + 124);
                if(vt1 <= 76)
                    return (byte)(vt1 + 179);
                result = 255;
            }

            // Reached only for the ENCOD_SSDD and ENCOD_GGHH overflow cases (65, 255) and an
            // unknown selector (0).
            return result;
        }

        /// <summary>
        /// vt0 receives the unit selector whose code range holds val, vt1 and vt2 the two numbers;
        /// ranges are tested in ascending order, so each branch checks only its upper bound.
        /// </summary>
        public void decoderNuoviTempi(out byte vt0, out byte vt1, out byte vt2, byte val)
        {
            byte temp_ss;

            // Below 16 means no time: all outputs 0.
            if(val < 16)
            {
                vt0 = 0;
                vt1 = 0;
                vt2 = 0;
                return;
            }

            if(val <= 64)
            {
                vt0 = 1;

                // 64 stands for the 50–54 s band and decodes as 50.
                if(val < 64)
                {
                    vt1 = (byte)(val - 14); //we know from codification
                    vt2 = 0;
                    return;
                }

                vt1 = 50;
                vt2 = 0;
                return;
            }

            if(val <= 129)
            {
                vt0 = 2;

                // 65–95 hold minutes and tens of seconds, e.g. 74 gives 15, so 2 min 30 s.
                if(val < 96)
                {
                    temp_ss = (byte)(val - 59);
                    vt1 = (byte)(temp_ss / 6);
                    vt2 = (byte)((temp_ss % 6) * 10);
                    return;
                }

                if(val < 128)
                {
                    vt1 = (byte)(val - 89);
                    vt2 = 0;
                    return;
                }

                // 128 and 129 decode as 40 and 50 minutes.
                vt1 = (byte)((val - 124) * 10); 
                vt2 = 0;
                return;
            }

            if(val <= 202)
            {
                vt0 = 3;

                // 130–190 hold hours and ten-minute steps, e.g. 140 gives 16, so 2 h 40 min;
                // 191–202 give whole hours.
                if(val < 191)
                {

                    temp_ss = (byte)(val - 124);
                    vt1 = (byte)(temp_ss / 6);
                    vt2 = (byte)((temp_ss % 6) * 10);
                    return;
                }

                vt1 = (byte)(val - 179);
                vt2 = 0;
                return;
            }

            // 203 and above: hours counted from 179 split into days and hours, e.g. 209 gives 30,
            // so 1 day 6 h, and 255 gives 3 days 4 h.
            vt0 = 4;
            val = (byte)(val - 179);
            vt1 = (byte)(val / 24);
            vt2 = (byte)(val % 24);
        }
    }
}
