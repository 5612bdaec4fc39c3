/*
 * Shows the product name and version, read from the application's assembly at Load into labels
 * that the designer leaves empty; OK closes the window.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TextXP
{
	/// <summary>
	/// Finestra "Informazioni su": nome e versione del prodotto.
	/// </summary>
	public class frmInformazioniSu : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblNome;
		private System.Windows.Forms.Label lblVersione;
		private System.Windows.Forms.Button btnOK;
		private System.ComponentModel.Container components = null;

		public frmInformazioniSu()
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
			this.lblNome = new System.Windows.Forms.Label();
			this.lblVersione = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblNome
			// 
			this.lblNome.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.lblNome.Location = new System.Drawing.Point(8, 8);
			this.lblNome.Name = "lblNome";
			this.lblNome.Size = new System.Drawing.Size(224, 24);
			this.lblNome.TabIndex = 0;
			// 
			// lblVersione
			// 
			this.lblVersione.Location = new System.Drawing.Point(8, 40);
			this.lblVersione.Name = "lblVersione";
			this.lblVersione.Size = new System.Drawing.Size(224, 16);
			this.lblVersione.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(80, 72);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// frmInformazioniSu
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(240, 104);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblVersione);
			this.Controls.Add(this.lblNome);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInformazioniSu";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Informazioni su Text XP";
			this.Load += new System.EventHandler(this.frmInformazioniSu_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The labels are filled at Load rather than in the designer, so they always show the
		/// running assembly's name and version.
		/// </summary>
		private void frmInformazioniSu_Load(object sender, System.EventArgs e)
		{
			lblNome.Text=Application.ProductName;
			lblVersione.Text="Versione " + Application.ProductVersion;
		}

		/// <summary>
		/// btnOK also carries DialogResult.OK, which alone closes a form opened with ShowDialog;
		/// calling Close also covers a form opened with Show.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
