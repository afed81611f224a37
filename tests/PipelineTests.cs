/*
 * Calls the program's private statistics steps one at a time by reflection on a hand-made set of
 * bin values, then checks the resulting bins and averages against worked numbers. Check clears all
 * 2048 values, so each test sees only the bins it sets.
 */
using System;
using Xunit;

namespace gloplug.Tests
{
	/// <summary>The averaging rules and the sensitivity lowering that every pattern rests on.</summary>
	public unsafe class PipelineTests
	{
		/// <summary>
		/// A named delegate is needed because pointer types cannot be generic type arguments, so
		/// Action&lt;Form1, myglobals*, Statistics*&gt; cannot be written.
		/// </summary>
		delegate void Body(Form1 form, myglobals* g, Statistics* s);

		static void Check(Body test)
		{
			Gui.Run(() =>
			{
				Form1 form = PatternTests.Ready();
				myglobals* g = form.globaldata;
				for (int i = 0; i < 2048; i++)
					g->dValues[i] = 0;
				test(form, g, form.stats);
				form.Close();
			});
		}

		/// <summary>
		/// Sets bins nFirst to nLast inclusive, in both channels.
		/// </summary>
		static void Low(myglobals* g, int nFirst, int nLast, double v)
		{
			for (int i = nFirst; i <= nLast; i++)
				g->dValues[i] = g->dValues[1024 + i] = v;
		}

		[Fact]
		public void AveragesStartFromZeroOnEveryPassAndIgnoreZeroDropsQuietBins()
		{
			Check((form, g, s) =>
			{
				Low(g, 0, 7, 100);
				Gui.Call(form, "StatsComputeAverages");
				double dFirst = s->averageIntLeftMusic;
				Gui.Call(form, "StatsComputeAverages");
				// A second call must give the same average, so sums are not carried over between
				// calls.
				Assert.Equal(dFirst, s->averageIntLeftMusic);
				// range 0..14, the divisor is the bin count less the quiet bins: 800 / 15
				Assert.Equal(800.0 / 15, dFirst, 6);
				// the mid range 15..135 at one level averages to that level
				Low(g, 15, 135, 60);
				Gui.Call(form, "StatsComputeAverages");
				Assert.Equal(60.0, s->averageIntCenterMusic, 6);
				// With quiet bins ignored, the divisor becomes the 8 nonzero bins: 800 / 8 = 100.
				g->bIgnoreZeroValuesForAvg = 1;
				Gui.Call(form, "StatsComputeAverages");
				Assert.Equal(100.0, s->averageIntLeftMusic, 6);
			});
		}

		[Fact]
		public void ThresholdsAndRatiosReshapeTheBins()
		{
			Check((form, g, s) =>
			{
				g->nLowFreqThreshold = 30;
				Low(g, 0, 13, 40);
				Low(g, 14, 14, 20);
				Gui.Call(form, "StatsApplyThresholds");
				// With a threshold of 30, a 40 becomes 10 and a 20 becomes 0.
				Assert.Equal(10.0, g->dValues[0]);
				Assert.Equal(0.0, g->dValues[1024 + 14]);

				Low(g, 0, 13, 10);
				Low(g, 14, 14, 100);
				Gui.Call(form, "StatsComputeAverages");
				// 14 bins at 10 plus one at 100 give 240 over 15 bins, which is 16.
				Assert.Equal(16.0, s->averageIntLeftMusic, 6);
				Gui.Call(form, "StatsApplyRatios");
				// The loud bin becomes 100 × 100 / 16 = 625, while bin 0 at 10 stays unchanged.
				Assert.Equal(100.0 * 100.0 / 16.0, g->dValues[14], 6);
				Assert.Equal(10.0, g->dValues[0]);
			});
		}

		[Fact]
		public void TheLogCurvesLiftTheBinsAndTheAverages()
		{
			Check((form, g, s) =>
			{
				for (int i = 0; i < 1024; i++)
					g->dValues[i] = g->dValues[1024 + i] = 10;
				Gui.Call(form, "StatsApplyLog");
				// Every bin starts at 10. Bin 0 is unchanged but the last bin of each channel goes
				// above 19.9, so the lift grows with the bin index in each channel.
				Assert.Equal(10.0, g->dValues[0], 6);
				Assert.True(g->dValues[1023] > 19.9 && g->dValues[2047] > 19.9);

				Low(g, 0, 0, 10);
				Gui.Call(form, "StatsApplyLogToFreqValues");
				Assert.Equal(10 * Math.Log(12), g->dValues[0], 6);

				s->averageIntLeftMusic = 10;
				Gui.Call(form, "StatsApplyLogToAvgFreqValues");
				Assert.Equal(10 * Math.Log(12), s->averageIntLeftMusic, 6);
			});
		}

		[Fact]
		public void AdjustSensitivityLowersAWorkingSensitivityUntilTheBandFits()
		{
			Check((form, g, s) =>
			{
				s->nCurrentScreenWidth = 200;
				s->averageIntLeftMusic = 1000;
				s->tmpVerSensitivity3 = 1.0;
				Gui.Call(form, "StatsApplySensitivitiesToAverages3Bars");
				// Without featureClearContrast1, both the average and the working sensitivity are
				// expected to pass through unchanged.
				Assert.Equal(1000, s->tmpVerAverage);
				Assert.Equal(1.0, s->tmpVerSensitivity3);

				g->featureClearContrast1 = 1;
				Gui.Call(form, "StatsApplySensitivitiesToAverages3Bars");
				// With it on, the 1000 average must end in (170, 190] on a 200-wide screen, with
				// the sensitivity below 0.2 and tooHighVer set.
				Assert.True(s->tmpVerAverage <= 190 && s->tmpVerAverage > 170, "" + s->tmpVerAverage);
				Assert.True(s->tmpVerSensitivity3 < 0.2);
				Assert.Equal(1, s->tooHighVer);
			});
		}
	}
}
