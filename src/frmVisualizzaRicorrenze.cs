/*
 * Shows a text passed in through the form's Tag in a read-only box, with copy, select-all and
 * save-to-file commands. The save button only opens the dialog; the file is written in the FileOk
 * handler after the user confirms a name. The context-menu copy reuses the toolbar copy handler.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace TextXP
{
    public partial class frmVisualizzaRicorrenze : Form
    {
        public frmVisualizzaRicorrenze()
        {
            InitializeComponent();
        }


        private void tstBtnCopia_Click(object sender, EventArgs e)
        {
            // With nothing selected the clipboard is left unchanged.
            if (txtRicorrenze.SelectionLength > 0)
            {
                Clipboard.SetDataObject(txtRicorrenze.SelectedText, false);
            }
        }

        private void tstBtnSalva_Click(object sender, EventArgs e)
        {
            saveFileRicorrenze.ShowDialog();
        }

        private void itemSSelezionaTutto_Click(object sender, EventArgs e)
        {
            txtRicorrenze.SelectionStart = 0;
            txtRicorrenze.SelectionLength = txtRicorrenze.TextLength;
        }

        private void itemSCopia_Click(object sender, EventArgs e)
        {
            // Passes nulls, which the copy handler never reads.
            this.tstBtnCopia_Click(null, null); 
        }

        private void saveFileRicorrenze_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Writes the whole text, not the selection, replacing any existing file of that name.
            StreamWriter sw = new StreamWriter(saveFileRicorrenze.FileName);
            try
            {
                sw.Write(txtRicorrenze.Text);
            }
            finally
            {
                sw.Close();
            }
        }

        private void frmVisualizzaRicorrenze_Load(object sender, EventArgs e)
        {
            // Tag must hold a string before the form loads, or the cast throws.
            if (this.Tag != null)
                txtRicorrenze.Text = (string)this.Tag;
            Cursor.Current = Cursors.Default; 
        }

    }

}
