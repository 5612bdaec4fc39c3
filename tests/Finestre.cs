using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TextXP.Tests
{
	/// <summary>
	/// Avvia le finestre come fa il programma e ne chiama i gestori privati.
	/// </summary>
	static class Finestre
	{
		const BindingFlags Tutti = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		/// <summary>La finestra principale come la crea Main, dopo Load.</summary>
		public static frmTextXP Avvia()
		{
			frmTextXP frm = new frmTextXP();
			frm.Show();
			Application.DoEvents();
			return frm;
		}

		/// <summary>Chiama il metodo privato nome (un gestore di eventi, come farebbe la sua voce di menu).</summary>
		public static void Clic(object form, string nome)
		{
			MethodInfo gestore = form.GetType().GetMethod(nome, Tutti);
			gestore.Invoke(form, gestore.GetParameters().Length == 0 ? null : new object[] { null, EventArgs.Empty });
			Application.DoEvents();
		}

		/// <summary>L'ultima finestra aperta di tipo T, o null.</summary>
		public static T Aperta<T>() where T : Form
		{
			T trovata = null;
			foreach (Form f in Application.OpenForms) if (f is T) trovata = (T)f;
			return trovata;
		}

		/// <summary>
		/// Risposta a una finestra di scelta file: scrive il percorso nella casella del nome e
		/// conferma, come farebbe l'utente.
		/// </summary>
		public static Action<Form> Scegli(string file)
		{
			// Se la cartella che Mono ricorda (~/.mono/mwf_config) non c'è più, la finestra si apre
			// sul Desktop e, se manca anche quello, rifiuta ogni percorso scritto.
			System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
			return f =>
			{
				foreach (Control c in f.Controls)
					if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) c.Text = file;
				f.AcceptButton.PerformClick();
			};
		}

		/// <summary>Chiude la finestra rispondendo No a ogni "Vuoi salvare …?".</summary>
		public static void Chiudi(Form f)
		{
			Rispondi(f.Close, DialogResult.No, DialogResult.No, DialogResult.No, DialogResult.No);
		}

		/// <summary>Chiama il gestore nome di un evento che si può annullare, come FileOk.</summary>
		public static void Evento(object form, string nome)
		{
			form.GetType().GetMethod(nome, Tutti).Invoke(form, new object[] { null, new CancelEventArgs() });
			Application.DoEvents();
		}

		/// <summary>Un file temporaneo che contiene testo.</summary>
		public static string FileDiTesto(string testo)
		{
			string file = System.IO.Path.GetTempFileName();
			System.IO.File.WriteAllText(file, testo);
			return file;
		}

		/// <summary>Apre il file come File &gt; Apri quando l'utente lo sceglie.</summary>
		public static frmTextXPChild Apri(frmTextXP frm, string file)
		{
			Campo<OpenFileDialog>(frm, "openFileMain").FileName = file;
			Evento(frm, "openFileMain_FileOk");
			return (frmTextXPChild)frm.ActiveMdiChild;
		}

		/// <summary>Preme il pulsante indice della barra nome.</summary>
		public static void Barra(object form, string nome, int indice)
		{
			ToolBar barra = Campo<ToolBar>(form, nome);
			form.GetType().GetMethod(nome + "_ButtonClick", Tutti).Invoke(form, new object[] { barra, new ToolBarButtonClickEventArgs(barra.Buttons[indice]) });
			Application.DoEvents();
		}

		public static T Campo<T>(object form, string nome)
		{
			return (T)form.GetType().GetField(nome, Tutti).GetValue(form);
		}

		/// <summary>
		/// Esegue azione; ogni finestra modale che apre riceve la risposta successiva: un
		/// DialogResult (OK preme il pulsante di conferma, se c'è) o un Action&lt;Form&gt;.
		/// Restituisce il testo di ogni finestra modale: il messaggio per una MessageBox, se no il
		/// titolo e il testo dei controlli, una riga ciascuno.
		/// </summary>
		public static List<string> Rispondi(Action azione, params object[] risposte)
		{
			List<string> testi = new List<string>();
			List<Form> risposteDate = new List<Form>();
			Timer tmr = new Timer();
			tmr.Interval = 50;
			tmr.Tick += delegate
			{
				// Risponde alla finestra modale aperta per ultima, che è quella in primo piano, una
				// volta sola; la risposta parte dopo il Tick, così può aprire a sua volta una finestra.
				Form f = null;
				foreach (Form aperta in Application.OpenForms)
					if (aperta.Modal && aperta.Visible && !risposteDate.Contains(aperta)) f = aperta;
				if (f == null) return;
				risposteDate.Add(f);
				FieldInfo msg = f.GetType().GetField("msgbox_text", Tutti);
				string testo = f.Text;
				foreach (Control c in f.Controls) testo += "\n" + c.Text;
				testi.Add(msg != null ? (string)msg.GetValue(f) : testo);
				object r = testi.Count <= risposte.Length ? risposte[testi.Count - 1] : DialogResult.Cancel;
				f.BeginInvoke((MethodInvoker)delegate
				{
					if (r is Action<Form>) ((Action<Form>)r)(f);
					else if ((DialogResult)r == DialogResult.OK && f.AcceptButton != null) f.AcceptButton.PerformClick();
					else f.DialogResult = (DialogResult)r;
				});
			};
			tmr.Start();
			try { azione(); Application.DoEvents(); }
			finally { tmr.Stop(); tmr.Dispose(); }
			return testi;
		}
	}
}
