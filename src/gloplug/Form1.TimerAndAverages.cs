/*
 * Runs the visualizer's frame loop. A timer tick sets a flag, then either requests a repaint or
 * hands this form's handle to the native interface. The Paint handler then populates stats and
 * draws, either into this form or into the media player window. Shared state is reached through
 * two pointers: globaldata holds settings, spectrum values and the connection flag, and stats
 * holds per-band averages and sensitivities; the configuration window holds the same globaldata
 * pointer. The Stats* helpers work on the value array as two halves, index n and 1024+n, over low,
 * mid and high bin ranges, and derive the band averages that size the circle displays.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Microsoft.Win32;


namespace gloplug
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		private void openToolStripMenuItem_Click(object sender, EventArgs e)
		{

		}

		private void saveToolStripMenuItem_Click(object sender, EventArgs e)
		{

		}

		unsafe private void configurationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// If a configuration window is already open, as recorded by the connected flag in the
			// shared data, it is brought forward instead of a second one being created.
			if(globaldata->connected)
			{
				gpc.Activate();
				gpc.BringToFront();
				MessageBox.Show("It's out there.  Probably on the taskbar.", "Oops!", MessageBoxButtons.OK);
			}
			else
			{
				// The new window receives the same globaldata pointer in both of its fields, so
				// settings it changes are seen directly by this form. Its controls are filled only
				// after Show.
				gpc = new gloplugconfig();
				// Setting connected here also turns on forwarding in Msg, MsgClear and the
				// sensitivity routines.
				globaldata->connected = true;

				//Set up  Config Data.
				gpc.globaldata = globaldata;
				gpc.gd = globaldata;
				gpc.Show(this);
				gpc.SetValuesFromGlobalData();
			}
			return;
		}


		unsafe private void Form1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			bool bTestIt = true;
			// Graphics for the media player window are created once, from the first Paint's
			// Graphics object.
			if(bFirstTimeInPaint)
			{
				CreateGraphicsForNowPlaying(e.Graphics);
				bFirstTimeInPaint = false;
			}

			int n;
			Color clrTemp;
			IntPtr iHDC;
			// Below 150 pixels in either dimension nothing is drawn and only that size is kept in
			// nGlobal. For example, a window 120 pixels wide stores 120 and returns.
			if(this.Width < 150)
			{
				nGlobal = this.Width;
				return;
			}
			else if(this.Height < 150)
			{
				nGlobal = this.Height;
				return;
			}

			
			// Without stats, for example after the timer is stopped, there is nothing to draw
			// from, so Paint returns. Otherwise the current size is published for the drawing
			// code, and a pending window reset is applied once and then cleared.
			if(stats != null)
			{
				stats->nCurrentScreenWidth = this.Width;
				stats->nCurrentScreenHeight = this.Height;
				if(globaldata->bWindowResetNeeded == true)
				{
					ResetSettings();
					globaldata->bWindowResetNeeded = false;
				}
			}
			else
				return;

			// The double-buffer choice from the checkbox takes effect here, on the next paint,
			// rather than in the checkbox handler.
			this.DoubleBuffered = bDoubleBuffered;

			// Only a paint requested by a timer tick does the full statistics-and-draw pass. The
			// flag is cleared first, so other repaints skip this work.
			if(bTimerPopped == true)
			{
				bTimerPopped = false;
				if(checkBoxPause.Checked == bTestIt)
				{
					labelPaused.Visible = true;
					return;
				}
				else
					labelPaused.Visible = false;
					
				// A return value of -1 from StatsPopulate means no frame is drawn this time.
				n = StatsPopulate();
				if( n == -1)
					return;
			
				// When drawing elsewhere, the frame is first rendered into this form's Graphics
				// and then copied through its device context to the media player window. The HDC
				// is released only after CopyToNowPlaying has finished with it.
				if(bDrawHere == false)
				{
					labelPaused.Visible = true;
					labelPaused.Text = "I am drawing in Media Player window";
					n = dllinterface->mptr_GetHwndNowPlaying();
					if(n != 0)
					{
						Msg("CopyToNowPlaying() error from GetHwndNowPlaying() = " + n);
						return;
					}

					SetStatsWindowsBoundariesForNowPlaying();

					DrawEverything(e.Graphics);

					iHDC = e.Graphics.GetHdc();

					CopyToNowPlaying(iHDC);

					e.Graphics.ReleaseHdc(iHDC);
				}
				else
				{
					// A nonzero result from the handle query means the media player window can't
					// be addressed, so this frame is skipped without a message.
					if(dllinterface->mptr_GetHwndNowPlaying() != 0)
						return; //something bad happend update HWND failed!!!
					else
					{
						// A minimized player gets a notice in place of a frame.
						if(dllinterface->mptr_IsMinimized())
						{
							labelPaused.Visible = true;
							labelPaused.Text = "The Media Player\n" +
								"window is minimized!\n"  + 
								"Media Player will NOT\n" +
								"pass me song data in\n" +
								"a minimized state.";
							return;
						}
						else
						{
							labelPaused.Visible = false;
							DrawEverything(e.Graphics);
							dllinterface->mptr_IsAllocatedGraphicsInMediaPlayer();
						}
					}
				}
			}
			else if(globaldata->bRedrawNow)
			{
				//just do redraw - no statistics or calcs.
				clrTemp = Color.FromArgb(globaldata->argbScreenColor);
				// A paint that did not come from the timer, with bRedrawNow set, only applies the
				// stored ARGB background colour and clears the request.
				this.BackColor = clrTemp;
				globaldata->bRedrawNow = false;
			}

		}

		private void Form1_DoubleClick(object sender, System.EventArgs e)
		{
			// A double-click toggles the diagnostic controls and forces a repaint.
			setControlVisibility();
			this.Invalidate();
		}

		private void Form1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only the horizontal mouse position is kept, in nExtraSize.
			nExtraSize = e.X;
		}

		private void testToolStripMenuItem_Click(object sender, EventArgs e)
		{
			setControlVisibility();
		}


		private void setControlVisibility()
		{
			// The message list's visibility is the toggle state. Every other diagnostic control is
			// set to match it, so all of them show and hide together.
			bool bTestIt = true;
			if(listBoxMessages.Visible == bTestIt)
			{
				listBoxMessages.Visible = false;
				buttonStartTimer.Visible = false;
				buttonStopTimer.Visible = false;
				labelTimerTicksValue. Visible= false;
				buttonCaptureSpectrum.Visible = false;
				checkBoxDoubleBuffered.Visible = false;
				buttonClearMessages.Visible = false;
				checkBoxMuteLow.Visible = false;
				checkBoxMuteMid.Visible = false;
				checkBoxMuteHi.Visible = false;
				checkBoxPause.Visible = false;
				buttonTest.Visible = false;
				buttonSetBogusVersion.Visible = false;
				buttonTestSetup.Visible = false;
			}
			else
			{
				listBoxMessages.Visible = true;
				buttonStartTimer.Visible = true;
				buttonStopTimer.Visible = true;
				labelTimerTicksValue.Visible = true;
				buttonCaptureSpectrum.Visible = true;
				checkBoxDoubleBuffered.Visible = true;
				buttonClearMessages.Visible = true;
				checkBoxMuteLow.Visible = true;
				checkBoxMuteMid.Visible = true;
				checkBoxMuteHi.Visible = true;
				checkBoxPause.Visible = true;
				buttonTest.Visible = true;
				buttonSetBogusVersion.Visible = true;
				buttonTestSetup.Visible = true;
			}
		}

		unsafe private void Msg(string szMessage)
		{
			// Messages are dropped entirely while the list is hidden, including the copy forwarded
			// to the configuration window.
			if(listBoxMessages.Visible == false)
				return;

			if(globaldata->connected)
			{
				gpc.Msg(szMessage);
			}

			// Selecting the newest item keeps it in view.
			listBoxMessages.Items.Add(szMessage);
			int n = listBoxMessages.Items.Count;
			listBoxMessages.SetSelected(n-1, true);
			// Once the list passes 1000 entries, the oldest 500 are removed. At 1001 items this
			// leaves 501, and the newest is selected again.
			if(n>1000)
			{
				for(int j=0; j<500; j++)
				{
					listBoxMessages.Items.RemoveAt(0);
				}
				n = listBoxMessages.Items.Count;
				listBoxMessages.SetSelected(n-1, true);

			}
		}

		unsafe private void MsgClear()
		{
			// The configuration window's copy of the messages is cleared too when one is
			// connected.
			if(globaldata->connected)
			{
				gpc.MsgClear();
			}
			listBoxMessages.Items.Clear();
		}

		unsafe private void timerMyTimer_Tick(object sender, System.EventArgs e)
		{

			bool bTestIt = true;
			// The tick count is kept in the shared data, and the label shows it only while the
			// diagnostic controls are visible.
			globaldata->nTimerTicks=globaldata ->  nTimerTicks + 1;
			if(labelTimerTicksValue.Visible == bTestIt)
				labelTimerTicksValue.Text =  "" + globaldata ->  nTimerTicks;

			// bTimerPopped tells Form1_Paint that the next paint should recompute statistics.
			// While paused the flag is still set, but no repaint is requested here.
			bTimerPopped = true;
			if(checkBoxPause.Checked == false)
			{
				// In media-player mode the form's handle is passed to the native interface as a
				// 32-bit value, and this form is not invalidated.
				if(bDrawInMediaPlayer == bTestIt)
				{
					IntPtr iHandle = this.Handle;
					int iHWND = iHandle.ToInt32();
					dllinterface->mptr_IsSafeToDrawMP(iHWND);
				}
				else
				{
					this.Invalidate();
				}
			}

			// An interval changed in the shared settings takes effect on the following tick.
			if(timerMyTimer.Interval != globaldata->nTimerValue)
			{
				StatusMsg("Resetting timer interval in timer tick routine to " + globaldata->nTimerValue);
				timerMyTimer.Interval = globaldata->nTimerValue;
			}
		}

		private void buttonStartTimer_Click(object sender, System.EventArgs e)
		{
			StartTimer();
		}

		unsafe public void StartTimer() 
		{
			// The tick count is reset here. A zero or negative interval falls back to 33 ms, which
			// gives 1000 / 33, about 30 ticks per second.
			textBoxError.Visible = false;
			globaldata -> nTimerTicks = 0;
			if(globaldata->nTimerValue <= 0)
				globaldata->nTimerValue = 33;  //about 30 frames per second.  This is just a default value.

			timerMyTimer.Interval = globaldata ->nTimerValue;
			timerMyTimer.Start();
			StatusMsg("STARTED!  Timer started.  Interval = " + globaldata->nTimerValue);
			// The 400 ms sleep blocks the calling thread before ResetSettings runs.
			System.Threading.Thread.Sleep(400);

			ResetSettings();
			

		}

		unsafe private void buttonStopTimer_Click(object sender, System.EventArgs e)
		{
			// The timer is stopped first, so no further ticks request frames while the stats
			// memory is released.
			timerMyTimer.Stop();
			StatusMsg("STOPPED!  Timer Stopped after Ticks = " + globaldata->nTimerTicks);

			if(stats != null)
			{
				Msg("Stop Timer deleting old stats");
				void *temp;


				// Both stats and statsNP are passed to UnMarshalData, and the returned pointer is
				// not used. Setting stats to null afterwards makes Form1_Paint return early until
				// stats is set again.
				if(stats != null)
					temp = myglobals.UnMarshalData(stats, 1);
				else
					temp = null;
				

				if(statsNP != null)
					temp = myglobals.UnMarshalData(statsNP, 1);
				else
					temp = null;
				
				
				stats = null;
			}
		}

		private void TimerDraw(System.Windows.Forms.PaintEventArgs e)
		{
			
		}

		private void DrawTestPattern1(System.Windows.Forms.PaintEventArgs e)
		{
		}

		unsafe private void buttonCaptureSpectrum_Click(object sender, System.EventArgs e)
		{

			MsgClear();
			// Logs bins 300 down to 0 from both halves, raw analyzer buckets beside processed
			// dValues. Nothing appears unless the message list is visible, because Msg drops
			// messages otherwise.
			for(int i=300; i>=0; i--)
			{
				Msg("Orig Data " + i + " = " + globaldata ->  analyzer_buckets[i] + "  " + globaldata->  analyzer_buckets[(1024)+i] + ", Mod Data " + globaldata->  dValues[i] + "  " + globaldata->  dValues[(1024)+i]);
			}

			Msg("nTimerTicks = " + globaldata->nTimerTicks);
			if(stats != null)
			{
				Msg("Window Width = " + stats->nCurrentScreenWidth);
				Msg("Window Width scale = " + stats->dWidthScale);
				Msg("nMaxSensitizedValue = " + stats->nMaxSensitizedValue);
				Msg("dAvgLow = "  + stats->averageIntLeftMusic);
				Msg("dAvgMid = "  + stats->averageIntCenterMusic);
				Msg("dAvgHi  = "  + stats->averageIntRightMusic);

			}
			else
				Msg("no stats currently allocated");
			
			return;
		}

		private void GetConfigDataFromRegistry() 
		{
		}

		unsafe private void WriteConfigDataToRegistry() 
		{
			StatusMsg("Writing configuration settings to registry...!");

			// Writes all of globaldata through myglobals. The following sleep holds the calling
			// thread for half a second.
			myglobals.UpdateRegistry(globaldata);
			System.Threading.Thread.Sleep(500);
			StatusMsg("Writing configuration params from registry... DONE!");
		}


		unsafe private void checkBoxDoubleBuffered_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the choice is stored here; Form1_Paint copies it to DoubleBuffered on its next
			// pass.
			bDoubleBuffered = checkBoxDoubleBuffered.Checked;
			Msg("bDoubleBuffered = " + bDoubleBuffered);
			this.Invalidate();
		}

		private void DrawShowRangeSums(System.Windows.Forms.PaintEventArgs e)
		{
		}

		/// <summary>
		/// Boosts each bin that is above its band's average by the ratio value / average, so the
		/// bin becomes value² / average. For example, average 2 and value 6 give ratio 3 and a new
		/// value of 18. Both halves use the same band average, and a band whose average is 0.1 or
		/// less is left alone. If the ranges overlap, a bin is scaled once for each band it falls
		/// in.
		/// </summary>
		unsafe private void StatsApplyRatios()
		{
			int n = 0;
			double	dTemp;

			for(n = globaldata->nMinFreqToAnalyze; n<=globaldata->nMaxFreqToAnalyze; n++)
			{
				if(stats->averageIntLeftMusic > .1)
				{
					if(globaldata->dValues[n] > stats->averageIntLeftMusic)
					{
						dTemp = globaldata->dValues[n] / stats->averageIntLeftMusic;
						if(dTemp > 1.0)
							globaldata->dValues[n] = globaldata->dValues[n]*dTemp;
					}
					if(globaldata->dValues[1024+n] > stats->averageIntLeftMusic)
					{
						dTemp = globaldata->dValues[1024+n] / stats->averageIntLeftMusic;
						if(dTemp > 1.0)
							globaldata->dValues[1024+n] = globaldata->dValues[1024+n]*dTemp;
					}
										
				}
				
			}

			for(n = globaldata->nMinFreqToAnalyzeMid; n<=globaldata->nMaxFreqToAnalyzeMid; n++)
			{
				if(stats->averageIntCenterMusic > .1)
				{
					if(globaldata->dValues[n] > stats->averageIntCenterMusic)
					{
						dTemp = globaldata->dValues[n] / stats->averageIntCenterMusic;
						if(dTemp > 1.0)
							globaldata->dValues[n] = globaldata->dValues[n]*dTemp;

					}
					if(globaldata->dValues[1024+n] > stats->averageIntCenterMusic )
					{
						dTemp = globaldata->dValues[1024+n] / stats->averageIntCenterMusic;
						if(dTemp > 1.0)
							globaldata->dValues[1024+n] = globaldata->dValues[1024+n]*dTemp;
					}
										
				}
				
			}

			for(n = globaldata->nMinFreqToAnalyzeHi; n<=globaldata->nMaxFreqToAnalyzeHi; n++)
			{
				if(stats->averageIntRightMusic > .1)
				{
					if(globaldata->dValues[n] > stats->averageIntRightMusic)
					{
						dTemp = globaldata->dValues[n] / stats->averageIntRightMusic;
						if(dTemp > 1.0)
							globaldata->dValues[n] = globaldata->dValues[n]*dTemp;
					}
					if(globaldata->dValues[1024+n] > stats->averageIntRightMusic )
					{
						dTemp = globaldata->dValues[1024+n] / stats->averageIntRightMusic;
						if(dTemp > 1.0)
							globaldata->dValues[1024+n] = globaldata->dValues[1024+n]*dTemp;
					}
					
					
				}
				
			}

		}

		/// <summary>
		/// Multiplies each bin of both halves by the per-index factor in stats-&gt;dLogValue, using
		/// the same factor for n and 1024+n. There is no null check, so stats must be set.
		/// </summary>
		unsafe private void StatsApplyLog()
		{
			int m, n = 0;
			for(m = 0; m < 2; m++)
			{
				for(n = 0; n< 1024; n++)
				{
					globaldata->dValues[(m*1024)+n] = globaldata->dValues[(m*1024)+n] * stats->dLogValue[n];
				}
			}

		}

		/// <summary>
		/// Per band, sums the left half of dValues (index n) and the right half (1024+n) separately
		/// and averages the two. The totals start from zero on every pass.
		/// </summary>
		unsafe private void StatsComputeAverages()
		{
			Module1.StatsClearTotals(stats);
			int n = 0;
			// With bIgnoreZeroValuesForAvg set, bins below 1.0 are counted so they can be left out
			// of the divisor, but their values are still added to the totals.
			double dThreshold = 1.0;
			stats->nLessThanA = 0;
			stats->nLessThanB1 = 0;
			for(n = globaldata->nMinFreqToAnalyze; n<=globaldata->nMaxFreqToAnalyze; n++)
			{
				if(globaldata->bIgnoreZeroValuesForAvg != 0)
				{
					if(globaldata->dValues[n] < dThreshold)
						stats->nLessThanA = stats->nLessThanA + 1;
					
					if(globaldata->dValues[1024+n] < dThreshold)
						stats->nLessThanB1 = stats->nLessThanB1 + 1;
				}
				stats->dTotal = stats->dTotal + globaldata->dValues[n];
				stats->dTotalB1 = stats->dTotalB1 + globaldata->dValues[(1024)+n];

			}
			stats->dSumTotals = stats->dTotal + stats->dTotalB1;

			// After the loop n is Max+1, so the divisor is the bin count less the below-threshold
			// count. Example: range 10..19 with 3 quiet bins gives 20 - 10 - 3 = 7. The counts only
			// grow when bIgnoreZeroValuesForAvg is set; otherwise every bin counts. With every bin
			// quiet the divisor is 1.
			stats->dAvgA = stats->dTotal / Math.Max(1, n - globaldata->nMinFreqToAnalyze - stats->nLessThanA);
			stats->dAvgA1 = stats->dTotalB1 / Math.Max(1, n - globaldata->nMinFreqToAnalyze - stats->nLessThanB1);
			// The band average is the mean of the two halves' averages. The mid and high bands
			// below follow the same steps, with their own ranges and counters.
			stats->averageIntLeftMusic = stats->dAvgA + stats->dAvgA1;
			stats->averageIntLeftMusic = stats->averageIntLeftMusic / 2.0;

			stats->nLessThanA2 = 0;
			stats->nLessThanB2 = 0;
			for(n = globaldata->nMinFreqToAnalyzeMid; n<=globaldata->nMaxFreqToAnalyzeMid; n++)
			{
				if(globaldata->bIgnoreZeroValuesForAvg != 0)
				{
					if(globaldata->dValues[n] < dThreshold)
						stats->nLessThanA2 = stats->nLessThanA2 + 1;
					
					if(globaldata->dValues[1024+n] < dThreshold)
						stats->nLessThanB2 = stats->nLessThanB2 + 1;
				}
				stats->d2Total = stats->d2Total + globaldata->dValues[n];
				stats->d2Total2 = stats->d2Total2 + globaldata->dValues[(1024)+n];

			}
			stats->d2SumTotals = stats->d2Total + stats->d2Total2;

			stats->d2AvgA = stats->d2Total / Math.Max(1, n - globaldata->nMinFreqToAnalyzeMid - stats->nLessThanA2);
			stats->d2AvgA1 = stats->d2Total2 / Math.Max(1, n - globaldata->nMinFreqToAnalyzeMid - stats->nLessThanB2);
			stats->averageIntCenterMusic = stats->d2AvgA + stats->d2AvgA1;
			stats->averageIntCenterMusic = stats->averageIntCenterMusic / 2.0;


			stats->nLessThanA4 = 0;
			stats->nLessThanB4 = 0;
			for(n = globaldata->nMinFreqToAnalyzeHi; n<=globaldata->nMaxFreqToAnalyzeHi; n++)
			{
				if(globaldata->bIgnoreZeroValuesForAvg != 0)
				{
					if(globaldata->dValues[n] < dThreshold)
						stats->nLessThanA4 = stats->nLessThanA4 + 1;
					if(globaldata->dValues[1024+n] < dThreshold)
						stats->nLessThanB4 = stats->nLessThanB4 + 1;
				}
				stats->d4Total = stats->d4Total + globaldata->dValues[n];
				stats->d4Total2 = stats->d4Total2 + globaldata->dValues[(1024)+n];

			}
			stats->d4SumTotals = stats->d4Total + stats->d4Total2;

			stats->d4AvgA = stats->d4Total / Math.Max(1, n - globaldata->nMinFreqToAnalyzeHi - stats->nLessThanA4);
			stats->d4AvgA1 = stats->d4Total2 / Math.Max(1, n - globaldata->nMinFreqToAnalyzeHi - stats->nLessThanB4);
			stats->averageIntRightMusic = stats->d4AvgA + stats->d4AvgA1;
			stats->averageIntRightMusic = stats->averageIntRightMusic / 2.0;

		}


		/// <summary>
		/// Subtracts each band's threshold from both halves and sets anything that falls below 1.0
		/// to zero. For example, a threshold of 3 turns 5 into 2, and turns 3.5 into 0 because 0.5
		/// is below 1. Where ranges overlap, the threshold is subtracted once for each band.
		/// </summary>
		unsafe private void StatsApplyThresholds()
		{
			int n = 0;
			double	dThreshold = 1.0;
			double	dMinZero = 0.0;

			for(n = globaldata->nMinFreqToAnalyze; n<=globaldata->nMaxFreqToAnalyze; n++)
			{
				globaldata->dValues[n] = globaldata->dValues[n] - globaldata->nLowFreqThreshold;
				if(globaldata->dValues[n] < dThreshold)
					globaldata->dValues[n] = dMinZero;
				globaldata->dValues[(1024)+n] = globaldata->dValues[(1024)+n] - globaldata->nLowFreqThreshold;
				if(globaldata->dValues[1024+n] < dThreshold)
					globaldata->dValues[1024+n] = dMinZero;
			}

			for(n = globaldata->nMinFreqToAnalyzeMid; n<=globaldata->nMaxFreqToAnalyzeMid; n++)
			{
				globaldata->dValues[n] = globaldata->dValues[n] - globaldata->nMidFreqThreshold;
				if(globaldata->dValues[n] < dThreshold)
					globaldata->dValues[n] = dMinZero;
				globaldata->dValues[(1024)+n] = globaldata->dValues[(1024)+n] - globaldata->nMidFreqThreshold;
				if(globaldata->dValues[1024+n] < dThreshold)
					globaldata->dValues[1024+n] = dMinZero;
			}

			for(n = globaldata->nMinFreqToAnalyzeHi; n<=globaldata->nMaxFreqToAnalyzeHi; n++)
			{
				globaldata->dValues[n] = globaldata->dValues[n] - globaldata->nHiFreqThreshold;
				if(globaldata->dValues[n] < dThreshold)
					globaldata->dValues[n] = dMinZero;
				globaldata->dValues[(1024)+n] = globaldata->dValues[(1024)+n] - globaldata->nHiFreqThreshold;
				if(globaldata->dValues[1024+n] < dThreshold)
					globaldata->dValues[1024+n] = dMinZero;
			}
		}

		/// <summary>
		/// Replaces each bin x in both halves with x·ln(x+2), so 0 stays 0 and 10 becomes about
		/// 24.8. For values of zero or more, the +2 keeps the logarithm at least ln 2, so the sign
		/// of x is kept. Stats is checked here but not used.
		/// </summary>
		unsafe private void StatsApplyLogToFreqValues()
		{
			int m, n;

			m = 0;
			n = 0;

			if(stats == null)
				return;

			for(m=0; m<2; m++)
			{
				for(n=0; n<1024; n++)
				{
					globaldata->dValues[(m*1024)+n] = globaldata->dValues[(m*1024)+n] * Math.Log(globaldata->dValues[(m*1024)+n]+2);
				}
			}
		}

		/// <summary>
		/// Applies the same x·ln(x+2) curve to the three band averages. There is no null check, so
		/// stats must be set.
		/// </summary>
		unsafe private void StatsApplyLogToAvgFreqValues()
		{
			stats->averageIntLeftMusic = stats->averageIntLeftMusic * Math.Log(stats->averageIntLeftMusic + 2);
			stats->averageIntCenterMusic = stats->averageIntCenterMusic * Math.Log(stats->averageIntCenterMusic + 2);
			stats->averageIntRightMusic = stats->averageIntRightMusic * Math.Log(stats->averageIntRightMusic + 2);
		}

		unsafe private void StatsApplySensitivitiesToAveragesForCircles(int nRadius)
		{
			//This is our max height.  No display should exceed this.
			//Adjust sensitives as needed to keep things confined to
			//the window.
			int	nMax;
			double temp;

			temp = nRadius;
			temp = temp * .95;
			// The cap is 95% of the radius, truncated, so a radius of 100 gives 95.
			nMax = (int) temp;

			// The scaled averages are truncated to int, and the flags are cleared on every call,
			// so the tooHigh* flags describe only the current frame.
			stats->tmpVerAverage = (int) (stats->averageIntLeftMusic * stats->nSensitivity1);
			stats->tmpHorAverage = (int) (stats->averageIntCenterMusic * stats->nSensitivity2);
			stats->tmpDifAverage = (int) (stats->averageIntRightMusic * stats->nSensitivity4);
			stats->tooHighVer = 0;
			stats->tooHighHor = 0;
			stats->tooHighDif = 0;

			// When featureClearContrast1 is 1, an overflowing band's sensitivity shrinks by 5% per
			// pass until the value fits, and the lowered value stays in stats for later frames.
			// For example, average 50 with sensitivity 3 gives 150, over the cap of 95; nine
			// passes bring the sensitivity to about 1.89, giving 94. The new values are sent to a
			// connected configuration window.
			if((stats->tmpVerAverage > nMax) && (globaldata->featureClearContrast1 == 1))
			{
				while(stats->tmpVerAverage > nMax)
				{
					stats->nSensitivity1 = stats->nSensitivity1 * .95;
					stats->tmpVerAverage = (int) (stats->averageIntLeftMusic *  stats->nSensitivity1);
				}
				stats->tooHighVer = 1;
				if(globaldata->connected)
				{
					gpc.ResetSensitivities(
						stats->nSensitivity1,
						stats->nSensitivity2,
						stats->nSensitivity4);
				}
			}

			// The mid band follows the same pattern, with its own sensitivity and flag.
			if((stats->tmpHorAverage > nMax) && (globaldata->featureClearContrast1 == 1))
			{
				while(stats->tmpHorAverage > nMax)
				{
					stats->nSensitivity2 = stats->nSensitivity2 * .95;
					stats->tmpHorAverage = (int) (stats->averageIntCenterMusic *  stats->nSensitivity2);
				}
				stats->tooHighHor = 1;
				if(globaldata->connected)
				{
					gpc.ResetSensitivities(
						stats->nSensitivity1,
						stats->nSensitivity2,
						stats->nSensitivity4);
				}
			}

			// The high band follows the same pattern, with its own sensitivity and flag.
			if((stats->tmpDifAverage > nMax) && (globaldata->featureClearContrast1 == 1))
			{
				while(stats->tmpDifAverage > nMax)
				{
					stats->nSensitivity4 = stats->nSensitivity4 * .95;
					stats->tmpDifAverage = (int) (stats->averageIntRightMusic *  stats->nSensitivity4);
				}
				stats->tooHighDif = 1;
				if(globaldata->connected)
				{
					gpc.ResetSensitivities(
						stats->nSensitivity1,
						stats->nSensitivity2,
						stats->nSensitivity4);
				}
			}
		}

		unsafe private void StatsApplySensitivitiesToAveragesForCircles3(int nRadius)
		{
			//This is our max height.  No display should exceed this.
			//Adjust sensitives as needed to keep things confined to
			//the window.
			int	nMax;
			double temp;

			temp = nRadius;
			temp = temp * .98;
			// The cap is 98% of the radius, so a radius of 100 gives 98.
			nMax = (int) temp;

			// These steps match the 95% version but adjust the separate R3 sensitivities, so
			// tuning here leaves nSensitivity1, 2 and 4 unchanged.
			stats->tmpVerAverage = (int) (stats->averageIntLeftMusic * stats->dSensitivity1R3);
			stats->tmpHorAverage = (int) (stats->averageIntCenterMusic * stats->dSensitivity2R3);
			stats->tmpDifAverage = (int) (stats->averageIntRightMusic * stats->dSensitivity4R3);
			stats->tooHighVer = 0;
			stats->tooHighHor = 0;
			stats->tooHighDif = 0;

			if((stats->tmpVerAverage > nMax) && (globaldata->featureClearContrast1 == 1))
			{
				while(stats->tmpVerAverage > nMax)
				{
					// Each overflowing band shrinks its R3 sensitivity by 5% per pass until the
					// value fits, and the result stays in stats for later frames.
					stats->dSensitivity1R3 = stats->dSensitivity1R3 * .95;
					stats->tmpVerAverage = (int) (stats->averageIntLeftMusic *  stats->dSensitivity1R3);
				}
				stats->tooHighVer = 1;
				if(globaldata->connected)
				{
					gpc.ResetSensitivities(
						stats->dSensitivity1R3,
						stats->dSensitivity2R3,
						stats->dSensitivity4R3);
				}
			}

			if((stats->tmpHorAverage > nMax) && (globaldata->featureClearContrast1 == 1))
			{
				while(stats->tmpHorAverage > nMax)
				{
					stats->dSensitivity2R3 = stats->dSensitivity2R3 * .95;
					stats->tmpHorAverage = (int) (stats->averageIntCenterMusic *  stats->dSensitivity2R3);
				}
				stats->tooHighHor = 1;
				if(globaldata->connected)
				{
					gpc.ResetSensitivities(
						stats->dSensitivity1R3,
						stats->dSensitivity2R3,
						stats->dSensitivity4R3);
				}
			}

			if((stats->tmpDifAverage > nMax) && (globaldata->featureClearContrast1 == 1))
			{
				while(stats->tmpDifAverage > nMax)
				{
					stats->dSensitivity4R3 = stats->dSensitivity4R3 * .95;
					stats->tmpDifAverage = (int) (stats->averageIntRightMusic *  stats->dSensitivity4R3);
				}
				stats->tooHighDif = 1;
				if(globaldata->connected)
				{
					gpc.ResetSensitivities(
						stats->dSensitivity1R3,
						stats->dSensitivity2R3,
						stats->dSensitivity4R3);
				}
			}
		}

		
	} // endClass
}// endNamespace
