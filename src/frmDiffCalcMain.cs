/*
 * Compares the document's text with a text file the user picks and shows the result line by line.
 * The button only opens the file dialog. The FileOk handler does all the work: it reads both
 * texts, runs DiffPlex's inline diff with the document as the old side and the file as the new
 * side, and writes each line with the marker that the legend label explains.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using DiffPlex.DiffBuilder;
using DiffPlex.DiffBuilder.Model;

namespace TextXP
{
	/// <summary>
	/// Confronta, riga per riga, il documento con un file di testo scelto dall'utente.
	/// </summary>
	public class frmDiffCalcMain : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnScegliFile;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.Label lblLegenda;
		private System.Windows.Forms.RichTextBox rchDiff;
		private System.Windows.Forms.OpenFileDialog openFileDiff;
		private System.ComponentModel.Container components = null;

		public frmDiffCalcMain()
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
			this.btnScegliFile = new System.Windows.Forms.Button();
			this.lblFile = new System.Windows.Forms.Label();
			this.lblLegenda = new System.Windows.Forms.Label();
			this.rchDiff = new System.Windows.Forms.RichTextBox();
			this.openFileDiff = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// btnScegliFile
			// 
			this.btnScegliFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnScegliFile.Location = new System.Drawing.Point(8, 8);
			this.btnScegliFile.Name = "btnScegliFile";
			this.btnScegliFile.Size = new System.Drawing.Size(136, 24);
			this.btnScegliFile.TabIndex = 0;
			this.btnScegliFile.Text = "Confronta con file...";
			this.btnScegliFile.Click += new System.EventHandler(this.btnScegliFile_Click);
			// 
			// lblFile
			// 
			this.lblFile.Location = new System.Drawing.Point(152, 12);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(320, 16);
			this.lblFile.TabIndex = 1;
			// 
			// lblLegenda
			// 
			this.lblLegenda.Location = new System.Drawing.Point(8, 40);
			this.lblLegenda.Name = "lblLegenda";
			this.lblLegenda.Size = new System.Drawing.Size(464, 16);
			this.lblLegenda.TabIndex = 2;
			this.lblLegenda.Text = "\"  \" uguale in entrambi    \"- \" solo nel documento    \"+ \" solo nel file";
			// 
			// rchDiff
			// 
			this.rchDiff.Font = new System.Drawing.Font("Courier New", 9F);
			this.rchDiff.Location = new System.Drawing.Point(8, 64);
			this.rchDiff.Name = "rchDiff";
			this.rchDiff.ReadOnly = true;
			this.rchDiff.Size = new System.Drawing.Size(464, 264);
			this.rchDiff.TabIndex = 3;
			this.rchDiff.Text = "";
			this.rchDiff.WordWrap = false;
			// 
			// openFileDiff
			// 
			this.openFileDiff.Filter = "Files di testo|*.txt| Tutti i files|*.*";
			this.openFileDiff.Title = "Confronta con file";
			this.openFileDiff.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDiff_FileOk);
			// 
			// frmDiffCalcMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(480, 336);
			this.Controls.Add(this.rchDiff);
			this.Controls.Add(this.lblLegenda);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.btnScegliFile);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmDiffCalcMain";
			this.Text = "Diffing";
			this.ResumeLayout(false);

		}
		#endregion

		private void btnScegliFile_Click(object sender, System.EventArgs e)
		{
			openFileDiff.ShowDialog();
		}

		/// <summary>
		/// This handler runs only after the user confirms a file. Before the form is shown, the
		/// caller must have put a string path in Tag, or the cast and the read below cannot
		/// succeed.
		/// </summary>
		private void openFileDiff_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Tag contiene il percorso del file temporaneo con il testo del documento. Letti riga
			// per riga, il terminatore dell'ultima riga non conta come una riga vuota in più.
			string sDocumento=string.Join("\n",File.ReadAllLines((string)Tag));
			// ReadAllLines drops both CRLF and LF endings, and both sides are rejoined with "\n",
			// so a CRLF file is not reported as differing on every line from an LF document.
			string sFile=string.Join("\n",File.ReadAllLines(openFileDiff.FileName));
			// Whitespace and case both count. Because the document is the old text, Deleted means
			// only in the document and Inserted means only in the file. For example, document
			// "a\nb" against file "a\nc" gives "  a", "- b", "+ c".
			DiffPaneModel diff=InlineDiffBuilder.Diff(sDocumento,sFile,false,false,null);
			string sRisultato="";
			foreach(DiffPiece riga in diff.Lines)
			{
				if(riga.Type==ChangeType.Deleted)
					sRisultato+="- ";
				else if(riga.Type==ChangeType.Inserted)
					sRisultato+="+ ";
				else
					sRisultato+="  ";
				sRisultato+=riga.Text + "\n";
			}
			// The label shows the full path of the file that produced the current diff.
			lblFile.Text=openFileDiff.FileName;
			rchDiff.Text=sRisultato;
		}
	}
}
