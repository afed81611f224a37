/*
 * Plays generated sine-tone WAV files through the plug-in interface and checks where their energy
 * lands in the bucket array. GetSpectrum is expected to return 1 on the first call after a song
 * starts, 0 afterwards, and -1 when nothing plays.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace gloplug.Tests
{
	/// <summary>The spectrum as it reaches GloPlug through the plug-in interface.</summary>
	public unsafe class PlayerTests
	{
		/// <summary>
		/// Scans only the first channel. On ties the lowest index is kept, because only a strictly
		/// larger value moves the peak.
		/// </summary>
		static int PeakBin(myglobals* g)
		{
			int nPeak = 0;
			for (int i = 1; i < 1024; i++)
				if (g->analyzer_buckets[i] > g->analyzer_buckets[nPeak])
					nPeak = i;
			return nPeak;
		}

		[Fact]
		public void EachSongsToneShowsInItsBinsAndANewSongIsReportedOnce()
		{
			Gui.Run(() =>
			{
				// Two 1-second songs joined with ':' in GLOPLUG_SONGS.
				Form1 form = Gui.Start(Gui.Wav(100, 1.0) + ":" + Gui.Wav(5000, 1.0));
				myglobals* g = form.globaldata;
				Module1.AttachPlugin(form.dllinterface, null);
				Assert.Equal(1, Module1.GetSpectrum(form.dllinterface, g->analyzer_buckets, g->ad));
				// 2048 samples at 44100 Hz: 21.5 Hz a bin
				Assert.InRange(PeakBin(g), 4, 5);
				Assert.True(g->analyzer_buckets[4] > 200 && g->analyzer_buckets[300] < 50);
				Assert.Equal(0, Module1.GetSpectrum(form.dllinterface, g->analyzer_buckets, g->ad));
				// Waiting 1.1 seconds outlasts the first song, so the next call reports the
				// second.
				Gui.Wait(1100);
				Assert.Equal(1, Module1.GetSpectrum(form.dllinterface, g->analyzer_buckets, g->ad));
				Assert.InRange(PeakBin(g), 231, 233);
				Assert.Equal(0, Module1.GetSpectrum(form.dllinterface, g->analyzer_buckets, g->ad));
				form.Close();
			});
		}

		[Fact]
		public void WithNoSongTheErrorBoxShowsAndGoesOnceASongPlays()
		{
			Gui.Run(() =>
			{
				Form1 form = Gui.Start();
				Assert.Equal(-1, Module1.GetSpectrum(form.dllinterface, form.globaldata->analyzer_buckets, form.globaldata->ad));
				TextBox error = Gui.Field<TextBox>(form, "textBoxError");
				Gui.Call(form, "drawInThisWindowToolStripMenuItem_Click", null, EventArgs.Empty);
				Gui.Wait(1500);
				Assert.True(error.Visible);
				Assert.Contains("play a song", error.Text);

				Environment.SetEnvironmentVariable("GLOPLUG_SONGS", Gui.Wav(100, 2.0));
				Module1.AttachPlugin(form.dllinterface, null);
				Gui.Wait(1500);
				Assert.False(error.Visible);
				Gui.Call(form, "stopToolStripMenuItem_Click", null, EventArgs.Empty);
				form.Close();
			});
		}
	}
}
