/*
 * Checks that settings go to and from the registry and .glo files without loss, comparing values
 * as text. Tests delete or rewrite the user's gloplug key freely, because Gui backs it up and
 * restores it at process exit. File dialogs are answered by Gui.AnswerFileDialog. Message boxes
 * are counted by caption through Gui.Boxes, which tests clear before the step they check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Xunit;

namespace gloplug.Tests
{
	public unsafe class SettingsTests
	{
		/// <summary>
		/// Values whose names start with nBounds are left out, so the comparisons below do not
		/// depend on them. Each value is turned into a string.
		/// </summary>
		static Dictionary<string, string> RegistryValues()
		{
			RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\gloplug");
			return key.GetValueNames().Where(n => !n.StartsWith("nBounds")).ToDictionary(n => n, n => key.GetValue(n).ToString());
		}

		/// <summary>
		/// Zeroes every byte of the struct, so a load has to restore each value itself.
		/// </summary>
		static void Clear(myglobals* c)
		{
			for (int i = 0; i < sizeof(myglobals); i++)
				((byte*)c)[i] = 0;
		}

		[Fact]
		public void FirstRunSetupWritesDefaultGloToTheRegistryAndTestSetupRunsItAgain()
		{
			Gui.Run(() =>
			{
				// Deleting the key makes this start a first run.
				Registry.CurrentUser.DeleteSubKeyTree(@"Software\gloplug", false);
				Gui.Boxes.Clear();
				Form1 form = Gui.Start();
				Assert.True(Gui.Boxes.Contains("Gloplug Install Success"), string.Join("|", Gui.Boxes));
				Dictionary<string, string> reg = RegistryValues();
				int nCompared = 0;
				foreach (string sLine in File.ReadAllLines(Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), "default.glo")))
				{
					// Each line of default.glo is name=value. Names not found in the registry are
					// skipped, and the rest must match ignoring case, with more than 90 compared.
					string[] nv = sLine.Split('=');
					if (!reg.ContainsKey(nv[0]))
						continue;
					Assert.Equal(nv[1], reg[nv[0]], StringComparer.OrdinalIgnoreCase);
					nCompared++;
				}
				Assert.True(nCompared > 90, "compared " + nCompared);
				Assert.Equal(form.nGloplugVersion.ToString(), reg["nGloplugVersion"]);

				// After a bogus version is stored, running the setup again must write the
				// program's version back.
				Gui.Call(form, "buttonSetBogusVersion_Click", null, EventArgs.Empty);
				Gui.Boxes.Clear();
				Gui.Call(form, "buttonTestSetup_Click", null, EventArgs.Empty);
				Assert.Contains("GloPlug Setup Completion", Gui.Boxes);
				Assert.Equal(form.nGloplugVersion.ToString(), RegistryValues()["nGloplugVersion"]);
				form.Close();
			});
		}

		[Fact]
		public void SaveToAFileThenLoadFromFileGivesBackEveryValue()
		{
			Gui.Run(() =>
			{
				Form1 form = Gui.Start();
				myglobals* g = form.globaldata;
				g->bSSCircles = true; g->nSSCirclesWeight = 7; g->bSlideShow = true; g->nSlideShowSeconds = 9;
				g->bDisableMid = 1; g->nTimerValue = 77; g->vertsens = 1.25; g->bAnalyzer2 = 1;
				string sFileA = Path.GetTempFileName() + ".glo", sFileB = Path.GetTempFileName() + ".glo";
				Gui.AnswerFileDialog(sFileA);
				Gui.Call(form, "saveToAFile_Click", null, EventArgs.Empty);
				string sSaved = File.ReadAllText(sFileA);
				Assert.Contains("bSSCircles=True", sSaved);
				// The file writes bDisableMid under the name bMuteMid.
				Assert.Contains("bMuteMid=True", sSaved);

				// Clear, load from file A, then save to B: identical text proves the round trip
				// loses nothing.
				Clear(g);
				Gui.AnswerFileDialog(sFileA);
				Gui.Call(form, "loadFromFile_Click", null, EventArgs.Empty);
				Assert.True(g->bSSCircles);
				Assert.Equal(1, g->bDisableMid);
				Gui.AnswerFileDialog(sFileB);
				Gui.Call(form, "saveToAFile_Click", null, EventArgs.Empty);
				Assert.Equal(sSaved, File.ReadAllText(sFileB));
				form.Close();
			});
		}

		[Fact]
		public void SaveToTheRegistryThenLoadFromRegistryGivesBackEveryValue()
		{
			Gui.Run(() =>
			{
				Form1 form = Gui.Start();
				myglobals* g = form.globaldata;
				g->bSSPopeVertical = true; g->nSSPopeVerticalTensionHi = 99; g->nCirclesNumLines = 12; g->bApplyRatios = 1;
				Gui.Call(form, "savetoTheRegistry_Click", null, EventArgs.Empty);
				Dictionary<string, string> saved = RegistryValues();
				Assert.Equal("99", saved["nSSPopeVerticalTensionHi"]);

				int nVersion = g->nRegisteredGloplugVersion;
				Clear(g);
				// The registered version is put back after the clear, before loading.
				g->nRegisteredGloplugVersion = nVersion;
				Gui.Call(form, "loadFromRegistry_Click", null, EventArgs.Empty);
				Assert.Equal(12, g->nCirclesNumLines);
				Gui.Call(form, "savetoTheRegistry_Click", null, EventArgs.Empty);
				// Saving again must give the same registry values as the first save.
				Assert.Equal(saved, RegistryValues());
				form.Close();
			});
		}

		[Fact]
		public void LoadFromRegistryWithTheKeyDeletedReturnsMinusOneAndKeepsTheSettings()
		{
			Gui.Run(() =>
			{
				Form1 form = Gui.Start();
				myglobals* g = form.globaldata;
				// A byte-for-byte snapshot of the struct is compared after the failed read, so no
				// field may change.
				byte[] before = new byte[sizeof(myglobals)];
				for (int i = 0; i < before.Length; i++) before[i] = ((byte*)g)[i];
				Registry.CurrentUser.DeleteSubKeyTree(@"Software\gloplug", false);
				Gui.Boxes.Clear();
				Assert.Equal(-1, Module1.ReadRegistryValues(ref *g));
				Assert.Contains("Did You complete the Gloplug Setup?", Gui.Boxes);
				for (int i = 0; i < before.Length; i++) Assert.Equal(before[i], ((byte*)g)[i]);
				form.Close();
			});
		}

		[Fact]
		public void WindowBoundsStoredOnExitComeBackAtTheNextStart()
		{
			Gui.Run(() =>
			{
				Form1 form = Gui.Start();
				// The test waits 200 ms before closing, then expects the next start to come back
				// with exactly these bounds.
				form.SetBounds(40, 50, 700, 450);
				Gui.Wait(200);
				form.Close();
				form = Gui.Start();
				Assert.Equal(new System.Drawing.Rectangle(40, 50, 700, 450), form.Bounds);
				form.Close();
			});
		}
	}
}
