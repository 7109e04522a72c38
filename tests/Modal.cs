using System;
using System.Collections;
using System.Windows.Forms;

/// <summary>
/// Runs code that may open a modal window (MessageBox, ShowDialog) and closes what it opens (D9).
/// </summary>
static class Modal
{
	/// <summary>Runs <paramref name="action"/>; every form that opens meanwhile is handed to <paramref name="answer"/> (default: closed). Returns how many were seen.</summary>
	public static int Run(Action action, Action<Form> answer)
	{
		int seen = 0;
		ArrayList before = new ArrayList(Application.OpenForms);
		using (Timer t = new Timer())
		{
			t.Interval = 200;
			t.Tick += delegate
			{
				foreach (Form f in new ArrayList(Application.OpenForms))
					if (!before.Contains(f) && f.Visible)
					{
						seen++;
						before.Add(f);
						if (answer != null) answer(f); else f.Close();
					}
			};
			t.Start();
			action();
			t.Stop();
		}
		return seen;
	}

	public static int Run(Action action)
	{
		return Run(action, null);
	}
}
