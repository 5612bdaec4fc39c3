using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TextXP
{
	/// <summary>
	/// Mostra i bytes del documento in esadecimale.
	/// </summary>
	public class frmVisualizzaInHex : System.Windows.Forms.Form
	{
		private System.Windows.Forms.RichTextBox rchHex;
		private System.Windows.Forms.Label lblNumBytes;
		private System.ComponentModel.Container components = null;

		public frmVisualizzaInHex()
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
			this.rchHex = new System.Windows.Forms.RichTextBox();
			this.lblNumBytes = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// rchHex
			// 
			this.rchHex.Location = new System.Drawing.Point(8, 8);
			this.rchHex.Name = "rchHex";
			this.rchHex.ReadOnly = true;
			this.rchHex.Size = new System.Drawing.Size(384, 256);
			this.rchHex.TabIndex = 0;
			this.rchHex.Text = "";
			// 
			// lblNumBytes
			// 
			this.lblNumBytes.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblNumBytes.Location = new System.Drawing.Point(264, 272);
			this.lblNumBytes.Name = "lblNumBytes";
			this.lblNumBytes.Size = new System.Drawing.Size(128, 24);
			this.lblNumBytes.TabIndex = 1;
			this.lblNumBytes.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// frmVisualizzaInHex
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(402, 304);
			this.Controls.Add(this.lblNumBytes);
			this.Controls.Add(this.rchHex);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmVisualizzaInHex";
			this.Text = "Visualizzatore Hex";
			this.Load += new System.EventHandler(this.frmVisualizzaInHex_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmVisualizzaInHex_Load(object sender, System.EventArgs e)
		{
			// Tag contiene il byte[] del documento: ogni byte diventa due cifre esadecimali
			// seguite da uno spazio, così {72, 105} diventa "48 69 ".
			byte[] content = (byte[])Tag;
			int i=0;
			while(i<content.Length)
			{
				rchHex.Text+=new Hex(content[i]).ByteToHex() +" ";
				i++;
			}
			lblNumBytes.Text=i + " bytes";
			Cursor.Current = Cursors.Default;
		}
	}
}
