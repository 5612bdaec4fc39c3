/*
 * Covers edge cases of the main window's commands by calling their private handlers through
 * Finestre and answering each modal window they open. Every test starts a fresh main window and
 * ends with Finestre.Chiudi, which answers No to save prompts so that edits left over do not block
 * closing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TextXP.Tests
{
	/// <summary>
	/// Trova senza testo, Chiudi tutti fermato da Annulla, Salva dalla barra e di un documento che non è
	/// l'ultimo aperto, Carattere annullato e la voce Affianca verticalmente.
	/// </summary>
	public class ProvaCasiParticolari
	{
		[Fact]
		public void TrovaConLaCasellaVuotaAvvisa()
		{
			frmTextXP frm = Finestre.Avvia();
			((frmTextXPChild)frm.ActiveMdiChild).rchMain.Text = "testo";
			Finestre.Clic(frm, "itemTrovaSostituisci_Click");
			frmTrovaSostituisci trova = Finestre.Aperta<frmTrovaSostituisci>();
			// OK dismisses the warning. The list must hold exactly that one message, so no search
			// ran.
			var testi = Finestre.Rispondi(() => Finestre.Clic(trova, "btnTrova_Click"), DialogResult.OK);
			Assert.Equal(new[] { "Non hai messo alcun testo da cercare" }, testi);
			trova.Close();
			Finestre.Chiudi(frm);
		}

		[Fact]
		public void ChiudiTuttiSiFermaSuAnnulla()
		{
			frmTextXP frm = Finestre.Avvia();
			Finestre.Clic(frm, "itemNuovo_Click");
			frmTextXPChild modificato = (frmTextXPChild)frm.ActiveMdiChild;
			modificato.rchMain.Text = "da salvare";
			// Se la domanda tornasse, il No che segue chiuderebbe il documento.
			var testi = Finestre.Rispondi(() => Finestre.Clic(frm, "itemChiudiTutti_Click"), DialogResult.Cancel, DialogResult.No, DialogResult.No);
			// One text means only one prompt was shown. The document still being alive and active
			// shows that Cancel ended the whole close-all, not just that document.
			Assert.Single(testi);
			Assert.False(modificato.IsDisposed);
			Assert.Same(modificato, frm.ActiveMdiChild);
			Finestre.Chiudi(frm);
		}

		[Fact]
		public void SalvaDallaBarraScriveSenzaChiedere()
		{
			frmTextXP frm = Finestre.Avvia();
			string file = Path.GetTempFileName();
			Finestre.Apri(frm, file).rchMain.Text = "nuovo testo";
			// Button 2 of tlbPrincipale is Save. The Cancel answer would dismiss any save dialog,
			// so an empty list proves none appeared, and the file check below proves the text was
			// written to the path that Apri opened.
			var testi = Finestre.Rispondi(() => Finestre.Barra(frm, "tlbPrincipale", 2), DialogResult.Cancel);
			Assert.Empty(testi);
			Assert.Equal(new[] { "nuovo testo" }, File.ReadAllLines(file));
			Finestre.Chiudi(frm);
		}

		[Fact]
		public void SalvaScriveIlFileDelDocumentoAttivo()
		{
			frmTextXP frm = Finestre.Avvia();
			string a = Finestre.FileDiTesto("A1\nA2\n"), b = Finestre.FileDiTesto("B1\nB2\n");
			frmTextXPChild primo = Finestre.Apri(frm, a);
			Finestre.Apri(frm, b);
			// The first document is reactivated after the second is opened, so the active document
			// is not the last one opened. DoEvents lets the activation take effect before Save
			// runs.
			primo.Activate();
			Application.DoEvents();
			primo.rchMain.Text = "A1\nA2 modificato";
			Finestre.Clic(frm, "itemSalva_Click");
			Assert.Equal(new[] { "A1", "A2 modificato" }, File.ReadAllLines(a));
			Assert.Equal(new[] { "B1", "B2" }, File.ReadAllLines(b));
			// Un documento nuovo, senza nome, chiede dove salvarlo.
			Finestre.Clic(frm, "itemNuovo_Click");
			((frmTextXPChild)frm.ActiveMdiChild).rchMain.Text = "nuovo";
			// Cancelling the save dialog writes nothing. b staying unchanged shows that Save did
			// not fall back to another document's file.
			Assert.Single(Finestre.Rispondi(() => Finestre.Clic(frm, "itemSalva_Click"), DialogResult.Cancel));
			Assert.Equal(new[] { "B1", "B2" }, File.ReadAllLines(b));
			// Scelto il file, il documento lo scrive e tiene il suo testo col nuovo nome.
			string c = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
			// Scegli types the path c and confirms. c is a fresh GUID name, so the file did not
			// exist before the save.
			Finestre.Rispondi(() => Finestre.Clic(frm, "itemSalva_Click"), Finestre.Scegli(c));
			frmTextXPChild nuovo = (frmTextXPChild)frm.ActiveMdiChild;
			Assert.Equal(new[] { "nuovo" }, File.ReadAllLines(c));
			Assert.Equal("nuovo", nuovo.rchMain.Text);
			Assert.Equal(" - " + c, nuovo.Text);
			Finestre.Chiudi(frm);
		}

		[Fact]
		public void CarattereAnnullatoNonCambiaNulla()
		{
			frmTextXP frm = Finestre.Avvia();
			RichTextBox rch = ((frmTextXPChild)frm.ActiveMdiChild).rchMain;
			// The font and color are set to differ from the font preset in the dialog, so any
			// change applied despite Cancel would show.
			Font prima = new Font(FontFamily.GenericMonospace, 20f);
			rch.Font = prima;
			rch.ForeColor = Color.Blue;
			Finestre.Campo<FontDialog>(frm, "fntDlgMain").Font = new Font(FontFamily.GenericSerif, 9f);
			Finestre.Rispondi(() => Finestre.Clic(frm, "itemCarattere_Click"), DialogResult.Cancel);
			Assert.Equal(prima, rch.Font);
			// ARGB values are compared because Color equality also compares whether a color is
			// named, and the value read back may not be the named Blue.
			Assert.Equal(Color.Blue.ToArgb(), rch.ForeColor.ToArgb());
			Finestre.Chiudi(frm);
		}

		[Fact]
		public void AffiancaVerticalmenteDalMenuVisualizza()
		{
			frmTextXP frm = Finestre.Avvia();
			// Avvia already opened one document, so after Nuovo there are exactly two children to
			// tile.
			Finestre.Clic(frm, "itemNuovo_Click");
			Form primo = frm.MdiChildren[0], secondo = frm.MdiChildren[1];
			ToolStripMenuItem visualizza = Finestre.Campo<ToolStripMenuItem>(frm, "menuItemVisualizza");
			ToolStripItem voce = null;
			foreach (ToolStripItem i in visualizza.DropDownItems) if (i.Text == "Affianca verticalmente") voce = i;
			Assert.NotNull(voce);
			// PerformClick goes through the menu item's own Click wiring rather than a handler
			// found by name.
			voce.PerformClick();
			// Side-by-side tiling gives both windows the same top and height but different left
			// edges.
			Assert.Equal(primo.Top, secondo.Top);
			Assert.NotEqual(primo.Left, secondo.Left);
			Assert.Equal(primo.Height, secondo.Height);
			Finestre.Chiudi(frm);
		}
	}
}
