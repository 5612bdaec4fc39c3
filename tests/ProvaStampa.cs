using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Xunit;

namespace TextXP.Tests
{
	/// <summary>L'impaginazione di File &gt; Stampa e Anteprima stampa, pagina per pagina da OnPrintPage.</summary>
	public class ProvaStampa
	{
		/// <summary>Le pagine che OnPrintPage produce per il documento attivo, dieci righe l'una.</summary>
		static int Pagine(frmTextXP frm)
		{
			RichTextBox rch = ((frmTextXPChild)frm.ActiveMdiChild).rchMain;
			using (Bitmap foglio = new Bitmap(400, 400))
			using (Graphics g = Graphics.FromImage(foglio))
			{
				int altezza = (int)Math.Ceiling(rch.Font.GetHeight(g) * 10);
				Rectangle margini = new Rectangle(0, 0, 300, altezza);
				int pagine = 0;
				PrintPageEventArgs ev;
				do
				{
					ev = new PrintPageEventArgs(g, margini, margini, new PageSettings());
					frm.GetType().GetMethod("OnPrintPage", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
						.Invoke(frm, new object[] { null, ev });
					pagine++;
				} while (ev.HasMorePages && pagine < 100);
				return pagine;
			}
		}

		static string Righe(int n)
		{
			string testo = "";
			for (int i = 1; i <= n; i++) testo += "riga " + i + "\n";
			return testo;
		}

		[Fact]
		public void ImpaginaRigheLungheRigheVuoteESelezione()
		{
			frmTextXP frm = Finestre.Avvia();
			RichTextBox rch = ((frmTextXPChild)frm.ActiveMdiChild).rchMain;
			// Venticinque righe vanno su tre pagine, e la stampa dopo riparte dall'inizio.
			rch.Text = Righe(25);
			Assert.Equal(3, Pagine(frm));
			Assert.Equal(3, Pagine(frm));
			// Le righe vuote in fondo non fanno una pagina in più.
			rch.Text = Righe(20) + "\n\n\n\n\n";
			Assert.Equal(2, Pagine(frm));
			// Una riga più larga della pagina va a capo su più righe.
			rch.Text = Righe(19) + new string('x', 200);
			Assert.True(Pagine(frm) >= 3);
			// Con "Selezione" si stampa solo il testo selezionato.
			rch.Text = Righe(25);
			rch.Select(0, rch.GetFirstCharIndexFromLine(5));
			PrintDialog dlg = Finestre.Campo<PrintDialog>(frm, "prtDlgMain");
			dlg.PrinterSettings.PrintRange = PrintRange.Selection;
			Assert.Equal(1, Pagine(frm));
			Finestre.Chiudi(frm);
		}
	}
}
