using System;
using System.Reflection;
using System.Windows.Forms;

static class UI
{
	public static void WhenIdle(Action act)
	{
		EventHandler handler = null;
		handler = (s, e) => { Application.Idle -= handler; act(); };
		Application.Idle += handler;
	}

	public static T Get<T>(object owner, string name)
	{
		return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
	}
}
