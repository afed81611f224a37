// Test helpers: every test body runs on one UI thread with a message loop, the user's registry
// keys are put back afterwards, and the modal boxes the program shows are answered (OK) unless a
// test answers them.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace gloplug.Tests
{
	public static class Gui
	{
		static Control ui;
		/// <summary>A test's own answer to a modal form; return true when it handled the form.</summary>
		public static Func<Form, bool> OnModal;
		/// <summary>Captions of the message boxes answered so far.</summary>
		public static List<string> Boxes = new List<string>();

		static Gui()
		{
			// the tests use the user's registry: his GloPlug keys are put back when they end
			Dictionary<string, object> gloplug = Backup(@"Software\gloplug"), plugin = Backup(@"Software\gloplugwmp");
			AppDomain.CurrentDomain.ProcessExit += (s, e) =>
			{
				Restore(@"Software\gloplug", gloplug);
				Restore(@"Software\gloplugwmp", plugin);
			};
			ManualResetEvent ready = new ManualResetEvent(false);
			Control control = null;
			// the UI thread must not touch Gui's statics before this constructor ends
			Thread thread = new Thread(() =>
			{
				control = new Control();
				IntPtr handle = control.Handle;
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
				timer.Tick += (s, e) => AnswerModals();
				timer.Start();
				ready.Set();
				Application.Run();
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
			ready.WaitOne();
			ui = control;
		}

		static Dictionary<string, object> Backup(string sKey)
		{
			RegistryKey key = Registry.CurrentUser.OpenSubKey(sKey);
			return key == null ? null : key.GetValueNames().ToDictionary(n => n, n => key.GetValue(n));
		}

		static void Restore(string sKey, Dictionary<string, object> values)
		{
			Registry.CurrentUser.DeleteSubKeyTree(sKey, false);
			if (values == null)
				return;
			RegistryKey key = Registry.CurrentUser.CreateSubKey(sKey);
			foreach (KeyValuePair<string, object> v in values)
				key.SetValue(v.Key, v.Value);
		}

		static void AnswerModals()
		{
			foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
			{
				if (!f.Modal || f.IsDisposed)
					continue;
				if (OnModal != null && OnModal(f))
					continue;
				if (f.GetType().Name.Contains("MessageBox"))
				{
					Boxes.Add(f.Text);
					f.DialogResult = DialogResult.OK;
				}
			}
		}

		/// <summary>Runs body on the UI thread; its exception fails the test.</summary>
		public static void Run(Action body)
		{
			Exception failure = null;
			ui.Invoke((MethodInvoker)(() =>
			{
				try { body(); }
				catch (Exception e) { failure = e; }
				finally { OnModal = null; }
			}));
			if (failure != null)
				ExceptionDispatchInfo.Capture(failure is TargetInvocationException && failure.InnerException != null ? failure.InnerException : failure).Throw();
		}

		/// <summary>Lets the message loop run for ms milliseconds.</summary>
		public static void Wait(int ms)
		{
			Stopwatch sw = Stopwatch.StartNew();
			while (sw.ElapsedMilliseconds < ms)
			{
				Application.DoEvents();
				Thread.Sleep(5);
			}
		}

		/// <summary>Registers the plug-in as the installer does (stubs/install.sh).</summary>
		public static void Install()
		{
			Registry.CurrentUser.CreateSubKey(@"Software\gloplugwmp").SetValue("Path", Path.GetDirectoryName(typeof(Form1).Assembly.Location) + @"\gloplugwmp.dll");
		}

		/// <summary>Starts GloPlug's main window as Main does and shows it.</summary>
		public static Form1 Start(string sSongs = null)
		{
			Environment.SetEnvironmentVariable("GLOPLUG_SONGS", sSongs);
			Install();
			Form1 form = new Form1();
			form.Show();
			Wait(100);
			return form;
		}

		/// <summary>Answers the next file dialog with sPath, as a user typing it and pressing Save/Open.</summary>
		public static void AnswerFileDialog(string sPath)
		{
			OnModal = f =>
			{
				if (!f.GetType().FullName.Contains("CommonDialog"))
					return false;
				f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("*")).Text = sPath;
				f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
				return true;
			};
		}

		public static object Call(object o, string sMethod, params object[] args)
		{
			return o.GetType().GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
		}

		public static T Field<T>(object o, string sField)
		{
			return (T)o.GetType().GetField(sField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
		}

		/// <summary>A 16-bit stereo WAV of a sine tone, made for the test.</summary>
		public static string Wav(double dFrequency, double dSeconds)
		{
			string sPath = Path.Combine(Path.GetTempPath(), "gloplug-" + dFrequency + "-" + Guid.NewGuid().ToString("N") + ".wav");
			int nRate = 44100, nFrames = (int)(nRate * dSeconds);
			using (BinaryWriter w = new BinaryWriter(File.Create(sPath)))
			{
				w.Write("RIFF".ToCharArray()); w.Write(36 + nFrames * 4); w.Write("WAVE".ToCharArray());
				w.Write("fmt ".ToCharArray()); w.Write(16); w.Write((short)1); w.Write((short)2);
				w.Write(nRate); w.Write(nRate * 4); w.Write((short)4); w.Write((short)16);
				w.Write("data".ToCharArray()); w.Write(nFrames * 4);
				for (int i = 0; i < nFrames; i++)
				{
					short s = (short)(20000 * Math.Sin(2 * Math.PI * dFrequency * i / nRate));
					w.Write(s); w.Write(s);
				}
			}
			return sPath;
		}
	}
}
