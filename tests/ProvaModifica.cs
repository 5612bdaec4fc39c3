/*
 * Exercises editing on the active child's rich text box through three routes: main menu handlers,
 * the child's context menu handlers and main toolbar buttons picked by index. It also covers
 * Find/Replace, font and word wrap, the status bar position, zoom and the arrangement of MDI
 * children. Handlers are called by name on the main form or on the child, and each step works on
 * the text, selection and clipboard that the previous step left.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace TextXP.Tests
{
	/// <summary>I menu Modifica e Formato, la barra di stato e il menu Visualizza.</summary>
	public class ProvaModifica
	{
		[Fact]
		public void ModificaDalMenuDallaBarraEDalMenuContestuale()
		{
			frmTextXP frm = Finestre.Avvia();
			frmTextXPChild child = (frmTextXPChild)frm.ActiveMdiChild;
			RichTextBox rch = child.rchMain;
			rch.Text = "uno due";
			// Incolla con gli appunti vuoti, dal menu e dal menu contestuale, lascia il testo com'è.
			Clipboard.Clear();
			Finestre.Clic(frm, "itemIncolla_Click");
			Finestre.Clic(child, "itemSIncolla_Click");
			Assert.Equal("uno due", rch.Text);
			// Seleziona tutto e Copia dal menu, Incolla dalla barra in fondo al testo.
			Finestre.Clic(frm, "itemSelezionaTutto_Click");
			// 7 is the length of "uno due", so the whole text is selected.
			Assert.Equal(7, rch.SelectionLength);
			Finestre.Clic(frm, "itemCopia_Click");
			rch.Select(7, 0);
			// Button 5 of the main toolbar acts as Paste; with the caret at 7, the copied text
			// lands at the end.
			Finestre.Barra(frm, "tlbPrincipale", 5);
			Assert.Equal("uno dueuno due", rch.Text);
			// Taglia dalla barra; Annulla dal menu la toglie, Ripeti dal menu contestuale la rifà.
			rch.Text = "abc";
			rch.Select(1, 1);
			// Button 3 acts as Cut: removing "b" at index 1 leaves "ac" and puts "b" on the
			// clipboard for the later paste.
			Finestre.Barra(frm, "tlbPrincipale", 3);
			Assert.Equal("ac", rch.Text);
			Finestre.Clic(frm, "itemAnnulla_Click");
			Assert.Equal("abc", rch.Text);
			// Redo from the child's context menu reapplies the cut that Undo from the menu
			// reverted.
			Finestre.Clic(child, "itemSRipeti_Click");
			Assert.Equal("ac", rch.Text);
			// Incolla dal menu contestuale rimette il testo tagliato.
			rch.Select(2, 0);
			Finestre.Clic(child, "itemSIncolla_Click");
			Assert.Equal("acb", rch.Text);
			Finestre.Chiudi(frm);
		}

		[Fact]
		public void TrovaSelezionaOgniVoceESostituisciLaCambia()
		{
			frmTextXP frm = Finestre.Avvia();
			RichTextBox rch = ((frmTextXPChild)frm.ActiveMdiChild).rchMain;
			rch.Text = "gatto e gatto";
			rch.Select(0, 0);
			Finestre.Clic(frm, "itemTrovaSostituisci_Click");
			frmTrovaSostituisci trova = Finestre.Aperta<frmTrovaSostituisci>();
			Finestre.Campo<TextBox>(trova, "txtInputTrova").Text = "gatto";
			Finestre.Clic(trova, "btnTrova_Click");
			Assert.Equal(0, rch.SelectionStart);
			Finestre.Clic(trova, "btnTrova_Click");
			// Each Find continues from the current selection: "gatto" is found at 0, then at 8,
			// after "gatto e ", with length 5.
			Assert.Equal(8, rch.SelectionStart);
			Assert.Equal(5, rch.SelectionLength);
			var testi = Finestre.Rispondi(() => Finestre.Clic(trova, "btnTrova_Click"), DialogResult.OK);
			// A third Find past the last match shows one message instead of moving the selection.
			Assert.Equal(new[] { "Ricerca conclusa. Non è stata individuata alcuna voce." }, testi);
			Finestre.Campo<TextBox>(trova, "txtInputSostituisci").Text = "cane";
			Finestre.Clic(trova, "btnSostituisci_Click");
			// Replace swaps the last match found, the one at 8.
			Assert.Equal("gatto e cane", rch.Text);
			// Un secondo clic non sostituisce di nuovo, né dopo una modifica del testo.
			Finestre.Clic(trova, "btnSostituisci_Click");
			Assert.Equal("gatto e cane", rch.Text);
			rch.Select(0, 0);
			Finestre.Clic(trova, "btnTrova_Click");
			rch.Select(0, 0);
			rch.SelectedText = "il ";
			Finestre.Clic(trova, "btnSostituisci_Click");
			// Inserting "il " at the start shifts the text by three characters, so the match from
			// the earlier Find is no longer replaced.
			Assert.Equal("il gatto e cane", rch.Text);
			trova.Close();
			Finestre.Chiudi(frm);
		}

		[Fact]
		public void CarattereEACapoAutomatico()
		{
			frmTextXP frm = Finestre.Avvia();
			RichTextBox rch = ((frmTextXPChild)frm.ActiveMdiChild).rchMain;
			FontDialog fnt = Finestre.Campo<FontDialog>(frm, "fntDlgMain");
			fnt.Font = new Font(FontFamily.GenericMonospace, 14f);
			fnt.Color = Color.Red;
			// The font dialog's Font and Color are preset, so answering OK must copy both to the
			// text box.
			Finestre.Rispondi(() => Finestre.Clic(frm, "itemCarattere_Click"), DialogResult.OK);
			Assert.Equal(14f, rch.Font.Size);
			Assert.Equal(FontFamily.GenericMonospace.Name, rch.Font.FontFamily.Name);
			Assert.Equal(Color.Red.ToArgb(), rch.ForeColor.ToArgb());

			ToolStripMenuItem item = Finestre.Campo<ToolStripMenuItem>(frm, "itemACapoAutomatico");
			// Word wrap starts on with its menu item checked, and one click turns both off.
			Assert.True(rch.WordWrap && item.Checked);
			Finestre.Clic(frm, "itemACapoAutomatico_Click");
			Assert.False(rch.WordWrap || item.Checked);
			Finestre.Chiudi(frm);
		}

		[Fact]
		public void BarraDiStatoSegueIlCursoreEZoom()
		{
			frmTextXP frm = Finestre.Avvia();
			frmTextXPChild child = (frmTextXPChild)frm.ActiveMdiChild;
			child.rchMain.Text = "xyz\nabc";
			child.rchMain.Select(6, 0);
			// Position 6 falls on the second line, which starts at index 4, so the 0-based column
			// is 2 and shows as "Col. 3".
			Assert.Equal("Riga 2, Col. 3, Posizione 6", frm.tssLblRigaColonna.Text);
			Finestre.Campo<ToolStripMenuItem>(frm, "tssItemCentocinquanta").PerformClick();
			// The zoom items set the child's Zoom factor: 150% gives 1.5 and 25% gives 0.25.
			Assert.Equal(1.5f, child.Zoom);
			Finestre.Campo<ToolStripMenuItem>(frm, "tssItemVenticinque").PerformClick();
			Assert.Equal(0.25f, child.Zoom);
			Finestre.Chiudi(frm);
		}

		[Fact]
		public void AffiancaEDisponiACascata()
		{
			frmTextXP frm = Finestre.Avvia();
			Finestre.Clic(frm, "itemNuovo_Click");
			// Nuovo adds a second child, so there are two windows to arrange.
			Form primo = frm.MdiChildren[0], secondo = frm.MdiChildren[1];
			Finestre.Clic(frm, "itemAffianca_Click");
			// Tiling stacks the windows vertically, with the same left edge and width but
			// different tops; cascading then offsets both edges.
			Assert.Equal(primo.Left, secondo.Left);
			Assert.NotEqual(primo.Top, secondo.Top);
			Assert.Equal(primo.Width, secondo.Width);
			Finestre.Clic(frm, "itemDisponiACascata_Click");
			Assert.NotEqual(primo.Left, secondo.Left);
			Assert.NotEqual(primo.Top, secondo.Top);
			Finestre.Chiudi(frm);
		}
	}
}
