/*
 * Main window of a multi-document text editor: it hosts frmTextXPChild windows and runs every
 * menu, toolbar, context-menu and status-bar action against whichever child is active, mostly
 * through that child's rchMain box. Loading and saving copy the form-wide fname and dirty values
 * into the child's fName and bDirty, so the last load or save decides the form-wide values.
 * Printing and preview share one PrintDocument whose OnPrintPage re-splits and re-wraps the text
 * through ImpaginaDocumento on every page, using linesPrinted to resume where the previous page
 * stopped. The Tools commands build their input from the active text and hand it to a secondary
 * form through its Tag, and the update check fetches a pipe-separated reply on a background
 * thread.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace TextXP
{
	/// <summary>
	/// The form is an MDI container, so the editing commands below look up ActiveMdiChild and cast
	/// it to frmTextXPChild; most of them show a warning box when it is null.
	/// </summary>
	public class frmTextXP : System.Windows.Forms.Form
	{
		private System.Windows.Forms.OpenFileDialog openFileMain;
		private System.Windows.Forms.SaveFileDialog saveFileMain;
		private System.Windows.Forms.ContextMenu contxtMain;
		private System.Windows.Forms.MenuItem itemSTaglia;
		private System.Windows.Forms.MenuItem itemSCopia;
		private System.Windows.Forms.MenuItem itemSIncolla;
		private System.Windows.Forms.MenuItem itemSSelezionaTutto;
		private System.Windows.Forms.MenuItem itemSAnnulla;
		private System.Windows.Forms.MenuItem itemSRipeti;
        private PrintDialog prtDlgMain;
        private System.Drawing.Printing.PrintDocument prtDocMain;
        private PrintPreviewDialog prtPreDlgMain;
        private PageSetupDialog pagStpDlgMain;
        /// <summary>
        /// Index into the wrapped print lines of the first line of the next page. It lives between
        /// PrintPage calls and is set back to 0 after the last page, so the next print or preview
        /// starts from the top.
        /// </summary>
        private int linesPrinted;
        /// <summary>
        /// Text split on '\n' for printing, rebuilt at the start of every page from the selection
        /// or from the whole text.
        /// </summary>
        private string[] lines;
        private System.Windows.Forms.ImageList imgLstMain;
        private ToolBar tlbPrincipale;
        private ImageList imgLstPrincipale;
        private ToolBarButton tlbBtnNuovo;
        private ToolBarButton tlbBtnApri;
        private ToolBarButton tlbBtnSalva;
        private ToolBarButton tlbBtnTaglia;
        private ToolBarButton tlbBtnCopia;
        private ToolBarButton tlbBtnIncolla;
        private ToolBarButton tlbBtnAnnulla;
        private ToolBarButton tlbBtnRipeti;
        private ToolBarButton tlbBtnAnteprima;
        private ToolBarButton tlbBtnStampa;
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// A single change flag for the whole window, not one per document. Loading and saving
		/// clear it and copy it into the active child's bDirty, and rchMain_TextChanged sets it.
		/// </summary>
		private bool dirty = false;
		/// <summary>
		/// Path of the document most recently opened or saved in any child. Salva reloads it from
		/// the active child's fName before writing, while savedata and the print dialogs read it as
		/// it stands.
		/// </summary>
		private string fname = "";
		/// <summary>
		/// Product name and version, captured in the Load handler; it prefixes every caption this
		/// form sets and is handed to each new child as sTitolo.
		/// </summary>
		private string titolo = "";
        private FontDialog fntDlgMain;
        private StatusStrip staStrMain;
        private MenuStrip mainMenuPrincipale;
        private ToolStripMenuItem menuItemFile;
        private ToolStripMenuItem menuItemModifica;
        private ToolStripMenuItem menuItemFormato;
        private ToolStripMenuItem menuItemTools;
        private ToolStripMenuItem menuItemExtra;
        private ToolStripMenuItem menuItemAiuto;
        private ToolStripMenuItem itemNuovo;
        private ToolStripMenuItem itemApri;
        private ToolStripMenuItem itemSalva;
        private ToolStripMenuItem itemSalvaConNome;
        private ToolStripMenuItem itemStampa;
        private ToolStripMenuItem itemImpostaPagina;
        private ToolStripMenuItem itemAnteprimaStampa;
        private ToolStripMenuItem itemEsci;
        private ToolStripMenuItem itemRipeti;
        private ToolStripMenuItem itemAnnulla;
        private ToolStripMenuItem itemTaglia;
        private ToolStripMenuItem itemCopia;
        private ToolStripMenuItem itemIncolla;
        private ToolStripMenuItem itemSelezionaTutto;
        private ToolStripMenuItem itemTrovaSostituisci;
        private ToolStripMenuItem itemCarattere;
        private ToolStripMenuItem itemACapoAutomatico;
        private ToolStripMenuItem itemAggiungiDataOra;
        private ToolStripMenuItem itemVisualizzaBytes;
        private ToolStripMenuItem itemVisualizzaInHex;
        private ToolStripMenuItem itemVisualizzaRicorrenze;
        private ToolStripMenuItem itemTestoImmagine;
        private ToolStripMenuItem itemImmagineTesto;
        private ToolStripMenuItem itemDiffing;
        private ToolStripMenuItem itemTrasparenza;
        private ToolStripMenuItem itemInformazioniSuTextXP;
        private ToolStripMenuItem itemAiuto;
        private ToolStripMenuItem itemSegnalaUnBug;
        private ToolStripMenuItem itemRichiediFeature;
        private ToolStripMenuItem itemRichiediSupporto;
        private ToolStripMenuItem menuItemVisualizza;
        private ToolStripMenuItem itemAffianca;
        private ToolStripMenuItem itemAffiancaVerticalmente;
        private ToolStripMenuItem itemChiudiTutti;
        public ToolStripStatusLabel tssLblRigaColonna;
        private ToolStripMenuItem itemDisponiACascata;
        private ToolStripDropDownButton tssddbZoom;
        private ToolStripMenuItem tssItemCento;
        private ToolStripMenuItem tssItemSettantacinque;
        private ToolStripMenuItem tssItemCinquanta;
        private ToolStripMenuItem tssItemCentocinquanta;
        private ToolStripMenuItem tssItemDuecento;
        private ToolStripMenuItem tssItemVenticinque;
        private ToolStripMenuItem tssItemTrecento;
        private ToolStripMenuItem itemControlloAggiornamenti;
        /// <summary>
        /// Compared with the integer in the first field of the update reply; only a strictly
        /// greater reply offers a download.
        /// </summary>
        private const int iCodeVersion = 1;

		public frmTextXP()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the two ImageLists created with it, so only managed disposal
			// releases them before the base form cleans up its controls.
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTextXP));
			this.contxtMain = new System.Windows.Forms.ContextMenu();
			this.itemSTaglia = new System.Windows.Forms.MenuItem();
			this.itemSCopia = new System.Windows.Forms.MenuItem();
			this.itemSIncolla = new System.Windows.Forms.MenuItem();
			this.itemSSelezionaTutto = new System.Windows.Forms.MenuItem();
			this.itemSAnnulla = new System.Windows.Forms.MenuItem();
			this.itemSRipeti = new System.Windows.Forms.MenuItem();
			this.openFileMain = new System.Windows.Forms.OpenFileDialog();
			this.saveFileMain = new System.Windows.Forms.SaveFileDialog();
			this.prtDlgMain = new System.Windows.Forms.PrintDialog();
			this.prtDocMain = new System.Drawing.Printing.PrintDocument();
			this.prtPreDlgMain = new System.Windows.Forms.PrintPreviewDialog();
			this.pagStpDlgMain = new System.Windows.Forms.PageSetupDialog();
			this.imgLstMain = new System.Windows.Forms.ImageList(this.components);
			this.tlbPrincipale = new System.Windows.Forms.ToolBar();
			this.tlbBtnNuovo = new System.Windows.Forms.ToolBarButton();
			this.tlbBtnApri = new System.Windows.Forms.ToolBarButton();
			this.tlbBtnSalva = new System.Windows.Forms.ToolBarButton();
			this.tlbBtnTaglia = new System.Windows.Forms.ToolBarButton();
			this.tlbBtnCopia = new System.Windows.Forms.ToolBarButton();
			this.tlbBtnIncolla = new System.Windows.Forms.ToolBarButton();
			this.tlbBtnAnnulla = new System.Windows.Forms.ToolBarButton();
			this.tlbBtnRipeti = new System.Windows.Forms.ToolBarButton();
			this.tlbBtnAnteprima = new System.Windows.Forms.ToolBarButton();
			this.tlbBtnStampa = new System.Windows.Forms.ToolBarButton();
			this.imgLstPrincipale = new System.Windows.Forms.ImageList(this.components);
			this.fntDlgMain = new System.Windows.Forms.FontDialog();
			this.staStrMain = new System.Windows.Forms.StatusStrip();
			this.tssLblRigaColonna = new System.Windows.Forms.ToolStripStatusLabel();
			this.tssddbZoom = new System.Windows.Forms.ToolStripDropDownButton();
			this.tssItemTrecento = new System.Windows.Forms.ToolStripMenuItem();
			this.tssItemDuecento = new System.Windows.Forms.ToolStripMenuItem();
			this.tssItemCentocinquanta = new System.Windows.Forms.ToolStripMenuItem();
			this.tssItemCento = new System.Windows.Forms.ToolStripMenuItem();
			this.tssItemSettantacinque = new System.Windows.Forms.ToolStripMenuItem();
			this.tssItemCinquanta = new System.Windows.Forms.ToolStripMenuItem();
			this.tssItemVenticinque = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuPrincipale = new System.Windows.Forms.MenuStrip();
			this.menuItemFile = new System.Windows.Forms.ToolStripMenuItem();
			this.itemNuovo = new System.Windows.Forms.ToolStripMenuItem();
			this.itemApri = new System.Windows.Forms.ToolStripMenuItem();
			this.itemSalva = new System.Windows.Forms.ToolStripMenuItem();
			this.itemSalvaConNome = new System.Windows.Forms.ToolStripMenuItem();
			this.itemChiudiTutti = new System.Windows.Forms.ToolStripMenuItem();
			this.itemStampa = new System.Windows.Forms.ToolStripMenuItem();
			this.itemAnteprimaStampa = new System.Windows.Forms.ToolStripMenuItem();
			this.itemImpostaPagina = new System.Windows.Forms.ToolStripMenuItem();
			this.itemEsci = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemModifica = new System.Windows.Forms.ToolStripMenuItem();
			this.itemRipeti = new System.Windows.Forms.ToolStripMenuItem();
			this.itemAnnulla = new System.Windows.Forms.ToolStripMenuItem();
			this.itemTaglia = new System.Windows.Forms.ToolStripMenuItem();
			this.itemCopia = new System.Windows.Forms.ToolStripMenuItem();
			this.itemIncolla = new System.Windows.Forms.ToolStripMenuItem();
			this.itemSelezionaTutto = new System.Windows.Forms.ToolStripMenuItem();
			this.itemTrovaSostituisci = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemFormato = new System.Windows.Forms.ToolStripMenuItem();
			this.itemCarattere = new System.Windows.Forms.ToolStripMenuItem();
			this.itemACapoAutomatico = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemTools = new System.Windows.Forms.ToolStripMenuItem();
			this.itemAggiungiDataOra = new System.Windows.Forms.ToolStripMenuItem();
			this.itemVisualizzaBytes = new System.Windows.Forms.ToolStripMenuItem();
			this.itemVisualizzaInHex = new System.Windows.Forms.ToolStripMenuItem();
			this.itemVisualizzaRicorrenze = new System.Windows.Forms.ToolStripMenuItem();
			this.itemTestoImmagine = new System.Windows.Forms.ToolStripMenuItem();
			this.itemImmagineTesto = new System.Windows.Forms.ToolStripMenuItem();
			this.itemDiffing = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemExtra = new System.Windows.Forms.ToolStripMenuItem();
			this.itemTrasparenza = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemVisualizza = new System.Windows.Forms.ToolStripMenuItem();
			this.itemAffianca = new System.Windows.Forms.ToolStripMenuItem();
			this.itemAffiancaVerticalmente = new System.Windows.Forms.ToolStripMenuItem();
			this.itemDisponiACascata = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemAiuto = new System.Windows.Forms.ToolStripMenuItem();
			this.itemInformazioniSuTextXP = new System.Windows.Forms.ToolStripMenuItem();
			this.itemAiuto = new System.Windows.Forms.ToolStripMenuItem();
			this.itemSegnalaUnBug = new System.Windows.Forms.ToolStripMenuItem();
			this.itemRichiediFeature = new System.Windows.Forms.ToolStripMenuItem();
			this.itemRichiediSupporto = new System.Windows.Forms.ToolStripMenuItem();
            this.itemControlloAggiornamenti = new System.Windows.Forms.ToolStripMenuItem();
            this.staStrMain.SuspendLayout();
            this.mainMenuPrincipale.SuspendLayout();
            this.SuspendLayout();
            // 
            // contxtMain
            // 
            this.contxtMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.itemSTaglia,
            this.itemSCopia,
            this.itemSIncolla,
            this.itemSSelezionaTutto,
            this.itemSAnnulla,
            this.itemSRipeti});
            // 
            // itemSTaglia
            // 
            this.itemSTaglia.Index = 0;
            this.itemSTaglia.Text = "Taglia";
            this.itemSTaglia.Click += new System.EventHandler(this.itemSTaglia_Click);
            // 
            // itemSCopia
            // 
            this.itemSCopia.Index = 1;
            this.itemSCopia.Text = "Copia";
            this.itemSCopia.Click += new System.EventHandler(this.itemSCopia_Click);
            // 
            // itemSIncolla
            // 
            this.itemSIncolla.Index = 2;
            this.itemSIncolla.Text = "Incolla";
            this.itemSIncolla.Click += new System.EventHandler(this.itemSIncolla_Click);
            // 
            // itemSSelezionaTutto
            // 
            this.itemSSelezionaTutto.Index = 3;
            this.itemSSelezionaTutto.Text = "Seleziona Tutto";
            this.itemSSelezionaTutto.Click += new System.EventHandler(this.itemSSelezionaTutto_Click);
            // 
            // itemSAnnulla
            // 
            this.itemSAnnulla.Index = 4;
            this.itemSAnnulla.Text = "Annulla";
            this.itemSAnnulla.Click += new System.EventHandler(this.itemSAnnulla_Click);
            // 
            // itemSRipeti
            // 
            this.itemSRipeti.Index = 5;
            this.itemSRipeti.Text = "Ripeti";
            this.itemSRipeti.Click += new System.EventHandler(this.itemSRipeti_Click);
            // 
            // openFileMain
            // 
            this.openFileMain.Filter = "Files di testo|*.txt| Tutti i files|*.*";
            this.openFileMain.Title = "Apri file";
            this.openFileMain.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileMain_FileOk);
            // 
            // saveFileMain
            // 
            this.saveFileMain.Filter = "Files di testo|*.txt| Tutti i files|*.*";
            this.saveFileMain.Title = "Salva con nome";
            this.saveFileMain.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileMain_FileOk);
            // 
            // prtDlgMain
            // 
            this.prtDlgMain.AllowSelection = true;
            this.prtDlgMain.AllowSomePages = true;
            this.prtDlgMain.Document = this.prtDocMain;
            // 
            // prtDocMain
            // 
            this.prtDocMain.OriginAtMargins = true;
            this.prtDocMain.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.OnPrintPage);
            // 
            // prtPreDlgMain
            // 
            this.prtPreDlgMain.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.prtPreDlgMain.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.prtPreDlgMain.ClientSize = new System.Drawing.Size(400, 300);
            this.prtPreDlgMain.Document = this.prtDocMain;
            this.prtPreDlgMain.Enabled = true;
            this.prtPreDlgMain.Icon = ((System.Drawing.Icon)(resources.GetObject("prtPreDlgMain.Icon")));
            this.prtPreDlgMain.Name = "prtPreDlgMain";
            this.prtPreDlgMain.Visible = false;
            // 
            // pagStpDlgMain
            // 
            this.pagStpDlgMain.Document = this.prtDocMain;
            // 
            // imgLstMain
            // 
            this.imgLstMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLstMain.ImageStream")));
            this.imgLstMain.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLstMain.Images.SetKeyName(0, "");
            this.imgLstMain.Images.SetKeyName(1, "");
            this.imgLstMain.Images.SetKeyName(2, "");
            this.imgLstMain.Images.SetKeyName(3, "");
            this.imgLstMain.Images.SetKeyName(4, "");
            this.imgLstMain.Images.SetKeyName(5, "");
            this.imgLstMain.Images.SetKeyName(6, "");
            this.imgLstMain.Images.SetKeyName(7, "");
            this.imgLstMain.Images.SetKeyName(8, "");
            this.imgLstMain.Images.SetKeyName(9, "");
            this.imgLstMain.Images.SetKeyName(10, "");
            this.imgLstMain.Images.SetKeyName(11, "");
            this.imgLstMain.Images.SetKeyName(12, "");
            this.imgLstMain.Images.SetKeyName(13, "Information - tr.gif");
            this.imgLstMain.Images.SetKeyName(14, "");
            // 
            // tlbPrincipale
            // 
            this.tlbPrincipale.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tlbBtnNuovo,
            this.tlbBtnApri,
            this.tlbBtnSalva,
            this.tlbBtnTaglia,
            this.tlbBtnCopia,
            this.tlbBtnIncolla,
            this.tlbBtnAnnulla,
            this.tlbBtnRipeti,
            this.tlbBtnAnteprima,
            this.tlbBtnStampa});
            this.tlbPrincipale.DropDownArrows = true;
            this.tlbPrincipale.ImageList = this.imgLstPrincipale;
            this.tlbPrincipale.Location = new System.Drawing.Point(0, 24);
            this.tlbPrincipale.Name = "tlbPrincipale";
            this.tlbPrincipale.ShowToolTips = true;
            this.tlbPrincipale.Size = new System.Drawing.Size(528, 28);
            this.tlbPrincipale.TabIndex = 2;
            this.tlbPrincipale.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tlbPrincipale_ButtonClick);
            // 
            // tlbBtnNuovo
            // 
            this.tlbBtnNuovo.ImageIndex = 0;
            this.tlbBtnNuovo.Name = "tlbBtnNuovo";
            this.tlbBtnNuovo.ToolTipText = "Nuovo";
            // 
            // tlbBtnApri
            // 
            this.tlbBtnApri.ImageIndex = 1;
            this.tlbBtnApri.Name = "tlbBtnApri";
            this.tlbBtnApri.ToolTipText = "Apri";
            // 
            // tlbBtnSalva
            // 
            this.tlbBtnSalva.ImageIndex = 2;
            this.tlbBtnSalva.Name = "tlbBtnSalva";
            this.tlbBtnSalva.ToolTipText = "Salva";
            // 
            // tlbBtnTaglia
            // 
            this.tlbBtnTaglia.ImageIndex = 3;
            this.tlbBtnTaglia.Name = "tlbBtnTaglia";
            this.tlbBtnTaglia.ToolTipText = "Taglia";
            // 
            // tlbBtnCopia
            // 
            this.tlbBtnCopia.ImageIndex = 4;
            this.tlbBtnCopia.Name = "tlbBtnCopia";
            this.tlbBtnCopia.ToolTipText = "Copia";
            // 
            // tlbBtnIncolla
            // 
            this.tlbBtnIncolla.ImageIndex = 5;
            this.tlbBtnIncolla.Name = "tlbBtnIncolla";
            this.tlbBtnIncolla.ToolTipText = "Incolla";
            // 
            // tlbBtnAnnulla
            // 
            this.tlbBtnAnnulla.ImageIndex = 6;
            this.tlbBtnAnnulla.Name = "tlbBtnAnnulla";
            this.tlbBtnAnnulla.ToolTipText = "Annulla";
            // 
            // tlbBtnRipeti
            // 
            this.tlbBtnRipeti.ImageIndex = 7;
            this.tlbBtnRipeti.Name = "tlbBtnRipeti";
            this.tlbBtnRipeti.ToolTipText = "Ripeti";
            // 
            // tlbBtnAnteprima
            // 
            this.tlbBtnAnteprima.ImageIndex = 8;
            this.tlbBtnAnteprima.Name = "tlbBtnAnteprima";
            this.tlbBtnAnteprima.ToolTipText = "Anteprima stampa";
            // 
            // tlbBtnStampa
            // 
            this.tlbBtnStampa.ImageIndex = 9;
            this.tlbBtnStampa.Name = "tlbBtnStampa";
            this.tlbBtnStampa.ToolTipText = "Stampa il documento";
            // 
            // imgLstPrincipale
            // 
            this.imgLstPrincipale.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLstPrincipale.ImageStream")));
            this.imgLstPrincipale.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLstPrincipale.Images.SetKeyName(0, "NewDocument - tr.gif");
            this.imgLstPrincipale.Images.SetKeyName(1, "OpenFolder - tr.gif");
            this.imgLstPrincipale.Images.SetKeyName(2, "Save - tr.gif");
            this.imgLstPrincipale.Images.SetKeyName(3, "Cut - tr.gif");
            this.imgLstPrincipale.Images.SetKeyName(4, "Copy - tr.gif");
            this.imgLstPrincipale.Images.SetKeyName(5, "Paste - tr.gif");
            this.imgLstPrincipale.Images.SetKeyName(6, "Repeat - tr.gif");
            this.imgLstPrincipale.Images.SetKeyName(7, "Undo - tr.gif");
            this.imgLstPrincipale.Images.SetKeyName(8, "PrintPreview - tr.gif");
            this.imgLstPrincipale.Images.SetKeyName(9, "Print - tr.gif");
            // 
            // staStrMain
            // 
            this.staStrMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssLblRigaColonna,
            this.tssddbZoom});
            this.staStrMain.Location = new System.Drawing.Point(0, 337);
            this.staStrMain.Name = "staStrMain";
            this.staStrMain.Size = new System.Drawing.Size(528, 22);
            this.staStrMain.TabIndex = 3;
            this.staStrMain.Text = "statusStrip1";
            // 
            // tssLblRigaColonna
            // 
            this.tssLblRigaColonna.Name = "tssLblRigaColonna";
            this.tssLblRigaColonna.Size = new System.Drawing.Size(109, 17);
            this.tssLblRigaColonna.Text = "toolStripStatusLabel1";
            // 
            // tssddbZoom
            // 
            this.tssddbZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tssddbZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssItemTrecento,
            this.tssItemDuecento,
            this.tssItemCentocinquanta,
            this.tssItemCento,
            this.tssItemSettantacinque,
            this.tssItemCinquanta,
            this.tssItemVenticinque});
            this.tssddbZoom.Image = global::TextXP.Properties.Resources.Zoom___tr;
            this.tssddbZoom.ImageTransparentColor = System.Drawing.Color.LavenderBlush;
            this.tssddbZoom.Name = "tssddbZoom";
            this.tssddbZoom.Size = new System.Drawing.Size(29, 20);
            this.tssddbZoom.Text = "toolStripDropDownButton1";
            // 
            // tssItemTrecento
            // 
            this.tssItemTrecento.Name = "tssItemTrecento";
            this.tssItemTrecento.Size = new System.Drawing.Size(114, 22);
            this.tssItemTrecento.Text = "300%";
            this.tssItemTrecento.Click += new System.EventHandler(this.tssItemTrecento_Click);
            // 
            // tssItemDuecento
            // 
            this.tssItemDuecento.Name = "tssItemDuecento";
            this.tssItemDuecento.Size = new System.Drawing.Size(114, 22);
            this.tssItemDuecento.Text = "200%";
            this.tssItemDuecento.Click += new System.EventHandler(this.tssItemDuecento_Click);
            // 
            // tssItemCentocinquanta
            // 
            this.tssItemCentocinquanta.Name = "tssItemCentocinquanta";
            this.tssItemCentocinquanta.Size = new System.Drawing.Size(114, 22);
            this.tssItemCentocinquanta.Text = "150%";
            this.tssItemCentocinquanta.Click += new System.EventHandler(this.tssItemCentocinquanta_Click);
            // 
            // tssItemCento
            // 
            this.tssItemCento.Name = "tssItemCento";
            this.tssItemCento.Size = new System.Drawing.Size(114, 22);
            this.tssItemCento.Text = "100%";
            this.tssItemCento.Click += new System.EventHandler(this.tssItemCento_Click);
            // 
            // tssItemSettantacinque
            // 
            this.tssItemSettantacinque.Name = "tssItemSettantacinque";
            this.tssItemSettantacinque.Size = new System.Drawing.Size(114, 22);
            this.tssItemSettantacinque.Text = "75%";
            this.tssItemSettantacinque.Click += new System.EventHandler(this.tssItemSettantacinque_Click);
            // 
            // tssItemCinquanta
            // 
            this.tssItemCinquanta.Name = "tssItemCinquanta";
            this.tssItemCinquanta.Size = new System.Drawing.Size(114, 22);
            this.tssItemCinquanta.Text = "50%";
            this.tssItemCinquanta.Click += new System.EventHandler(this.tssItemCinquanta_Click);
            // 
            // tssItemVenticinque
            // 
            this.tssItemVenticinque.Name = "tssItemVenticinque";
            this.tssItemVenticinque.Size = new System.Drawing.Size(114, 22);
            this.tssItemVenticinque.Text = "25%";
            this.tssItemVenticinque.Click += new System.EventHandler(this.tssItemVenticinque_Click);
            // 
            // mainMenuPrincipale
            // 
            this.mainMenuPrincipale.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemFile,
            this.menuItemModifica,
            this.menuItemFormato,
            this.menuItemTools,
            this.menuItemExtra,
            this.menuItemVisualizza,
            this.menuItemAiuto});
            this.mainMenuPrincipale.Location = new System.Drawing.Point(0, 0);
            this.mainMenuPrincipale.Name = "mainMenuPrincipale";
            this.mainMenuPrincipale.Size = new System.Drawing.Size(528, 24);
            this.mainMenuPrincipale.TabIndex = 4;
            this.mainMenuPrincipale.Text = "Menu principale";
            // 
            // menuItemFile
            // 
            this.menuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemNuovo,
            this.itemApri,
            this.itemSalva,
            this.itemSalvaConNome,
            this.itemChiudiTutti,
            this.itemStampa,
            this.itemAnteprimaStampa,
            this.itemImpostaPagina,
            this.itemEsci});
            this.menuItemFile.Name = "menuItemFile";
            this.menuItemFile.Size = new System.Drawing.Size(35, 20);
            this.menuItemFile.Text = "File";
            // 
            // itemNuovo
            // 
            this.itemNuovo.Image = global::TextXP.Properties.Resources.NewDocument___tr;
            this.itemNuovo.Name = "itemNuovo";
            this.itemNuovo.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.None)));
            this.itemNuovo.Size = new System.Drawing.Size(194, 22);
            this.itemNuovo.Text = "Nuovo";
            this.itemNuovo.Click += new System.EventHandler(this.itemNuovo_Click);
            // 
            // itemApri
            // 
            this.itemApri.Image = global::TextXP.Properties.Resources.OpenFolder___tr;
            this.itemApri.Name = "itemApri";
            this.itemApri.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.itemApri.Size = new System.Drawing.Size(194, 22);
            this.itemApri.Text = "Apri";
            this.itemApri.Click += new System.EventHandler(this.itemApri_Click);
            // 
            // itemSalva
            // 
            this.itemSalva.Image = global::TextXP.Properties.Resources.Save___tr;
            this.itemSalva.Name = "itemSalva";
            this.itemSalva.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.itemSalva.Size = new System.Drawing.Size(194, 22);
            this.itemSalva.Text = "Salva";
            this.itemSalva.Click += new System.EventHandler(this.itemSalva_Click);
            // 
            // itemSalvaConNome
            // 
            this.itemSalvaConNome.Name = "itemSalvaConNome";
            this.itemSalvaConNome.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.itemSalvaConNome.Size = new System.Drawing.Size(194, 22);
            this.itemSalvaConNome.Text = "Salva con nome";
            this.itemSalvaConNome.Click += new System.EventHandler(this.itemSalvaConNome_Click);
            // 
            // itemChiudiTutti
            // 
            this.itemChiudiTutti.Name = "itemChiudiTutti";
            this.itemChiudiTutti.Size = new System.Drawing.Size(194, 22);
            this.itemChiudiTutti.Text = "Chiudi tutti i documenti";
            this.itemChiudiTutti.Click += new System.EventHandler(this.itemChiudiTutti_Click);
            // 
            // itemStampa
            // 
            this.itemStampa.Image = global::TextXP.Properties.Resources.Print___tr;
            this.itemStampa.Name = "itemStampa";
            this.itemStampa.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.itemStampa.Size = new System.Drawing.Size(194, 22);
            this.itemStampa.Text = "Stampa";
            this.itemStampa.Click += new System.EventHandler(this.itemStampa_Click);
            // 
            // itemAnteprimaStampa
            // 
            this.itemAnteprimaStampa.Image = global::TextXP.Properties.Resources.PrintPreview___tr;
            this.itemAnteprimaStampa.Name = "itemAnteprimaStampa";
            this.itemAnteprimaStampa.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.itemAnteprimaStampa.Size = new System.Drawing.Size(194, 22);
            this.itemAnteprimaStampa.Text = "Anteprima stampa";
            this.itemAnteprimaStampa.Click += new System.EventHandler(this.itemAnteprimaStampa_Click);
            // 
            // itemImpostaPagina
            // 
            this.itemImpostaPagina.Image = global::TextXP.Properties.Resources.PrintSetup___tr;
            this.itemImpostaPagina.Name = "itemImpostaPagina";
            this.itemImpostaPagina.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.itemImpostaPagina.Size = new System.Drawing.Size(194, 22);
            this.itemImpostaPagina.Text = "Imposta pagina";
            this.itemImpostaPagina.Click += new System.EventHandler(this.itemImpostaPagina_Click);
            // 
            // itemEsci
            // 
            this.itemEsci.Name = "itemEsci";
            this.itemEsci.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.itemEsci.Size = new System.Drawing.Size(194, 22);
            this.itemEsci.Text = "Esci";
            this.itemEsci.Click += new System.EventHandler(this.menuItemEsci_Click);
            // 
            // menuItemModifica
            // 
            this.menuItemModifica.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemRipeti,
            this.itemAnnulla,
            this.itemTaglia,
            this.itemCopia,
            this.itemIncolla,
            this.itemSelezionaTutto,
            this.itemTrovaSostituisci});
            this.menuItemModifica.Name = "menuItemModifica";
            this.menuItemModifica.Size = new System.Drawing.Size(58, 20);
            this.menuItemModifica.Text = "Modifica";
            // 
            // itemRipeti
            // 
            this.itemRipeti.Image = global::TextXP.Properties.Resources.Undo___tr;
            this.itemRipeti.Name = "itemRipeti";
            this.itemRipeti.Size = new System.Drawing.Size(164, 22);
            this.itemRipeti.Text = "Ripeti";
            this.itemRipeti.Click += new System.EventHandler(this.itemRipeti_Click);
            // 
            // itemAnnulla
            // 
            this.itemAnnulla.Image = global::TextXP.Properties.Resources.Repeat___tr;
            this.itemAnnulla.Name = "itemAnnulla";
            this.itemAnnulla.Size = new System.Drawing.Size(164, 22);
            this.itemAnnulla.Text = "Annulla";
            this.itemAnnulla.Click += new System.EventHandler(this.itemAnnulla_Click);
            // 
            // itemTaglia
            // 
            this.itemTaglia.Image = global::TextXP.Properties.Resources.Cut___tr;
            this.itemTaglia.Name = "itemTaglia";
            this.itemTaglia.Size = new System.Drawing.Size(164, 22);
            this.itemTaglia.Text = "Taglia";
            this.itemTaglia.Click += new System.EventHandler(this.itemTaglia_Click);
            // 
            // itemCopia
            // 
            this.itemCopia.Image = global::TextXP.Properties.Resources.Copy___tr;
            this.itemCopia.Name = "itemCopia";
            this.itemCopia.Size = new System.Drawing.Size(164, 22);
            this.itemCopia.Text = "Copia";
            this.itemCopia.Click += new System.EventHandler(this.itemCopia_Click);
            // 
            // itemIncolla
            // 
            this.itemIncolla.Image = global::TextXP.Properties.Resources.Paste___tr;
            this.itemIncolla.Name = "itemIncolla";
            this.itemIncolla.Size = new System.Drawing.Size(164, 22);
            this.itemIncolla.Text = "Incolla";
            this.itemIncolla.Click += new System.EventHandler(this.itemIncolla_Click);
            // 
            // itemSelezionaTutto
            // 
            this.itemSelezionaTutto.Name = "itemSelezionaTutto";
            this.itemSelezionaTutto.Size = new System.Drawing.Size(164, 22);
            this.itemSelezionaTutto.Text = "Seleziona tutto";
            this.itemSelezionaTutto.Click += new System.EventHandler(this.itemSelezionaTutto_Click);
            // 
            // itemTrovaSostituisci
            // 
            this.itemTrovaSostituisci.Image = global::TextXP.Properties.Resources.Search___tr;
            this.itemTrovaSostituisci.Name = "itemTrovaSostituisci";
            this.itemTrovaSostituisci.Size = new System.Drawing.Size(164, 22);
            this.itemTrovaSostituisci.Text = "Trova\\Sostituisci";
            this.itemTrovaSostituisci.Click += new System.EventHandler(this.itemTrovaSostituisci_Click);
            // 
            // menuItemFormato
            // 
            this.menuItemFormato.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemCarattere,
            this.itemACapoAutomatico});
            this.menuItemFormato.Name = "menuItemFormato";
            this.menuItemFormato.Size = new System.Drawing.Size(59, 20);
            this.menuItemFormato.Text = "Formato";
            // 
            // itemCarattere
            // 
            this.itemCarattere.Image = global::TextXP.Properties.Resources.Font___tr;
            this.itemCarattere.Name = "itemCarattere";
            this.itemCarattere.Size = new System.Drawing.Size(174, 22);
            this.itemCarattere.Text = "Carattere...";
            this.itemCarattere.Click += new System.EventHandler(this.itemCarattere_Click);
            // 
            // itemACapoAutomatico
            // 
            this.itemACapoAutomatico.Checked = true;
            this.itemACapoAutomatico.CheckState = System.Windows.Forms.CheckState.Checked;
            this.itemACapoAutomatico.Name = "itemACapoAutomatico";
            this.itemACapoAutomatico.Size = new System.Drawing.Size(174, 22);
            this.itemACapoAutomatico.Text = "A capo automatico";
            this.itemACapoAutomatico.Click += new System.EventHandler(this.itemACapoAutomatico_Click);
            // 
            // menuItemTools
            // 
            this.menuItemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemAggiungiDataOra,
            this.itemVisualizzaBytes,
            this.itemVisualizzaInHex,
            this.itemVisualizzaRicorrenze,
            this.itemTestoImmagine,
            this.itemImmagineTesto,
            this.itemDiffing});
            this.menuItemTools.Name = "menuItemTools";
            this.menuItemTools.Size = new System.Drawing.Size(44, 20);
            this.menuItemTools.Text = "Tools";
            // 
            // itemAggiungiDataOra
            // 
            this.itemAggiungiDataOra.Image = global::TextXP.Properties.Resources.Calendar_schedule___tr;
            this.itemAggiungiDataOra.Name = "itemAggiungiDataOra";
            this.itemAggiungiDataOra.Size = new System.Drawing.Size(199, 22);
            this.itemAggiungiDataOra.Text = "Aggiungi data\\ora";
            this.itemAggiungiDataOra.Click += new System.EventHandler(this.itemAggiungiDataOra_Click);
            // 
            // itemVisualizzaBytes
            // 
            this.itemVisualizzaBytes.Name = "itemVisualizzaBytes";
            this.itemVisualizzaBytes.Size = new System.Drawing.Size(199, 22);
            this.itemVisualizzaBytes.Text = "Visualizza bytes (ASCII)";
            this.itemVisualizzaBytes.Click += new System.EventHandler(this.itemBytes_Click);
            // 
            // itemVisualizzaInHex
            // 
            this.itemVisualizzaInHex.Name = "itemVisualizzaInHex";
            this.itemVisualizzaInHex.Size = new System.Drawing.Size(199, 22);
            this.itemVisualizzaInHex.Text = "Visualizza in hex";
            this.itemVisualizzaInHex.Click += new System.EventHandler(this.itemVisualizzaInHex_Click);
            // 
            // itemVisualizzaRicorrenze
            // 
            this.itemVisualizzaRicorrenze.Name = "itemVisualizzaRicorrenze";
            this.itemVisualizzaRicorrenze.Size = new System.Drawing.Size(199, 22);
            this.itemVisualizzaRicorrenze.Text = "Visualizza ricorrenze";
            this.itemVisualizzaRicorrenze.Click += new System.EventHandler(this.itemRicorrenze_Click);
            // 
            // itemTestoImmagine
            // 
            this.itemTestoImmagine.Name = "itemTestoImmagine";
            this.itemTestoImmagine.Size = new System.Drawing.Size(199, 22);
            this.itemTestoImmagine.Text = "Testo --> Immagine";
            this.itemTestoImmagine.Click += new System.EventHandler(this.itemTestoImmagine_Click);
            // 
            // itemImmagineTesto
            // 
            this.itemImmagineTesto.Name = "itemImmagineTesto";
            this.itemImmagineTesto.Size = new System.Drawing.Size(199, 22);
            this.itemImmagineTesto.Text = "Immagine --> Testo";
            this.itemImmagineTesto.Click += new System.EventHandler(this.itemImmagineTesto_Click);
            // 
            // itemDiffing
            // 
            this.itemDiffing.Name = "itemDiffing";
            this.itemDiffing.Size = new System.Drawing.Size(199, 22);
            this.itemDiffing.Text = "Diffing";
            this.itemDiffing.Click += new System.EventHandler(this.itemDiffing_Click);
            // 
            // menuItemExtra
            // 
            this.menuItemExtra.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemTrasparenza});
            this.menuItemExtra.Name = "menuItemExtra";
            this.menuItemExtra.Size = new System.Drawing.Size(45, 20);
            this.menuItemExtra.Text = "Extra";
            // 
            // itemTrasparenza
            // 
            this.itemTrasparenza.Name = "itemTrasparenza";
            this.itemTrasparenza.Size = new System.Drawing.Size(145, 22);
            this.itemTrasparenza.Text = "Trasparenza";
            this.itemTrasparenza.Click += new System.EventHandler(this.itemTrasparenza_Click);
            // 
            // menuItemVisualizza
            // 
            this.menuItemVisualizza.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemAffianca,
            this.itemAffiancaVerticalmente,
            this.itemDisponiACascata});
            this.menuItemVisualizza.Name = "menuItemVisualizza";
            this.menuItemVisualizza.Size = new System.Drawing.Size(64, 20);
            this.menuItemVisualizza.Text = "Visualizza";
            // 
            // itemAffianca
            // 
            this.itemAffianca.Name = "itemAffianca";
            this.itemAffianca.Size = new System.Drawing.Size(168, 22);
            this.itemAffianca.Text = "Affianca";
            this.itemAffianca.Click += new System.EventHandler(this.itemAffianca_Click);
            // 
            // itemAffiancaVerticalmente
            // 
            this.itemAffiancaVerticalmente.Name = "itemAffiancaVerticalmente";
            this.itemAffiancaVerticalmente.Size = new System.Drawing.Size(168, 22);
            this.itemAffiancaVerticalmente.Text = "Affianca verticalmente";
            this.itemAffiancaVerticalmente.Click += new System.EventHandler(this.itemAffiancaVerticalmente_Click);
            // 
            // itemDisponiACascata
            // 
            this.itemDisponiACascata.Name = "itemDisponiACascata";
            this.itemDisponiACascata.Size = new System.Drawing.Size(168, 22);
            this.itemDisponiACascata.Text = "Disponi a cascata";
            this.itemDisponiACascata.Click += new System.EventHandler(this.itemDisponiACascata_Click);
            // 
            // menuItemAiuto
            // 
            this.menuItemAiuto.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemInformazioniSuTextXP,
            this.itemAiuto,
            this.itemSegnalaUnBug,
            this.itemRichiediFeature,
            this.itemRichiediSupporto,
            this.itemControlloAggiornamenti});
            this.menuItemAiuto.Name = "menuItemAiuto";
            this.menuItemAiuto.Size = new System.Drawing.Size(24, 20);
            this.menuItemAiuto.Text = "?";
            // 
            // itemInformazioniSuTextXP
            // 
            this.itemInformazioniSuTextXP.Name = "itemInformazioniSuTextXP";
            this.itemInformazioniSuTextXP.Size = new System.Drawing.Size(211, 22);
            this.itemInformazioniSuTextXP.Text = "Informazioni su Text XP";
            this.itemInformazioniSuTextXP.Click += new System.EventHandler(this.itemInfo_Click);
            // 
            // itemAiuto
            // 
            this.itemAiuto.Image = global::TextXP.Properties.Resources.Help___tr;
            this.itemAiuto.Name = "itemAiuto";
            this.itemAiuto.Size = new System.Drawing.Size(211, 22);
            this.itemAiuto.Text = "Aiuto";
            this.itemAiuto.Click += new System.EventHandler(this.itemHelp_Click);
            // 
            // itemSegnalaUnBug
            // 
            this.itemSegnalaUnBug.Name = "itemSegnalaUnBug";
            this.itemSegnalaUnBug.Size = new System.Drawing.Size(211, 22);
            this.itemSegnalaUnBug.Text = "Segnala un bug";
            this.itemSegnalaUnBug.Click += new System.EventHandler(this.itemSegnalaUnBug_Click);
            // 
            // itemRichiediFeature
            // 
            this.itemRichiediFeature.Name = "itemRichiediFeature";
            this.itemRichiediFeature.Size = new System.Drawing.Size(211, 22);
            this.itemRichiediFeature.Text = "Richiedi feature";
            this.itemRichiediFeature.Click += new System.EventHandler(this.itemRichiediFeature_Click);
            // 
            // itemRichiediSupporto
            // 
            this.itemRichiediSupporto.Name = "itemRichiediSupporto";
            this.itemRichiediSupporto.Size = new System.Drawing.Size(211, 22);
            this.itemRichiediSupporto.Text = "Richiedi supporto";
            this.itemRichiediSupporto.Click += new System.EventHandler(this.itemRichiediSupporto_Click);
            // 
            // itemControlloAggiornamenti
            // 
            this.itemControlloAggiornamenti.Name = "itemControlloAggiornamenti";
            this.itemControlloAggiornamenti.Size = new System.Drawing.Size(211, 22);
            this.itemControlloAggiornamenti.Text = "Controllo aggiornamenti...";
            this.itemControlloAggiornamenti.Click += new System.EventHandler(this.itemControlloAggiornamenti_Click);
            // 
            // frmTextXP
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(528, 359);
            this.Controls.Add(this.tlbPrincipale);
            this.Controls.Add(this.staStrMain);
            this.Controls.Add(this.mainMenuPrincipale);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mainMenuPrincipale;
            this.Name = "frmTextXP";
            this.Text = "Text XP";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTextXP_FormClosing);
            this.Load += new System.EventHandler(this.frmTextXP_Load);
            this.staStrMain.ResumeLayout(false);
            this.staStrMain.PerformLayout();
            this.mainMenuPrincipale.ResumeLayout(false);
            this.mainMenuPrincipale.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
            // Visual styles must be enabled before the first window is created for the controls to
            // pick them up.
            Application.EnableVisualStyles();
			Application.Run(new frmTextXP());
		}
		/// <summary>
		/// Opens an empty document; unlike the one created at Load, fName is not set here and keeps
		/// whatever default frmTextXPChild gives it.
		/// </summary>
		private void itemNuovo_Click(object sender, System.EventArgs e)
		{
			frmTextXPChild child = new frmTextXPChild();
			child.sTitolo = titolo;
			child.MdiParent = this;
			child.Show();
		}

		private void itemApri_Click(object sender, System.EventArgs e)
		{
			// The result is not used here: the file is loaded by openFileMain_FileOk, which the
			// dialog raises only when a file is confirmed.
			openFileMain.ShowDialog();
		}

		private void itemSalvaConNome_Click(object sender, System.EventArgs e)
		{
			saveFileMain.ShowDialog();
		}

		/// <summary>
		/// Always opens the file in a new child instead of replacing the active one. Lines are read
		/// one at a time and rejoined with "\r\n" between them, so a final line break is dropped:
		/// "a\nb\n" reads as "a", "b", then null, and gives "a\r\nb".
		/// </summary>
		private void openFileMain_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//Settaggio child 
			frmTextXPChild child = new frmTextXPChild();
			child.sTitolo = titolo;
			child.MdiParent = this;

			System.IO.StreamReader file = new System.IO.StreamReader(openFileMain.FileName);
			string linea = file.ReadLine();
			child.rchMain.Text = "";
			while(linea != null)
			{
				// Every += replaces the whole control text, so loading time grows faster than the
				// number of lines.
				child.rchMain.Text += linea;
				linea = file.ReadLine();
				if(linea != null)
				{
					child.rchMain.Text += "\r\n";
				}
			}
			file.Close();
			// Each document keeps its own name in child.fName; Salva reads it from there.
			fname = openFileMain.FileName;
			child.fName = fname;
			// Cleared after the text is filled so the freshly loaded document counts as unchanged.
			dirty = false;
			child.bDirty = dirty;
			this.Text = titolo + " - " + fname;
			child.Text = " - " + fname;
			child.Show();
		}

		/// <summary>
		/// The about box is modal and takes the main window's current opacity.
		/// </summary>
		private void itemInfo_Click(object sender, System.EventArgs e)
		{
			frmInformazioniSu temp = new frmInformazioniSu();
		    temp.Opacity = this.Opacity;
			temp.ShowDialog();
		}

		/// <summary>
		/// Writes the active child to the chosen path. It runs after Salva con nome and also when
		/// Salva meets a document without a name. Each entry of Lines is written with WriteLine, so
		/// the saved file always ends with a line break.
		/// </summary>
		private void saveFileMain_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			frmTextXPChild child = (frmTextXPChild)ActiveMdiChild;
			if(child != null)
			{
				System.IO.StreamWriter file = new System.IO.StreamWriter(saveFileMain.FileName);
				try
				{
					for(int i=0; i<child.rchMain.Lines.Length; i++)
					{
						file.WriteLine(child.rchMain.Lines[i]);
					}
				}
				finally
				{
					file.Close();
				}
				// The new path becomes both the form-wide name and the child's own, so a later
				// Salva writes to it without asking.
				fname = saveFileMain.FileName;
				child.fName = fname;
				dirty = false;
				child.bDirty = dirty;
				this.Text = titolo + " - " + fname;
				child.Text = " - " + fname;
			}
			else
			{
				MessageBox.Show("Nessun documento aperto!","Errore",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			
		}

		/// <summary>
		/// frmDataOra returns the chosen text in its Tag. A null Tag means nothing was chosen.
		/// </summary>
		private void itemAggiungiDataOra_Click(object sender, System.EventArgs e)
		{
			frmDataOra temp = new frmDataOra();
			frmTextXPChild child =(frmTextXPChild)ActiveMdiChild;
			if(child !=null)
			{
				temp.Opacity = this.Opacity;
				temp.ShowDialog();
				if(temp.Tag != null)
				{
					// The text is appended at the end of the document, not at the caret, and the
					// caret is then moved past it.
					child.rchMain.Text += temp.Tag.ToString();
					child.rchMain.SelectionStart = child.rchMain.TextLength;
				}
			}
			else
			{
				MessageBox.Show("Nessun documento aperto!","Errore",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			
		}

		private void itemHelp_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show("La funzionalità di help non è ancora stata implementata.",
							"Help",
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
		}

		private void itemSelezionaTutto_Click(object sender, System.EventArgs e)
		{
			frmTextXPChild child =(frmTextXPChild)ActiveMdiChild;
			if(child !=null)
			{
				child.rchMain.SelectionStart = 0;
				child.rchMain.SelectionLength = child.rchMain.TextLength;
			}
			else
			{
				MessageBox.Show("Nessun documento aperto!","Errore",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void itemTaglia_Click(object sender, System.EventArgs e)
		{
			frmTextXPChild child =(frmTextXPChild)ActiveMdiChild;
			if(child !=null)
			{
				// With an empty selection Cut would do nothing anyway; the check just skips the
				// call.
				if(child.rchMain.SelectionLength >0)
				{
					child.rchMain.Cut();
				}
			}
			else
			{
				MessageBox.Show("Nessun documento aperto!","Errore",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void itemCopia_Click(object sender, System.EventArgs e)
		{
			frmTextXPChild child =(frmTextXPChild)ActiveMdiChild;
			if(child !=null)
			{
				if(child.rchMain.SelectionLength >0)
				{
					// Only the plain text of the selection goes to the clipboard, not rich text
					// formatting.
					Clipboard.SetDataObject(child.rchMain.SelectedText);
				}
			}
			else
			{
				MessageBox.Show("Nessun documento aperto!","Errore",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void itemIncolla_Click(object sender, System.EventArgs e)
		{
			frmTextXPChild child =(frmTextXPChild)ActiveMdiChild;
			if(child !=null)
			{
				IDataObject iData = Clipboard.GetDataObject();
				// Clipboard content without a text form is ignored. Assigning SelectedText
				// replaces the selection, or inserts at the caret when nothing is selected.
				if(iData != null && iData.GetDataPresent(DataFormats.Text))
				{
					child.rchMain.SelectedText = (string) (iData.GetData(DataFormats.Text));
				}
			}
			else
			{
				MessageBox.Show("Nessun documento aperto!","Errore",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// The context-menu items forward to the main-menu handlers; those never read sender or e,
		/// so passing null is enough.
		/// </summary>
		private void itemSTaglia_Click(object sender, System.EventArgs e)
		{
			itemTaglia_Click(null,null);
		}

		private void itemSCopia_Click(object sender, System.EventArgs e)
		{
			itemCopia_Click(null,null);
		}

		private void itemSIncolla_Click(object sender, System.EventArgs e)
		{
			itemIncolla_Click(null,null);
		}

		private void itemSSelezionaTutto_Click(object sender, System.EventArgs e)
		{
			itemSelezionaTutto_Click(null,null);
		}

		private void itemSAnnulla_Click(object sender, System.EventArgs e)
		{
			itemAnnulla_Click(null,null);
		}

		private void itemAnnulla_Click(object sender, System.EventArgs e)
		{
			frmTextXPChild child =(frmTextXPChild)ActiveMdiChild;
			if(child !=null)
			{
				child.rchMain.Undo();
			}
			else
			{
				MessageBox.Show("Nessun documento aperto!","Errore",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void itemRipeti_Click(object sender, System.EventArgs e)
		{
			frmTextXPChild child =(frmTextXPChild)ActiveMdiChild;
			if(child !=null)
			{
				child.rchMain.Redo();
			}
			else
			{
				MessageBox.Show("Nessun documento aperto!","Errore",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void itemSRipeti_Click(object sender, System.EventArgs e)
		{
			itemRipeti_Click(null,null);
		}

		/// <summary>
		/// Passes the text to frmVisualizzaBytes as a byte array in Tag, one byte per character.
		/// Casting a char to byte keeps only its low 8 bits, so 'é' (U+00E9) becomes 0xE9 and '€'
		/// (U+20AC) becomes 0xAC.
		/// </summary>
		private void itemBytes_Click(object sender, System.EventArgs e)
		{
			frmTextXPChild child =(frmTextXPChild)ActiveMdiChild;
			if(child !=null) 
			{
				Cursor.Current = Cursors.WaitCursor;
				frmVisualizzaBytes temp = new frmVisualizzaBytes();
				temp.Opacity = this.Opacity;
				// Sized from TextLength and filled from Text.Length; both come from the same
				// control text.
				byte[] bArray = new byte[child.rchMain.TextLength];
				string sText = child.rchMain.Text;
				for(int i=0;i<child.rchMain.Text.Length;i++)
				{
					bArray[i] = (byte) sText[i];
				}
				temp.Tag = bArray;
				temp.Show();
			}
			else
			{
				MessageBox.Show("Nessun documento aperto!","Errore",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Counts how often each word occurs in the active document and passes the result to
		/// frmVisualizzaRicorrenze as one string in Tag. Words are split on space . , ; : ? ! only,
		/// so tabs and other marks stay inside words, and matching is case-sensitive. For "a b, a."
		/// the result is "2 a" then "1 b", in order of first appearance.
		/// </summary>
		private void itemRicorrenze_Click(object sender, System.EventArgs e)
		{
			frmTextXPChild child =(frmTextXPChild)ActiveMdiChild;
			if(child !=null)
			{
				Cursor.Current = Cursors.WaitCursor;
				frmVisualizzaRicorrenze temp = new frmVisualizzaRicorrenze();
				temp.Opacity = this.Opacity;
				// An empty document leaves the form's Tag null and still shows it.
				if(child.rchMain.Text.Length >0)
				{
					int contatore = 0;
					// The parallel arrays start with room for 2000 distinct words and double when
					// full. parole[k] and frequenza[k] always describe the same word, and contatore
					// is the number of slots in use.
					string[]	parole	= new string[2000];
					int[] frequenza  = new int[2000];
					string[] linee  = child.rchMain.Lines;

					int j=0;
 					int i=1;
 					string parola;
 					char[] chars;
					for(string linea = linee[0];linea !=null ; linea = (i < linee.Length) ? linee[i] : null, i++)
					{
  						chars = linea.ToCharArray();
 						j=0;
 						while(j < linea.Length)
 						{
 							parola = "";
  							// Gathers characters up to the next separator or the end of the line.
  							while(j < linea.Length && 
								chars[j] != ' ' && 
								chars[j] != '.' && 
								chars[j] != ',' &&
								chars[j] != ';' && 
								chars[j] != ':' && 
								chars[j] != '?' && 
								chars[j] != '!')
  							{
								parola += chars[j];
  								j++;
  							}
 							// Steps over the separator. Two separators in a row, such as ", ",
 							// produce an empty word, which the test below skips.
 							j++;
 							if(parola != "")
 							{
  								bool flag = false; 
  								// Searches the used slots from the newest back, so the total work
  								// grows with the number of words times the number of distinct
  								// words.
  								int i2=contatore-1; 
  								int posparola = 0;
 								while(i2 >= 0 && flag == false)
  								{
  									if(parole[i2] == parola)
  									{
  										flag = true;
  										posparola = i2;
  									}
  									i2--;
  								}
 								if(flag == true)
  								{
  									frequenza[posparola]++;
  								}
 								else
 								{
  									// Doubling keeps both arrays the same length, e.g. 2000 to
  									// 4000 when the 2001st distinct word arrives.
  									if(contatore == parole.Length)
  									{
  										Array.Resize(ref parole, contatore * 2);
  										Array.Resize(ref frequenza, contatore * 2);
  									}
  									parole[contatore] = parola;
  									frequenza[contatore] = 1;
  									contatore++;
  								}
 							}
 						}
 					}
 				
 					// One line per distinct word: its count, a space, then the word.
 					string testoRicorrenze="";
 					for(int i2=0;i2<=contatore-1;i2++)
 					{
 						testoRicorrenze += frequenza[i2] + " " + parole[i2] + Environment.NewLine;
 					}
					temp.Tag = testoRicorrenze;
				}
				temp.Show();
			}
			else
			{
				MessageBox.Show("Nessun documento aperto!","Errore",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void itemTestoImmagine_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show("Questa funzionalità non è ancora stata implementata.","Tool",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}

		private void itemImmagineTesto_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show("Questa funzionalità non è ancora stata implementata.","Tool",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}

		/// <summary>
		/// The diff form receives the active text as the path of a temporary file in its Tag, not
		/// as the text itself.
		/// </summary>
		private void itemDiffing_Click(object sender, System.EventArgs e)
		{
			frmTextXPChild child = (frmTextXPChild)ActiveMdiChild;
			if(child != null)
			{
				Cursor.Current = Cursors.WaitCursor;
				frmDiffCalcMain temp = new frmDiffCalcMain();
				temp.Opacity = this.Opacity;
				string data = WriteToTempFile(child.rchMain.Text);
				Cursor.Current = Cursors.Default;
				temp.Tag = data;
				temp.Show();
			}
			else
			{
				MessageBox.Show("Nessun documento aperto!","Errore",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}
		/// <summary>
		/// Path.GetTempFileName creates an empty, uniquely named file and returns its path. The
		/// data is written after it followed by a line break, and the file is left on disk for the
		/// caller.
		/// </summary>
		public string WriteToTempFile(string Data)
		{
			// Generate temporary file path.
			string tempFilePath = Path.GetTempFileName();
			// Open that file.
			FileStream tempFileStream =
				new FileStream(tempFilePath, FileMode.Append,
				FileAccess.Write);
			// Create a writer for that file.
			StreamWriter tempFileWriter = new StreamWriter(tempFileStream);
			try
			{
				// Move to the end of the file (for appending).
				tempFileWriter.BaseStream.Seek(0, SeekOrigin.End);
				// Write the data, then end the line.
				tempFileWriter.WriteLine(Data);
				// Flush the buffer.
				tempFileWriter.Flush();
			}
			finally
			{
				// Closing the StreamWriter also closes the FileStream beneath it.
				tempFileWriter.Close();
			}
			return tempFilePath;
		} // End of WriteToTempFile method.

		/// <summary>
		/// Same byte conversion as the byte view, including the loss of the high bits of any
		/// character above 255; only the receiving form differs.
		/// </summary>
		private void itemVisualizzaInHex_Click(object sender, System.EventArgs e)
		{
			frmTextXPChild child =(frmTextXPChild)ActiveMdiChild;
			if(child !=null)
			{
				Cursor.Current = Cursors.WaitCursor;
				frmVisualizzaInHex temp = new frmVisualizzaInHex();
				temp.Opacity = this.Opacity;
				byte[] bArray = new byte[child.rchMain.TextLength];
				string sText = child.rchMain.Text;
				for(int i=0;i<child.rchMain.Text.Length;i++)
				{
					bArray[i] = (byte) sText[i];
				}
				temp.Tag = bArray;
				temp.Show();
			}
			else
			{
				MessageBox.Show("Nessun documento aperto!","Errore",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

        /// <summary>
        /// PrintDocument raises this once per page for both printing and preview. It always uses
        /// the active child's font and text, wraps everything again, then draws at most one page of
        /// wrapped lines starting at linesPrinted.
        /// </summary>
        private void OnPrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            frmTextXPChild child = (frmTextXPChild)this.ActiveMdiChild;
            float linesPerPage = 0;
            float yPosition = 0;
            int count = 0;
            float leftMargin = ev.MarginBounds.Left;
            float topMargin = ev.MarginBounds.Top;
            
            String line = null;

            // Print each line of the file.
            Font printFont = child.rchMain.Font;
            // Only the selection is printed when the print dialog's range is set to Selection;
            // preview does not open that dialog, so it uses whatever range was last chosen there.
            if (prtDlgMain.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.Selection)
            {
                lines = child.rchMain.SelectedText.Split(new char[] { '\n' });
            }
            else
            {
                lines = child.rchMain.Text.Split(new char[] { '\n' });
            }
            
            // Splitting on '\n' leaves a '\r' on each line of "\r\n" text; the loop below strips
            // it, so "a\r\nb" prints as "a" and "b".
            int i=0;
            //elimino alla fine di ogni riga \r nel caso ci fossero
            foreach (string str in lines) { lines[i++] = str.TrimEnd(new char[] { '\r' }); }

            // Calculate the number of lines per page.
            linesPerPage = ev.MarginBounds.Height /
                printFont.GetHeight(ev.Graphics);
            // The lines per page come from the margin height over the font's line height; e.g. 900
            // over 15 gives 60, and count then runs 0 to 59. The wrapped list depends only on the
            // text, font and margin width, so it comes out the same on each page of one job.
            string[] righeImpaginate = ImpaginaDocumento(lines, printFont, ev.MarginBounds.Width);
            // Print each line of the file.
            while (count < linesPerPage && linesPrinted + count < righeImpaginate.Length && righeImpaginate[linesPrinted + count] != null)
            {
                // Each line sits one font height below the previous one, counted from the top
                // margin.
                line = righeImpaginate[linesPrinted + count];
                yPosition = topMargin + (count * printFont.GetHeight(ev.Graphics));
                ev.Graphics.DrawString(line, printFont,
                   System.Drawing.Brushes.Black, leftMargin, yPosition,
                   new StringFormat());
                count++;
            }
            linesPrinted += count;
            // More pages follow only if this page printed something and a non-null line remains;
            // otherwise the job ends and the counter is reset for the next job.
            if (count > 0 && linesPrinted < righeImpaginate.Length && righeImpaginate[linesPrinted] != null)
            {
                ev.HasMorePages = true;
            }
            else
            {
                ev.HasMorePages = false;
                linesPrinted = 0;
            }
        }

        /// <summary>
        /// Returns a copy of lines where every line wider than fMargineWidth is split into a prefix
        /// that fits and a remainder placed on the next line, then drops trailing empty lines.
        /// Widths are measured on a Graphics of this form, not of the printer. Reassigning the
        /// parameter never changes the lines field.
        /// </summary>
        private String[] ImpaginaDocumento(String[] lines, Font printfont, float fMargineWidth)
        {
            //le stringhe rimangono le stesse però aggiungo la parte che mi impagina il documento
            //se una stringa è troppo lunga viene tagliata e divisa in due stringhe
            
            //qui mi creo un grafico di prova per avere la dimensione della riga
            Graphics fAppoggio = this.CreateGraphics();
            
            String stringaDivisa1 = "";
            String stringaDivisa2 = "";
            SizeF fTagliaStringa;
            int posizioneRitaglio = 0;
            int i = 0;
            String linea = "";
            // The bound is read again on each pass, so inserted remainders are visited and split
            // again if they are still too wide.
            for(i =0; i < lines.Length; i++)
            {                       
                linea = lines[i];
                fTagliaStringa = fAppoggio.MeasureString(linea, printfont);
                stringaDivisa1 = "";
                stringaDivisa2 = "";
                posizioneRitaglio = linea.Length;
                // posizioneRitaglio starts at the full length and ends as the length of the prefix
                // that fits.
                if (fTagliaStringa.Width > fMargineWidth)
                {
                    // Each pass rebuilds the prefix one character shorter and measures it again.
                    // For a 10-character line whose first 9 characters fit, one pass leaves
                    // posizioneRitaglio at 9: prefix of 9 characters, remainder of 1.
                    while (fTagliaStringa.Width > fMargineWidth)
                    {                        
                        stringaDivisa1 = "";                        
                        for (int j = 0; j < posizioneRitaglio - 1; j++)
                        {                            
                            stringaDivisa1 += linea[j];
                        }
                        fTagliaStringa = fAppoggio.MeasureString(stringaDivisa1, printfont);
                        posizioneRitaglio--;
                    }
                    // The remainder is every character from posizioneRitaglio to the end of the
                    // line.
                    for (int j = posizioneRitaglio; j < linea.Length; j++)
                    {                        
                        stringaDivisa2 += linea[j];
                    }
                    // Grows the array by one slot: after copying, entries from i+1 onward move
                    // down one place so the remainder can sit at i+1 with the prefix at i.
                    string[] vettore = new string[lines.Length];
                    Array.Copy(lines, vettore, lines.Length);
                    lines = new string[lines.Length + 1];

                    Array.Copy(vettore, lines, vettore.Length);
                    for (int s = lines.Length - 2; s >= i + 1;s--)
                    {
                        lines[s + 1] = lines[s];
                    }
                    lines[i] = stringaDivisa1;
                    lines[i + 1] = stringaDivisa2;
                }
            }
            //togliere le righe in bianco alla fine del documento
            int contatore=0;
            // This counts the run of "" entries at the end. The copy below then keeps only the
            // leading lines.Length - contatore entries.
            for (int i3 = lines.Length - 1; i3 >= 0 && lines[i3]==""; i3--) { contatore++; }
            string[] righeImpaginate = new String[lines.Length - contatore];
            Array.Copy(lines, righeImpaginate, righeImpaginate.Length);
            // The measuring Graphics is a GDI handle, released once every line has been measured.
            fAppoggio.Dispose();
            return righeImpaginate;            
        }     
		
		/// <summary>
		/// Prints only with a document open. DocumentName is the form-wide fname, the last path
		/// loaded or saved, and the job runs only when the print dialog returns OK.
		/// </summary>
		private void itemStampa_Click(object sender, System.EventArgs e)
		{
			if(this.ActiveMdiChild !=null)
			{
				prtDocMain.DocumentName = fname;
				if(prtDlgMain.ShowDialog() == DialogResult.OK)
				{
					// Mono's preview leaves its own controller on the document: each job sets the one it needs.
					prtDocMain.PrintController = new System.Drawing.Printing.StandardPrintController();
					prtDocMain.Print();
				}
			}
			else
			{
				MessageBox.Show("Nessun documento aperto!","Errore",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void itemAnteprimaStampa_Click(object sender, System.EventArgs e)
		{
			if(this.ActiveMdiChild !=null)
			{
				// With PreviewPrintController set first, the preview dialog raises PrintPage for
				// every page and shows the result instead of printing it.
				prtDocMain.PrintController = new System.Drawing.Printing.PreviewPrintController();
				prtPreDlgMain.ShowDialog();
			}
			else
			{
                MessageBox.Show("Nessun documento aperto!", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// The page setup dialog edits prtDocMain's page settings, which print and preview then
		/// share.
		/// </summary>
		private void itemImpostaPagina_Click(object sender, System.EventArgs e)
		{
			if(this.ActiveMdiChild !=null)
			{
				prtDocMain.DocumentName = fname;
				pagStpDlgMain.ShowDialog();
			}
			else
			{
				MessageBox.Show("Nessun documento aperto!","Errore",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Saves the active document under its own name. Like Salva con nome, each line is written
		/// with WriteLine, so the file ends with a line break.
		/// </summary>
		private void itemSalva_Click(object sender, System.EventArgs e)
		{
			frmTextXPChild child =(frmTextXPChild)ActiveMdiChild;
			if(child !=null)
			{
				// An empty name means this document has not been opened from or saved to a file yet.
				fname = child.fName;
				if(fname != "")
				{
					// StreamWriter creates the file or overwrites it.
					System.IO.StreamWriter file = new System.IO.StreamWriter(fname);
					try
					{
						for(int i=0;i<child.rchMain.Lines.Length;i++)
						{
							file.WriteLine(child.rchMain.Lines[i]);
						}
					}
					finally
					{
						file.Close();
					}
					dirty = false;
					child.bDirty = dirty;
					this.Text = titolo + " - " + fname;
					child.Text = " - " + fname;
				}
				else
				{
					// As Salva con nome: saveFileMain_FileOk writes the file and gives the document its new name.
					itemSalvaConNome_Click(null,null);
				}
			}
			else
			{
				MessageBox.Show("Nessun documento aperto!","Errore",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}
		
		/// <summary>
		/// Writes the active text to the form-wide fname, asking for a path first when that name is
		/// empty. Cancelling the dialog returns without writing and leaves dirty unchanged.
		/// </summary>
		private void savedata()
		{
			frmTextXPChild child =(frmTextXPChild)ActiveMdiChild;
			if(child != null)
			{
				if (fname =="")
				{
					DialogResult res = saveFileMain.ShowDialog();
					if(res == DialogResult.Cancel)
					{
						return;
					}
					else
					{
						fname = saveFileMain.FileName;
					}
				}
				StreamWriter sw = new StreamWriter(fname);
				try
				{
					// The whole text goes out in one WriteLine, line breaks as the control holds
					// them, plus one final line break.
					sw.WriteLine(child.rchMain.Text);
					sw.Flush();
				}
				finally
				{
					sw.Close();
				}
				dirty = false;
			}
			else
			{
				MessageBox.Show("Nessun documento aperto!","Errore",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Empties the active document and its name, first asking whether to save when dirty is
		/// set. Yes saves and then clears, No clears without saving, and Cancel leaves everything
		/// as it was.
		/// </summary>
		private void checkdirty()
		{
			frmTextXPChild child =(frmTextXPChild)ActiveMdiChild;
			if(child != null)
			{
				if(dirty ==true)
				{
					DialogResult result;
					result = MessageBox.Show(this, "Vuoi salvare questo documento?", "Salva" , MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
						MessageBoxDefaultButton.Button1);
													
					if(result == DialogResult.Yes)
					{
						savedata();
						child.rchMain.Text="";
						fname ="";
						child.fName = fname;
						dirty = false;
						child.bDirty = dirty;
					}
					if(result == DialogResult.No)
					{
						child.rchMain.Text="";
						fname ="";
						child.fName = fname;
						dirty = false;
						child.bDirty = dirty;
					}
				}
				else
				{
					// Not dirty: cleared with no question asked.
					child.rchMain.Text="";
					fname ="";
					child.fName = fname;
				}
			}
			else
			{
				MessageBox.Show("Nessun documento aperto!","Errore",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void frmTextXP_Load(object sender, System.EventArgs e)
		{
            tssLblRigaColonna.Text = "Riga 1, Col. 1, Posizione 0";
			// The caption is built before titolo is read from it, and titolo is set before the
			// first child is created so that child gets the full title.
			this.Text = System.Windows.Forms.Application.ProductName +" " + System.Windows.Forms.Application.ProductVersion;
			titolo = this.Text;

            frmTextXPChild child = new frmTextXPChild();
            child.sTitolo = titolo;
            child.MdiParent = this;
            child.fName = "";
            child.Show();
		}

		/// <summary>
		/// The find window is not modal and reaches the text through two hops: its Tag is this
		/// form, and this form's Tag is the active rich text box. Opening it again for another
		/// document replaces this form's Tag.
		/// </summary>
		private void itemTrovaSostituisci_Click(object sender, System.EventArgs e)
		{
			frmTextXPChild child =(frmTextXPChild)ActiveMdiChild;
			if(child != null)
			{
				this.Tag = child.rchMain;
				frmTrovaSostituisci find = new frmTrovaSostituisci();
				find.Opacity = this.Opacity;
				find.Tag = this;
				find.Show();
			}
			else
			{
				MessageBox.Show("Nessun documento aperto!","Errore",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}
		
		private void tlbPrincipale_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The index follows the order of the AddRange call that filled the toolbar; a button
			// not in the list gives -1 and matches no case.
			switch(this.tlbPrincipale.Buttons.IndexOf(e.Button))
			{
				case 0 : //NUOVO
					this.itemNuovo_Click(null,null);
					break;
				case 1 ://APRI
					this.itemApri_Click(null,null);
					break;
				case 2://SALVA
					this.itemSalva_Click(null,null);
					break;
				case 3 ://TAGLIA
					this.itemTaglia_Click(null,null);
					break;
				case 4 ://COPIA
					this.itemCopia_Click(null,null);
					break;
				case 5 ://INCOLLA
					this.itemIncolla_Click(null,null);
					break;
				case 6 ://ANNULLA
					this.itemAnnulla_Click(null,null);
					break;
				case 7 ://RIPETI
					this.itemRipeti_Click(null,null);
					break;
				case 8 ://ANTEPRIMA
					this.itemAnteprimaStampa_Click(null,null);
					break;
				case 9 ://STAMPA
					this.itemStampa_Click(null,null);
					break;
			}
		}

		/// <summary>
		/// Application.Exit closes every open form and ends the message loop.
		/// </summary>
		private void menuItemEsci_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		private void frmTextXP_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// Marks the document changed and appends "*" to the main caption after the current
		/// form-wide name.
		/// </summary>
		private void rchMain_TextChanged(object sender, System.EventArgs e)
		{
			dirty = true;
			this.Text = titolo + " - " + fname + "*";
		}

		/// <summary>
		/// The colour picker is shown in the font dialog; font and colour apply to the whole rich
		/// text box.
		/// </summary>
		private void itemCarattere_Click(object sender, System.EventArgs e)
		{
			frmTextXPChild child =(frmTextXPChild)ActiveMdiChild;
			if(child !=null)
			{
				// The font and colour are applied only when the dialog is confirmed.
				fntDlgMain.ShowColor = true;
				if(fntDlgMain.ShowDialog() == DialogResult.OK)
				{
					child.rchMain.Font = fntDlgMain.Font;
					child.rchMain.ForeColor = fntDlgMain.Color;
				}
			}
			else
			{
				MessageBox.Show("Nessun documento aperto!","Errore",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void itemACapoAutomatico_Click(object sender, System.EventArgs e)
		{
			frmTextXPChild child = (frmTextXPChild)ActiveMdiChild;

			if(child!=null)
			{
				child.rchMain.WordWrap = !child.rchMain.WordWrap;
				// The check mark belongs to the main menu and only flips along with the active
				// child's WordWrap, so with several documents it shows the state of the last one
				// toggled.
				itemACapoAutomatico.Checked = !itemACapoAutomatico.Checked;
			}
			else
			{
				MessageBox.Show("Nessun documento aperto!","Errore",MessageBoxButtons.OK,MessageBoxIcon.Warning);						
			}
		}

		/// <summary>
		/// frmTrasparenza returns a percentage in Tag, and a null Tag leaves opacity as it is.
		/// </summary>
		private void itemTrasparenza_Click(object sender, System.EventArgs e)
		{
			frmTrasparenza temp = new frmTrasparenza();
			temp.Opacity = this.Opacity;
			temp.ShowDialog();
			if(temp.Tag != null)
			{
				// The percentage is scaled to Opacity's 0 to 1 range, e.g. "80" gives 0.8;
				// double.Parse reads it with the current culture.
				this.Opacity = (double.Parse(temp.Tag.ToString()))/100 ;
			}
		}

        /// <summary>
        /// Copies the active child's line, column and position into the status bar label, in the
        /// same format the Load handler uses for its first text.
        /// </summary>
        private void rchMain_CursorPositionChanged(object sender, System.EventArgs e)
        {
            frmTextXPChild child = (frmTextXPChild)this.ActiveMdiChild;
            if (child != null)
            {
                int iRiga = child.rchMain.CurrentLine;                
                int iColonna = child.rchMain.CurrentColumn;
                int iPosizione = child.rchMain.CurrentPosition;
                tssLblRigaColonna.Text = "Riga " + iRiga + ", Col. " + iColonna + ", Posizione " + iPosizione;
            }
            else
            {
                MessageBox.Show("Nessun documento aperto!", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Process.Start opens the link with the system's default handler; any failure to start it
        /// is caught and reported in a message box.
        /// </summary>
        private void itemSegnalaUnBug_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://tracker.example/?func=add&type=bug");
            }
            catch (Exception)
            {
                MessageBox.Show("Errore durante il tentativo di collegarsi al server.");
            }
        }

        private void itemRichiediFeature_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://tracker.example/?func=add&type=feature");
            }
            catch (Exception)
            {
                MessageBox.Show("Errore durante il tentativo di collegarsi al server.");
            }
        }

        private void itemRichiediSupporto_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://tracker.example/?func=add&type=support");
            }
            catch (Exception)
            {
                MessageBox.Show("Errore durante il tentativo di collegarsi al server.");
            }
        }

        /// <summary>
        /// Exposes the form-wide change flag so other forms can read or set it.
        /// </summary>
        public bool Dirty
        {
            get
            {
                return dirty;
            }
            set
            {
                dirty = value;
            }
        }

        //Chiude tutti i documenti aperti
        private void itemChiudiTutti_Click(object sender, EventArgs e)
        {
            // Closes the active child again and again until none is left. If a child stays active
            // after Close, e.g. because its closing was cancelled, the loop stops instead of
            // asking forever.
            while (this.ActiveMdiChild != null)
            {
                Form child = this.ActiveMdiChild;
                child.Close();
                if (this.ActiveMdiChild == child)
                    break;
            }
        }

        /// <summary>
        /// Reads and sets the main menu's word wrap check mark only; it does not change any child's
        /// WordWrap.
        /// </summary>
        public bool bACapoAutomatico
        {
            get
            {
                return itemACapoAutomatico.Checked;
            }
            set
            {
                itemACapoAutomatico.Checked = value;
            }
        }

        //Visualizza Orizzontale
        private void itemAffianca_Click(object sender, EventArgs e)
        {
            // LayoutMdi arranges every open child, not only the active one.
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }

        //Visualizza Verticale
        private void itemAffiancaVerticalmente_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileVertical);
        }

        //Visualizza a cascata
        private void itemDisponiACascata_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.Cascade);
        }

        #region Gestione zoom

        /// <summary>
        /// Each zoom item sets the active child's Zoom to its percentage over 100, e.g. 150% gives
        /// 1.5; with no document open the click does nothing and shows no warning.
        /// </summary>
        private void tssItemCento_Click(object sender, EventArgs e)
        {
            frmTextXPChild child = (frmTextXPChild)this.ActiveMdiChild;
            if (child != null)
                child.Zoom = 1f;
        }

        private void tssItemSettantacinque_Click(object sender, EventArgs e)
        {
             frmTextXPChild child = (frmTextXPChild)this.ActiveMdiChild;
             if (child != null)
                 child.Zoom = 0.75f;
        }

        private void tssItemCinquanta_Click(object sender, EventArgs e)
        {
            frmTextXPChild child = (frmTextXPChild)this.ActiveMdiChild;
            if (child != null)
                child.Zoom = 0.50f;
        }

        private void tssItemCentocinquanta_Click(object sender, EventArgs e)
        {
            frmTextXPChild child = (frmTextXPChild)this.ActiveMdiChild;
            if (child != null)
                child.Zoom = 1.50f;
        }

        private void tssItemDuecento_Click(object sender, EventArgs e)
        {
            frmTextXPChild child = (frmTextXPChild)this.ActiveMdiChild;
            if (child != null)
                child.Zoom = 2f;
        }

        private void tssItemVenticinque_Click(object sender, EventArgs e)
        {
            frmTextXPChild child = (frmTextXPChild)this.ActiveMdiChild;
            if (child != null)
                child.Zoom = 0.25f;
        }

        private void tssItemTrecento_Click(object sender, EventArgs e)
        {
            frmTextXPChild child = (frmTextXPChild)this.ActiveMdiChild;
            if (child != null)
                child.Zoom = 3f;
        }

        #endregion

        #region controllo aggiornamenti
        
        /// <summary>
        /// The request runs on its own thread so the window keeps responding; IsBackground lets the
        /// program exit without waiting for it.
        /// </summary>
        private void itemControlloAggiornamenti_Click(object sender, EventArgs e)
        {
            Thread thr = new Thread(new ThreadStart(CheckForUpdates));
            thr.IsBackground = true;
            thr.Start();

   
        }

        private void CheckForUpdates()
        {
            // Its message boxes run on this worker thread, so they have no owner window.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://updates.example/update.php");

            request.KeepAlive = false;
            request.ContentType = "text/html";
            HttpWebResponse response = null;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch
            {
                MessageBox.Show("Si è verificato un'errore durante la ricerca di aggiornamenti. Controlla la connessione e riprova.", "Errore",MessageBoxButtons.OK,MessageBoxIcon.Stop);
                return;
            }
            // Reads the reply in 8192-byte blocks until Read returns 0 and decodes each block as
            // ASCII, so any byte above 127 becomes '?'.
            Stream resStream = response.GetResponseStream();
            byte[] bufferRead = new byte[8192];
            int iread = 0;
            string fileText = "";
            do
            {
                iread = resStream.Read(bufferRead, 0, bufferRead.Length);
                if (iread != 0)
                {
                    fileText += System.Text.Encoding.ASCII.GetString(bufferRead, 0, iread);
                }
                
            } while (iread > 0);
            response.Close();
            
            // The response is expected to have the form "version|name|description". Field 0 is
            // compared with iCodeVersion, and fields 1 and 2 are shown to the user. For example,
            // "2|1.1|notes" offers an update when the current version is 1. Any other answer,
            // such as an error page, is reported as a failed check.
            string[] vet = fileText.Split('|');

            int iVersione;
            if (vet.Length < 3 || !int.TryParse(vet[0], out iVersione))
            {
                MessageBox.Show("Si è verificato un'errore durante la ricerca di aggiornamenti. Controlla la connessione e riprova.", "Errore",MessageBoxButtons.OK,MessageBoxIcon.Stop);
                return;
            }

            // An equal or lower version counts as up to date.
            if (iVersione <= iCodeVersion)
            {
                MessageBox.Show("L'applicazione è già aggiornata.", "Controllo aggiornamenti",MessageBoxButtons.OK,MessageBoxIcon.Information);
                return;
            }
            
            string sMessage = "È disponibile una nuova versione (" + vet[1] + ").";
            sMessage += Environment.NewLine;
            sMessage += "Questa versione ha la seguente descrizione:";
            sMessage += Environment.NewLine;
            sMessage += vet[2];
            sMessage += Environment.NewLine;
            sMessage += "Vuoi scaricarla ora?";

            // Fields 1 and 2 of the reply are shown as they are; only Yes opens the download page.
            DialogResult dialogRes = MessageBox.Show(sMessage,"Controllo aggiornamenti",MessageBoxButtons.YesNo,MessageBoxIcon.Information);
            if (dialogRes == DialogResult.Yes)
            {
                try
                {
                    // Failing to start the browser is caught and reported, so the worker thread
                    // does not end on an exception.
                    Process.Start("http://downloads.example/showfiles.php");
                }
                catch
                {
                    MessageBox.Show("Errore durante la connessione al server.");
                }
            }

        }

        #endregion

    }
}
