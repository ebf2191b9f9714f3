/*
 * Lays out the pre-alarm, miscellaneous-timing and code tabs, placing group boxes inside docked
 * table panels.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Dotnetrix.Controls;
using QDB3;

namespace Xtream6.Windows.Panels
{
    public partial class ctrlProgrammaEE : UserControl
    {
        #region InizializeComponent
        /// <summary>
        /// Besides layout, this method attaches the click handlers for the code-setting, copy and
        /// fast buttons.
        /// </summary>
        private void InitializeComponentPart5()
        {
            #region | tabPageEX22 |

            tabPageEX22.Controls.Add(tableLayoutPanel9);
            tabPageEX22.Location = new System.Drawing.Point(4, 4);
            tabPageEX22.Margin = new System.Windows.Forms.Padding(2);
            tabPageEX22.Name = "tabPageEX22";
            tabPageEX22.Size = new System.Drawing.Size(784, 521);
            tabPageEX22.TabIndex = 3;
            tabPageEX22.Text = "Preallarme";
            //
            // tableLayoutPanel9
            //
            tableLayoutPanel9.ColumnCount = 2;
            tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel9.Controls.Add(this.panel11, 1, 1);
            tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel9.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(2);
            tableLayoutPanel9.Name = "tableLayoutPanel9";
            tableLayoutPanel9.RowCount = 2;
            tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 369F));
            tableLayoutPanel9.Size = new System.Drawing.Size(784, 521);
            tableLayoutPanel9.TabIndex = 1;
			    
            #region | panel11
            panel11.Controls.Add(groupBoxEX13);
            panel11.Controls.Add(groupBoxEX10);
            panel11.Controls.Add(groupBoxEX11);
            panel11.Controls.Add(groupBoxEX12);
            panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            panel11.Location = new System.Drawing.Point(10, 18);
            panel11.Margin = new System.Windows.Forms.Padding(2);
            panel11.Name = "panel11";
            panel11.Size = new System.Drawing.Size(772, 501);
            panel11.TabIndex = 3;

            #region | groupBoxEX13 |
            groupBoxEX13.Controls.Add(this.qTimePreall4);
            groupBoxEX13.Location = new System.Drawing.Point(214, 139);
            groupBoxEX13.Margin = new System.Windows.Forms.Padding(2);
            groupBoxEX13.Name = "groupBoxEX13";
            groupBoxEX13.Padding = new System.Windows.Forms.Padding(2);
            groupBoxEX13.Size = new System.Drawing.Size(206, 132);
            groupBoxEX13.TabIndex = 6;
            groupBoxEX13.TabStop = false;
            groupBoxEX13.Text = "Preallarme 4";
            //
            // qTimePreall4
            //
            this.qTimePreall4.AutoSize = true;
            this.qTimePreall4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.qTimePreall4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qTimePreall4.Location = new System.Drawing.Point(2, 15);
            this.qTimePreall4.Name = "qTimePreall4";
            this.qTimePreall4.Size = new System.Drawing.Size(202, 115);
            this.qTimePreall4.TabIndex = 1;

            #endregion
            #region | groupBoxEX10 |
            groupBoxEX10.Controls.Add(this.qTimePreall2);
            groupBoxEX10.Location = new System.Drawing.Point(214, 2);
            groupBoxEX10.Margin = new System.Windows.Forms.Padding(2);
            groupBoxEX10.Name = "groupBoxEX10";
            groupBoxEX10.Padding = new System.Windows.Forms.Padding(2);
            groupBoxEX10.Size = new System.Drawing.Size(206, 132);
            groupBoxEX10.TabIndex = 5;
            groupBoxEX10.TabStop = false;
            groupBoxEX10.Text = "Preallarme 2";
            //
            // qTimePreall2
            //
            this.qTimePreall2.AutoSize = true;
            this.qTimePreall2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.qTimePreall2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qTimePreall2.Location = new System.Drawing.Point(2, 15);
            this.qTimePreall2.Name = "qTimePreall2";
            this.qTimePreall2.Size = new System.Drawing.Size(202, 115);
            this.qTimePreall2.TabIndex = 1;
            #endregion
            #region | groupBoxEX11 |
            groupBoxEX11.Controls.Add(this.qTimePreall1);
            groupBoxEX11.Location = new System.Drawing.Point(2, 2);
            groupBoxEX11.Margin = new System.Windows.Forms.Padding(2);
            groupBoxEX11.Name = "groupBoxEX11";
            groupBoxEX11.Padding = new System.Windows.Forms.Padding(2);
            groupBoxEX11.Size = new System.Drawing.Size(206, 132);
            groupBoxEX11.TabIndex = 4;
            groupBoxEX11.TabStop = false;
            groupBoxEX11.Text = "Preallarme 1";
            //
            // qTimePreall1
            //
            this.qTimePreall1.AutoSize = true;
            this.qTimePreall1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.qTimePreall1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qTimePreall1.Location = new System.Drawing.Point(2, 15);
            this.qTimePreall1.Name = "qTimePreall1";
            this.qTimePreall1.Size = new System.Drawing.Size(202, 115);
            this.qTimePreall1.TabIndex = 1;
            #endregion
            #region | groupBoxEX12 |
            groupBoxEX12.Controls.Add(this.qTimePreall3);
            groupBoxEX12.Location = new System.Drawing.Point(2, 139);
            groupBoxEX12.Margin = new System.Windows.Forms.Padding(2);
            groupBoxEX12.Name = "groupBoxEX12";
            groupBoxEX12.Padding = new System.Windows.Forms.Padding(2);
            groupBoxEX12.Size = new System.Drawing.Size(206, 132);
            groupBoxEX12.TabIndex = 3;
            groupBoxEX12.TabStop = false;
            groupBoxEX12.Text = "Preallarme 3";
            //
            // qTimePreall3
            //
            this.qTimePreall3.AutoSize = true;
            this.qTimePreall3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.qTimePreall3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qTimePreall3.Location = new System.Drawing.Point(2, 15);
            this.qTimePreall3.Name = "qTimePreall3";
            this.qTimePreall3.Size = new System.Drawing.Size(202, 115);
            this.qTimePreall3.TabIndex = 1;
            #endregion
            #endregion

            #endregion
            #region | tabPageEX23 |

            tabPageEX23.Controls.Add(tableLayoutPanel10);
            tabPageEX23.Location = new System.Drawing.Point(4, 4);
            tabPageEX23.Margin = new System.Windows.Forms.Padding(2);
            tabPageEX23.Name = "tabPageEX23";
            tabPageEX23.Size = new System.Drawing.Size(784, 521);
            tabPageEX23.TabIndex = 4;
            tabPageEX23.Text = "Varie";
            //
            // tableLayoutPanel10
            //
            tableLayoutPanel10.ColumnCount = 2;
            tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel10.Controls.Add(this.panel12, 1, 1);
            tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel10.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel10.Margin = new System.Windows.Forms.Padding(2);
            tableLayoutPanel10.Name = "tableLayoutPanel10";
            tableLayoutPanel10.RowCount = 2;
            tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 369F));
            tableLayoutPanel10.Size = new System.Drawing.Size(784, 521);
            tableLayoutPanel10.TabIndex = 2;

            #region | panel12
            panel12.Controls.Add(groupBoxEX17);
            panel12.Controls.Add(groupBoxEX14);
            panel12.Controls.Add(groupBoxEX15);
            panel12.Controls.Add(groupBoxEX16);
            panel12.Controls.Add(label68);
            panel12.Controls.Add(numTempiSopravv);
            panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            panel12.Location = new System.Drawing.Point(10, 18);
            panel12.Margin = new System.Windows.Forms.Padding(2);
            panel12.Name = "panel12";
            panel12.Size = new System.Drawing.Size(772, 501);
            panel12.TabIndex = 4;

            #region | groupBoxEX17 |
            groupBoxEX17.Controls.Add(numTempiLatenza);
            groupBoxEX17.Controls.Add(label65);
            groupBoxEX17.Controls.Add(numTempiPreavvisoPO);
            groupBoxEX17.Controls.Add(label66);
            groupBoxEX17.Controls.Add(numTempiManutenzione);
            groupBoxEX17.Controls.Add(label67);
            groupBoxEX17.Location = new System.Drawing.Point(226, 139);
            groupBoxEX17.Margin = new System.Windows.Forms.Padding(2);
            groupBoxEX17.Name = "groupBoxEX17";
            groupBoxEX17.Padding = new System.Windows.Forms.Padding(2);
            groupBoxEX17.Size = new System.Drawing.Size(220, 132);
            groupBoxEX17.TabIndex = 7;
            groupBoxEX17.TabStop = false;
            groupBoxEX17.Text = "Opzioni 2";
            //
            // numTempiLatenza
            //
            numTempiLatenza.Location = new System.Drawing.Point(166, 69);
            numTempiLatenza.Margin = new System.Windows.Forms.Padding(2);
            numTempiLatenza.Name = "numTempiLatenza";
            numTempiLatenza.Size = new System.Drawing.Size(50, 20);
            numTempiLatenza.TabIndex = 7;
            //
            // label65
            //
            label65.AutoSize = true;
            label65.Location = new System.Drawing.Point(5, 70);
            label65.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label65.Name = "label65";
            label65.Size = new System.Drawing.Size(92, 13);
            label65.TabIndex = 6;
            label65.Text = "Latenza messaggi";
            //
            // numTempiPreavvisoPO
            //
            numTempiPreavvisoPO.Location = new System.Drawing.Point(166, 48);
            numTempiPreavvisoPO.Margin = new System.Windows.Forms.Padding(2);
            numTempiPreavvisoPO.Name = "numTempiPreavvisoPO";
            numTempiPreavvisoPO.Size = new System.Drawing.Size(50, 20);
            numTempiPreavvisoPO.TabIndex = 5;
            //
            // label66
            //
            label66.AutoSize = true;
            label66.Location = new System.Drawing.Point(5, 49);
            label66.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label66.Name = "label66";
            label66.Size = new System.Drawing.Size(72, 13);
            label66.TabIndex = 4;
            label66.Text = "Preavviso PO";
            //
            // numTempiManutenzione
            //
            numTempiManutenzione.Location = new System.Drawing.Point(166, 27);
            numTempiManutenzione.Margin = new System.Windows.Forms.Padding(2);
            numTempiManutenzione.Name = "numTempiManutenzione";
            numTempiManutenzione.Size = new System.Drawing.Size(50, 20);
            numTempiManutenzione.TabIndex = 3;
            //
            // label67
            //
            label67.AutoSize = true;
            label67.Location = new System.Drawing.Point(5, 29);
            label67.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label67.Name = "label67";
            label67.Size = new System.Drawing.Size(108, 13);
            label67.TabIndex = 2;
            label67.Text = "Avviso manutenzione";
            #endregion
            #region | groupBoxEX14 |
            groupBoxEX14.Controls.Add(numTempiBuzzerDoor);
            groupBoxEX14.Controls.Add(label64);
            groupBoxEX14.Controls.Add(numTempiMancRete);
            groupBoxEX14.Controls.Add(label63);
            groupBoxEX14.Controls.Add(numTempiAndZone);
            groupBoxEX14.Controls.Add(label62);
            groupBoxEX14.Controls.Add(numTempiImpulsi);
            groupBoxEX14.Controls.Add(label61);
            groupBoxEX14.Location = new System.Drawing.Point(2, 139);
            groupBoxEX14.Margin = new System.Windows.Forms.Padding(2);
            groupBoxEX14.Name = "groupBoxEX14";
            groupBoxEX14.Padding = new System.Windows.Forms.Padding(2);
            groupBoxEX14.Size = new System.Drawing.Size(220, 132);
            groupBoxEX14.TabIndex = 6;
            groupBoxEX14.TabStop = false;
            groupBoxEX14.Text = "Opzioni 1";
            //
            // numTempiBuzzerDoor
            //
            numTempiBuzzerDoor.Location = new System.Drawing.Point(166, 90);
            numTempiBuzzerDoor.Margin = new System.Windows.Forms.Padding(2);
            numTempiBuzzerDoor.Name = "numTempiBuzzerDoor";
            numTempiBuzzerDoor.Size = new System.Drawing.Size(50, 20);
            numTempiBuzzerDoor.TabIndex = 7;
            //
            // label64
            //
            label64.AutoSize = true;
            label64.Location = new System.Drawing.Point(5, 91);
            label64.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label64.Name = "label64";
            label64.Size = new System.Drawing.Size(65, 13);
            label64.TabIndex = 6;
            label64.Text = "Buzzer Door";
            //
            // numTempiMancRete
            //
            numTempiMancRete.Location = new System.Drawing.Point(166, 69);
            numTempiMancRete.Margin = new System.Windows.Forms.Padding(2);
            numTempiMancRete.Name = "numTempiMancRete";
            numTempiMancRete.Size = new System.Drawing.Size(50, 20);
            numTempiMancRete.TabIndex = 5;
            //
            // label63
            //
            label63.AutoSize = true;
            label63.Location = new System.Drawing.Point(5, 70);
            label63.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label63.Name = "label63";
            label63.Size = new System.Drawing.Size(78, 13);
            label63.TabIndex = 4;
            label63.Text = "Mancanza rete";
            //
            // numTempiAndZone
            //
            numTempiAndZone.Location = new System.Drawing.Point(166, 48);
            numTempiAndZone.Margin = new System.Windows.Forms.Padding(2);
            numTempiAndZone.Name = "numTempiAndZone";
            numTempiAndZone.Size = new System.Drawing.Size(50, 20);
            numTempiAndZone.TabIndex = 3;
            //
            // label62
            //
            label62.AutoSize = true;
            label62.Location = new System.Drawing.Point(5, 50);
            label62.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label62.Name = "label62";
            label62.Size = new System.Drawing.Size(103, 13);
            label62.TabIndex = 2;
            label62.Text = "Tempo di AND zone";
            //
            // numTempiImpulsi
            //
            numTempiImpulsi.Location = new System.Drawing.Point(166, 27);
            numTempiImpulsi.Margin = new System.Windows.Forms.Padding(2);
            numTempiImpulsi.Name = "numTempiImpulsi";
            numTempiImpulsi.Size = new System.Drawing.Size(50, 20);
            numTempiImpulsi.TabIndex = 1;
            //
            // label61
            //
            label61.AutoSize = true;
            label61.Location = new System.Drawing.Point(5, 29);
            label61.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label61.Name = "label61";
            label61.Size = new System.Drawing.Size(74, 13);
            label61.TabIndex = 0;
            label61.Text = "Tempo impulsi";
            #endregion
            #region | groupBoxEX15 |
            groupBoxEX15.Controls.Add(this.qTimeOCTamper);
            groupBoxEX15.Location = new System.Drawing.Point(226, 3);
            groupBoxEX15.Margin = new System.Windows.Forms.Padding(2);
            groupBoxEX15.Name = "groupBoxEX15";
            groupBoxEX15.Padding = new System.Windows.Forms.Padding(2);
            groupBoxEX15.Size = new System.Drawing.Size(220, 132);
            groupBoxEX15.TabIndex = 5;
            groupBoxEX15.TabStop = false;
            groupBoxEX15.Text = "OC Tamper";
            //
            // qTimeOCTamper
            //
            this.qTimeOCTamper.AutoSize = true;
            this.qTimeOCTamper.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.qTimeOCTamper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qTimeOCTamper.Location = new System.Drawing.Point(2, 15);
            this.qTimeOCTamper.Name = "qTimeOCTamper";
            this.qTimeOCTamper.Size = new System.Drawing.Size(216, 115);
            this.qTimeOCTamper.TabIndex = 1;
            #endregion
            #region | groupBoxEX16 |
            groupBoxEX16.Controls.Add(this.qTimeBuzzer);
            groupBoxEX16.Location = new System.Drawing.Point(2, 2);
            groupBoxEX16.Margin = new System.Windows.Forms.Padding(2);
            groupBoxEX16.Name = "groupBoxEX16";
            groupBoxEX16.Padding = new System.Windows.Forms.Padding(2);
            groupBoxEX16.Size = new System.Drawing.Size(220, 132);
            groupBoxEX16.TabIndex = 4;
            groupBoxEX16.TabStop = false;
            groupBoxEX16.Text = "Buzzer";
            //
            // qTimeBuzzer
            //
            this.qTimeBuzzer.AutoSize = true;
            this.qTimeBuzzer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.qTimeBuzzer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qTimeBuzzer.Location = new System.Drawing.Point(2, 15);
            this.qTimeBuzzer.Name = "qTimeBuzzer";
            this.qTimeBuzzer.Size = new System.Drawing.Size(216, 115);
            this.qTimeBuzzer.TabIndex = 1;
            #endregion
            #region | label68 |
            label68.AutoSize = true;
            label68.Location = new System.Drawing.Point(552, 204);
            label68.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label68.Name = "label68";
            label68.Size = new System.Drawing.Size(78, 13);
            label68.TabIndex = 0;
            label68.Text = "Sopravvivenza";
            label68.Visible = false;
            #endregion
            #region | numTempiSopravv |
            numTempiSopravv.Location = new System.Drawing.Point(645, 202);
            numTempiSopravv.Margin = new System.Windows.Forms.Padding(2);
            numTempiSopravv.Name = "numTempiSopravv";
            numTempiSopravv.Size = new System.Drawing.Size(50, 20);
            numTempiSopravv.TabIndex = 1;
            numTempiSopravv.Visible = false;
            #endregion
            #endregion

            #endregion
            #region | tabPageCodici |
            tabPageCodici.Controls.Add(tabControlEX1);
            tabPageCodici.Location = new System.Drawing.Point(4, 46);
            tabPageCodici.Margin = new System.Windows.Forms.Padding(2);
            tabPageCodici.Name = "tabPageCodici";
            tabPageCodici.Size = new System.Drawing.Size(792, 550);
            tabPageCodici.TabIndex = 7;
            tabPageCodici.Text = "Codici";
            //
            // tabControlEX1
            //
            tabControlEX1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            tabControlEX1.Appearance = TabAppearanceEX.System;
            tabControlEX1.Controls.Add(tabPageEX6);
            tabControlEX1.Controls.Add(tabPageEX11);
            tabControlEX1.Controls.Add(tabPageEX8);
            tabControlEX1.Controls.Add(tabPageEX12);
            tabControlEX1.Controls.Add(tabPageEX19);
            tabControlEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlEX1.Location = new System.Drawing.Point(0, 0);
            tabControlEX1.Margin = new System.Windows.Forms.Padding(2);
            tabControlEX1.Name = "tabControlEX1";
            tabControlEX1.SelectedIndex = 0;
            tabControlEX1.Size = new System.Drawing.Size(792, 550);
            tabControlEX1.TabIndex = 1;
            tabControlEX1.UseVisualStyles = false;

            #region | tabPageEX6 |
            tabPageEX6.Controls.Add(tableLayoutPanel2);
            tabPageEX6.Location = new System.Drawing.Point(4, 4);
            tabPageEX6.Margin = new System.Windows.Forms.Padding(2);
            tabPageEX6.Name = "tabPageEX6";
            tabPageEX6.Size = new System.Drawing.Size(784, 521);
            tabPageEX6.TabIndex = 0;
            tabPageEX6.Text = "Codici Cliente";
            //
            // tableLayoutPanel2
            //
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(panel1, 0, 0);
            tableLayoutPanel2.Controls.Add(lstNumCodiceCliente, 0, 1);
            tableLayoutPanel2.Controls.Add(panel6, 1, 1);
            tableLayoutPanel2.Controls.Add(panel21, 1, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new System.Drawing.Size(784, 521);
            tableLayoutPanel2.TabIndex = 0;
			    
            #region | panel1
            panel1.Controls.Add(this.label45);
            panel1.Controls.Add(this.btnFastCodici);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(2, 2);
            panel1.Margin = new System.Windows.Forms.Padding(2);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(196, 16);
            panel1.TabIndex = 10;

            #region | label45
            label45.AutoSize = true;
            label45.Dock = System.Windows.Forms.DockStyle.Left;
            label45.Location = new System.Drawing.Point(0, 0);
            label45.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(55, 13);
            label45.TabIndex = 0;
            label45.Text = "Codice N°";
            #endregion
            #region | btnFastCodici
            btnFastCodici.Dock = System.Windows.Forms.DockStyle.Right;
            btnFastCodici.Image = global::Xtream6.Properties.Resources.cache;
            btnFastCodici.Location = new System.Drawing.Point(136, 0);
            btnFastCodici.Margin = new System.Windows.Forms.Padding(2);
            btnFastCodici.Name = "btnFastCodici";
            btnFastCodici.Size = new System.Drawing.Size(60, 16);
            btnFastCodici.TabIndex = 21;
            btnFastCodici.UseVisualStyleBackColor = true;
            btnFastCodici.Click += new System.EventHandler(this.btnFastCodici_Click);
            #endregion

            #endregion
            #region | lstNumCodiceCliente
            lstNumCodiceCliente.Dock = System.Windows.Forms.DockStyle.Fill;
            lstNumCodiceCliente.FormattingEnabled = true;
            lstNumCodiceCliente.Location = new System.Drawing.Point(2, 22);
            lstNumCodiceCliente.Margin = new System.Windows.Forms.Padding(2);
            lstNumCodiceCliente.Name = "lstNumCodiceCliente";
            lstNumCodiceCliente.Size = new System.Drawing.Size(196, 485);
            lstNumCodiceCliente.TabIndex = 1;
            #endregion
            #region | panel6
            panel6.AutoScroll = true;
            panel6.Controls.Add(grp_code_macro);
            panel6.Controls.Add(label49);
            panel6.Controls.Add(groupBox24);
            panel6.Controls.Add(label51);
            panel6.Controls.Add(chkLstAttributiCodiceCliente);
            panel6.Controls.Add(chkLstSettUtente);
            panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            panel6.Location = new System.Drawing.Point(202, 22);
            panel6.Margin = new System.Windows.Forms.Padding(2);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(580, 497);
            panel6.TabIndex = 3;
            
            #region | grp_code_macro
            grp_code_macro.Controls.Add(chkA300PeD);
            grp_code_macro.Controls.Add(chkA300ArC);
            grp_code_macro.Controls.Add(chkA300HoB);
            grp_code_macro.Controls.Add(chkA300OnA);
            grp_code_macro.Controls.Add(this.numKeyMacroD);
            grp_code_macro.Controls.Add(this.numKeyMacroC);
            grp_code_macro.Controls.Add(this.numKeyMacroB);
            grp_code_macro.Controls.Add(this.numKeyMacroA);
            grp_code_macro.Controls.Add(this.lblMd);
            grp_code_macro.Controls.Add(this.lblMc);
            grp_code_macro.Controls.Add(this.lblMb);
            grp_code_macro.Controls.Add(this.lblMa);
            grp_code_macro.Location = new System.Drawing.Point(3, 343);
            grp_code_macro.Name = "grp_code_macro";
            grp_code_macro.Size = new System.Drawing.Size(244, 143);
            grp_code_macro.TabIndex = 11;
            grp_code_macro.TabStop = false;
            grp_code_macro.Text = "Macro";
            //
            // chkA300PeD
            //
            this.chkA300PeD.AutoSize = true;
            this.chkA300PeD.Location = new System.Drawing.Point(118, 108);
            this.chkA300PeD.Name = "chkA300PeD";
            this.chkA300PeD.Size = new System.Drawing.Size(118, 17);
            this.chkA300PeD.TabIndex = 18;
            this.chkA300PeD.Text = "Macro A300 PE->D";
            this.chkA300PeD.UseVisualStyleBackColor = true;
            //
            // chkA300ArC
            //
            this.chkA300ArC.AutoSize = true;
            this.chkA300ArC.Location = new System.Drawing.Point(118, 80);
            this.chkA300ArC.Name = "chkA300ArC";
            this.chkA300ArC.Size = new System.Drawing.Size(118, 17);
            this.chkA300ArC.TabIndex = 17;
            this.chkA300ArC.Text = "Macro A300 AR->C";
            this.chkA300ArC.UseVisualStyleBackColor = true;
            //
            // chkA300HoB
            //
            this.chkA300HoB.AutoSize = true;
            this.chkA300HoB.Location = new System.Drawing.Point(118, 52);
            this.chkA300HoB.Name = "chkA300HoB";
            this.chkA300HoB.Size = new System.Drawing.Size(119, 17);
            this.chkA300HoB.TabIndex = 16;
            this.chkA300HoB.Text = "Macro A300 HO->B";
            this.chkA300HoB.UseVisualStyleBackColor = true;
            //
            // chkA300OnA
            //
            this.chkA300OnA.AutoSize = true;
            this.chkA300OnA.Location = new System.Drawing.Point(119, 24);
            this.chkA300OnA.Name = "chkA300OnA";
            this.chkA300OnA.Size = new System.Drawing.Size(119, 17);
            this.chkA300OnA.TabIndex = 15;
            this.chkA300OnA.Text = "Macro A300 ON->A";
            this.chkA300OnA.UseVisualStyleBackColor = true;
            //
            // numKeyMacroD
            //
            this.numKeyMacroD.Location = new System.Drawing.Point(60, 107);
            this.numKeyMacroD.Margin = new System.Windows.Forms.Padding(2);
            this.numKeyMacroD.Name = "numKeyMacroD";
            this.numKeyMacroD.Size = new System.Drawing.Size(45, 20);
            this.numKeyMacroD.TabIndex = 10;
            //
            // numKeyMacroC
            //
            this.numKeyMacroC.Location = new System.Drawing.Point(60, 79);
            this.numKeyMacroC.Margin = new System.Windows.Forms.Padding(2);
            this.numKeyMacroC.Name = "numKeyMacroC";
            this.numKeyMacroC.Size = new System.Drawing.Size(45, 20);
            this.numKeyMacroC.TabIndex = 9;
            //
            // numKeyMacroB
            //
            this.numKeyMacroB.Location = new System.Drawing.Point(60, 51);
            this.numKeyMacroB.Margin = new System.Windows.Forms.Padding(2);
            this.numKeyMacroB.Name = "numKeyMacroB";
            this.numKeyMacroB.Size = new System.Drawing.Size(45, 20);
            this.numKeyMacroB.TabIndex = 8;
            //
            // numKeyMacroA
            //
            this.numKeyMacroA.Location = new System.Drawing.Point(60, 23);
            this.numKeyMacroA.Margin = new System.Windows.Forms.Padding(2);
            this.numKeyMacroA.Name = "numKeyMacroA";
            this.numKeyMacroA.Size = new System.Drawing.Size(45, 20);
            this.numKeyMacroA.TabIndex = 7;
            //
            // lblMd
            //
            this.lblMd.AutoSize = true;
            this.lblMd.Location = new System.Drawing.Point(5, 109);
            this.lblMd.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMd.Name = "lblMd";
            this.lblMd.Size = new System.Drawing.Size(48, 13);
            this.lblMd.TabIndex = 6;
            this.lblMd.Text = "Macro D";
            //
            // lblMc
            //
            this.lblMc.AutoSize = true;
            this.lblMc.Location = new System.Drawing.Point(5, 81);
            this.lblMc.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMc.Name = "lblMc";
            this.lblMc.Size = new System.Drawing.Size(47, 13);
            this.lblMc.TabIndex = 5;
            this.lblMc.Text = "Macro C";
            //
            // lblMb
            //
            this.lblMb.AutoSize = true;
            this.lblMb.Location = new System.Drawing.Point(5, 53);
            this.lblMb.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMb.Name = "lblMb";
            this.lblMb.Size = new System.Drawing.Size(47, 13);
            this.lblMb.TabIndex = 4;
            this.lblMb.Text = "Macro B";
            //
            // lblMa
            //
            this.lblMa.AutoSize = true;
            this.lblMa.Location = new System.Drawing.Point(5, 25);
            this.lblMa.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMa.Name = "lblMa";
            this.lblMa.Size = new System.Drawing.Size(47, 13);
            this.lblMa.TabIndex = 3;
            this.lblMa.Text = "Macro A";
            #endregion
            #region | label49
            label49.AutoSize = true;
            label49.Location = new System.Drawing.Point(248, 2);
            label49.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label49.Name = "label49";
            label49.Size = new System.Drawing.Size(89, 13);
            label49.TabIndex = 2;
            label49.Text = "Settore associato";
            #endregion
            #region | groupBox24 |
            groupBox24.Controls.Add(btnSetCodeCliente);
            groupBox24.Controls.Add(label109);
            groupBox24.Controls.Add(txtStringaUtente);
            groupBox24.Controls.Add(numProfiloCodiceUtente);
            groupBox24.Controls.Add(label52);
            groupBox24.Controls.Add(txtStringaCodiceUtente);
            groupBox24.Controls.Add(label50);
            groupBox24.Location = new System.Drawing.Point(2, 2);
            groupBox24.Margin = new System.Windows.Forms.Padding(2);
            groupBox24.Name = "groupBox24";
            groupBox24.Padding = new System.Windows.Forms.Padding(2);
            groupBox24.Size = new System.Drawing.Size(247, 144);
            groupBox24.TabIndex = 9;
            groupBox24.TabStop = false;
            groupBox24.Text = "Opzioni";
            //
            // btnSetCodeCliente
            //
            btnSetCodeCliente.Image = global::Xtream6.Properties.Resources.kgpg_import;
            btnSetCodeCliente.Location = new System.Drawing.Point(154, 74);
            btnSetCodeCliente.Margin = new System.Windows.Forms.Padding(2);
            btnSetCodeCliente.Name = "btnSetCodeCliente";
            btnSetCodeCliente.Size = new System.Drawing.Size(43, 20);
            btnSetCodeCliente.TabIndex = 10;
            btnSetCodeCliente.UseVisualStyleBackColor = true;
            btnSetCodeCliente.Click += new System.EventHandler(this.btnSetCodeCliente_Click);
            //
            // label109
            //
            label109.AutoSize = true;
            label109.Location = new System.Drawing.Point(5, 16);
            label109.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label109.Name = "label109";
            label109.Size = new System.Drawing.Size(75, 13);
            label109.TabIndex = 9;
            label109.Text = "Stringa Utente";
            //
            // txtStringaUtente
            //
            txtStringaUtente.Location = new System.Drawing.Point(7, 30);
            txtStringaUtente.Margin = new System.Windows.Forms.Padding(2);
            txtStringaUtente.Name = "txtStringaUtente";
            txtStringaUtente.Size = new System.Drawing.Size(143, 20);
            txtStringaUtente.TabIndex = 8;
            //
            // numProfiloCodiceUtente
            //
            numProfiloCodiceUtente.Location = new System.Drawing.Point(105, 122);
            numProfiloCodiceUtente.Margin = new System.Windows.Forms.Padding(2);
            numProfiloCodiceUtente.Name = "numProfiloCodiceUtente";
            numProfiloCodiceUtente.Size = new System.Drawing.Size(45, 20);
            numProfiloCodiceUtente.TabIndex = 3;
            //
            // label52
            //
            label52.AutoSize = true;
            label52.Location = new System.Drawing.Point(5, 59);
            label52.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label52.Name = "label52";
            label52.Size = new System.Drawing.Size(75, 13);
            label52.TabIndex = 7;
            label52.Text = "Codice Utente";
            //
            // txtStringaCodiceUtente
            //
            txtStringaCodiceUtente.Location = new System.Drawing.Point(7, 74);
            txtStringaCodiceUtente.Margin = new System.Windows.Forms.Padding(2);
            txtStringaCodiceUtente.Name = "txtStringaCodiceUtente";
            txtStringaCodiceUtente.ReadOnly = true;
            txtStringaCodiceUtente.Size = new System.Drawing.Size(143, 20);
            txtStringaCodiceUtente.TabIndex = 6;
            txtStringaCodiceUtente.UseSystemPasswordChar = true;
            //
            // label50
            //
            label50.AutoSize = true;
            label50.Location = new System.Drawing.Point(5, 124);
            label50.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label50.Name = "label50";
            label50.Size = new System.Drawing.Size(75, 13);
            label50.TabIndex = 2;
            label50.Text = "Numero profilo";
            #endregion
            #region | label51
            label51.AutoSize = true;
            label51.Location = new System.Drawing.Point(2, 173);
            label51.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label51.Name = "label51";
            label51.Size = new System.Drawing.Size(42, 13);
            label51.TabIndex = 5;
            label51.Text = "Attributi";
            #endregion
            #region | chkLstAttributiCodiceCliente
            chkLstAttributiCodiceCliente.CheckOnClick = true;
            chkLstAttributiCodiceCliente.FormattingEnabled = true;
            chkLstAttributiCodiceCliente.Location = new System.Drawing.Point(5, 196);
            chkLstAttributiCodiceCliente.Margin = new System.Windows.Forms.Padding(2);
            chkLstAttributiCodiceCliente.Name = "chkLstAttributiCodiceCliente";
            chkLstAttributiCodiceCliente.Size = new System.Drawing.Size(244, 139);
            chkLstAttributiCodiceCliente.TabIndex = 4;
            #endregion
            #region | chkLstSettUtente
            chkLstSettUtente.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            chkLstSettUtente.CheckOnClick = true;
            chkLstSettUtente.FormattingEnabled = true;
            chkLstSettUtente.Location = new System.Drawing.Point(251, 17);
            chkLstSettUtente.Margin = new System.Windows.Forms.Padding(2);
            chkLstSettUtente.MultiColumn = true;
            chkLstSettUtente.Name = "chkLstSettUtente";
            chkLstSettUtente.Size = new System.Drawing.Size(327, 469);
            chkLstSettUtente.TabIndex = 0;
            #endregion

            #endregion
            #region | panel21
            panel21.Controls.Add(this.btnCopyParU);
            panel21.Dock = System.Windows.Forms.DockStyle.Fill;
            panel21.Location = new System.Drawing.Point(203, 3);
            panel21.Name = "panel21";
            panel21.Size = new System.Drawing.Size(578, 14);
            panel21.TabIndex = 11;

            #region | btnCopyParU
            btnCopyParU.Dock = System.Windows.Forms.DockStyle.Right;
            btnCopyParU.Image = global::Xtream6.Properties.Resources.redo;
            btnCopyParU.Location = new System.Drawing.Point(503, 0);
            btnCopyParU.Name = "btnCopyParU";
            btnCopyParU.Size = new System.Drawing.Size(75, 14);
            btnCopyParU.TabIndex = 22;
            this.toolTip.SetToolTip(this.btnCopyParU, "Copia parametri utente...");
            btnCopyParU.UseVisualStyleBackColor = true;
            btnCopyParU.Click += new System.EventHandler(this.btnCopyParU_Click);
            #endregion

            #endregion

            #endregion
            #region | tabPageEX11 |
            tabPageEX11.Controls.Add(tableLayoutPanel3);
            tabPageEX11.Location = new System.Drawing.Point(4, 4);
            tabPageEX11.Margin = new System.Windows.Forms.Padding(2);
            tabPageEX11.Name = "tabPageEX11";
            tabPageEX11.Size = new System.Drawing.Size(784, 521);
            tabPageEX11.TabIndex = 1;
            tabPageEX11.Text = "Profili utente";
            //
            // tableLayoutPanel3
            //
            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.Controls.Add(panel7, 1, 1);
            tableLayoutPanel3.Controls.Add(lstProfiloUtente, 0, 1);
            tableLayoutPanel3.Controls.Add(label53, 0, 0);
            tableLayoutPanel3.Controls.Add(label54, 1, 0);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(2);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 2;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.Size = new System.Drawing.Size(784, 521);
            tableLayoutPanel3.TabIndex = 0;
			    
            #region | panel7
            panel7.Controls.Add(groupBox22);
            panel7.Controls.Add(groupBox29);
            panel7.Controls.Add(groupBox28);
            panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            panel7.Location = new System.Drawing.Point(202, 22);
            panel7.Margin = new System.Windows.Forms.Padding(2);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(580, 497);
            panel7.TabIndex = 1;

            #region | groupBox22
            groupBox22.Controls.Add(label75);
            groupBox22.Controls.Add(cmbCodiciStatoStettori);
            groupBox22.Location = new System.Drawing.Point(233, 280);
            groupBox22.Name = "groupBox22";
            groupBox22.Size = new System.Drawing.Size(231, 94);
            groupBox22.TabIndex = 2;
            groupBox22.TabStop = false;
            groupBox22.Text = "Visualizza stato settori";
            //
            // label75
            //
            label75.AutoSize = true;
            label75.Location = new System.Drawing.Point(6, 18);
            label75.Name = "label75";
            label75.Size = new System.Drawing.Size(63, 13);
            label75.TabIndex = 2;
            label75.Text = "Stato settori";
            //
            // cmbCodiciStatoStettori
            //
            cmbCodiciStatoStettori.FormattingEnabled = true;
            cmbCodiciStatoStettori.Location = new System.Drawing.Point(75, 15);
            cmbCodiciStatoStettori.Name = "cmbCodiciStatoStettori";
            cmbCodiciStatoStettori.Size = new System.Drawing.Size(147, 21);
            cmbCodiciStatoStettori.TabIndex = 2;
            #endregion
            #region | groupBox29
            groupBox29.Controls.Add(numOcEmergParUtente);
            groupBox29.Controls.Add(label56);
            groupBox29.Controls.Add(numOcParUtente);
            groupBox29.Controls.Add(label55);
            groupBox29.Location = new System.Drawing.Point(2, 280);
            groupBox29.Margin = new System.Windows.Forms.Padding(2);
            groupBox29.Name = "groupBox29";
            groupBox29.Padding = new System.Windows.Forms.Padding(2);
            groupBox29.Size = new System.Drawing.Size(226, 94);
            groupBox29.TabIndex = 1;
            groupBox29.TabStop = false;
            groupBox29.Text = "OC";
            //
            // numOcEmergParUtente
            //
            numOcEmergParUtente.Location = new System.Drawing.Point(168, 41);
            numOcEmergParUtente.Margin = new System.Windows.Forms.Padding(2);
            numOcEmergParUtente.Name = "numOcEmergParUtente";
            numOcEmergParUtente.Size = new System.Drawing.Size(54, 20);
            numOcEmergParUtente.TabIndex = 3;
            //
            // label56
            //
            label56.AutoSize = true;
            label56.Location = new System.Drawing.Point(5, 43);
            label56.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label56.Name = "label56";
            label56.Size = new System.Drawing.Size(119, 13);
            label56.TabIndex = 2;
            label56.Text = "O.C. Utente Emergenza";
            //
            // numOcParUtente
            //
            numOcParUtente.Location = new System.Drawing.Point(168, 17);
            numOcParUtente.Margin = new System.Windows.Forms.Padding(2);
            numOcParUtente.Name = "numOcParUtente";
            numOcParUtente.Size = new System.Drawing.Size(54, 20);
            numOcParUtente.TabIndex = 1;
            //
            // label55
            //
            label55.AutoSize = true;
            label55.Location = new System.Drawing.Point(5, 18);
            label55.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label55.Name = "label55";
            label55.Size = new System.Drawing.Size(63, 13);
            label55.TabIndex = 0;
            label55.Text = "O.C. Utente";
            #endregion
            #region | groupBox28
            groupBox28.Controls.Add(chkLstProfiliUtenteOpzioni4);
            groupBox28.Controls.Add(chkLstProfiliUtenteOpzioni3);
            groupBox28.Controls.Add(chkLstProfiliUtenteOpzioni2);
            groupBox28.Controls.Add(chkLstProfiliUtenteOpzioni1);
            groupBox28.Location = new System.Drawing.Point(2, 0);
            groupBox28.Margin = new System.Windows.Forms.Padding(2);
            groupBox28.Name = "groupBox28";
            groupBox28.Padding = new System.Windows.Forms.Padding(2);
            groupBox28.Size = new System.Drawing.Size(462, 275);
            groupBox28.TabIndex = 0;
            groupBox28.TabStop = false;
            //
            // chkLstProfiliUtenteOpzioni4
            //
            chkLstProfiliUtenteOpzioni4.CheckOnClick = true;
            chkLstProfiliUtenteOpzioni4.FormattingEnabled = true;
            chkLstProfiliUtenteOpzioni4.Location = new System.Drawing.Point(231, 142);
            chkLstProfiliUtenteOpzioni4.Margin = new System.Windows.Forms.Padding(2);
            chkLstProfiliUtenteOpzioni4.Name = "chkLstProfiliUtenteOpzioni4";
            chkLstProfiliUtenteOpzioni4.Size = new System.Drawing.Size(222, 124);
            chkLstProfiliUtenteOpzioni4.TabIndex = 3;
            //
            // chkLstProfiliUtenteOpzioni3
            //
            chkLstProfiliUtenteOpzioni3.CheckOnClick = true;
            chkLstProfiliUtenteOpzioni3.FormattingEnabled = true;
            chkLstProfiliUtenteOpzioni3.Location = new System.Drawing.Point(5, 142);
            chkLstProfiliUtenteOpzioni3.Margin = new System.Windows.Forms.Padding(2);
            chkLstProfiliUtenteOpzioni3.Name = "chkLstProfiliUtenteOpzioni3";
            chkLstProfiliUtenteOpzioni3.Size = new System.Drawing.Size(222, 124);
            chkLstProfiliUtenteOpzioni3.TabIndex = 2;
            //
            // chkLstProfiliUtenteOpzioni2
            //
            chkLstProfiliUtenteOpzioni2.CheckOnClick = true;
            chkLstProfiliUtenteOpzioni2.FormattingEnabled = true;
            chkLstProfiliUtenteOpzioni2.Location = new System.Drawing.Point(231, 14);
            chkLstProfiliUtenteOpzioni2.Margin = new System.Windows.Forms.Padding(2);
            chkLstProfiliUtenteOpzioni2.Name = "chkLstProfiliUtenteOpzioni2";
            chkLstProfiliUtenteOpzioni2.Size = new System.Drawing.Size(222, 124);
            chkLstProfiliUtenteOpzioni2.TabIndex = 1;
            //
            // chkLstProfiliUtenteOpzioni1
            //
            chkLstProfiliUtenteOpzioni1.CheckOnClick = true;
            chkLstProfiliUtenteOpzioni1.FormattingEnabled = true;
            chkLstProfiliUtenteOpzioni1.Location = new System.Drawing.Point(5, 14);
            chkLstProfiliUtenteOpzioni1.Margin = new System.Windows.Forms.Padding(2);
            chkLstProfiliUtenteOpzioni1.Name = "chkLstProfiliUtenteOpzioni1";
            chkLstProfiliUtenteOpzioni1.Size = new System.Drawing.Size(222, 124);
            chkLstProfiliUtenteOpzioni1.TabIndex = 0;
            #endregion

            #endregion
            #region | lstProfiloUtente
            lstProfiloUtente.Dock = System.Windows.Forms.DockStyle.Fill;
            lstProfiloUtente.FormattingEnabled = true;
            lstProfiloUtente.Location = new System.Drawing.Point(2, 22);
            lstProfiloUtente.Margin = new System.Windows.Forms.Padding(2);
            lstProfiloUtente.Name = "lstProfiloUtente";
            lstProfiloUtente.Size = new System.Drawing.Size(196, 485);
            lstProfiloUtente.TabIndex = 0;
            #endregion
            #region | label53
            label53.Anchor = (((AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            label53.AutoSize = true;
            label53.Location = new System.Drawing.Point(2, 7);
            label53.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label53.Name = "label53";
            label53.Size = new System.Drawing.Size(76, 13);
            label53.TabIndex = 1;
            label53.Text = "Numero Profilo";
            #endregion
            #region | label54
            label54.Anchor = (((AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            label54.AutoSize = true;
            label54.Location = new System.Drawing.Point(202, 7);
            label54.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label54.Name = "label54";
            label54.Size = new System.Drawing.Size(42, 13);
            label54.TabIndex = 1;
            label54.Text = "Opzioni";
            #endregion

            #endregion
            #region | tabPageEX8 |
            tabPageEX8.Controls.Add(tableLayoutPanel4);
            tabPageEX8.Location = new System.Drawing.Point(4, 4);
            tabPageEX8.Margin = new System.Windows.Forms.Padding(2);
            tabPageEX8.Name = "tabPageEX8";
            tabPageEX8.Size = new System.Drawing.Size(784, 521);
            tabPageEX8.TabIndex = 2;
            tabPageEX8.Text = "Codici Installatore";
            //
            // tableLayoutPanel4
            //
            tableLayoutPanel4.ColumnCount = 2;
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.Controls.Add(groupBox30, 1, 1);
            tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(2);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 2;
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.Size = new System.Drawing.Size(784, 521);
            tableLayoutPanel4.TabIndex = 1;

            #region | groupBox30
            groupBox30.Controls.Add(btnSetCodeInstallatore);
            groupBox30.Controls.Add(chkProgSeAccesa);
            groupBox30.Controls.Add(txtCodiceInstallatore);
            groupBox30.Controls.Add(label57);
            groupBox30.Location = new System.Drawing.Point(10, 10);
            groupBox30.Margin = new System.Windows.Forms.Padding(2);
            groupBox30.Name = "groupBox30";
            groupBox30.Padding = new System.Windows.Forms.Padding(2);
            groupBox30.Size = new System.Drawing.Size(264, 138);
            groupBox30.TabIndex = 0;
            groupBox30.TabStop = false;
            groupBox30.Text = "Parametri installatore";
            //
            // btnSetCodeInstallatore
            //
            btnSetCodeInstallatore.Image = global::Xtream6.Properties.Resources.kgpg_import;
            btnSetCodeInstallatore.Location = new System.Drawing.Point(210, 26);
            btnSetCodeInstallatore.Margin = new System.Windows.Forms.Padding(2);
            btnSetCodeInstallatore.Name = "btnSetCodeInstallatore";
            btnSetCodeInstallatore.Size = new System.Drawing.Size(30, 18);
            btnSetCodeInstallatore.TabIndex = 11;
            btnSetCodeInstallatore.UseVisualStyleBackColor = true;
            btnSetCodeInstallatore.Click += new System.EventHandler(this.btnSetCodeInstallatore_Click);
            //
            // chkProgSeAccesa
            //
            chkProgSeAccesa.AutoSize = true;
            chkProgSeAccesa.Location = new System.Drawing.Point(102, 62);
            chkProgSeAccesa.Margin = new System.Windows.Forms.Padding(2);
            chkProgSeAccesa.Name = "chkProgSeAccesa";
            chkProgSeAccesa.Size = new System.Drawing.Size(147, 17);
            chkProgSeAccesa.TabIndex = 2;
            chkProgSeAccesa.Text = "Programmabile se accesa";
            chkProgSeAccesa.UseVisualStyleBackColor = true;
            //
            // txtCodiceInstallatore
            //
            txtCodiceInstallatore.Location = new System.Drawing.Point(102, 27);
            txtCodiceInstallatore.Margin = new System.Windows.Forms.Padding(2);
            txtCodiceInstallatore.Name = "txtCodiceInstallatore";
            txtCodiceInstallatore.ReadOnly = true;
            txtCodiceInstallatore.Size = new System.Drawing.Size(104, 20);
            txtCodiceInstallatore.TabIndex = 1;
            txtCodiceInstallatore.UseSystemPasswordChar = true;
            //
            // label57
            //
            label57.AutoSize = true;
            label57.Location = new System.Drawing.Point(5, 30);
            label57.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label57.Name = "label57";
            label57.Size = new System.Drawing.Size(94, 13);
            label57.TabIndex = 0;
            label57.Text = "Codice Installatore";
            #endregion
            #endregion
            #region | tabPageEX12 |
            tabPageEX12.Controls.Add(tableLayoutPanel5);
            tabPageEX12.Location = new System.Drawing.Point(4, 4);
            tabPageEX12.Margin = new System.Windows.Forms.Padding(2);
            tabPageEX12.Name = "tabPageEX12";
            tabPageEX12.Size = new System.Drawing.Size(784, 521);
            tabPageEX12.TabIndex = 3;
            tabPageEX12.Text = "Codici Servizio";
            //
            // tableLayoutPanel5
            //
            tableLayoutPanel5.ColumnCount = 2;
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel5.Controls.Add(groupBox32, 1, 1);
            tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(2);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 2;
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel5.Size = new System.Drawing.Size(784, 521);
            tableLayoutPanel5.TabIndex = 1;
			    
            #region | groupBox32
            groupBox32.Controls.Add(btnSetCodeProgr);
            groupBox32.Controls.Add(btnSetCodeAccesso);
            groupBox32.Controls.Add(btnSetCodeComunicazione);
            groupBox32.Controls.Add(txtCodiceProgrammazione);
            groupBox32.Controls.Add(label60);
            groupBox32.Controls.Add(txtCodiceAccesso);
            groupBox32.Controls.Add(label58);
            groupBox32.Controls.Add(txtCodiceComunicazione);
            groupBox32.Controls.Add(label59);
            groupBox32.Location = new System.Drawing.Point(10, 10);
            groupBox32.Margin = new System.Windows.Forms.Padding(2);
            groupBox32.Name = "groupBox32";
            groupBox32.Padding = new System.Windows.Forms.Padding(2);
            groupBox32.Size = new System.Drawing.Size(299, 138);
            groupBox32.TabIndex = 2;
            groupBox32.TabStop = false;
            groupBox32.Text = "Codici di servizio";
            //
            // btnSetCodeProgr
            //
            btnSetCodeProgr.Image = global::Xtream6.Properties.Resources.kgpg_import;
            btnSetCodeProgr.Location = new System.Drawing.Point(258, 67);
            btnSetCodeProgr.Margin = new System.Windows.Forms.Padding(2);
            btnSetCodeProgr.Name = "btnSetCodeProgr";
            btnSetCodeProgr.Size = new System.Drawing.Size(30, 18);
            btnSetCodeProgr.TabIndex = 14;
            btnSetCodeProgr.UseVisualStyleBackColor = true;
            btnSetCodeProgr.Click += new System.EventHandler(this.btnSetCodeProgr_Click);
            //
            // btnSetCodeAccesso
            //
            btnSetCodeAccesso.Image = global::Xtream6.Properties.Resources.kgpg_import;
            btnSetCodeAccesso.Location = new System.Drawing.Point(258, 46);
            btnSetCodeAccesso.Margin = new System.Windows.Forms.Padding(2);
            btnSetCodeAccesso.Name = "btnSetCodeAccesso";
            btnSetCodeAccesso.Size = new System.Drawing.Size(30, 18);
            btnSetCodeAccesso.TabIndex = 13;
            btnSetCodeAccesso.UseVisualStyleBackColor = true;
            btnSetCodeAccesso.Click += new System.EventHandler(this.btnSetCodeAccesso_Click);
            //
            // btnSetCodeComunicazione
            //
            btnSetCodeComunicazione.Image = global::Xtream6.Properties.Resources.kgpg_import;
            btnSetCodeComunicazione.Location = new System.Drawing.Point(258, 26);
            btnSetCodeComunicazione.Margin = new System.Windows.Forms.Padding(2);
            btnSetCodeComunicazione.Name = "btnSetCodeComunicazione";
            btnSetCodeComunicazione.Size = new System.Drawing.Size(30, 18);
            btnSetCodeComunicazione.TabIndex = 12;
            btnSetCodeComunicazione.UseVisualStyleBackColor = true;
            btnSetCodeComunicazione.Click += new System.EventHandler(this.btnSetCodeComunicazione_Click);
            //
            // txtCodiceProgrammazione
            //
            txtCodiceProgrammazione.Location = new System.Drawing.Point(150, 69);
            txtCodiceProgrammazione.Margin = new System.Windows.Forms.Padding(2);
            txtCodiceProgrammazione.Name = "txtCodiceProgrammazione";
            txtCodiceProgrammazione.ReadOnly = true;
            txtCodiceProgrammazione.Size = new System.Drawing.Size(104, 20);
            txtCodiceProgrammazione.TabIndex = 5;
            txtCodiceProgrammazione.UseSystemPasswordChar = true;
            //
            // label60
            //
            label60.AutoSize = true;
            label60.Location = new System.Drawing.Point(5, 71);
            label60.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label60.Name = "label60";
            label60.Size = new System.Drawing.Size(131, 13);
            label60.TabIndex = 4;
            label60.Text = "Codice di programmazione";
            //
            // txtCodiceAccesso
            //
            txtCodiceAccesso.Location = new System.Drawing.Point(150, 48);
            txtCodiceAccesso.Margin = new System.Windows.Forms.Padding(2);
            txtCodiceAccesso.Name = "txtCodiceAccesso";
            txtCodiceAccesso.ReadOnly = true;
            txtCodiceAccesso.Size = new System.Drawing.Size(104, 20);
            txtCodiceAccesso.TabIndex = 3;
            txtCodiceAccesso.UseSystemPasswordChar = true;
            //
            // label58
            //
            label58.AutoSize = true;
            label58.Location = new System.Drawing.Point(5, 50);
            label58.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label58.Name = "label58";
            label58.Size = new System.Drawing.Size(94, 13);
            label58.TabIndex = 2;
            label58.Text = "Codice di accesso";
            //
            // txtCodiceComunicazione
            //
            txtCodiceComunicazione.Location = new System.Drawing.Point(150, 27);
            txtCodiceComunicazione.Margin = new System.Windows.Forms.Padding(2);
            txtCodiceComunicazione.Name = "txtCodiceComunicazione";
            txtCodiceComunicazione.ReadOnly = true;
            txtCodiceComunicazione.Size = new System.Drawing.Size(104, 20);
            txtCodiceComunicazione.TabIndex = 1;
            txtCodiceComunicazione.UseSystemPasswordChar = true;
            //
            // label59
            //
            label59.AutoSize = true;
            label59.Location = new System.Drawing.Point(5, 30);
            label59.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label59.Name = "label59";
            label59.Size = new System.Drawing.Size(125, 13);
            label59.TabIndex = 0;
            label59.Text = "Codice di comunicazione";
            #endregion

            #endregion
            #region | tabPageEX19 |
            tabPageEX19.Controls.Add(pictureBox4);
            tabPageEX19.Controls.Add(lstProfiloTcm);
            tabPageEX19.Controls.Add(groupBox45);
            tabPageEX19.Controls.Add(groupBox44);
            tabPageEX19.Controls.Add(groupBox43);
            tabPageEX19.Controls.Add(groupBox42);
            tabPageEX19.Controls.Add(groupBox41);
            tabPageEX19.Controls.Add(groupBox40);
            tabPageEX19.Controls.Add(groupBox39);
            #endregion

            #endregion
        }

        #endregion
    }
}
