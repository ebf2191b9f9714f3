/*
 * A small dialog that asks for one line of text, with button captions translated through
 * GestoreLingua. Only the Ok button sets premuto_ok before closing, so a caller should check that
 * flag and then read txtInput.Text. Closing the dialog any other way leaves the flag false.
 */
using System;
using System.Windows.Forms;
using CoreLib.Class;

namespace CoreLib.Forms
{
    public partial class FrmInput : Form
    {
        public bool premuto_ok = false;

        public FrmInput(GestoreLingua gl,string Titolo)
        {
            InitializeComponent();
            Text = Titolo;

            btnOk.Text = gl.GetStaticTranslation("Ok");
            btnAnnulla.Text = gl.GetStaticTranslation("Annulla");
        }

        public FrmInput(GestoreLingua gl, string Titolo, string defaultText)
        {
            InitializeComponent();
            btnOk.Text = gl.GetStaticTranslation("Ok");
            btnAnnulla.Text = gl.GetStaticTranslation("Annulla");
            
            Text = Titolo;
            this.txtInput.Text = defaultText;
            // Selecting the default text lets the first keystroke replace it.
            this.txtInput.SelectAll();
        }

        private void FrmInput_Load(object sender, EventArgs e)
        {

        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.premuto_ok = true;
            Close();
        }

        private void btnAnnulla_Click(object sender, EventArgs e)
        {
            Close();
        }



    }
}
