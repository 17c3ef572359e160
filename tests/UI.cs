using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using App;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the program's windows from Application.Idle, so that modal dialogs can be acted on.
static class UI
{
	static readonly List<EventHandler> pending = new List<EventHandler>();
	static Exception error;

	// Starts the program through its entry point, runs act on the main window once it idles, then closes it.
	public static void RunProgram(Action<MainWindow> act)
	{
		error = null;
		OnForm<MainWindow>(window => { act(window); window.Close(); });
		Timer watchdog = new Timer { Interval = 10000, Enabled = true };
		watchdog.Tick += (s, e) => { error = error ?? new TimeoutException("a window did not close"); Application.OpenForms[Application.OpenForms.Count - 1].Close(); };
		typeof(MainWindow).Assembly.EntryPoint.Invoke(null, null);
		watchdog.Dispose();
		foreach (EventHandler handler in pending) Application.Idle -= handler;
		if (error == null && pending.Count > 0) error = new Exception("a window that was waited for never opened");
		pending.Clear();
		if (error != null) throw error;
	}

	// Runs act on the topmost open form, which must be a T, at the next idle; a failure closes it where it is a T.
	public static void OnForm<T>(Action<T> act) where T : Form
	{
		EventHandler handler = null;
		handler = (s, e) =>
		{
			Application.Idle -= handler;
			pending.Remove(handler);
			Form form = Application.OpenForms[Application.OpenForms.Count - 1];
			try { act(Assert.IsAssignableFrom<T>(form)); }
			catch (Exception failure) { error = error ?? failure; if (form is T) form.Close(); }
		};
		pending.Add(handler);
		Application.Idle += handler;
	}

	public static T Get<T>(object owner, string name)
	{
		return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
	}

	public static void Click(object owner, string name)
	{
		Get<Button>(owner, name).PerformClick();
	}
}
