/*
 * Read-only viewer listing a byte array, passed in through Tag, as decimal values separated by
 * spaces, with the count shown below. The context menu copies the selection or selects everything.
 * The two toolbar buttons are told apart by position: the first copies and the second opens the
 * save dialog, whose FileOk handler writes the box's text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.IO;
using System.Drawing.Printing;

namespace TextXP
{
	/// <summary>
	/// Descrizione di riepilogo per frmVisualizzaBytes.
	/// </summary>
	public class frmVisualizzaBytes : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MenuItem itemSCopia;
		private System.Windows.Forms.MenuItem itemSSelezionaTutto;
		private System.Windows.Forms.ContextMenu contxtBytes;
		private System.Windows.Forms.SaveFileDialog saveFileBytes;
		private System.Windows.Forms.RichTextBox rchBytes;
		private System.Windows.Forms.Label lblNumBytes;
		private System.Windows.Forms.ImageList imgLstTlbBytesASCII;
		private System.Windows.Forms.ToolBar tlbBytesASCII;
		private System.Windows.Forms.ToolBarButton tlbBtnCopia;
		private System.Windows.Forms.ToolBarButton tlbBtnSalvaConNome;
		private System.Windows.Forms.PrintPreviewDialog prtPreDlgBytesASCII;
		private System.Drawing.Printing.PrintDocument prtDocBytesASCII;
		private System.Windows.Forms.PageSetupDialog pagStpDlgBytesASCII;
		private System.Windows.Forms.PrintDialog prtDlgBytesASCII;
		private System.ComponentModel.IContainer components;
		private int linesPrinted;
		private string[] lines;

		public frmVisualizzaBytes()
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVisualizzaBytes));
			this.contxtBytes = new System.Windows.Forms.ContextMenu();
			this.itemSCopia = new System.Windows.Forms.MenuItem();
			this.itemSSelezionaTutto = new System.Windows.Forms.MenuItem();
			this.rchBytes = new System.Windows.Forms.RichTextBox();
			this.saveFileBytes = new System.Windows.Forms.SaveFileDialog();
			this.lblNumBytes = new System.Windows.Forms.Label();
			this.imgLstTlbBytesASCII = new System.Windows.Forms.ImageList(this.components);
			this.tlbBytesASCII = new System.Windows.Forms.ToolBar();
			this.tlbBtnCopia = new System.Windows.Forms.ToolBarButton();
			this.tlbBtnSalvaConNome = new System.Windows.Forms.ToolBarButton();
			this.prtPreDlgBytesASCII = new System.Windows.Forms.PrintPreviewDialog();
			this.prtDocBytesASCII = new System.Drawing.Printing.PrintDocument();
			this.pagStpDlgBytesASCII = new System.Windows.Forms.PageSetupDialog();
			this.prtDlgBytesASCII = new System.Windows.Forms.PrintDialog();
			this.SuspendLayout();
			// 
			// contxtBytes
			// 
			this.contxtBytes.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.itemSCopia,
																						this.itemSSelezionaTutto});
			// 
			// itemSCopia
			// 
			this.itemSCopia.Index = 0;
			this.itemSCopia.Text = "Copia";
			this.itemSCopia.Click += new System.EventHandler(this.itemSCopia_Click);
			// 
			// itemSSelezionaTutto
			// 
			this.itemSSelezionaTutto.Index = 1;
			this.itemSSelezionaTutto.Text = "Seleziona Tutto";
			this.itemSSelezionaTutto.Click += new System.EventHandler(this.itemSSelezionaTutto_Click);
			// 
			// rchBytes
			// 
			this.rchBytes.ContextMenu = this.contxtBytes;
			this.rchBytes.Location = new System.Drawing.Point(8, 32);
			this.rchBytes.Name = "rchBytes";
			this.rchBytes.ReadOnly = true;
			this.rchBytes.Size = new System.Drawing.Size(384, 232);
			this.rchBytes.TabIndex = 2;
			this.rchBytes.Text = "";
			// 
			// saveFileBytes
			// 
			this.saveFileBytes.Filter = "File di testo (*.txt)|*.txt | Tutti i files | *.*";
			this.saveFileBytes.InitialDirectory = @"C:\Documents and Settings\Zenlenor\Documenti";
			this.saveFileBytes.Title = "Salva con nome";
			this.saveFileBytes.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileBytes_FileOk);
			// 
			// lblNumBytes
			// 
			this.lblNumBytes.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblNumBytes.Location = new System.Drawing.Point(264, 272);
			this.lblNumBytes.Name = "lblNumBytes";
			this.lblNumBytes.Size = new System.Drawing.Size(128, 24);
			this.lblNumBytes.TabIndex = 3;
			this.lblNumBytes.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// imgLstTlbBytesASCII
			// 
			this.imgLstTlbBytesASCII.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLstTlbBytesASCII.ImageStream")));
			this.imgLstTlbBytesASCII.TransparentColor = System.Drawing.Color.Transparent;
			this.imgLstTlbBytesASCII.Images.SetKeyName(0, "Copy - tr.gif");
			this.imgLstTlbBytesASCII.Images.SetKeyName(1, "PrintPreview - tr.gif");
			this.imgLstTlbBytesASCII.Images.SetKeyName(2, "Print - tr.gif");
			this.imgLstTlbBytesASCII.Images.SetKeyName(3, "PrintSetup - tr.gif");
			this.imgLstTlbBytesASCII.Images.SetKeyName(4, "Save - tr.gif");
			// 
			// tlbBytesASCII
			// 
			this.tlbBytesASCII.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							 this.tlbBtnCopia,
																							 this.tlbBtnSalvaConNome});
			this.tlbBytesASCII.DropDownArrows = true;
			this.tlbBytesASCII.ImageList = this.imgLstTlbBytesASCII;
			this.tlbBytesASCII.Location = new System.Drawing.Point(0, 0);
			this.tlbBytesASCII.Name = "tlbBytesASCII";
			this.tlbBytesASCII.ShowToolTips = true;
			this.tlbBytesASCII.Size = new System.Drawing.Size(402, 28);
			this.tlbBytesASCII.TabIndex = 4;
			this.tlbBytesASCII.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tlbBytesASCII_ButtonClick);
			// 
			// tlbBtnCopia
			// 
			this.tlbBtnCopia.ImageIndex = 0;
			this.tlbBtnCopia.Name = "tlbBtnCopia";
			this.tlbBtnCopia.ToolTipText = "Copia";
			// 
			// tlbBtnSalvaConNome
			// 
			this.tlbBtnSalvaConNome.ImageIndex = 4;
			this.tlbBtnSalvaConNome.Name = "tlbBtnSalvaConNome";
			this.tlbBtnSalvaConNome.ToolTipText = "Salva con nome";
			// 
			// prtPreDlgBytesASCII
			// 
			this.prtPreDlgBytesASCII.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.prtPreDlgBytesASCII.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.prtPreDlgBytesASCII.ClientSize = new System.Drawing.Size(400, 300);
			this.prtPreDlgBytesASCII.Document = this.prtDocBytesASCII;
			this.prtPreDlgBytesASCII.Enabled = true;
			this.prtPreDlgBytesASCII.Icon = ((System.Drawing.Icon)(resources.GetObject("prtPreDlgBytesASCII.Icon")));
			this.prtPreDlgBytesASCII.Name = "prtPreDlgBytesASCII";
			this.prtPreDlgBytesASCII.Visible = false;
			// 
			// pagStpDlgBytesASCII
			// 
			this.pagStpDlgBytesASCII.Document = this.prtDocBytesASCII;
			// 
			// prtDlgBytesASCII
			// 
			this.prtDlgBytesASCII.AllowSelection = true;
			this.prtDlgBytesASCII.AllowSomePages = true;
			this.prtDlgBytesASCII.Document = this.prtDocBytesASCII;
			// 
			// frmVisualizzaBytes
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(402, 304);
			this.Controls.Add(this.tlbBytesASCII);
			this.Controls.Add(this.lblNumBytes);
			this.Controls.Add(this.rchBytes);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmVisualizzaBytes";
			this.Text = "Visualizzatore Bytes (ASCII)";
			this.Load += new System.EventHandler(this.frmVisualizzaBytes_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		//******* SELEZIONA TUTTO ******** 
		private void itemSSelezionaTutto_Click(object sender, System.EventArgs e)
		{
			rchBytes.SelectionStart=0;
			rchBytes.SelectionLength=rchBytes.TextLength;
		}

		//******* COPIA ********
		private void itemSCopia_Click(object sender, System.EventArgs e)
		{
			if(rchBytes.SelectionLength>0)
			{
				rchBytes.Copy();
			}
		}

		private void frmVisualizzaBytes_Load(object sender, System.EventArgs e)
		{
			// Tag must hold a byte array when the form loads. An empty array gives empty text and
			// "0 bytes", and {72, 105} becomes "72 105 ".
			byte[] content = (byte[])Tag;
			int i=0;
			while(i<content.Length)
			{
				rchBytes.Text+=content[i] +" ";
				i++;
			}
			// After the loop, i equals the array length.
			lblNumBytes.Text=i + " bytes";
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Runs only after the user confirms a name, so Cancel writes nothing. The file gets
		/// exactly the box's text, trailing space included.
		/// </summary>
		private void saveFileBytes_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			StreamWriter w = new StreamWriter(saveFileBytes.FileName);
			try
			{
				w.Write(rchBytes.Text);
			}
			finally
			{
				w.Close();
			}
		}

		//******  TOOLBAR  ******
		private void tlbBytesASCII_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Reordering the toolbar buttons changes which action runs. Index 0 reuses the menu
			// handler, which copies only a non-empty selection.
			switch (tlbBytesASCII.Buttons.IndexOf(e.Button))
			{
				case 0:  //copia
					itemSCopia_Click(null,null);
					break;

				case 1: //salva con nome
					// The result is ignored because FileOk has already written the file.
					saveFileBytes.ShowDialog();
					break;
			}
		}
	}
}
