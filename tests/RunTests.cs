/*
 * Drives the main window through its private menu and button handlers by reflection and checks the
 * resulting state. That state covers timer ticks and globals while drawing, pausing and stopping,
 * the window's placement and the frames counted by the player during Now Playing mode, and the
 * About box text. It also covers menu check marks and the testing controls. Modal dialogs are
 * answered through Gui.OnModal, which the UI thread's timer polls while the handler's dialog is
 * open.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace gloplug.Tests
{
	/// <summary>Drawing as the user starts it: here, in the Now Playing window, paused and stopped.</summary>
	public unsafe class RunTests
	{
		/// <summary>
		/// Reads a private control field by name.
		/// </summary>
		static T Control<T>(Form1 form, string sName) { return Gui.Field<T>(form, sName); }

		[Fact]
		public void DrawInThisWindowFollowsTheSongPauseFreezesAndStopEndsTheTicks()
		{
			Gui.Run(() =>
			{
				Form1 form = Gui.Start(Gui.Wav(100, 3.0));
				myglobals* g = form.globaldata;
				// The flag is cleared first, so the assert shows the menu click set it.
				g->bPatternCircles = false;
				Gui.Call(form, "MenuItemCircles_Click", null, EventArgs.Empty);
				Assert.True(g->bPatternCircles);
				Gui.Call(form, "drawInThisWindowToolStripMenuItem_Click", null, EventArgs.Empty);
				Gui.Wait(1200);
				Assert.True(g->nTimerTicks > 5);
				// the low band's held circle level comes from the song
				Assert.True(g->nBlackTriangleRadiusOverride3B > 0);

				Gui.Call(form, "pauseToolStripMenuItem_Click", null, EventArgs.Empty);
				// While paused, 9999 must survive and ticks must keep counting, so the tick goes
				// on but leaves this value alone.
				g->nBlackTriangleRadiusOverride3B = 9999;
				int nTicks = g->nTimerTicks;
				Gui.Wait(500);
				Assert.Equal(9999, g->nBlackTriangleRadiusOverride3B);
				Assert.True(g->nTimerTicks > nTicks);
				Gui.Call(form, "pauseToolStripMenuItem_Click", null, EventArgs.Empty);
				Gui.Wait(500);
				// After the second pause click, the value must be overwritten again.
				Assert.NotEqual(9999, g->nBlackTriangleRadiusOverride3B);

				Gui.Call(form, "stopToolStripMenuItem_Click", null, EventArgs.Empty);
				nTicks = g->nTimerTicks;
				Gui.Wait(400);
				// After Stop, the tick count must freeze and stats must be released.
				Assert.Equal(nTicks, g->nTimerTicks);
				Assert.True(form.stats == null);
				form.Close();
			});
		}

		[Fact]
		public void NowPlayingModeSendsFramesOfItsSizeAndClosingTheDialogBringsTheWindowBack()
		{
			Gui.Run(() =>
			{
				Form1 form = Gui.Start(Gui.Wav(100, 3.0));
				Rectangle before = form.Bounds, during = Rectangle.Empty;
				int nFramesBefore = gloplugwmp.MediaPlayer.FramesReceived, nFrames = 0;
				Size sizeFrame = Size.Empty;
				Stopwatch sw = null;
				// The ProxyDialog is left open for 1.5 seconds by returning true without
				// answering, and the timer calls this again about every 100 ms. It then records
				// the window's bounds and the frames received, and closes the dialog with OK.
				Gui.OnModal = f =>
				{
					if (!(f is ProxyDialog))
						return false;
					// The stopwatch starts on the first call that sees the dialog.
					sw = sw ?? Stopwatch.StartNew();
					if (sw.ElapsedMilliseconds < 1500)
						return true;
					during = form.Bounds;
					nFrames = gloplugwmp.MediaPlayer.FramesReceived - nFramesBefore;
					sizeFrame = gloplugwmp.MediaPlayer.LastFrameSize;
					f.DialogResult = DialogResult.OK;
					return true;
				};
				// The handler returns only after the modal dialog closes, so the values captured
				// above are ready here.
				Gui.Call(form, "drawInMediaPlayerNowPlayingWindowToolStripMenuItem_Click", null, EventArgs.Empty);
				// While the dialog was open, the window had to sit right of the whole virtual
				// screen.
				Assert.True(during.X >= SystemInformation.VirtualScreen.Width);
				Assert.True(nFrames > 3, "frames " + nFrames);
				Assert.Equal(gloplugwmp.MediaPlayer.NowPlayingSize, sizeFrame);
				// Once the dialog closes, the window must return to its earlier bounds.
				Assert.Equal(before, form.Bounds);
				Gui.Call(form, "stopToolStripMenuItem_Click", null, EventArgs.Empty);
				form.Close();
			});
		}

		[Fact]
		public void AboutShowsTheVersionAndTheBuildDatesOfTheParts()
		{
			Gui.Run(() =>
			{
				Form1 form = Gui.Start();
				string[] lines = null;
				Gui.OnModal = f =>
				{
					if (!(f is GloPlugHelp))
						return false;
					// The help form must hold exactly one ListBox. Its lines are copied before the
					// dialog is closed.
					lines = f.Controls.OfType<ListBox>().Single().Items.Cast<string>().ToArray();
					f.DialogResult = DialogResult.OK;
					return true;
				};
				Gui.Call(form, "aboutGloPlugToolStripMenuItem_Click", null, EventArgs.Empty);
				Assert.Equal("Gloplug VERSION           = 8", lines[0]);
				string sYear = File.GetLastWriteTime(typeof(Form1).Assembly.Location).Year.ToString();
				string sPluginYear = gloplugwmp.MediaPlayer.BuildDate.Year.ToString();
				Assert.Contains(sYear, lines[1]);
				Assert.Contains(sYear, lines[3]);
				Assert.Single(Regex.Matches(lines[3], @"\d\d:\d\d:\d\d").Cast<Match>());
				Assert.Contains(sPluginYear, lines[5]);
				Assert.Contains(sPluginYear, lines[6]);
				form.Close();
			});
		}

		[Fact]
		public void VisualizationMenuMarksFollowTheFlagsAndItsItemsToggleThem()
		{
			Gui.Run(() =>
			{
				Form1 form = Gui.Start();
				myglobals* g = form.globaldata;
				g->bDraw3Bars = true;
				g->bPatternCircles = false;
				g->bAnalyzer2 = 1;
				// Opening the menu must set the item checks from the flags.
				Gui.Call(form, "visualizationToDisplayToolStripMenuItem_Click", null, EventArgs.Empty);
				Assert.True(Control<ToolStripMenuItem>(form, "MenuItemBars").Checked);
				Assert.False(Control<ToolStripMenuItem>(form, "MenuItemCircles").Checked);
				Assert.True(Control<ToolStripMenuItem>(form, "toolStripMenuItemAnalyzer2").Checked);

				Gui.Call(form, "MenuItemBars_Click", null, EventArgs.Empty);
				Assert.False(g->bDraw3Bars);
				Assert.False(Control<ToolStripMenuItem>(form, "MenuItemBars").Checked);
				foreach (string sItem in new[] { "pacManStandardToolStripMenuItem", "solidToolStripMenuItem", "CardinalVerticalMenuItem", "SlideShowtoolStripMenuItem" })
				{
					// Each item is checked before its handler runs, and the test then expects
					// every matching flag to be true.
					Control<ToolStripMenuItem>(form, sItem).Checked = true;
					Gui.Call(form, sItem + "_Click", null, EventArgs.Empty);
				}
				Assert.True(g->bPatternPacMan && g->bTrinocularsSolid && g->bPatternCardinalVertical && g->bSlideShow);
				form.Close();
			});
		}

		[Fact]
		public void TestingControlsCaptureTheSpectrumAndMuteTheBands()
		{
			Gui.Run(() =>
			{
				Form1 form = Gui.Start();
				Gui.Call(form, "ResetSettings");
				PatternTests.Spectrum(form, 200, 0, 0);
				Gui.Call(form, "buttonCaptureSpectrum_Click", null, EventArgs.Empty);
				ListBox messages = Control<ListBox>(form, "listBoxMessages");
				// A capture line for bin 0 must show 200 for both channels.
				Assert.Contains(messages.Items.Cast<string>(), s => s.StartsWith("Orig Data 0 = 200  200, Mod Data"));
				// Toggling the checkbox must change bDisableLow at once, with no other call
				// between.
				Control<CheckBox>(form, "checkBoxMuteLow").Checked = true;
				Assert.Equal(1, form.globaldata->bDisableLow);
				Control<CheckBox>(form, "checkBoxMuteLow").Checked = false;
				Assert.Equal(0, form.globaldata->bDisableLow);
				form.Close();
			});
		}
	}
}
