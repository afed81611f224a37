/*
 * Draws each visual pattern straight onto a 600 by 400 bitmap and counts coloured pixels to check
 * what appeared where. Each test starts the main window, resets its settings, writes a made-up
 * spectrum into the shared bucket array and calls one private draw method by reflection. Pixel
 * checks rely on the default band colours and a black background, so a stray pixel of another
 * band's colour shows up as a nonzero count. The slide-show test also reads private flags and
 * rewinds a public timestamp to force a pattern change.
 */
using System;
using System.Drawing;
using System.Threading;
using Xunit;

namespace gloplug.Tests
{
	/// <summary>
	/// Each pattern drawn by the program's own draw method on a bitmap, from a known spectrum:
	/// every bin of a band's range at the band's level, both channels. Low is red, mid green, hi
	/// blue (the default colours).
	/// </summary>
	public unsafe class PatternTests
	{
		/// <summary>
		/// Bitmap size used for every Draw call, plus the ARGB integers of opaque red, green and
		/// blue (Color.Red.ToArgb() is -65536), passed to the draw methods as the three band
		/// colours.
		/// </summary>
		const int W = 600, H = 400, Red = -65536, Green = -16711936, Blue = -16776961;

		/// <summary>
		/// Shared with PipelineTests and RunTests: a shown main window after its ResetSettings
		/// method has run.
		/// </summary>
		internal static Form1 Ready()
		{
			Form1 form = Gui.Start();
			Gui.Call(form, "ResetSettings");
			return form;
		}

		/// <summary>
		/// The bucket array holds 2048 floats, left channel at 0..1023 and right at 1024..2047.
		/// Every bucket is zeroed first, so bins outside the three ranges stay silent.
		/// </summary>
		internal static void Spectrum(Form1 form, float fLow, float fMid, float fHi)
		{
			myglobals* g = form.globaldata;
			for (int i = 0; i < 2048; i++)
				g->analyzer_buckets[i] = 0;
			// Ranges are inclusive and read from the program's own band limits. Where two ranges
			// overlap, the later band's level wins, because hi is written after mid and mid after
			// low.
			for (int c = 0; c < 2; c++)
			{
				for (int i = g->nMinFreqToAnalyze; i <= g->nMaxFreqToAnalyze; i++) g->analyzer_buckets[c * 1024 + i] = fLow;
				for (int i = g->nMinFreqToAnalyzeMid; i <= g->nMaxFreqToAnalyzeMid; i++) g->analyzer_buckets[c * 1024 + i] = fMid;
				for (int i = g->nMinFreqToAnalyzeHi; i <= g->nMaxFreqToAnalyzeHi; i++) g->analyzer_buckets[c * 1024 + i] = fHi;
			}
		}

		/// <summary>
		/// Builds the spectrum, then draws one pattern into a fresh W by H bitmap and returns it.
		/// </summary>
		static Bitmap Draw(Form1 form, float fLow, float fMid, float fHi, string sMethod, params object[] args)
		{
			Spectrum(form, fLow, fMid, fHi);
			Statistics* s = form.stats;
			// Both the draw area and the screen size are set to the bitmap's size, so pattern
			// coordinates match the rectangles the tests check.
			s->gDrawAreaWidth = s->nCurrentScreenWidth = W;
			s->gDrawAreaHeight = s->nCurrentScreenHeight = H;
			Bitmap bmp = new Bitmap(W, H);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				// A black background means any pixel that passes Count was drawn by the pattern.
				g.Clear(Color.Black);
				// The draw methods take the Graphics first, so it is put at index 0 ahead of the
				// caller's arguments.
				object[] all = new object[args.Length + 1];
				all[0] = g;
				args.CopyTo(all, 1);
				Gui.Call(form, sMethod, all);
			}
			return bmp;
		}

