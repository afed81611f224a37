/*
 * Handles the main form's menu, button and checkbox events and draws the vertical cardinal
 * visualization, all through the shared unmanaged structures reached by the globaldata, gd and
 * stats pointers. Most handlers follow one path: change a flag in globaldata or gd, set bRedrawNow
 * so the display is redrawn, and, while connected, call gpc.SetValuesFromGlobalData to pass the
 * new values on. The load handlers first fill globaldata from a file or the registry, then refresh
 * each dialog whose flag in globaldata is non-zero. DrawCardinalVertical runs the stats passes in
 * a fixed order and keeps each band's held peak in globaldata from one call to the next.
 */
namespace gloplug
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Microsoft.Win32;

	public unsafe partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Draws three cardinal curves across the width, one per band (low, mid, high), each
		/// peaking at the middle third of its segment. Does nothing unless the low band's range
		/// is well formed and its end is non-zero.
		/// </summary>
		private unsafe void DrawCardinalVertical( Graphics graphics, int nPenWidthPassed, int nTensionPassed, int nArgbLow, int nArgbMid, int nArgbHi )
		{
			int nLoop;
			int nDisplaySpectrum;
			int nPredefinedDisplaySpectrum;
			float width = nPenWidthPassed;

			///////////////////////////////////////////////////////
			// curve
			// 
			float tension;
			// Tension is given in hundredths, so 50 becomes 0.5 before it is passed to DrawCurve.
			tension = nTensionPassed;
			tension = tension / 100;

			// Curves rest on the vertical midpoint of the graph and rise above it by the held band
			// level.
			int HalfGraphHeight = stats->gDrawAreaHeight/2;
			///////////////////////////////////////////////////////

			int pixelwidth;
			int nFalloff;
			float falloffamount;
			PointF _point1;
			PointF _point2;
			PointF _point3;
			float cardinalx;
			float cardinaly;
			float nScreenWidthOriginal;
			float nScreenHeightOriginal;
			float nScreenWidthRevised;
			float nScreenHeightRevised;
			int nScreenHeight;
			int nScreenWidth;
			int nScreenYOffset;

			nScreenWidthRevised = stats->gDrawAreaWidth;
			nScreenHeightRevised = stats->gDrawAreaHeight;
			nScreenWidthOriginal = stats->gDrawAreaWidth;
			nScreenHeightOriginal = stats->gDrawAreaHeight;
			nScreenWidth = stats->gDrawAreaWidth;
			nScreenHeight = stats->gDrawAreaHeight;
			nScreenYOffset = 0;
			nLoop = 0;

			// The same range guard as Draw3Bars and DrawCardinalHorizontal.
			if( globaldata->nMaxFreqToAnalyze < globaldata->nMinFreqToAnalyze ) return;


			// With a zero end there is no range to average, so the stats passes and drawing are
			// skipped.
			if( globaldata->nMaxFreqToAnalyze != 0 )
			{
				// Averages are recomputed after thresholds, ratios, log and log on frequency
				// values, so each later step and the sensitivity pass see the effect of the steps
				// before them.
				StatsInitializeForDrawing();
				if( globaldata->bApplyThresholds != 0 ) StatsApplyThresholds();
				StatsComputeAverages();
				if( globaldata->bApplyRatios != 0 )
				{
					StatsApplyRatios();
					StatsComputeAverages();
				}
				if( globaldata->bApplyLog != 0 )
				{
					StatsApplyLog();
					StatsComputeAverages();
				}
				if( globaldata->bApplyLogToFreqValues != 0 )
				{
					StatsApplyLogToFreqValues();
					StatsComputeAverages();
				}
				if( globaldata->bApplyLogToAvgFreqValues != 0 )
				{
					StatsApplyLogToAvgFreqValues();
				}
				// After this call the three curve heights are read from stats->tmpVerAverage for
				// the low band, tmpHorAverage for the mid band and tmpDifAverage for the high
				// band.
				StatsApplySensitivitiesToAveragesCardinalVertical();
				cardinalx = 0;

				pixelwidth = 0;
				nFalloff = 0;
				falloffamount = 0;
				nLoop = 0;
				falloffamount = 0;

				// myPenGlobal is one pen shared by all three bands, so its colour and width are
				// set again before each curve.
				Color colormyPenC1 = Color.FromArgb( nArgbLow );
				myPenGlobal.Color = colormyPenC1;
				myPenGlobal.Width = width;
				pixelwidth = (int)myPenGlobal.Width;
				// The height is a decaying peak hold of the sensitized band level: the larger of the
				// level and the held value less nCardinalFalloff. For example, with a level of 20,
				// a held value of 70 and a falloff of 30, the height is 40.
				nFalloff = stats->tmpVerAverage;
				if( globaldata->nRangePastPeakTick - globaldata->nCardinalFalloff > nFalloff )
				{
					nFalloff = globaldata->nRangePastPeakTick - globaldata->nCardinalFalloff;
				}
				// Written back so that the next call decays from this height. With
				// nCardinalFalloff at zero the held value can never drop, because the larger of
				// the level and the unchanged held value is kept.
				globaldata->nRangePastPeakTick = nFalloff;
				falloffamount = nFalloff;

				// GDI+ y grows downward, so subtracting the height raises the peak. For a width of
				// 600 the low curve runs through x = 0, 100 and 200. DrawCurve uses every entry of
				// the shared curvePointsCardinal array, so all three entries are filled before
				// each draw.
				point1Cardinal = new PointF( cardinalx, HalfGraphHeight );
				point2Cardinal = new PointF( nScreenWidth / 6, HalfGraphHeight - falloffamount );
				point3Cardinal = new PointF( nScreenWidth / 3, HalfGraphHeight );
				curvePointsCardinal[0] = point1Cardinal;
				curvePointsCardinal[1] = point2Cardinal;
				curvePointsCardinal[2] = point3Cardinal;
				// The held peak is updated before the mute check, so a muted band keeps decaying
				// and shows its current height as soon as it is unmuted.
				if( globaldata->bDisableLow == 0 )
				{
					graphics.DrawCurve( myPenGlobal, curvePointsCardinal, tension );
				}

				Color colormyPenC2 = Color.FromArgb( nArgbMid );
				myPenGlobal.Color = colormyPenC2;
				myPenGlobal.Width = width;
				pixelwidth = (int)myPenGlobal.Width;
				// The mid band holds its own peak, with the same falloff.
				nFalloff = stats->tmpHorAverage;
				if( globaldata->nRangePastPeakTickMid - globaldata->nCardinalFalloff > nFalloff )
				{
					nFalloff = globaldata->nRangePastPeakTickMid - globaldata->nCardinalFalloff;
				}
				globaldata->nRangePastPeakTickMid = nFalloff;
				falloffamount = nFalloff;

				// For a width of 600 the mid curve runs through x = 200, 300 and about 400.2. The
				// first point matches the last point of the low curve, so the two curves meet at
				// one x.
				point1Cardinal = new PointF( nScreenWidth / 3, HalfGraphHeight );
				point2Cardinal = new PointF( nScreenWidth / 2, HalfGraphHeight - falloffamount );
				point3Cardinal = new PointF( ((float)nScreenWidth * 0.667f), HalfGraphHeight );
				curvePointsCardinal[0] = point1Cardinal;
				curvePointsCardinal[1] = point2Cardinal;
				curvePointsCardinal[2] = point3Cardinal;
				if( globaldata->bDisableMid == 0 )
				{
					graphics.DrawCurve( myPenGlobal, curvePointsCardinal, tension );
				}

				Color colormyPenC3 = Color.FromArgb( nArgbHi );
				myPenGlobal.Color = colormyPenC3;
				myPenGlobal.Width = width;
				pixelwidth = (int)myPenGlobal.Width;
				nFalloff = stats->tmpDifAverage;
				if( globaldata->nRangePastPeakTickHi - globaldata->nCardinalFalloff > nFalloff )
				{
					nFalloff = globaldata->nRangePastPeakTickHi - globaldata->nCardinalFalloff;
				}
				globaldata->nRangePastPeakTickHi = nFalloff;
				falloffamount = nFalloff;

				// For a width of 600 the high curve runs through x = about 400.2, 500 and 600,
				// starting where the mid curve ends and finishing at the right edge.
				point1Cardinal = new PointF( ((float)nScreenWidth * 0.667f), HalfGraphHeight );
				point2Cardinal = new PointF( (float)nScreenWidth - (float)nScreenWidth/6, HalfGraphHeight - falloffamount );
				point3Cardinal = new PointF( nScreenWidth, HalfGraphHeight );
				curvePointsCardinal[0] = point1Cardinal;
				curvePointsCardinal[1] = point2Cardinal;
				curvePointsCardinal[2] = point3Cardinal;
				if( globaldata->bDisableHi == 0 )
				{
					graphics.DrawCurve( myPenGlobal, curvePointsCardinal, tension );
				}
			}
		}

		private void buttonClearMessages_Click( object sender, System.EventArgs e )
		{
			// Clears the message list written to by Msg and StatusMsg.
			MsgClear();
		}

		private unsafe void checkBoxMuteLow_CheckedChanged( object sender, System.EventArgs e )
		{
			Msg( "Mute Low set to "+checkBoxMuteLow.Checked );
			// DrawCardinalVertical reads this byte before drawing the low curve: 1 hides the curve
			// and 0 shows it. The mid and hi handlers below do the same for their bands.
			globaldata->bDisableLow = (byte)(checkBoxMuteLow.Checked ? 1 : 0);
		}

		private unsafe void checkBoxMuteMid_CheckedChanged( object sender, System.EventArgs e )
		{
			Msg( "Mute Mid set to "+checkBoxMuteMid.Checked );
			globaldata->bDisableMid = (byte)(checkBoxMuteMid.Checked ? 1 : 0);
		}

		private unsafe void checkBoxMuteHi_CheckedChanged( object sender, System.EventArgs e )
		{
			Msg( "Mute Hi set to "+checkBoxMuteHi.Checked );
			globaldata->bDisableHi = (byte)(checkBoxMuteHi.Checked ? 1 : 0);
		}

		private void checkBoxPause_CheckedChanged(object sender, System.EventArgs e)
		{
			// The same text is logged whichever way the box changes, including when
			// pauseToolStripMenuItem sets Checked in code.
			Msg( "Paused" );
		}


		private void savetoTheRegistry_Click( object sender, System.EventArgs e )
		{
			// Saves the current configuration to the registry; loadFromRegistry_Click reads it
			// back.
			WriteConfigDataToRegistry();
		}

		private unsafe void saveToAFile_Click( object sender, System.EventArgs e )
		{
			StatusMsg( "Writing configuration params to a file..." );
			// The settings are written straight from the shared globaldata structure, and the
			// half-second sleep then blocks the UI thread.
			Module1.SaveSettingsToAFile( globaldata );
			System.Threading.Thread.Sleep( 500 );
		}

		private int loadSettingsFromFile()
		{
			int nStatus = 0;
			int nLoop;

			return( nStatus );
		}

		private unsafe void loadFromFile_Click( object sender, System.EventArgs e )
		{
			// Loading has to finish before any refresh below, because each refresh copies values
			// out of globaldata.
			Module1.LoadSettingsFromAFile( globaldata );
		   	globaldata->bRedrawNow = true; 
				
			if( globaldata->connected == true ) gpc.SetValuesFromGlobalData();

			// Only the dialogs whose flag in globaldata is non-zero are asked to refresh their
			// controls.
			if( globaldata->bCirclesdlg != 0 ) circlesdlg.SetValuesFromGlobalData();
			if( globaldata->bThreebarsdlg != 0 ) threebarsdlg.SetValuesFromGlobalData();
			if( globaldata->bAlmostapopedlg != 0 ) almostpopedlg.SetValuesFromGlobalData();
			if( globaldata->bAnalyzerdlg != 0 ) betteranalyzerdlg.SetValuesFromGlobalData();
			if( globaldata->bFadeInOutdlg != 0 ) fadedlg.SetValuesFromGlobalData();
			if( globaldata->bPacmandlg != 0 ) pacmandlg.SetValuesFromGlobalData();

			if( globaldata->bTrinodlg != 0 ) trinocularsdlg.SetValuesFromGlobalData();
			if( globaldata->bSlideshowdlg != 0 ) slideshowdlg.SetValuesFromGlobalData();
		}

		private unsafe void loadFromRegistry_Click( object sender, System.EventArgs e )
		{
			StatusMsg( "Loading configuration params from registry." );
			int nStatus;
			// Dereferencing the pointer passes the shared structure by reference, so the registry
			// values are written into it in place.
			nStatus = Module1.ReadRegistryValues( ref *globaldata );
		   	globaldata->bRedrawNow = true; 

			System.Threading.Thread.Sleep( 500 );
			StatusMsg( "Loading configuration params from registry...DONE!" );
				
			// The push to gpc and the dialog refreshes run in the same order as in
			// loadFromFile_Click.
			if( globaldata->connected == true ) gpc.SetValuesFromGlobalData();

			if( globaldata->bCirclesdlg != 0 ) circlesdlg.SetValuesFromGlobalData();
			if( globaldata->bThreebarsdlg != 0 ) threebarsdlg.SetValuesFromGlobalData();
			if( globaldata->bAlmostapopedlg != 0 ) almostpopedlg.SetValuesFromGlobalData();
			if( globaldata->bAnalyzerdlg != 0 ) betteranalyzerdlg.SetValuesFromGlobalData();
			if( globaldata->bFadeInOutdlg != 0 ) fadedlg.SetValuesFromGlobalData();
			if( globaldata->bPacmandlg != 0 ) pacmandlg.SetValuesFromGlobalData();

			if( globaldata->bTrinodlg != 0 ) trinocularsdlg.SetValuesFromGlobalData();
			if( globaldata->bSlideshowdlg != 0 ) slideshowdlg.SetValuesFromGlobalData();
		}


		private void startMeUp(object sender, System.EventArgs e)
		{
			// Hides the conditions label and starts the timer. The block below runs at most once,
			// because it clears bDrawInMediaPlayer and sets bDrawHere.
			labelConditions.Visible = false;

			StartTimer();

			if( bDrawInMediaPlayer == true )
			{
				Rectangle rectDesktop;
				System.Drawing.Point p;

				p = Location;
				// The window's position and size are saved so they can be restored after the proxy
				// dialog closes.
				nMainWindowOriginalX = p.X;
				p = Location;
				nMainWindowOriginalY = p.Y;
				nMainWindowOriginalWidth = Width;
				nMainWindowOriginalHeight = Height;
				rectDesktop = SystemInformation.VirtualScreen;
				this.rectDesktop = rectDesktop;
				// Sets the form's left edge to the virtual screen's width and sizes it to the
				// virtual screen.
				this.SetBounds( this.rectDesktop.Width, 0, this.rectDesktop.Width, this.rectDesktop.Height );
				proxydlg = new ProxyDialog();
				// ShowDialog blocks until the proxy dialog closes, so the original bounds are
				// restored only after that.
				proxydlg.ShowDialog();  // modal dialog
				this.SetBounds( nMainWindowOriginalX, nMainWindowOriginalY, nMainWindowOriginalWidth, nMainWindowOriginalHeight );

				bDrawHere = true;
				bDrawInMediaPlayer = false;
			}
		}



		private void startToolStripMenuItem_Click(object sender, System.EventArgs e)
		{

		}

		private void stopToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Reuses the Stop Timer button's handler, so the menu item and the button behave the
			// same.
			buttonStopTimer_Click( sender, e );
		}



		private void pauseToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Setting Checked raises checkBoxPause_CheckedChanged. The label and status text are
			// kept in step with the box here.
			if( checkBoxPause.Checked == true )
			{
				checkBoxPause.Checked = false;
				labelPaused.Visible = false;  // clean up display without having to hide this object
				StatusMsg( "Display has been resumed." );
			}
			else
			{
				checkBoxPause.Checked = true;
				labelPaused.Visible = true;
				StatusMsg( "Display has been paused" );
			}
		}


		private void StatusMsg( string szMessage )
		{
			// Shows the text in the status strip and also adds it to the message log through Msg.
			this.toolStripStatusLabel1.Text = szMessage;
			Msg( szMessage );
		}


		private unsafe void toolStripShowTestingControls_Click( object sender, System.EventArgs e )
		{
			// Both branches list the same controls, so a new testing control must be added to both
			// to be shown and hidden with the others.
			if( toolStripShowTestingControls.Checked == true )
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
			else
			{
				listBoxMessages.Visible = false;
				buttonStartTimer.Visible = false;
				buttonStopTimer.Visible = false;
				labelTimerTicksValue.Visible = false;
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
		}

		private unsafe void Form1_Click(object sender, System.EventArgs e)
		{
			// stats is an unmanaged pointer, so it is checked for null before settings are reset
			// and sample-and-hold is flagged for update.
			if( stats != null )  
			{
				ResetSettings();
				stats->gSampleAndHoldUpdate = 1;
			}
		}

		private unsafe void buttonTest_Click(object sender, System.EventArgs e)
		{
			int n;
			System.IntPtr test;
			void* zzz;

			// GetNowPlayingWindow fills dllinterface->hwndNowPlayingWindow. That handle is wrapped
			// in an IntPtr, and the old gNowPlaying graphics is disposed before being replaced by
			// one drawn on that window.
			n = Module1.GetNowPlayingWindow( dllinterface );
			zzz = dllinterface->hwndNowPlayingWindow;
			test = new System.IntPtr( zzz );
			DisposeOf_gNowPlaying();
			gNowPlaying = Graphics.FromHwnd( test );
		}


		private unsafe void MenuItemCircles_Click(object sender, System.EventArgs e)
		{

			// Toggles the flag in globaldata, then sets the menu check from it, so the check
			// always follows the stored value rather than the click.
			if( globaldata->bPatternCircles == true )
			{
				globaldata->bPatternCircles = false;
				StatusMsg( "Circles off" );
			}
			else
			{
				globaldata->bPatternCircles = true;
				StatusMsg( "Circles on" );
			}
			if( globaldata->connected == true ) gpc.SetValuesFromGlobalData();

			globaldata->bRedrawNow = true;
			MenuItemCircles.Checked = globaldata->bPatternCircles;
		}

		private unsafe void MenuItemBars_Click(object sender, System.EventArgs e)
		{
			// Toggles the three-bar flag in the same way as MenuItemCircles_Click. The check is
			// set again after the branch, so both cases end with the same state.
			if( globaldata->bDraw3Bars == true )
			{
				globaldata->bDraw3Bars = false;
				MenuItemBars.Checked = globaldata->bDraw3Bars;
				StatusMsg( "3 Bars off" );
			}
			else
			{
				globaldata->bDraw3Bars = true;
				StatusMsg( "3 Bars on" );
			}

			MenuItemBars.Checked = globaldata->bDraw3Bars;
			globaldata->bRedrawNow = true;
			if( globaldata->connected == true ) gpc.SetValuesFromGlobalData();
		}

		private unsafe void visualizationToDisplayToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Syncs every visualization menu check from the shared flags. bFadeInOut and
			// bAnalyzer2 are bytes compared to zero, while the others are booleans.
			SlideShowtoolStripMenuItem.Checked = globaldata->bSlideShow;

			MenuItemBars.Checked = globaldata->bDraw3Bars;
			MenuItemCircles.Checked = globaldata->bPatternCircles;
			MenuItemAnalyzer.Checked = globaldata->bBasicAnalyzer;

			fadeInAndOutToolStripMenuItem.Checked = gd->bFadeInOut != 0;
			toolStripMenuItemAnalyzer2.Checked = globaldata->bAnalyzer2 != 0;

			CardinalVerticalMenuItem.Checked = globaldata->bPatternCardinalVertical;
			CardinalHorizontalMenuItem.Checked = globaldata->bPatternCardinalHorizontal;
			// The parent entry is checked when either of its two child patterns is on. The
			// Trinoculars and PacMan groups below follow the same rule.
			if( (globaldata->bPatternCardinalVertical == true) || (globaldata->bPatternCardinalHorizontal == true) )
			{
				almostAPopeToolStripMenuItem.Checked = true;
			}
			else
			{
				almostAPopeToolStripMenuItem.Checked = false;
			}

			ToolStripMenuItemTrinocularsStandard.Checked = globaldata->bPatternCircles3;
			solidToolStripMenuItem.Checked = globaldata->bTrinocularsSolid;
			if( (globaldata->bPatternCircles3 == true ) || (globaldata->bTrinocularsSolid == true) )
			{
				trinocularsToolStripMenuItem.Checked = true;
			}
			else
			{
				trinocularsToolStripMenuItem.Checked = false;
			}

			pacManStandardToolStripMenuItem.Checked = globaldata->bPatternPacMan;
			pacManBullseyeToolStripMenuItem.Checked = globaldata->bPatternPacManBullseye;
			if( (globaldata->bPatternPacMan == true ) || (globaldata->bPatternPacManBullseye == true) )
			{
				pacManToolStripMenuItem.Checked = true;
			}
			else
			{
				pacManToolStripMenuItem.Checked = false;
			}
		}

		private unsafe void MenuItemAnalyzer_Click(object sender, System.EventArgs e)
		{
			// Toggles the basic analyzer flag and then syncs the menu check from globaldata.
			if( globaldata->bBasicAnalyzer == true )
			{
				globaldata->bBasicAnalyzer = false;
				MenuItemAnalyzer.Checked = globaldata->bBasicAnalyzer;
				StatusMsg( "Basic Analyzer off" );
			}
			else
			{
				globaldata->bBasicAnalyzer = true;
				StatusMsg( "Basic Analyzer on" );
			}

			MenuItemAnalyzer.Checked = globaldata->bBasicAnalyzer;
			globaldata->bRedrawNow = true;
			if( globaldata->connected == true ) gpc.SetValuesFromGlobalData();
		}


		private void almostAPopeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Turns off CheckOnClick so that clicking this parent entry does not toggle its check,
			// which visualizationToDisplayToolStripMenuItem_Click sets from the child flags.
			almostAPopeToolStripMenuItem.CheckOnClick = false;
		}

		private unsafe void CardinalVerticalMenuItem_Click(object sender, System.EventArgs e)
		{
			// Copies the item's Checked state as it stands when the handler runs, then asks for a
			// redraw and, while connected, pushes the values to gpc.
			gd->bPatternCardinalVertical = CardinalVerticalMenuItem.Checked;
			gd->bRedrawNow = true;
			if( gd->connected == true ) gpc.SetValuesFromGlobalData();
		}

		private unsafe void CardinalHorizontalMenuItem_Click(object sender, System.EventArgs e)
		{
			// Follows the same steps as CardinalVerticalMenuItem_Click for the horizontal pattern.
			gd->bPatternCardinalHorizontal = CardinalHorizontalMenuItem.Checked;
			gd->bRedrawNow = true;
			if( gd->connected == true ) gpc.SetValuesFromGlobalData();
		}

		private unsafe void ToolStripMenuItemTrinocularsStandard_Click(object sender, System.EventArgs e)
		{
			// Copies the standard trinoculars item's check into bPatternCircles3, then asks for a
			// redraw and, while connected, pushes the values to gpc.
			gd->bPatternCircles3 = ToolStripMenuItemTrinocularsStandard.Checked;
			gd->bRedrawNow = true;
			if( gd->connected == true ) gpc.SetValuesFromGlobalData();
		}

		private void standardToolStripMenuItem_Click(object sender, System.EventArgs e)
		{

		}
	}
}
