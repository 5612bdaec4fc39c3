/*
 * Lets the user choose the main window's opacity as a whole percentage. Before showing the form,
 * the caller sets this form's Opacity, so the form itself appears at that opacity. Load moves that
 * value onto the slider, the label follows every slider change, and OK returns the choice through
 * Tag.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TextXP
{
	/// <summary>
	/// Sceglie l'opacità della finestra principale, in percentuale da 10 a 100.
	/// </summary>
	public class frmTrasparenza : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TrackBar trkOpacita;
		private System.Windows.Forms.Label lblOpacita;
		private System.Windows.Forms.Button btnOK;
		private System.ComponentModel.Container components = null;

		public frmTrasparenza()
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
			this.trkOpacita = new System.Windows.Forms.TrackBar();
			this.lblOpacita = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.trkOpacita)).BeginInit();
			this.SuspendLayout();
			// 
			// trkOpacita
			// 
			this.trkOpacita.LargeChange = 10;
			this.trkOpacita.Location = new System.Drawing.Point(8, 8);
			this.trkOpacita.Maximum = 100;
			this.trkOpacita.Minimum = 10;
			this.trkOpacita.Name = "trkOpacita";
			this.trkOpacita.Size = new System.Drawing.Size(200, 45);
			this.trkOpacita.TabIndex = 0;
			this.trkOpacita.TickFrequency = 10;
			this.trkOpacita.Value = 100;
			this.trkOpacita.ValueChanged += new System.EventHandler(this.trkOpacita_ValueChanged);
			// 
			// lblOpacita
			// 
			this.lblOpacita.Location = new System.Drawing.Point(8, 56);
			this.lblOpacita.Name = "lblOpacita";
			this.lblOpacita.Size = new System.Drawing.Size(112, 16);
			this.lblOpacita.TabIndex = 1;
			this.lblOpacita.Text = "Opacità: 100%";
			// 
			// btnOK
			// 
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(128, 52);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// frmTrasparenza
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(216, 84);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblOpacita);
			this.Controls.Add(this.trkOpacita);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmTrasparenza";
			this.Text = "Trasparenza";
			this.Load += new System.EventHandler(this.frmTrasparenza_Load);
			((System.ComponentModel.ISupportInitialize)(this.trkOpacita)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// For example, Opacity 0.72 gives 72. A value below 0.10 is raised to the slider's minimum
		/// of 10, because setting a TrackBar Value outside Minimum..Maximum throws. Changing Value
		/// raises ValueChanged, which keeps the label in step.
		/// </summary>
		private void frmTrasparenza_Load(object sender, System.EventArgs e)
		{
			// Il chiamante passa l'opacità della finestra principale in Opacity.
			trkOpacita.Value=Math.Max(trkOpacita.Minimum,(int)Math.Round(Opacity*100));
		}

		private void trkOpacita_ValueChanged(object sender, System.EventArgs e)
		{
			lblOpacita.Text="Opacità: " + trkOpacita.Value + "%";
		}

		/// <summary>
		/// No DialogResult is set, so a caller using ShowDialog sees Cancel either way and has to
		/// test Tag to know whether OK was pressed.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// La percentuale scelta torna al chiamante in Tag. Chiusa in altro modo, Tag resta null.
			Tag=trkOpacita.Value;
			Close();
		}
	}
}
