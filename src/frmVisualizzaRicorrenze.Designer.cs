namespace TextXP
{
    partial class frmVisualizzaRicorrenze
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVisualizzaRicorrenze));
            this.tstRicorrenze = new System.Windows.Forms.ToolStrip();
            this.tstBtnSalva = new System.Windows.Forms.ToolStripButton();
            this.tstBtnCopia = new System.Windows.Forms.ToolStripButton();
            this.contxtRicorrenze = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemSCopia = new System.Windows.Forms.ToolStripMenuItem();
            this.itemSSelezionaTutto = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileRicorrenze = new System.Windows.Forms.SaveFileDialog();
            this.txtRicorrenze = new System.Windows.Forms.TextBox();
            this.tstRicorrenze.SuspendLayout();
            this.contxtRicorrenze.SuspendLayout();
            this.SuspendLayout();
            // 
            // tstRicorrenze
            // 
            this.tstRicorrenze.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstBtnSalva,
            this.tstBtnCopia});
            this.tstRicorrenze.Location = new System.Drawing.Point(0, 0);
            this.tstRicorrenze.Name = "tstRicorrenze";
            this.tstRicorrenze.Size = new System.Drawing.Size(292, 25);
            this.tstRicorrenze.TabIndex = 0;
            this.tstRicorrenze.Text = "Toolbar ricorrenze";
            // 
            // tstBtnSalva
            // 
            this.tstBtnSalva.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tstBtnSalva.Image = global::TextXP.Properties.Resources.Save___tr;
            this.tstBtnSalva.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tstBtnSalva.Name = "tstBtnSalva";
            this.tstBtnSalva.Size = new System.Drawing.Size(23, 22);
            this.tstBtnSalva.Text = "toolStripButton1";
            this.tstBtnSalva.ToolTipText = "Salva con nome";
            this.tstBtnSalva.Click += new System.EventHandler(this.tstBtnSalva_Click);
            // 
            // tstBtnCopia
            // 
            this.tstBtnCopia.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tstBtnCopia.Image = global::TextXP.Properties.Resources.Copy___tr;
            this.tstBtnCopia.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tstBtnCopia.Name = "tstBtnCopia";
            this.tstBtnCopia.Size = new System.Drawing.Size(23, 22);
            this.tstBtnCopia.Text = "toolStripButton2";
            this.tstBtnCopia.ToolTipText = "Copia";
            this.tstBtnCopia.Click += new System.EventHandler(this.tstBtnCopia_Click);
            // 
            // contxtRicorrenze
            // 
            this.contxtRicorrenze.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemSCopia,
            this.itemSSelezionaTutto});
            this.contxtRicorrenze.Name = "contxtRicorrenze";
            this.contxtRicorrenze.Size = new System.Drawing.Size(158, 48);
            // 
            // itemSCopia
            // 
            this.itemSCopia.Name = "itemSCopia";
            this.itemSCopia.Size = new System.Drawing.Size(157, 22);
            this.itemSCopia.Text = "Copia";
            this.itemSCopia.Click += new System.EventHandler(this.itemSCopia_Click);
            // 
            // itemSSelezionaTutto
            // 
            this.itemSSelezionaTutto.Name = "itemSSelezionaTutto";
            this.itemSSelezionaTutto.Size = new System.Drawing.Size(157, 22);
            this.itemSSelezionaTutto.Text = "Seleziona tutto";
            this.itemSSelezionaTutto.Click += new System.EventHandler(this.itemSSelezionaTutto_Click);
            // 
            // saveFileRicorrenze
            // 
            this.saveFileRicorrenze.Filter = "File di testo (*.txt)|*.txt | Tutti i files | *.*";
            this.saveFileRicorrenze.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileRicorrenze_FileOk);
            // 
            // txtRicorrenze
            // 
            this.txtRicorrenze.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtRicorrenze.ContextMenuStrip = this.contxtRicorrenze;
            this.txtRicorrenze.Location = new System.Drawing.Point(13, 29);
            this.txtRicorrenze.Multiline = true;
            this.txtRicorrenze.Name = "txtRicorrenze";
            this.txtRicorrenze.ReadOnly = true;
            this.txtRicorrenze.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtRicorrenze.Size = new System.Drawing.Size(267, 225);
            this.txtRicorrenze.TabIndex = 1;
            // 
            // frmVisualizzaRicorrenze
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.txtRicorrenze);
            this.Controls.Add(this.tstRicorrenze);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmVisualizzaRicorrenze";
            this.Text = "Visualizzatore Ricorrenze";
            this.Load += new System.EventHandler(this.frmVisualizzaRicorrenze_Load);
            this.tstRicorrenze.ResumeLayout(false);
            this.tstRicorrenze.PerformLayout();
            this.contxtRicorrenze.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tstRicorrenze;
        private System.Windows.Forms.ToolStripButton tstBtnSalva;
        private System.Windows.Forms.ToolStripButton tstBtnCopia;
        private System.Windows.Forms.ContextMenuStrip contxtRicorrenze;
        private System.Windows.Forms.ToolStripMenuItem itemSCopia;
        private System.Windows.Forms.ToolStripMenuItem itemSSelezionaTutto;
        private System.Windows.Forms.SaveFileDialog saveFileRicorrenze;
        private System.Windows.Forms.TextBox txtRicorrenze;
    }
}
