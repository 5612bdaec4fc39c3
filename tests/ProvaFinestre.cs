/*
 * Tests that the dialogs opened from the main window's menu handlers show the expected content and
 * pass their result back. Each test starts a main window with Finestre.Avvia, invokes a handler by
 * name with Finestre.Clic, answers modal dialogs through Finestre.Rispondi, reaches private
 * controls with Finestre.Campo and closes the window with Finestre.Chiudi.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace TextXP.Tests
{
	/// <summary>Le finestre Informazioni su, Trasparenza, Visualizza in Hex e Diffing, aperte dalle voci di menu della finestra principale.</summary>
	public class ProvaFinestre
	{
		[Fact]
		public void InformazioniSuMostraNomeEVersioneEOKChiude()
		{
			frmTextXP frm = Finestre.Avvia();
			var testi = Finestre.Rispondi(() => Finestre.Clic(frm, "itemInfo_Click"), DialogResult.OK);
			// A single entry is expected, so exactly one dialog must appear, and its texts arrive
			// joined by newlines.
			Assert.Equal(new[] { "Informazioni su Text XP\nOK\nVersione 1.0\nText XP" }, testi);
			Finestre.Chiudi(frm);
		}

		[Fact]
		public void TrasparenzaPartedallOpacitaEApplicaLaScelta()
		{
			frmTextXP frm = Finestre.Avvia();
			frm.Opacity = 0.7;
			int iniziale = 0;
			Finestre.Rispondi(() => Finestre.Clic(frm, "itemTrasparenza_Click"), (Action<Form>)(f =>
			{
				TrackBar trk = Finestre.Campo<TrackBar>(f, "trkOpacita");
				// The track bar works in percent: opacity 0.7 must start it at 70, and moving it
				// to 40 must set opacity 0.4 once OK is clicked.
				iniziale = trk.Value;
				trk.Value = 40;
				Finestre.Campo<Button>(f, "btnOK").PerformClick();
			}));
			Assert.Equal(70, iniziale);
			Assert.Equal(0.4, frm.Opacity, 2);
			// Chiusa senza OK, l'opacità non cambia.
			Finestre.Rispondi(() => Finestre.Clic(frm, "itemTrasparenza_Click"), DialogResult.Cancel);
			Assert.Equal(0.4, frm.Opacity, 2);
			Finestre.Chiudi(frm);
		}

		[Fact]
		public void VisualizzaInHexMostraDueCifrePerByte()
		{
			frmTextXP frm = Finestre.Avvia();
			((frmTextXPChild)frm.ActiveMdiChild).rchMain.Text = "Hi";
			Finestre.Clic(frm, "itemVisualizzaInHex_Click");
			frmVisualizzaInHex hex = Finestre.Aperta<frmVisualizzaInHex>();
			// "Hi" is the bytes 0x48 and 0x69, each written as two hex digits followed by a space.
			Assert.Equal("48 69 ", Finestre.Campo<RichTextBox>(hex, "rchHex").Text);
			Assert.Equal("2 bytes", Finestre.Campo<Label>(hex, "lblNumBytes").Text);
			hex.Close();
			Finestre.Chiudi(frm);
		}

		[Fact]
		public void DiffingConfrontaIlDocumentoConIlFileScelto()
		{
			frmTextXP frm = Finestre.Avvia();
			((frmTextXPChild)frm.ActiveMdiChild).rchMain.Text = "uno\ndue\ntre";
			Finestre.Clic(frm, "itemDiffing_Click");
			frmDiffCalcMain diff = Finestre.Aperta<frmDiffCalcMain>();
			RichTextBox rchDiff = Finestre.Campo<RichTextBox>(diff, "rchDiff");
			// Senza un file scelto non cambia nulla.
			Finestre.Rispondi(() => Finestre.Clic(diff, "btnScegliFile_Click"), DialogResult.Cancel);
			Assert.Equal("", rchDiff.Text);

			// The file dialog is never shown: its FileName is set and FileOk is raised directly to
			// drive the comparison.
			Finestre.Campo<OpenFileDialog>(diff, "openFileDiff").FileName = Finestre.FileDiTesto("uno\ntre\nquattro\n");
			Finestre.Evento(diff, "openFileDiff_FileOk");
			// Lines in both texts get two spaces, "due" (only in the document) gets "- ", and
			// "quattro" (only in the file) gets "+ ".
			Assert.Equal("  uno\n- due\n  tre\n+ quattro\n", rchDiff.Text);
			diff.Close();
			Finestre.Chiudi(frm);
		}
	}
}
