/*
 * xUnit facts that drive the main form's Edit-menu handlers and configuration controls, then read
 * the myglobals block the form points at. Each fact runs inside Gui.Run, starts a form with
 * Gui.Start or PatternTests.Ready, calls handlers by name with Gui.Call and sets controls looked
 * up by name with Gui.Field. Each assertion then reads g directly, so it checks the value a
 * pattern draws from rather than the control. Message boxes are compared through Gui.Boxes, the
 * colour dialog is answered through Gui.OnModal, and every fact closes its form at the end.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace gloplug.Tests
{
	/// <summary>The Edit menu's dialogs and the values they set for the drawing.</summary>
	public unsafe class DialogTests
	{
		/// <summary>
		/// Setting Value raises ValueChanged only when the value actually changes, and that event
		/// is what carries the number into the block; a value outside the control's
		/// Minimum..Maximum throws ArgumentOutOfRangeException instead.
		/// </summary>
		static void Set(Form dialog, string sControl, decimal value)
		{
			Gui.Field<NumericUpDown>(dialog, sControl).Value = value;
		}

		[Fact]
		public void EachEditDialogOpensOnceSwitchesItsPatternOnAndOpensAgainAfterClosing()
		{
			Gui.Run(() =>
			{
				Form1 form = Gui.Start();
				myglobals* g = form.globaldata;
				// Each entry pairs a menu handler with the Form1 field that keeps its dialog, plus
				// the flag check that opening it must satisfy; the configuration dialog switches
				// no pattern on, so its check is simply true.
				var items = new (string sHandler, string sDialog, Func<bool> bOn)[]
				{
					("configurationToolStripMenuItem_Click", "gpc", () => true),
					("circlesToolStripMenuItem_Click", "circlesdlg", () => g->bPatternCircles),
					("barsToolStripMenuItem_Click", "threebarsdlg", () => g->bDraw3Bars),
					("almostAPopeToolStripMenuItem1_Click", "almostpopedlg", () => g->bPatternCardinalVertical && g->bPatternCardinalHorizontal),
					("betterAnalyzerToolStripMenuItem_Click", "betteranalyzerdlg", () => g->bAnalyzer2 != 0),
					("fadeInAndOutToolStripMenuItem1_Click", "fadedlg", () => g->bFadeInOut != 0),
					("pacManToolStripMenuItem1_Click", "pacmandlg", () => g->bPatternPacManBullseye),
					("trinocularsToolStripMenuItem1_Click", "trinocularsdlg", () => g->bTrinocularsSolid),
					("slideShowToolStripMenuItem1_Click", "slideshowdlg", () => g->bSlideShow),
				};
				foreach (var item in items)
				{
					Gui.Call(form, item.sHandler, null, EventArgs.Empty);
					Form dialog = Gui.Field<Form>(form, item.sDialog);
					Assert.True(dialog.Visible, item.sDialog);
					Assert.True(item.bOn(), item.sDialog);
					// Clearing first means the next assertion sees only what a second click on an
					// already open dialog shows: one "Oops!" box, with the same instance still in
					// the field.
					Gui.Boxes.Clear();
					Gui.Call(form, item.sHandler, null, EventArgs.Empty);
					Assert.Equal(new[] { "Oops!" }, Gui.Boxes);
					Assert.Same(dialog, Gui.Field<Form>(form, item.sDialog));
					dialog.Close();
					Gui.Call(form, item.sHandler, null, EventArgs.Empty);
					// Once the dialog is closed, the handler must build a new one rather than show
					// the disposed one; the new one is closed at once so the next entry starts
					// clean.
					Assert.NotSame(dialog, Gui.Field<Form>(form, item.sDialog));
					Gui.Field<Form>(form, item.sDialog).Close();
				}
				form.Close();
			});
		}

		[Fact]
		public void PatternDialogsSetTheValuesTheirPatternsRead()
		{
			Gui.Run(() =>
			{
				Form1 form = Gui.Start();
				myglobals* g = form.globaldata;
				Gui.Call(form, "circlesToolStripMenuItem_Click", null, EventArgs.Empty);
				Set(form.circlesdlg, "numericUpDownLines", 9);
				// The circles pen width goes to the shared nPenWidth, and the tuple compares all
				// three fields at once, so two swapped targets make it fail.
				Set(form.circlesdlg, "numericUpDownPenWidth", 7);
				Set(form.circlesdlg, "numericUpDownFalloff", 50);
				Assert.Equal((9, 7, 50), (g->nCirclesNumLines, g->nPenWidth, g->nCirclesFalloff));
				Gui.Call(form, "almostAPopeToolStripMenuItem1_Click", null, EventArgs.Empty);
				Set(form.almostpopedlg, "numericUpDownPenWidth", 6);
				Set(form.almostpopedlg, "numericUpDownTension", 80);
				Set(form.almostpopedlg, "numericUpDownFalloff", 44);
				Assert.Equal((6, 80, 44), (g->nCardinalPenWidth, g->nCardinalTension, g->nCardinalFalloff));
				Gui.Call(form, "betterAnalyzerToolStripMenuItem_Click", null, EventArgs.Empty);
				Set(form.betteranalyzerdlg, "numericUpDownBars", 5);
				Set(form.betteranalyzerdlg, "numericUpDownFalloff", 33);
				Assert.Equal((5, 33), (g->nAnalyzer2BarsPerLowRange, g->nBetterAnalyzerFalloff));
				Gui.Call(form, "fadeInAndOutToolStripMenuItem1_Click", null, EventArgs.Empty);
				Set(form.fadedlg, "numericUpDownFade", 42);
				Assert.Equal(42, g->nFadeInOutFalloff);
				// a stored falloff outside the control's range opens at its nearer end
				g->nPacManFalloff = 0;
				Gui.Call(form, "pacManToolStripMenuItem1_Click", null, EventArgs.Empty);
				Set(form.pacmandlg, "numericUpDownFalloff", 77);
				Assert.Equal(77, g->nPacManFalloff);
				Gui.Call(form, "barsToolStripMenuItem_Click", null, EventArgs.Empty);
				Set(form.threebarsdlg, "numericUpDownFalloff", 66);
				Assert.Equal(66, g->n3BarsFalloff);
				// This is the other end of the case above: with a large stored falloff the dialog
				// must still open and pass the new value of 55 through.
				g->nTrinocularsSolidFalloff = 150;
				Gui.Call(form, "trinocularsToolStripMenuItem1_Click", null, EventArgs.Empty);
				Set(form.trinocularsdlg, "numericUpDownFalloff", 55);
				Assert.Equal(55, g->nTrinocularsSolidFalloff);
				Gui.Call(form, "slideShowToolStripMenuItem1_Click", null, EventArgs.Empty);
				Set(form.slideshowdlg, "numericUpDownSeconds", 12);
				// Setting Checked to the opposite of the stored flag forces a real change, since
				// giving a CheckBox its current state raises no CheckedChanged and so writes
				// nothing.
				Gui.Field<CheckBox>(form.slideshowdlg, "checkBoxPacManBullseye").Checked = !g->bSSPacmanBullseye;
				Assert.Equal(12, g->nSlideShowSeconds);
				Assert.Equal(Gui.Field<CheckBox>(form.slideshowdlg, "checkBoxPacManBullseye").Checked, g->bSSPacmanBullseye);
				// a Low above its Hi is refused and the control goes back, so the next write keeps the stored Low
				int nLow = g->nSSCirclesNumLinesLow;
				Gui.Boxes.Clear();
				// Hi + 1 is the smallest Low that must be refused; with a stored Hi of 10, for
				// example, the control is given 11.
				Set(form.slideshowdlg, "CirclesNumLinesLow", g->nSSCirclesNumLinesHi + 1);
				Gui.Field<CheckBox>(form.slideshowdlg, "checkBoxCircles").Checked = !g->bSSCircles;
				Assert.Equal(new[] { "ERROR:CirclesNumLinesLow Low must be <= Hi" }, Gui.Boxes);
				Assert.Equal(nLow, g->nSSCirclesNumLinesLow);
				form.Close();
			});
		}

		[Fact]
		public void ConfigurationSlidersReachTheAveragesTheAnalyzerAndTheTimer()
		{
			Gui.Run(() =>
			{
				Form1 form = PatternTests.Ready();
				myglobals* g = form.globaldata;
				Gui.Call(form, "configurationToolStripMenuItem_Click", null, EventArgs.Empty);
				// The flag is cleared first so the assertion below shows that the Scroll handler
				// itself set it.
				g->bWindowResetNeeded = false;
				Gui.Field<TrackBar>(form.gpc, "trackBarLowFreqStart").Value = 5;
				// Assigning TrackBar.Value in code raises no Scroll event, so the handler is
				// called by hand, as a user's drag would call it.
				Gui.Call(form.gpc, "trackBarLowFreqStart_Scroll", null, EventArgs.Empty);
				Assert.Equal(5, g->nMinFreqToAnalyze);
				Assert.True(g->bWindowResetNeeded);

				// only buckets 0..4 are loud, below the new start
				PatternTests.Spectrum(form, 0, 0, 0);
				for (int i = 0; i < 5; i++)
					g->analyzer_buckets[i] = g->analyzer_buckets[1024 + i] = 200;
				// With the start at 5 and only buckets 0..4 above zero, nothing loud lies inside
				// the analysed range, so the left average comes out as 0.0.
				Gui.Call(form, "StatsInitializeForDrawing");
				Gui.Call(form, "StatsComputeAverages");
				Assert.Equal(0.0, form.stats->averageIntLeftMusic);
				Bitmap bmp = new Bitmap(form.Width, form.Height);
				using (Graphics gr = Graphics.FromImage(bmp))
				{
					gr.Clear(Color.Black);
					Gui.Call(form, "DrawBasicAnalyzer", gr);
				}
				Assert.Equal(0, PatternTests.Count(bmp, new Rectangle(0, 0, 60, form.Height), 0));

				Gui.Call(form, "StartTimer");
				Gui.Field<TrackBar>(form.gpc, "trackBarTimer").Value = 100;
				Gui.Call(form.gpc, "trackBarTimer_Scroll", null, EventArgs.Empty);
				Gui.Wait(300);
				Assert.Equal(100, Gui.Field<Timer>(form, "timerMyTimer").Interval);
				Gui.Call(form, "stopToolStripMenuItem_Click", null, EventArgs.Empty);
				form.Close();
			});
		}

		[Fact]
		public void ColourButtonStoresThePickedColourWhereTheDrawingReadsIt()
		{
			Gui.Run(() =>
			{
				Form1 form = Gui.Start();
				myglobals* g = form.globaldata;
				Gui.Call(form, "configurationToolStripMenuItem_Click", null, EventArgs.Empty);
				g->bWindowResetNeeded = false;
				Color picked = Color.Empty;
				Gui.OnModal = f =>
				{
					if (f.Text != "Color")
						return false;
					// The swatch is clicked by invoking Control's protected OnMouseDown, OnClick
					// and OnMouseUp through reflection, in the order a real left click raises
					// them.
					Control swatch = f.Controls.Cast<Control>().First(c => c.GetType().Name == "BaseColorControl").Controls[20];
					foreach (string sOn in new[] { "OnMouseDown", "OnClick", "OnMouseUp" })
						typeof(Control).GetMethod(sOn, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(swatch, new object[] { sOn == "OnClick" ? EventArgs.Empty : (object)new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0) });
					// The colour is read back from the dialog's own text boxes rather than fixed
					// in the test, so the assertions compare against whatever the click selected.
					int[] rgb = f.Controls.OfType<TextBox>().Skip(3).Select(t => int.Parse(t.Text)).ToArray();
					picked = Color.FromArgb(rgb[0], rgb[1], rgb[2]);
					f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
					return true;
				};
				int nBefore = g->argbLowFreqColor;
				Gui.Call(form.gpc, "buttonSetLowFrequencyColor_Click", null, EventArgs.Empty);
				Assert.NotEqual(nBefore, g->argbLowFreqColor);
				Assert.Equal(picked.ToArgb(), g->argbLowFreqColor);
				// For a pick of 255, 128, 0, the ColorRef order gives 0x0080FF while ToArgb gives
				// 0xFFFF8000.
				Assert.Equal(picked.R | picked.G << 8 | picked.B << 16, g->nLowFreq_ColorInOrderForColorRef);
				Assert.Equal(picked.ToArgb(), Gui.Field<Button>(form.gpc, "buttonSetLowFrequencyColor").BackColor.ToArgb());
				Assert.True(g->bWindowResetNeeded);
				form.Close();
			});
		}

		[Fact]
		public void ConfigurationDeletesTheRegistryKeyAndShowsAllValues()
		{
			Gui.Run(() =>
			{
				Form1 form = Gui.Start();
				Gui.Call(form, "configurationToolStripMenuItem_Click", null, EventArgs.Empty);
				Gui.Call(form.gpc, "buttonShowAllValues_Click", null, EventArgs.Empty);
				ListBox messages = Gui.Field<ListBox>(form.gpc, "listBoxMessages");
				Assert.Contains("Timer Value = " + form.globaldata->nTimerValue, messages.Items.Cast<string>());
				Gui.Call(form.gpc, "buttonClearMessages_Click", null, EventArgs.Empty);
				Assert.Empty(messages.Items);
				Gui.Call(form.gpc, "buttonLoadCurrentSettingsFromDefaults_Click", null, EventArgs.Empty);
				// OpenSubKey returns null for a missing key, so this passes only when loading the
				// defaults has removed HKEY_CURRENT_USER\Software\gloplug.
				Assert.Null(Registry.CurrentUser.OpenSubKey(@"Software\gloplug"));
				form.Close();
			});
		}
	}
}
