/*
 * Exercises the File menu and the toolbar buttons that reach it: new, open, save, save as, close
 * with a save prompt, close all and exit. File dialogs are either skipped, by setting FileName and
 * calling the FileOk handler directly, or answered through Finestre.Rispondi. Files come from
 * Finestre.FileDiTesto or Path.GetTempFileName.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TextXP.Tests
{
	/// <summary>Il menu File e i pulsanti della barra che lo richiamano.</summary>
	public class ProvaFile
	{
		[Fact]
		public void NuovoApreUnDocumentoVuotoDalMenuEDallaBarra()
		{
			frmTextXP frm = Finestre.Avvia();
			Finestre.Clic(frm, "itemNuovo_Click");
			Finestre.Barra(frm, "tlbPrincipale", 0);
			// The startup document, the one from the menu and the one from toolbar button 0 make
			// three.
			Assert.Equal(3, frm.MdiChildren.Length);
			Assert.Equal("", ((frmTextXPChild)frm.ActiveMdiChild).rchMain.Text);
			Finestre.Chiudi(frm);
		}

		[Fact]
		public void ApriMostraIlTestoEIlPercorso()
		{
			frmTextXP frm = Finestre.Avvia();
			// La barra apre la stessa finestra di scelta del menu.
			Assert.StartsWith("Apri file\n", Assert.Single(Finestre.Rispondi(() => Finestre.Barra(frm, "tlbPrincipale", 1), DialogResult.Cancel)));
			string file = Finestre.FileDiTesto("prima riga\nseconda riga\nterza riga\n");
			frmTextXPChild child = Finestre.Apri(frm, file);
			Assert.Equal(2, frm.MdiChildren.Length);
			// The final "\n" in the file does not add an empty fourth line.
			Assert.Equal(new[] { "prima riga", "seconda riga", "terza riga" }, child.rchMain.Lines);
			Assert.Equal(" - " + file, child.Text);
			Assert.Equal("Text XP 1.0 - " + file, frm.Text);
			Finestre.Chiudi(frm);
		}

		[Fact]
		public void SalvaRiscriveIlFileESalvaConNomeCambiaNome()
		{
			frmTextXP frm = Finestre.Avvia();
			string file = Finestre.FileDiTesto("uno\n");
			frmTextXPChild child = Finestre.Apri(frm, file);
			child.rchMain.Text = "uno\ndue";
			// The trailing "*" marks unsaved edits; after Save the title returns to the plain
			// path.
			Assert.EndsWith("*", child.Text);
			Finestre.Clic(frm, "itemSalva_Click");
			Assert.Equal(new[] { "uno", "due" }, File.ReadAllLines(file));
			Assert.Equal(" - " + file, child.Text);
			Assert.Equal("Text XP 1.0 - " + file, frm.Text);

			string altro = Path.GetTempFileName();
			Finestre.Campo<SaveFileDialog>(frm, "saveFileMain").FileName = altro;
			// Calling the handler directly mirrors confirming Save As. The document then adopts
			// the new path both in fName and in its title.
			Finestre.Evento(frm, "saveFileMain_FileOk");
			Assert.Equal(new[] { "uno", "due" }, File.ReadAllLines(altro));
			Assert.Equal(altro, child.fName);
			Assert.Equal(" - " + altro, child.Text);
			Finestre.Chiudi(frm);
		}

		[Fact]
		public void ChiudereUnDocumentoModificatoChiedeSeSalvare()
		{
			frmTextXP frm = Finestre.Avvia();
			string file = Finestre.FileDiTesto("uno\n");
			frmTextXPChild child = Finestre.Apri(frm, file);
			child.rchMain.Text = "due";
			// Annulla lascia il documento aperto.
			Assert.Equal(new[] { "Vuoi salvare " + Path.GetFileName(file) + "?" }, Finestre.Rispondi(child.Close, DialogResult.Cancel));
			Assert.False(child.IsDisposed);
			// Sì lo salva e lo chiude.
			Finestre.Rispondi(child.Close, DialogResult.Yes);
			Assert.True(child.IsDisposed);
			Assert.Equal(new[] { "due" }, File.ReadAllLines(file));
			// No chiude senza salvare.
			child = Finestre.Apri(frm, file);
			child.rchMain.Text = "tre";
			Finestre.Rispondi(child.Close, DialogResult.No);
			Assert.True(child.IsDisposed);
			Assert.Equal(new[] { "due" }, File.ReadAllLines(file));
			// Senza nome, Sì chiede dove salvarlo; annullata la scelta, il documento resta aperto.
			child = (frmTextXPChild)frm.MdiChildren[0];
			child.Activate();
			child.rchMain.Text = "quattro";
			// Yes leads to the save dialog, which Cancel dismisses. The third answer, No, would
			// close the document without saving if a further prompt appeared, so the document
			// still being alive shows that the cancelled dialog stopped the close.
			Finestre.Rispondi(child.Close, DialogResult.Yes, DialogResult.Cancel, DialogResult.No);
			Assert.False(child.IsDisposed);
			string nuovo = Path.GetTempFileName();
			// After Yes and the chosen path, a further Yes is ready for any later confirmation,
			// such as an overwrite prompt, since GetTempFileName already created the file.
			var testi = Finestre.Rispondi(child.Close, DialogResult.Yes, Finestre.Scegli(nuovo), DialogResult.Yes);
			Assert.Equal("Vuoi salvare questo documento senza nome?", testi[0]);
			Assert.Equal(new[] { "quattro" }, File.ReadAllLines(nuovo));
			Finestre.Chiudi(frm);
		}

		[Fact]
		public void ChiudiTuttiChiudeOgniDocumento()
		{
			frmTextXP frm = Finestre.Avvia();
			Finestre.Clic(frm, "itemNuovo_Click");
			// No answers are arranged because neither document has edits, so close-all must close
			// both without prompting.
			Finestre.Clic(frm, "itemChiudiTutti_Click");
			Assert.Empty(frm.MdiChildren);
			Finestre.Chiudi(frm);
		}

		[Fact]
		public void EsciChiudeIlProgramma()
		{
			// Application.Exit chiude i cicli di messaggi del suo thread: la prova ne usa uno suo.
			frmTextXP frm = null;
			var testi = new System.Collections.Generic.List<string>();
			Exception errore = null;
			// Any exception on the thread is stored in errore and checked after Join, because an
			// exception left uncaught on another thread would not fail the test by itself.
			Thread thr = new Thread(() =>
			{
				try {
				frm = Finestre.Avvia();
				((frmTextXPChild)frm.ActiveMdiChild).rchMain.Text = "testo";
				// No discards the edit, and the single prompt must be the only modal window before
				// the program exits.
				testi = Finestre.Rispondi(() => Finestre.Clic(frm, "menuItemEsci_Click"), DialogResult.No);
				} catch (Exception ex) { errore = ex; }
			});
			thr.Start();
			// Join returns false if the thread is still running after 30 s, which would mean exit
			// hung.
			Assert.True(thr.Join(30000));
			Assert.Null(errore);
			Assert.Equal(new[] { "Vuoi salvare questo documento senza nome?" }, testi);
			// After exit the window may be either disposed or only hidden, so both are accepted.
			Assert.True(frm.IsDisposed || !frm.Visible);
		}
	}
}
