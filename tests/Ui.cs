using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// WinForms under Mono is single-threaded.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	static class Ui
	{
		public static T Find<T>(Control form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Runs trigger; the first modal form (dialog or message box) that opens meanwhile is
		/// handed to act, and the next one, if any, to then; each is closed if left open. Returns
		/// the first, or null where none opened.
		/// </summary>
		public static Form Modal(Action trigger, Action<Form> act, Action<Form> then = null)
		{
			Form modal = null;
			Form next = null;
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				Form top = Application.OpenForms[Application.OpenForms.Count - 1];
				if (!top.Modal || top == modal || next != null || (modal != null && then == null))
					return;
				if (modal == null)
				{
					modal = top;
					act(top);
				}
				else
				{
					next = top;
					then(top);
				}
				if (top.Visible)
					top.Close();
			};
			timer.Start();
			trigger();
			timer.Dispose();
			return modal;
		}

		/// <summary>
		/// For each case { text box, value out of range, value in range }: OK with the first
		/// value shows a message box and leaves the form open, nothingStored holds, and the value
		/// in range is put back. Then OK.
		/// </summary>
		public static void OkRejects(Form form, string[][] cases, Action nothingStored)
		{
			foreach (string[] c in cases)
			{
				TextBox textBox = (TextBox)form.Controls.Find(c[0], true)[0];
				textBox.Text = c[1];
				Xunit.Assert.NotNull(Modal(() => Press(form, "OK"), box => { }));
				Xunit.Assert.False(form.IsDisposed, c[0]);
				nothingStored();
				textBox.Text = c[2];
			}
			Press(form, "OK");
		}

		public static void Press(Control form, string buttonText)
		{
			form.Controls.OfType<Button>().First(b => b.Text == buttonText).PerformClick();
		}

		/// <summary>
		/// Clicks a control that has no PerformClick, such as a colour swatch label.
		/// </summary>
		public static void Click(Control control)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		}

		/// <summary>
		/// In Mono's colour dialog: picks the first base colour, a light red, then OK.
		/// </summary>
		public static void PickColor(Form colorDialog)
		{
			Control baseColors = colorDialog.Controls.Cast<Control>().First(c => c.GetType().Name == "BaseColorControl");
			// The 16 user colours, all white, come first.
			Click(baseColors.Controls[16]);
			Press(colorDialog, "OK");
		}
	}
}
