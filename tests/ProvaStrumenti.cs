/*
 * Tests the Tools windows on the active document: date/time insertion, the decimal byte view and
 * word occurrence counts, with copy and save where they are offered. It also checks that every
 * document command warns when no child window is open. Windows are opened through named handlers
 * and read through their private controls. Save dialogs are answered with a temp file path through
 * Finestre.Scegli.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TextXP.Tests
{
	/// <summary>Il menu Tools e le voci che senza un documento aperto avvisano.</summary>
	public class ProvaStrumenti
	{
		[Fact]
		public void AggiungiDataOraInserisceNelTesto()
		{
			frmTextXP frm = Finestre.Avvia();
			RichTextBox rch = ((frmTextXPChild)frm.ActiveMdiChild).rchMain;
			rch.Text = "Oggi: ";
			string data = null;
			Finestre.Rispondi(() => Finestre.Clic(frm, "itemAggiungiDataOra_Click"), (Action<Form>)(f =>
			{
				// The box's value is read before Inserisci is clicked, because the expected
				// document text is built from it.
				data = Finestre.Campo<TextBox>(f, "txtOra").Text;
				Finestre.Campo<Button>(f, "btnInserisci").PerformClick();
			}));
			// The inserted value must follow the existing "Oggi: ".
			Assert.Equal("Oggi: " + data, rch.Text);
			Finestre.Chiudi(frm);
		}

		[Fact]
		public void VisualizzaBytesCopiaESalva()
		{
			frmTextXP frm = Finestre.Avvia();
			((frmTextXPChild)frm.ActiveMdiChild).rchMain.Text = "Hi";
			Finestre.Clic(frm, "itemBytes_Click");
			frmVisualizzaBytes bytes = Finestre.Aperta<frmVisualizzaBytes>();
			RichTextBox rch = Finestre.Campo<RichTextBox>(bytes, "rchBytes");
			// Bytes are shown in decimal, each followed by a space: "H" is 72 and "i" is 105.
			Assert.Equal("72 105 ", rch.Text);
			Assert.Equal("2 bytes", Finestre.Campo<Label>(bytes, "lblNumBytes").Text);
			// Seleziona tutto dal menu contestuale, Copia dalla barra.
			Finestre.Clic(bytes, "itemSSelezionaTutto_Click");
			// Toolbar button 0 copies the selection, and button 1 saves the contents.
			Finestre.Barra(bytes, "tlbBytesASCII", 0);
			Assert.Equal("72 105 ", Clipboard.GetDataObject().GetData(DataFormats.Text));
			// Salva con nome dalla barra.
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
			Finestre.Rispondi(() => Finestre.Barra(bytes, "tlbBytesASCII", 1), Finestre.Scegli(file));
			Assert.Equal("72 105 ", File.ReadAllText(file));
			bytes.Close();
			Finestre.Chiudi(frm);
		}

		[Fact]
		public void VisualizzaRicorrenzeContaLeParole()
		{
			frmTextXP frm = Finestre.Avvia();
			((frmTextXPChild)frm.ActiveMdiChild).rchMain.Text = "a b a";
			Finestre.Clic(frm, "itemRicorrenze_Click");
			frmVisualizzaRicorrenze ric = Finestre.Aperta<frmVisualizzaRicorrenze>();
			TextBox txt = Finestre.Campo<TextBox>(ric, "txtRicorrenze");
			// There is one line per distinct word, written as "count word" with the most frequent
			// word first; the trailing empty entry comes from the newline after the last line.
			Assert.Equal(new[] { "2 a", "1 b", "" }, txt.Lines);
			Finestre.Clic(ric, "itemSSelezionaTutto_Click");
			Finestre.Clic(ric, "itemSCopia_Click");
			Assert.Equal(txt.Text, Clipboard.GetDataObject().GetData(DataFormats.Text));
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
			Finestre.Rispondi(() => Finestre.Clic(ric, "tstBtnSalva_Click"), Finestre.Scegli(file));
			Assert.Equal(txt.Text, File.ReadAllText(file));
			ric.Close();
			// Più di 2000 parole diverse.
			string[] parole = new string[2001];
			for (int i = 0; i < parole.Length; i++) parole[i] = "p" + i;
			((frmTextXPChild)frm.ActiveMdiChild).rchMain.Text = string.Join(" ", parole);
			Finestre.Clic(frm, "itemRicorrenze_Click");
			ric = Finestre.Aperta<frmVisualizzaRicorrenze>();
			// With 2001 distinct words each counted once, the entry at index 2000 must hold p2000,
			// so all 2001 words have to be listed.
			Assert.Equal("1 p2000", Finestre.Campo<TextBox>(ric, "txtRicorrenze").Lines[2000]);
			ric.Close();
			Finestre.Chiudi(frm);
		}

		[Fact]
		public void SenzaDocumentiOgniVoceAvvisa()
		{
			frmTextXP frm = Finestre.Avvia();
			// Closing every child first leaves no active document.
			Finestre.Clic(frm, "itemChiudiTutti_Click");
			string[] voci = { "itemSalva_Click", "itemAggiungiDataOra_Click", "itemSelezionaTutto_Click",
				"itemTaglia_Click", "itemCopia_Click", "itemIncolla_Click", "itemAnnulla_Click", "itemRipeti_Click",
				"itemBytes_Click", "itemRicorrenze_Click", "itemDiffing_Click", "itemVisualizzaInHex_Click", "itemStampa_Click",
				"itemAnteprimaStampa_Click", "itemImpostaPagina_Click", "itemTrovaSostituisci_Click", "itemCarattere_Click",
				"itemACapoAutomatico_Click" };
			foreach (string voce in voci)
			{
				var testi = Finestre.Rispondi(() => Finestre.Clic(frm, voce), DialogResult.OK);
				// Each handler must show exactly that one message, and passing the handler name as
				// the failure message shows which entry failed.
				Assert.True(testi.Count == 1 && testi[0] == "Nessun documento aperto!", voce);
			}
			Finestre.Chiudi(frm);
		}
	}
}