		/// <summary>Pixels in r whose channel (0 red, 1 green, 2 blue) shows and the others don't.</summary>
		internal static int Count(Bitmap bmp, Rectangle r, int nChannel)
		{
			int n = 0;
			// Clips r to the bitmap so a rectangle reaching past an edge does not make GetPixel
			// throw.
			r.Intersect(new Rectangle(0, 0, bmp.Width, bmp.Height));
			for (int x = r.Left; x < r.Right; x++)
				for (int y = r.Top; y < r.Bottom; y++)
				{
					Color c = bmp.GetPixel(x, y);
					int[] v = { c.R, c.G, c.B };
					// The other two channels are (nChannel + 1) % 3 and (nChannel + 2) % 3. For
					// channel 0, pure red (255, 0, 0) counts, while white (255, 255, 255) and
					// yellow (255, 255, 0) do not.
					if (v[nChannel] >= 100 && v[(nChannel + 1) % 3] < 60 && v[(nChannel + 2) % 3] < 60)
						n++;
				}
			return n;
		}

		static Rectangle All = new Rectangle(0, 0, W, H);
		/// <summary>
		/// Third(1) is x 200 to 400, the middle band's area in the three-part patterns.
		/// </summary>
		static Rectangle Third(int i) { return new Rectangle(i * W / 3, 0, W / 3, H); }

		/// <summary>
		/// Ready, the test and Close all run inside one Gui.Run call, so the form is made and used
		/// on the UI thread.
		/// </summary>
		static void Check(Action<Form1> test)
		{
			Gui.Run(() =>
			{
				Form1 form = Ready();
				test(form);
				form.Close();
			});
		}

		[Fact]
		public void CirclesDrawTheLoudLowBandsChordsInside()
		{
			Check(form =>
			{
				// Only the low band is loud, so the test also expects no mid or hi coloured pixel
				// anywhere.
				Bitmap bmp = Draw(form, 200, 0, 0, "DrawCircles", 8, 3, Red, Green, Blue);
				// radius (400 - 120) / 2 = 140 about the centre; the outline is low coloured too
				Assert.True(Count(bmp, new Rectangle(W / 2 - 95, H / 2 - 95, 190, 190), 0) > 0);
				Assert.Equal(0, Count(bmp, All, 1));
				Assert.Equal(0, Count(bmp, All, 2));
			});
		}

		[Fact]
		public void ThreeBarsDrawTheLoudLowBarOnly()
		{
			Check(form =>
			{
				Bitmap bmp = Draw(form, 200, 0, 0, "Draw3Bars", 30, Red, Green, Blue);
				// Red must appear at x 0 to 40, y 100 to 125, and no green in the full-width strip
				// at y 200 to 225.
				Assert.True(Count(bmp, new Rectangle(0, 100, 40, 25), 0) > 0);
				Assert.Equal(0, Count(bmp, new Rectangle(0, 200, W, 25), 1));
			});
		}

		[Fact]
		public void CardinalVerticalRisesWithTheBandLevelsNotTheFalloffSettings()
		{
			Check(form =>
			{
				Bitmap bmp = Draw(form, 200, 0, 0, "DrawCardinalVertical", 4, 50, Red, Green, Blue);
				// Each third is checked only above y 190. Low colour must show in the left third,
				// and mid and hi colours must be absent from their own thirds.
				Assert.True(Count(bmp, new Rectangle(0, 0, W / 3, H / 2 - 10), 0) > 0);
				Assert.Equal(0, Count(bmp, new Rectangle(W / 3, 0, W / 3, H / 2 - 10), 1));
				Assert.Equal(0, Count(bmp, new Rectangle(2 * W / 3, 0, W / 3, H / 2 - 10), 2));
			});
		}

		[Fact]
		public void CardinalHorizontalArcsFollowTheMidBandAndMuteLeavesThemOut()
		{
			Check(form =>
			{
				// The test sets these two globals before the first draw of this pattern.
				form.globaldata->horsens = 1.0;
				form.globaldata->songChanged = 1;
				Bitmap bmp = Draw(form, 0, 200, 0, "DrawCardinalHorizontal", 4, 50, Red, Green, Blue);
				// Green must show in a 40-pixel strip about the centre line, from the top down to
				// y 140.
				Assert.True(Count(bmp, new Rectangle(W / 2 - 20, 0, 40, H / 2 - 60), 1) > 0);
				// With the mid band muted, the same spectrum must leave no green anywhere.
				form.globaldata->bDisableMid = 1;
				bmp = Draw(form, 0, 200, 0, "DrawCardinalHorizontal", 4, 50, Red, Green, Blue);
				Assert.Equal(0, Count(bmp, All, 1));
			});
		}

