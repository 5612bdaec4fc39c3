/*
 * Runs the main window's update check against a local HTTP server, and checks the message shown
 * for three replies: a newer version, the current version and an HTML error page. The server is a
 * python3 script started on a free loopback port and given a temporary file that holds the reply.
 * The test rewrites that file between checks. Every web request reaches the server because the
 * default proxy points at it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TextXP.Tests
{
	/// <summary>? &gt; Controllo aggiornamenti contro il server sostitutivo di stubs/, su loopback.</summary>
	public class ProvaAggiornamenti
	{
		[Fact]
		public void ControlloAggiornamentiLeggeLaVersioneDalServer()
		{
			// Port 0 makes the system pick a free port. The listener is stopped at once so that
			// the server process can bind the same port.
			TcpListener libera = new TcpListener(IPAddress.Loopback, 0);
			libera.Start();
			int porta = ((IPEndPoint)libera.LocalEndpoint).Port;
			libera.Stop();
			string versione = Finestre.FileDiTesto("2|1.1|Note");
			// The loop walks up from the test binaries' folder until it finds one that contains
			// stubs.
			string cartella = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(cartella, "stubs"))) cartella = Path.GetDirectoryName(cartella.TrimEnd('/', '\\'));
			Process server = Process.Start(new ProcessStartInfo("python3",
				"\"" + Path.Combine(cartella, "stubs", "server_aggiornamenti.py") + "\" " + porta + " \"" + versione + "\"") { UseShellExecute = false });
			try
			{
				// The test waits at most 100 × 100 ms = 10 s for the server to accept connections.
				// A timeout is not reported here; the assertions below would fail instead.
				for (int i = 0; i < 100 && !InAscolto(porta); i++) Thread.Sleep(100);
				// Come con http_proxy: l'indirizzo scritto nel codice passa dal server locale.
				WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + porta);
				frmTextXP frm = Finestre.Avvia();

				// No declines the download, so exactly one message box is expected, and it names
				// the version and description from the reply.
				var testi = Finestre.Rispondi(() => Finestre.Clic(frm, "CheckForUpdates"), DialogResult.No);
				Assert.Equal("È disponibile una nuova versione (1.1)." + Environment.NewLine + "Questa versione ha la seguente descrizione:"
					+ Environment.NewLine + "Note" + Environment.NewLine + "Vuoi scaricarla ora?", Assert.Single(testi));

				// Version 1.0 matches the title that ProvaAvvio expects, so the check must report
				// that no update is needed.
				File.WriteAllText(versione, "1|1.0|x");
				testi = Finestre.Rispondi(() => Finestre.Clic(frm, "CheckForUpdates"), DialogResult.OK);
				Assert.Equal(new[] { "L'applicazione è già aggiornata." }, testi);

				// Una pagina d'errore al posto della versione.
				File.WriteAllText(versione, "<html>Errore interno</html>");
				testi = Finestre.Rispondi(() => Finestre.Clic(frm, "CheckForUpdates"), DialogResult.OK);
				Assert.Equal(new[] { "Si è verificato un'errore durante la ricerca di aggiornamenti. Controlla la connessione e riprova." }, testi);
				Finestre.Chiudi(frm);
			}
			finally
			{
				// The server is killed in finally so that it does not outlive a failed assertion.
				server.Kill();
			}
		}

		static bool InAscolto(int porta)
		{
			try { using (new TcpClient("127.0.0.1", porta)) return true; }
			catch (SocketException) { return false; }
		}
	}
}
