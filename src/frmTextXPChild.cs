/*
 * MDI child editor window: a RicherTextBox fills the form, and a context menu runs undo, redo,
 * cut, copy, paste and select all on it. The form keeps a file path, a title and a dirty flag, and
 * mirrors them to its frmTextXP parent. Edits mark both dirty and add an asterisk, activation
 * pushes this child's word-wrap setting and caption to the parent, and caret moves update the
 * parent's status label. On closing with unsaved changes it asks whether to save, writes the text
 * line by line (asking for a path if there is none) and can cancel the close.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Nik.UserControls;
using System.IO;

namespace TextXP
{
	/// <summary>
	/// Descrizione di riepilogo per frmTextXPChild.
	/// </summary>
	public class frmTextXPChild : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Set by any text change. Cleared by Load, by a successful save, or when the user declines
		/// to save.
		/// </summary>
		private bool dirty;
		private System.Windows.Forms.SaveFileDialog saveFileMain;
		private System.Windows.Forms.ContextMenuStrip contxtChild;
		private System.Windows.Forms.ToolStripMenuItem itemSAnnulla;
		private System.Windows.Forms.ToolStripMenuItem itemSRipeti;
		private System.Windows.Forms.ToolStripMenuItem itemSTaglia;
		private System.Windows.Forms.ToolStripMenuItem itemSCopia;
		private System.Windows.Forms.ToolStripMenuItem itemSIncolla;
		private System.Windows.Forms.ToolStripMenuItem itemSSelezionaTutto;
		public Nik.UserControls.RicherTextBox rchMain;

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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.saveFileMain = new System.Windows.Forms.SaveFileDialog();
			this.contxtChild = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.itemSAnnulla = new System.Windows.Forms.ToolStripMenuItem();
			this.itemSRipeti = new System.Windows.Forms.ToolStripMenuItem();
			this.itemSTaglia = new System.Windows.Forms.ToolStripMenuItem();
			this.itemSCopia = new System.Windows.Forms.ToolStripMenuItem();
			this.itemSIncolla = new System.Windows.Forms.ToolStripMenuItem();
			this.itemSSelezionaTutto = new System.Windows.Forms.ToolStripMenuItem();
			this.rchMain = new RicherTextBox();
			this.contxtChild.SuspendLayout();
			this.SuspendLayout();
			// 
			// saveFileMain
			// 
			this.saveFileMain.Filter = "Files di testo|*.txt| Tutti i files|*.*";
			this.saveFileMain.Title = "Salva con nome";
			// 
			// contxtChild
			// 
			this.contxtChild.Enabled = true;
			this.contxtChild.GripMargin = new System.Windows.Forms.Padding(2);
			this.contxtChild.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemSAnnulla,
            this.itemSRipeti,
            this.itemSTaglia,
            this.itemSCopia,
            this.itemSIncolla,
            this.itemSSelezionaTutto});
			this.contxtChild.Location = new System.Drawing.Point(-24, -121);
			this.contxtChild.Name = "contxtChild";
			this.contxtChild.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.contxtChild.Size = new System.Drawing.Size(136, 136);
			// 
			// itemSAnnulla
			// 
			this.itemSAnnulla.Name = "itemSAnnulla";
			this.itemSAnnulla.Text = "Annulla";
			this.itemSAnnulla.Click += new System.EventHandler(this.itemSAnnulla_Click);
			// 
			// itemSRipeti
			// 
			this.itemSRipeti.Name = "itemSRipeti";
			this.itemSRipeti.Text = "Ripeti";
			this.itemSRipeti.Click += new System.EventHandler(this.itemSRipeti_Click);
			// 
			// itemSTaglia
			// 
			this.itemSTaglia.Name = "itemSTaglia";
			this.itemSTaglia.Text = "Taglia";
			this.itemSTaglia.Click += new System.EventHandler(this.itemSTaglia_Click);
			// 
			// itemSCopia
			// 
			this.itemSCopia.Name = "itemSCopia";
			this.itemSCopia.Text = "Copia";
			this.itemSCopia.Click += new System.EventHandler(this.itemSCopia_Click);
			// 
			// itemSIncolla
			// 
			this.itemSIncolla.Name = "itemSIncolla";
			this.itemSIncolla.Text = "Incolla";
			this.itemSIncolla.Click += new System.EventHandler(this.itemSIncolla_Click);
			// 
			// itemSSelezionaTutto
			// 
			this.itemSSelezionaTutto.Name = "itemSSelezionaTutto";
			this.itemSSelezionaTutto.Text = "Seleziona tutto";
			this.itemSSelezionaTutto.Click += new System.EventHandler(this.itemSSelezionaTutto_Click);
			// 
			// rchMain
			// 
			this.rchMain.AcceptsTab = true;
			this.rchMain.ContextMenuStrip = this.contxtChild;
			this.rchMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rchMain.HideSelection = false;
			this.rchMain.Location = new System.Drawing.Point(0, 0);
			this.rchMain.Name = "rchMain";
			this.rchMain.Size = new System.Drawing.Size(485, 266);
			this.rchMain.TabIndex = 5;
			this.rchMain.Text = "";
			this.rchMain.CursorPositionChanged += new System.EventHandler(this.rchMain_CursorPositionChanged);
			this.rchMain.TextChanged += new System.EventHandler(this.rchMain_TextChanged);
			// 
			// frmTextXPChild
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(485, 266);
			this.Controls.Add(this.rchMain);
			this.Name = "frmTextXPChild";
			this.Text = "frmTextXPChild";
			this.Load += new System.EventHandler(this.frmTextXPChild_Load);
			this.Activated += new System.EventHandler(this.frmTextXPChild_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTextXPChild_FormClosing);
			this.contxtChild.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		//*************** VARIABILI ****************
		string fname="";
		string titolo="";

		//**************** METODI ******************
		public frmTextXPChild()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Full path of the file. Empty for an unnamed document, which makes closing ask for a
		/// name.
		/// </summary>
		public string fName
		{
			set{fname=value;}
			get{return fname;}
		}

		public string sTitolo
		{
			set{titolo=value;}
			get{return titolo;}
		}

		public bool bDirty
		{
			set{dirty=value;}
			get{return dirty;}
		}

		public float Zoom
		{
			set{rchMain.ZoomFactor=value;}
			get{return rchMain.ZoomFactor;}
		}

		private void rchMain_TextChanged(object sender, System.EventArgs e)
		{
			dirty=true;
			// The window must be an MDI child of frmTextXP: without a parent the cast yields null
			// and the next line throws on every edit.
			frmTextXP frm = (frmTextXP)MdiParent;
			frm.Dirty=true;
			// Caption becomes " - " plus the path plus an asterisk, e.g. " - notes.txt*".
			this.Text=" - " + fname +"*";
		}

		private void frmTextXPChild_Load(object sender, System.EventArgs e)
		{
			frmTextXP frm=(frmTextXP)MdiParent;
			// Word wrap starts from the parent's setting; Activated copies it back, so the parent
			// follows whichever child was activated last.
			rchMain.WordWrap=frm.bACapoAutomatico;
			this.Text=" - "+ fname;
			// Clears any dirty mark raised by text loaded before Load, so a just-opened document
			// starts unchanged.
			bDirty=false;
		}

		private void rchMain_CursorPositionChanged(object sender, System.EventArgs e)
		{
			int riga=rchMain.CurrentLine;
			int col=rchMain.CurrentColumn;
			int pos=rchMain.CurrentPosition;

			frmTextXP frm = (frmTextXP)this.MdiParent;
			frm.tssLblRigaColonna.Text="Riga "+riga + ", Col. " +col +", Posizione "+pos;
		}

		private void frmTextXPChild_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if(dirty==true)
			{
				string sNFile=Path.GetFileName(fname);
				DialogResult risp=DialogResult.OK;
				// Path.GetFileName of an empty path is empty, which picks the prompt for an
				// unnamed document.
				if(sNFile!="")
				{
					risp=MessageBox.Show(this,"Vuoi salvare " + sNFile +"?","Salva",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
				}
				else
				{
					risp=MessageBox.Show(this,"Vuoi salvare questo documento senza nome?","Salva",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
				}
				if(risp==DialogResult.Yes)
				{
					if(fname=="")
					{
						DialogResult ris2=saveFileMain.ShowDialog();
						if(ris2!=DialogResult.Cancel)
						{
							fname=saveFileMain.FileName;
						}
					}
					if(fname!="")
					{
						//*** salvo
						StreamWriter sw=new StreamWriter(fname);
						try
						{
							// WriteLine puts a line break after every line, the last one included,
							// so lines "a" and "b" are saved as a, break, b, break.
							for(int i=0;i<rchMain.Lines.Length;i++)
							{
								sw.WriteLine(rchMain.Lines[i]);
							}
						}
						finally
						{
							sw.Close();
						}
						dirty=false;
					}
					// The window closes only once the text is saved: cancelling the save dialog keeps it open.
					e.Cancel=dirty;
				}
				else if(risp==DialogResult.Cancel)
				{
					// Cancel keeps the window open.
					e.Cancel=true;
				}
				else
				{
					// No lets it close without saving; the changes are dropped, so a later
					// closing event (Application.Exit raises one again) does not ask twice.
					dirty=false;
				}
			}
		}

		private void frmTextXPChild_Activated(object sender, System.EventArgs e)
		{
			frmTextXP frm = (frmTextXP)MdiParent;
			frm.bACapoAutomatico=rchMain.WordWrap;
			frm.Text=titolo +" - " + fname;
			if(dirty==true)
			{
				frm.Text+=" *";
			}
		}

		//******* ANNULLA ********
		private void itemSAnnulla_Click(object sender, System.EventArgs e)
		{
			rchMain.Undo();
		}

		//******* RIPETI ********
		private void itemSRipeti_Click(object sender, System.EventArgs e)
		{
			rchMain.Redo();
		}

		//******** TAGLIA ********
		private void itemSTaglia_Click(object sender, System.EventArgs e)
		{
			//tagliare
			if(rchMain.SelectionLength>0)
			{
				rchMain.Cut();
			}
		}

		//********* COPIA *********
		private void itemSCopia_Click(object sender, System.EventArgs e)
		{
			//copiare
			if(rchMain.SelectionLength>0)
			{
				// With false, the copied text is not kept on the clipboard after the program
				// exits.
				Clipboard.SetDataObject(rchMain.SelectedText,false);
			}
		}

		//********* INCOLLA ********
		private void itemSIncolla_Click(object sender, System.EventArgs e)
		{
			IDataObject d=Clipboard.GetDataObject();
			if(d!=null && d.GetDataPresent(DataFormats.Text))
			{
				// Only plain text is pasted; it replaces the selection or is inserted at the
				// caret.
				rchMain.SelectedText=d.GetData(DataFormats.Text).ToString();
			}
		}

		//************ SELEZIONA TUTTO
		private void itemSSelezionaTutto_Click(object sender, System.EventArgs e)
		{
			rchMain.SelectionStart=0;
			rchMain.SelectionLength=rchMain.TextLength;
		}

	}
}