		[Fact]
		public void BasicAnalyzerDrawsTheLowRangesLines()
		{
			Check(form =>
			{
				Spectrum(form, 200, 0, 0);
				// The bitmap takes the form's size because this method is called without Draw, and
				// its checks are in form.Height terms.
				Bitmap bmp = new Bitmap(form.Width, form.Height);
				using (Graphics g = Graphics.FromImage(bmp))
				{
					g.Clear(Color.Black);
					Gui.Call(form, "DrawBasicAnalyzer", g);
				}
				// one line a bucket from x = 10, up from Height - 100
				Assert.True(Count(bmp, new Rectangle(10, form.Height - 250, 15, 140), 0) > 0);
				// x 26 to 146 lies right of the low bars checked above and must hold no mid
				// colour.
				Assert.Equal(0, Count(bmp, new Rectangle(26, 0, 121, form.Height), 1));
			});
		}

		[Fact]
		public void BetterAnalyzerSplitsEachRangeIntoTheBarsAskedFor()
		{
			Check(form =>
			{
				Bitmap bmp = Draw(form, 200, 0, 0, "DrawAnalyzer2", 3, Red, Green, Blue);
				// With 3 bars and only the low band loud, red must show at x 10 to 19 between y
				// 150 and 300.
				Assert.True(Count(bmp, new Rectangle(10, H - 250, 9, 150), 0) > 0);
				Assert.Equal(0, Count(bmp, All, 1));
				foreach (int n in new[] { 6, 7 })
				{
					// bars stand on H - 100, one pixel apart: count where one begins
					bmp = Draw(form, 200, 200, 200, "DrawAnalyzer2", n, Red, Green, Blue);
					int nBars = 0;
					// Row H - 102 is y 298. Counting starts at x = 1 because each step compares a
					// pixel with the one on its left. For n = 6 the test expects 18 bar starts,
					// and for n = 7 it expects 21.
					for (int x = 1; x < W; x++)
						if (bmp.GetPixel(x, H - 102).ToArgb() != Color.Black.ToArgb() && bmp.GetPixel(x - 1, H - 102).ToArgb() == Color.Black.ToArgb())
							nBars++;
					Assert.Equal(3 * n, nBars);
				}
			});
		}

