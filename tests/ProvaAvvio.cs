/*
 * Starts the main window as Main does and checks that it opens one empty child document, a
 * versioned title, and the caret at the start.
 */
using System.Windows.Forms;
using Xunit;

namespace TextXP.Tests
{
	public class ProvaAvvio
	{
		[Fact]
		public void AvvioApreUnDocumentoVuoto()
		{
			frmTextXP frm = Finestre.Avvia();
			frmTextXPChild child = Assert.IsType<frmTextXPChild>(Assert.Single(frm.MdiChildren));
			Assert.Equal("", child.rchMain.Text);
			Assert.StartsWith("Text XP 1.0", frm.Text);
			Assert.Equal("Riga 1, Col. 1, Posizione 0", frm.tssLblRigaColonna.Text);
			Finestre.Chiudi(frm);
		}
	}
}
