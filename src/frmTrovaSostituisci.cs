/*
 * Always-on-top find and replace dialog working on a rich text box reached through two Tags. Its
 * own Tag holds the frmTextXP main form, whose Tag holds the box; both are re-read on every click.
 * Trova searches forward from the end of the current selection and records the match it selects.
 * Sostituisci replaces that recorded span only while it is still selected, then clears the record.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TextXP
{
	/// <summary>
	/// Descrizione di riepilogo per frmTrovaSostituisci.
	/// </summary>
	public class frmTrovaSostituisci : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblDsrTrova;
		private System.Windows.Forms.TextBox txtInputTrova;
		private System.Windows.Forms.Button btnTrova;
		private System.Windows.Forms.Label lblDsrSostituisci;
		private System.Windows.Forms.TextBox txtInputSostituisci;
		private System.Windows.Forms.Button btnSostituisci;
		/// <summary>
		/// Variabile di progettazione richiesta.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private frmTextXP frm;
		private RichTextBox rch;
		/// <summary>
		/// Start and length of the last match; a length of 0 means there is nothing to replace.
		/// </summary>
		private int iInizioSelezione,iLunghezzaSelezione;
		private string testo="";

		public frmTrovaSostituisci()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Pulire le risorse in uso.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Codice generato da Progettazione Windows Form
		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificarne
		/// il contenuto con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTrovaSostituisci));
			this.lblDsrTrova = new System.Windows.Forms.Label();
			this.txtInputTrova = new System.Windows.Forms.TextBox();
			this.btnTrova = new System.Windows.Forms.Button();
			this.lblDsrSostituisci = new System.Windows.Forms.Label();
			this.txtInputSostituisci = new System.Windows.Forms.TextBox();
			this.btnSostituisci = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblDsrTrova
			// 
			this.lblDsrTrova.Location = new System.Drawing.Point(8, 8);
			this.lblDsrTrova.Name = "lblDsrTrova";
			this.lblDsrTrova.Size = new System.Drawing.Size(320, 16);
			this.lblDsrTrova.TabIndex = 0;
			this.lblDsrTrova.Text = "Scrivi il testo da cercare (ad esempio una parola o una frase):";
			// 
			// txtInputTrova
			// 
			this.txtInputTrova.Location = new System.Drawing.Point(8, 32);
			this.txtInputTrova.Name = "txtInputTrova";
			this.txtInputTrova.Size = new System.Drawing.Size(264, 20);
			this.txtInputTrova.TabIndex = 1;
			this.txtInputTrova.TextChanged += new System.EventHandler(this.txtInputTrova_TextChanged);
			// 
			// btnTrova
			// 
			this.btnTrova.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnTrova.Location = new System.Drawing.Point(280, 32);
			this.btnTrova.Name = "btnTrova";
			this.btnTrova.Size = new System.Drawing.Size(99, 24);
			this.btnTrova.TabIndex = 2;
			this.btnTrova.Text = "Trova/Successivo";
			this.btnTrova.Click += new System.EventHandler(this.btnTrova_Click);
			// 
			// lblDsrSostituisci
			// 
			this.lblDsrSostituisci.Location = new System.Drawing.Point(7, 65);
			this.lblDsrSostituisci.Name = "lblDsrSostituisci";
			this.lblDsrSostituisci.Size = new System.Drawing.Size(88, 16);
			this.lblDsrSostituisci.TabIndex = 6;
			this.lblDsrSostituisci.Text = "Sostituisci con:";
			// 
			// txtInputSostituisci
			// 
			this.txtInputSostituisci.Location = new System.Drawing.Point(7, 89);
			this.txtInputSostituisci.Name = "txtInputSostituisci";
			this.txtInputSostituisci.Size = new System.Drawing.Size(264, 20);
			this.txtInputSostituisci.TabIndex = 7;
			// 
			// btnSostituisci
			// 
			this.btnSostituisci.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSostituisci.Location = new System.Drawing.Point(279, 89);
			this.btnSostituisci.Name = "btnSostituisci";
			this.btnSostituisci.Size = new System.Drawing.Size(99, 24);
			this.btnSostituisci.TabIndex = 8;
			this.btnSostituisci.Text = "Sostituisci";
			this.btnSostituisci.Click += new System.EventHandler(this.btnSostituisci_Click);
			// 
			// frmTrovaSostituisci
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(385, 126);
			this.Controls.Add(this.btnSostituisci);
			this.Controls.Add(this.txtInputSostituisci);
			this.Controls.Add(this.txtInputTrova);
			this.Controls.Add(this.lblDsrSostituisci);
			this.Controls.Add(this.btnTrova);
			this.Controls.Add(this.lblDsrTrova);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTrovaSostituisci";
			this.Text = "Trova/Sostituisci";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.frmTrovaSostituisci_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void txtInputTrova_TextChanged(object sender, System.EventArgs e)
		{
		}

		private void frmTrovaSostituisci_Load(object sender, System.EventArgs e)
		{
			// The opener must set Tag to the main form before showing this dialog.
			frm = (frmTextXP)Tag;
		}

		//******* TROVA
		private void btnTrova_Click(object sender, System.EventArgs e)
		{
			// An empty box gives the warning below instead of running the search.
			if(txtInputTrova.Text!="")
			{
				string sCerca=txtInputTrova.Text;
				frm = (frmTextXP)Tag;
				rch = (RichTextBox)frm.Tag;
				// Resuming after the selection steps through matches: a match at 10 of length 3
				// makes the next search start at 13, with no wrap to the top.
				int from=rch.SelectionStart + rch.SelectionLength;
				int end = rch.TextLength;
				// With None the search ignores case and also matches inside words.
				int pos=rch.Find(sCerca,from,end,RichTextBoxFinds.None);
				// Find selects the match on .NET but not under Mono, so it is selected here, then
				// recorded. If nothing is found, the record keeps the last match, never a selection
				// that no search made.
				if(pos>=0)
				{
					rch.Select(pos,sCerca.Length);
					iInizioSelezione=rch.SelectionStart;
					iLunghezzaSelezione=rch.SelectionLength;
				}
				else
				{
					MessageBox.Show("Ricerca conclusa. Non è stata individuata alcuna voce.","Informazione",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
			}
			else
			{
				MessageBox.Show("Non hai messo alcun testo da cercare","Errore",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		//****** SOSTITUISCI SELEZIONATI 
		private void btnSostituisci_Click(object sender, System.EventArgs e)
		{
			// An empty replacement text simply deletes the match.
			if(txtInputSostituisci.Text!=null && iLunghezzaSelezione>0)
			{
				frm = (frmTextXP)Tag;
				// Assigning Text rewrites the whole content, so formatting in the box is lost.
				rch = (RichTextBox)frm.Tag;

				// Only the match that Trova selected, still selected, is replaced, and only once.
				if(rch.SelectionStart==iInizioSelezione && rch.SelectionLength==iLunghezzaSelezione)
				{
					// rimuove il testo selezionato
					rch.Text=rch.Text.Remove(iInizioSelezione,iLunghezzaSelezione);

					// inserisce il nuovo testo
					rch.Text=rch.Text.Insert(iInizioSelezione,txtInputSostituisci.Text);
				}
				// Cleared even when the selection had moved, so a second click does nothing until
				// the next search.
				iLunghezzaSelezione=0;
			}
		}

	}
}
