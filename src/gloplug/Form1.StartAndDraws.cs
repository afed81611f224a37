using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace gloplug
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new Form1());
		}

		public unsafe Form1()
		{
			InitializeComponent();

			globaldata = (myglobals*)myglobals.MarshalData(sizeof(myglobals), 1);
			gd = globaldata;
			dllinterface = (mydllinterface*)myglobals.MarshalData(sizeof(mydllinterface), 1);
			AttachToMediaPlayer();

			myPenGlobal = new Pen(Color.White);
			mySolidBrushGlobal = new SolidBrush(Color.White);
			randDotNet = new Random();
			curvePointsCardinal = new PointF[3];
			bFirstTimeInPaint = true;
			bDrawHere = true;

			nGloplugVersion = 8;
			DateTime dtBuild = File.GetLastWriteTime(typeof(Form1).Assembly.Location);
			sDateCompiled = dtBuild.ToString("MMM dd yyyy HH:mm:ss");
			sDateSource = dtBuild.ToString("MMM dd yyyy");
			Module1.SetDateString(&globaldata->myglobals_CompileTime, sDateSource);
			Module1.SetDateString(&globaldata->sDateSourcew, sDateSource);
			Module1.SetDateString(&globaldata->sDateSourceg, sDateSource);

			CompleteTheSetup();
			Module1.ReadRegistryValues(ref *globaldata);
			SetInitialBounds();
		}

		/// <summary>
		/// Makes the statistics block when there is none and starts the drawing afresh: the draw
		/// area follows the client size, the log curve is filled, the working sensitivities reload
		/// from the user's and the circle chords are picked again.
		/// </summary>
		private unsafe void ResetSettings()
		{
			if (stats == null)
			{
				stats = (Statistics*)myglobals.MarshalData(sizeof(Statistics), 1);
				statsNP = (Statistics*)myglobals.MarshalData(sizeof(Statistics), 1);
			}
			stats->gDrawAreaWidth = ClientSize.Width;
			stats->gDrawAreaHeight = ClientSize.Height;
			// rises from 1 at bin 0 to 2 at bin 1023, lifting the weaker high bins
			for (int n = 0; n < 1024; n++)
				stats->dLogValue[n] = 1.0 + Math.Log(1.0 + n) / Math.Log(1024.0);
			globaldata->songChanged = 1;
			stats->gSampleAndHoldUpdate = 1;
		}

		/// <summary>
		/// Reads where the installer registered gloplugwmp.dll. Returns 0 when it is registered
		/// and the file is there.
		/// </summary>
		private int FindDllInRegistry()
		{
			RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\gloplugwmp", false);
			if (key == null)
				return -1;
			sDllNameFromRegistry = (string)key.GetValue("Path");
			if (sDllNameFromRegistry == null)
				return -2;
			return File.Exists(sDllNameFromRegistry.Replace('\\', Path.DirectorySeparatorChar)) ? 0 : -3;
		}

		/// <summary>
		/// The frame is drawn with the size of the Now Playing window.
		/// </summary>
		private unsafe void SetStatsWindowsBoundariesForNowPlaying()
		{
			Rectangle rect = Module1.GetClientRect(dllinterface->hwndNowPlayingWindow);
			nNowPlayingWidth = rect.Width;
			nNowPlayingHeight = rect.Height;
			stats->gDrawAreaWidth = nNowPlayingWidth;
			stats->gDrawAreaHeight = nNowPlayingHeight;
			stats->nCurrentScreenWidth = nNowPlayingWidth;
			stats->nCurrentScreenHeight = nNowPlayingHeight;
		}

		/// <summary>
		/// Copies the frame just drawn on hdc to the Now Playing window.
		/// </summary>
		private unsafe void CopyToNowPlaying(IntPtr hdc)
		{
			hWndNP = dllinterface->hwndNowPlayingWindow;
			hdcNP = Module1.GetDC(hWndNP);
			Module1.BitBlt(hdcNP, 0, 0, nNowPlayingWidth, nNowPlayingHeight, (HDC__*)hdc.ToPointer(), 0, 0, Module1.SRCCOPY);
			Module1.ReleaseDC(hWndNP, hdcNP);
		}

		/// <summary>
		/// The steps every pattern takes after StatsInitializeForDrawing: thresholds, averages,
		/// ratios, the log curves, each switched by its setting.
		/// </summary>
		private unsafe void StatsApplyTransforms()
		{
			if (globaldata->bApplyThresholds != 0)
				StatsApplyThresholds();
			StatsComputeAverages();
			if (globaldata->bApplyRatios != 0)
			{
				StatsApplyRatios();
				StatsComputeAverages();
			}
			if (globaldata->bApplyLog != 0)
			{
				StatsApplyLog();
				StatsComputeAverages();
			}
			if (globaldata->bApplyLogToFreqValues != 0)
			{
				StatsApplyLogToFreqValues();
				StatsComputeAverages();
			}
			if (globaldata->bApplyLogToAvgFreqValues != 0)
				StatsApplyLogToAvgFreqValues();
		}

		/// <summary>
		/// Decaying peak hold of the three sensitized band outputs: each is the larger of the
		/// current output and the held value less the falloff, and is held for the next frame.
		/// </summary>
		private unsafe void HoldPeaks(int* nHeld, int nFalloff)
		{
			nHeld[0] = Math.Max(stats->tmpVerAverage, nHeld[0] - nFalloff);
			nHeld[1] = Math.Max(stats->tmpHorAverage, nHeld[1] - nFalloff);
			nHeld[2] = Math.Max(stats->tmpDifAverage, nHeld[2] - nFalloff);
		}

		/// <summary>
		/// Whether band nBand (0 low, 1 mid, 2 hi) is muted.
		/// </summary>
		private unsafe bool BandDisabled(int nBand)
		{
			return (nBand == 0 ? globaldata->bDisableLow : nBand == 1 ? globaldata->bDisableMid : globaldata->bDisableHi) != 0;
		}

		/// <summary>
		/// Each band's colour fills its third of the area, faded in and out with the band's level,
		/// kept within 0..255, as its alpha.
		/// </summary>
		private unsafe void DrawFadeInOut(Graphics graphics, int nArgbLow, int nArgbMid, int nArgbHi)
		{
			int nAlpha, nRed, nGreen, nBlue;
			int[] nArgb = { nArgbLow, nArgbMid, nArgbHi };
			int nThird = stats->gDrawAreaWidth / 3;

			StatsInitializeForDrawing();
			StatsApplyTransforms();
			StatsApplySensitivitiesToAveragesFadeInOut();
			HoldPeaks(globaldata->nFadeInOutPeak, globaldata->nFadeInOutFalloff);
			for (int i = 0; i < 3; i++)
			{
				if (BandDisabled(i))
					continue;
				SeparateColorsIntoARGB(nArgb[i], &nAlpha, &nRed, &nGreen, &nBlue);
				mySolidBrushGlobal.Color = Color.FromArgb(Math.Max(0, Math.Min(255, globaldata->nFadeInOutPeak[i])), nRed, nGreen, nBlue);
				graphics.FillRectangle(mySolidBrushGlobal, i * nThird, 0, nThird, stats->gDrawAreaHeight);
			}
		}

		/// <summary>
		/// One Pac-Man per band side by side, low on the left; each mouth opens with its band's
		/// level, 0 to 180 degrees.
		/// </summary>
		private unsafe void DrawPacMan(Graphics graphics, int nArgbLow, int nArgbMid, int nArgbHi)
		{
			int[] nArgb = { nArgbLow, nArgbMid, nArgbHi };
			int nThird = stats->gDrawAreaWidth / 3;
			int nSize = Math.Min(nThird, stats->gDrawAreaHeight) - 20;
			if (nSize < 10)
				return;
			StatsInitializeForDrawing();
			StatsApplyTransforms();
			StatsApplySensitivitiesToAveragesForPacMan();
			HoldPeaks(globaldata->nPacManPeak, globaldata->nPacManFalloff);
			for (int i = 0; i < 3; i++)
			{
				DrawPacManFigure(graphics, i, new Rectangle(i * nThird + (nThird - nSize) / 2, (stats->gDrawAreaHeight - nSize) / 2, nSize, nSize),
					nArgb[i], globaldata->nPacManPeak[i]);
			}
		}

		/// <summary>
		/// The three Pac-Men nested on one centre, low outside, each mouth opening with its level.
		/// </summary>
		private unsafe void DrawPacManBullseye(Graphics graphics, int nArgbLow, int nArgbMid, int nArgbHi)
		{
			int[] nArgb = { nArgbLow, nArgbMid, nArgbHi };
			int nSize = Math.Min(stats->gDrawAreaWidth, stats->gDrawAreaHeight) - 20;
			if (nSize < 30)
				return;
			StatsInitializeForDrawing();
			StatsApplyTransforms();
			StatsApplySensitivitiesToAveragesForPacMan();
			HoldPeaks(globaldata->nPacManBullseyePeak, globaldata->nPacManFalloff);
			for (int i = 0; i < 3; i++)
			{
				int nRingSize = nSize * (3 - i) / 3;
				DrawPacManFigure(graphics, i, new Rectangle((stats->gDrawAreaWidth - nRingSize) / 2, (stats->gDrawAreaHeight - nRingSize) / 2, nRingSize, nRingSize),
					nArgb[i], globaldata->nPacManBullseyePeak[i]);
			}
		}

		/// <summary>
		/// A Pac-Man facing right with its mouth nMouth degrees open, unless band nBand is muted.
		/// </summary>
		private unsafe void DrawPacManFigure(Graphics graphics, int nBand, Rectangle rect, int nArgb, int nMouth)
		{
			if (BandDisabled(nBand))
				return;
			nMouth = Math.Max(0, Math.Min(180, nMouth));
			mySolidBrushGlobal.Color = Color.FromArgb(nArgb);
			graphics.FillPie(mySolidBrushGlobal, rect, nMouth / 2.0f, 360 - nMouth);
		}

		/// <summary>
		/// Trinoculars standard: three hollow circles side by side, one per band.
		/// </summary>
		private unsafe void DrawCircles3(Graphics graphics, int nArgbLow, int nArgbMid, int nArgbHi)
		{
			int nRadius = TrinocularsRadius();
			if (nRadius < 10)
				return;
			StatsInitializeForDrawing();
			StatsApplyTransforms();
			StatsApplySensitivitiesToAveragesForCircles3(nRadius);
			HoldPeaks(globaldata->nCircles3Peak, globaldata->nCircles3Falloff);
			DrawTrinoculars(graphics, false, globaldata->nCircles3Peak, nArgbLow, nArgbMid, nArgbHi);
		}

		/// <summary>
		/// Trinoculars solid: the same three circles, filled. A change of the solid setting
		/// starts its peaks afresh.
		/// </summary>
		private unsafe void DrawTrinocularsSolid(Graphics graphics, int nArgbLow, int nArgbMid, int nArgbHi)
		{
			int nRadius = TrinocularsRadius();
			if (nRadius < 10)
				return;
			if (globaldata->bTrinocularsNeedToInit != 0)
			{
				for (int i = 0; i < 3; i++)
					globaldata->nTrinocularsSolidPeak[i] = 0;
				globaldata->bTrinocularsNeedToInit = 0;
			}
			StatsInitializeForDrawing();
			StatsApplyTransforms();
			StatsApplySensitivitiesToAveragesForTrinocularsSolid(nRadius);
			HoldPeaks(globaldata->nTrinocularsSolidPeak, globaldata->nTrinocularsSolidFalloff);
			DrawTrinoculars(graphics, true, globaldata->nTrinocularsSolidPeak, nArgbLow, nArgbMid, nArgbHi);
		}

		/// <summary>
		/// The largest radius that fits three circles side by side, less a 10-pixel margin.
		/// </summary>
		private unsafe int TrinocularsRadius()
		{
			return Math.Min(stats->gDrawAreaWidth / 6, stats->gDrawAreaHeight / 2) - 10;
		}

		private unsafe void DrawTrinoculars(Graphics graphics, bool bSolid, int* nRadii, int nArgbLow, int nArgbMid, int nArgbHi)
		{
			int[] nArgb = { nArgbLow, nArgbMid, nArgbHi };
			int nPointY = stats->gDrawAreaHeight / 2;
			myPenGlobal.Width = globaldata->nCircles3PenWidth;
			for (int i = 0; i < 3; i++)
			{
				int nPointX = stats->gDrawAreaWidth * (2 * i + 1) / 6;
				int r = nRadii[i];
				if (BandDisabled(i) || r <= 0)
					continue;
				if (bSolid)
				{
					mySolidBrushGlobal.Color = Color.FromArgb(nArgb[i]);
					graphics.FillEllipse(mySolidBrushGlobal, nPointX - r, nPointY - r, 2 * r, 2 * r);
				}
				else
				{
					myPenGlobal.Color = Color.FromArgb(nArgb[i]);
					graphics.DrawEllipse(myPenGlobal, nPointX - r, nPointY - r, 2 * r, 2 * r);
				}
			}
		}

		/// <summary>
		/// Better analyzer: wide bars over the three bands' bucket ranges, each range split into
		/// nBarsPerLowRange bars; each bar is the mean of its buckets over both channels, held with
		/// the falloff.
		/// </summary>
		private unsafe void DrawAnalyzer2(Graphics graphics, int nBarsPerLowRange, int nArgbLow, int nArgbMid, int nArgbHi)
		{
			int[] nStart = { globaldata->nMinFreqToAnalyze, globaldata->nMinFreqToAnalyzeMid, globaldata->nMinFreqToAnalyzeHi };
			int[] nEnd = { globaldata->nMaxFreqToAnalyze, globaldata->nMaxFreqToAnalyzeMid, globaldata->nMaxFreqToAnalyzeHi };
			int[] nArgb = { nArgbLow, nArgbMid, nArgbHi };
			int i;
			if (nEnd[0] < nStart[0] || nEnd[0] == 0 || nBarsPerLowRange < 1)
				return;
			int nBarWidth = (stats->gDrawAreaWidth - 20) / (3 * nBarsPerLowRange);
			if (nBarWidth < 1)
				return;

			StatsInitializeForDrawing();
			StatsApplyTransforms();
			int nBase = stats->gDrawAreaHeight - 100;
			int nXPos = 10;
			int nBar = 0;
			for (i = 0; i < 3; i++)
			{
				int nLength = Math.Max(0, nEnd[i] - nStart[i] + 1);
				mySolidBrushGlobal.Color = Color.FromArgb(nArgb[i]);
				for (int j = 0; j < nBarsPerLowRange; j++)
				{
					int nFirst = nStart[i] + nLength * j / nBarsPerLowRange;
					int nLast = Math.Max(nFirst, nStart[i] + nLength * (j + 1) / nBarsPerLowRange - 1);
					double dSum = 0;
					for (int k = nFirst; k <= nLast; k++)
						dSum += (globaldata->dValues[k] + globaldata->dValues[1024 + k]) / 2.0;
					int nHeight = (int)(dSum / (nLast - nFirst + 1));
					nHeight = Math.Max(nHeight, globaldata->nAnalyzer2Peak[nBar] - globaldata->nBetterAnalyzerFalloff);
					globaldata->nAnalyzer2Peak[nBar] = nHeight;
					if (!BandDisabled(i) && nHeight > 0)
						graphics.FillRectangle(mySolidBrushGlobal, nXPos, nBase - nHeight, Math.Max(1, nBarWidth - 1), nHeight);
					nXPos += nBarWidth;
					nBar++;
				}
			}
		}
	}
}
