/*
 * Tool window that shows the current date and time, refreshed by a timer, and returns the
 * displayed text to its opener through Tag when the insert button is pressed. The opener reads Tag
 * after the form closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TextXP
{
	/// <summary>
	/// Descrizione di riepilogo per frmDataOra.
	/// </summary>
	public class frmDataOra : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MonthCalendar calDataOra;
		private System.Windows.Forms.TextBox txtOra;
		private System.Windows.Forms.Button btnInserisci;
		private System.Windows.Forms.Timer tmrDataOra;
		private System.ComponentModel.IContainer components;

		public frmDataOra()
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataOra));
			this.calDataOra = new System.Windows.Forms.MonthCalendar();
			this.txtOra = new System.Windows.Forms.TextBox();
			this.btnInserisci = new System.Windows.Forms.Button();
			this.tmrDataOra = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// calDataOra
			// 
			this.calDataOra.Location = new System.Drawing.Point(0, 0);
			this.calDataOra.Name = "calDataOra";
			this.calDataOra.TabIndex = 1;
			this.calDataOra.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.calDataOra_DateChanged);
			// 
			// txtOra
			// 
			this.txtOra.Location = new System.Drawing.Point(0, 160);
			this.txtOra.Name = "txtOra";
			this.txtOra.ReadOnly = true;
			this.txtOra.Size = new System.Drawing.Size(160, 20);
			this.txtOra.TabIndex = 2;
			this.txtOra.Text = "23/05/2005 23.21.53";
			// 
			// btnInserisci
			// 
			this.btnInserisci.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnInserisci.Location = new System.Drawing.Point(8, 184);
			this.btnInserisci.Name = "btnInserisci";
			this.btnInserisci.Size = new System.Drawing.Size(144, 24);
			this.btnInserisci.TabIndex = 3;
			this.btnInserisci.Text = "Inserisci nel testo";
			this.btnInserisci.Click += new System.EventHandler(this.btnInserisci_Click);
			// 
			// tmrDataOra
			// 
			this.tmrDataOra.Enabled = true;
			this.tmrDataOra.Tick += new System.EventHandler(this.tmrDataOra_Tick);
			// 
			// frmDataOra
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(162, 216);
			this.Controls.Add(this.btnInserisci);
			this.Controls.Add(this.txtOra);
			this.Controls.Add(this.calDataOra);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmDataOra";
			this.Text = "Data/Ora";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void calDataOra_DateChanged(object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
		}

		private void tmrDataOra_Tick(object sender, System.EventArgs e)
		{
			// Default Timer interval, so the text is rewritten several times a second in the
			// current culture's date and time format.
			txtOra.Text=DateTime.Now.ToString();
		}

		private void btnInserisci_Click(object sender, System.EventArgs e)
		{
			// Tag is the only result. It stays null if the window is closed any other way.
			Tag=txtOra.Text;
			Close();
		}
	}
}
