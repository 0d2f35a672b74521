using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pelretor.DralaVo.Tests
{
	/// <summary>
	/// Drives the program's forms as a user would: private controls are reached by their names,
	/// keys go through the controls' own key handling, and modal dialogs are answered by a timer.
	/// </summary>
	internal static class FormDriver
	{
		private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		public static T Get<T>(object owner, string field)
		{
			return (T)owner.GetType().GetField(field, Any).GetValue(owner);
		}

		public static object Call(object owner, string method, params object[] args)
		{
			return owner.GetType().GetMethod(method, Any).Invoke(owner, args);
		}

		/// <summary>Forgets saved settings, so each form test starts as a first run does.</summary>
		public static void ResetSettings()
		{
			Type type = typeof(MainForm).Assembly.GetType("Pelretor.DralaVo.Properties.Settings");
			ApplicationSettingsBase settings = (ApplicationSettingsBase)Activator.CreateInstance(type, true);
			foreach (SettingsProperty property in settings.Properties)
			{
				settings[property.Name] = property.DefaultValue == null ? Activator.CreateInstance(property.PropertyType) :
					TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString((string)property.DefaultValue);
			}
			settings.Save();
		}

		public static MainForm ShowMainForm()
		{
			MainForm form = new MainForm();
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>Types each character as a key press; a key the control refuses is dropped.</summary>
		public static void Type(Control box, string text)
		{
			foreach (char key in text)
			{
				KeyPressEventArgs e = new KeyPressEventArgs(key);
				typeof(Control).GetMethod("OnKeyPress", Any).Invoke(box, new object[] { e });
				if (!e.Handled)
				{
					if (box is TextBox)
					{
						((TextBox)box).SelectedText = key.ToString();
					}
					else
					{
						((ComboBox)box).SelectedText = key.ToString();
					}
				}
			}
		}

		/// <summary>Selects the entry that the list shows as name.</summary>
		public static void Choose(ListControl list, string name)
		{
			System.Collections.IList items = list is ComboBox ? (System.Collections.IList)((ComboBox)list).Items : ((ListBox)list).Items;
			int index = Enumerable.Range(0, items.Count).First(i => list.GetItemText(items[i]) == name);
			list.SelectedIndex = index;
		}

		/// <summary>Runs act under the named culture, as on a machine set to it.</summary>
		public static void InCulture(string name, Action act)
		{
			System.Globalization.CultureInfo saved = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(name);
			try
			{
				act();
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = saved;
			}
		}

		public static void Leave(Control control)
		{
			typeof(Control).GetMethod("OnLeave", Any).Invoke(control, new object[] { EventArgs.Empty });
		}

		/// <summary>A step that acts when the topmost open form is a T.</summary>
		public static Func<Form, bool> On<T>(Action<T> act) where T : Form
		{
			return form =>
			{
				if (!(form is T))
				{
					return false;
				}
				act((T)form);
				return true;
			};
		}

		/// <summary>A step that presses a message box's button (Mono shows Yes and No as buttons).</summary>
		public static Func<Form, bool> Answer(string button)
		{
			return form =>
			{
				Button answer = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == button);
				if (!form.GetType().FullName.Contains("MessageBox") || answer == null)
				{
					return false;
				}
				answer.BeginInvoke((Action)answer.PerformClick);
				return true;
			};
		}

		/// <summary>Presses a button after the current step, so a dialog it opens gets the next tick.</summary>
		public static void Press(Button button)
		{
			button.BeginInvoke((Action)button.PerformClick);
		}

		/// <summary>
		/// Runs show, which opens a modal dialog, while a timer runs the steps in order against the
		/// topmost form. Should a step fail or the steps stall, the dialogs are closed and the test fails.
		/// </summary>
		public static void WhileModal(Action show, params Func<Form, bool>[] steps)
		{
			Queue<Func<Form, bool>> queue = new Queue<Func<Form, bool>>(steps);
			Exception failure = null;
			int ticks = 0;
			using (Timer timer = new Timer())
			{
				timer.Interval = 50;
				timer.Tick += delegate
				{
					List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
					Form top = open.LastOrDefault(f => f.Modal) ?? open.LastOrDefault();
					try
					{
						if (queue.Count > 0 && top != null && queue.Peek()(top))
						{
							queue.Dequeue();
							ticks = 0;
						}
						else if (++ticks > 100)
						{
							throw new InvalidOperationException("stalled on " + (top == null ? "no form" : top.GetType().Name) + " with " + queue.Count + " steps left");
						}
					}
					catch (Exception e)
					{
						failure = failure ?? e;
						queue.Clear();
						if (top != null && top.Modal)
						{
							top.DialogResult = DialogResult.Cancel;
						}
					}
				};
				timer.Start();
				show();
			}
			if (failure != null)
			{
				throw new Exception("Dialog step failed", failure);
			}
			Assert.Empty(queue);
		}
	}
}