		[Fact]
		public void FadeInOutShowsTheLoudBandBrightTheSilentOneDimAndANegativeOneNot()
		{
			Check(form =>
			{
				// compensation below the levels turns the hi band's level negative
				form.globaldata->bHiFreqCompensation = 1;
				form.globaldata->nHiFreqCompensation = 10;
				Bitmap bmp = Draw(form, 200, 0, 200, "DrawFadeInOut", Red, Green, Blue);
				// W / 6, W / 2 and 5 * W / 6 are x 100, 300 and 500, the centres of the low, mid
				// and hi thirds.
				Assert.True(bmp.GetPixel(W / 6, H / 2).R > 100);
				Assert.True(bmp.GetPixel(W / 2, H / 2).G <= 56);
				Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(5 * W / 6, H / 2).ToArgb());
			});
		}

		[Fact]
		public void PacManOpensTheLoudBandsMouthAndKeepsTheSilentOneShut()
		{
			Check(form =>
			{
				Bitmap bmp = Draw(form, 200, 0, 0, "DrawPacMan", Red, Green, Blue);
				// x 160 lies inside the low circle's right side, which must be black. Red must
				// show on its left side, at x 30 to 50.
				Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(W / 6 + 60, H / 2).ToArgb());
				Assert.True(Count(bmp, new Rectangle(W / 6 - 70, H / 2 - 5, 20, 10), 0) > 0);
				// The silent mid band's right edge at x 355 to 365 must still be green.
				Assert.True(Count(bmp, new Rectangle(W / 2 + 55, H / 2 - 2, 10, 4), 1) > 0);
			});
		}

		[Fact]
		public void PacManBullseyeNestsTheBandsWithLowOutside()
		{
			Check(form =>
			{
				Bitmap bmp = Draw(form, 200, 0, 0, "DrawPacManBullseye", Red, Green, Blue);
				// outer ring 190, mid 126: the low mouth is open, the mid one shut
				Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(W / 2 + 160, H / 2).ToArgb());
				Assert.True(Count(bmp, new Rectangle(W / 2 - 170, H / 2 - 5, 20, 10), 0) > 0);
				Assert.True(Count(bmp, new Rectangle(W / 2 + 95, H / 2 - 2, 10, 4), 1) > 0);
			});
		}

		[Fact]
		public void TrinocularsStandardDrawsAHollowCircleForTheLoudBand()
		{
			Check(form =>
			{
				Bitmap bmp = Draw(form, 200, 0, 0, "DrawCircles3", Red, Green, Blue);
				// Red must show in the left third while that third's centre pixel stays black.
				Assert.True(Count(bmp, Third(0), 0) > 0);
				Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(W / 6, H / 2).ToArgb());
				Assert.Equal(0, Count(bmp, Third(1), 1));
			});
		}

		[Fact]
		public void TrinocularsSolidFillsTheLoudBandsCircle()
		{
			Check(form =>
			{
				Bitmap bmp = Draw(form, 200, 0, 0, "DrawTrinocularsSolid", Red, Green, Blue);
				// Unlike the standard form, the 10 by 10 square at the left third's centre must
				// hold red.
				Assert.True(Count(bmp, new Rectangle(W / 6 - 5, H / 2 - 5, 10, 10), 0) > 0);
				Assert.Equal(0, Count(bmp, Third(1), 1));
			});
		}

		[Fact]
		public void SlideShowPicksOnlySelectedPatternsAndChangesAfterItsSeconds()
		{
			Check(form =>
			{
				myglobals* g = form.globaldata;
				// Only the 3Bars pattern is checked for the slide show, so the first draw can only
				// pick it.
				g->bSS3Bars = true; g->bSSCircles = false; g->bSSPopeVertical = false; g->bSSPopeHorizontal = false;
				g->bSSBetterAnalyzer = false; g->bSSFadeInOut = false; g->bSSPacmanStandard = false;
				g->bSSPacmanBullseye = false; g->bSSTrinocularsSolid = false; g->bSSTrinocularsStandard = false;
				g->nSlideShowSeconds = 5; g->nSlideShowPatternCount = 3;
				Draw(form, 200, 0, 0, "DrawSlideShow");
				// The chosen pattern is read from private flags by reflection.
				Assert.True(Gui.Field<bool>(form, "bLocalSSDraw3Bars"));
				Assert.False(Gui.Field<bool>(form, "bLocalSSPatternCircles"));

				g->bSS3Bars = false; g->bSSCircles = true;
				// The checks now allow only Circles, but 3Bars stays on because fewer than 5
				// seconds have passed.
				Draw(form, 200, 0, 0, "DrawSlideShow");
				Assert.True(Gui.Field<bool>(form, "bLocalSSDraw3Bars"));
				// nSlideShowLastTime is a public field, so GetField with no binding flags finds
				// it. Moving it back 5001 ms, just past 5 seconds, makes the next draw change
				// pattern.
				form.GetType().GetField("nSlideShowLastTime").SetValue(form, Gui.Field<int>(form, "nSlideShowLastTime") - 5001);
				Bitmap bmp = Draw(form, 200, 0, 0, "DrawSlideShow");
				Assert.True(Gui.Field<bool>(form, "bLocalSSPatternCircles"));
				Assert.False(Gui.Field<bool>(form, "bLocalSSDraw3Bars"));
				// After the change, the 3Bars area at x 0 to 40, y 100 to 125 must hold no red.
				Assert.Equal(0, Count(bmp, new Rectangle(0, 100, 40, 25), 0));

				// a checked pattern of weight zero can't be picked, so the change ends at once
				g->nSSCirclesWeight = 0;
				form.GetType().GetField("nSlideShowLastTime").SetValue(form, Gui.Field<int>(form, "nSlideShowLastTime") - 5001);
				// The draw runs on its own thread with a 5-second Join, so a change that never
				// ends fails the test instead of hanging the UI thread.
				Thread change = new Thread(() => Draw(form, 200, 0, 0, "DrawSlideShow")) { IsBackground = true };
				change.Start();
				Assert.True(change.Join(5000));
			});
		}
	}
}
