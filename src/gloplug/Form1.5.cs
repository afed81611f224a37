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
		/// peaking at the middle third of its segment. Does nothing until the accumulated timer
		/// ticks reach the timer count.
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
			// Tension arrives as a whole-number percentage; dividing by 100 gives the float
			// DrawCurve expects, e.g. 50 becomes 0.5.
			tension = nTensionPassed;
			tension = tension / 100;

			// Curves rest on the vertical midpoint of the graph and rise above it by the falloff
			// amount.
			int HalfGraphHeight = stats->nGraphHeight/2;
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

			nScreenWidthRevised = globaldata->nScreenWidth;
			nScreenHeightRevised = globaldata->nScreenHeight;
			nScreenWidthOriginal = globaldata->nScreenWidth;
			nScreenHeightOriginal = globaldata->nScreenHeight;
			nScreenWidth = globaldata->nScreenWidth;
			nScreenHeight = globaldata->nScreenHeight;
			nScreenYOffset = 0;
			nLoop = 0;

			// Skip drawing until enough ticks have built up for this frame.
			if( globaldata->timertotalticksaccumulated < globaldata->timercount ) return;


			// With zero ticks there is no collected data, so the stats passes and drawing are
			// skipped.
			if( globaldata->timertotalticksaccumulated != 0 )
			{
				// Order matters: each transform that changes per-frequency values is followed by a
				// fresh averages pass so later steps see current averages. The log on averaged
				// values is applied last and is not followed by a recompute, since it works on the
				// averages themselves.
				StatsInitializeForDrawing();
				if( globaldata->bApplyThresholds == true ) StatsApplyThresholds();
				StatsComputeAverages();
				if( globaldata->bApplyRatios == true )
				{
					StatsApplyRatios();
					StatsComputeAverages();
				}
				if( globaldata->bApplyLog == true )
				{
					StatsApplyLog();
					StatsComputeAverages();
				}
				if( globaldata->bApplyLogToFreqValues == true )
				{
					StatsApplyLogToFreqValues();
					StatsComputeAverages();
				}
				if( globaldata->bApplyLogToAvgFreqValues == true )
				{
					StatsApplyLogToAvgFreqValues();
				}
				// Sensitivities are applied after all other transforms so they scale the final
				// averages.
				StatsApplySensitivitiesToAveragesCardinalVertical();
				cardinalx = 0;

				pixelwidth = 0;
				nFalloff = 0;
				falloffamount = 0;
				nLoop = 0;
				falloffamount = 0;

				Color colormyPenC1 = Color.FromArgb( nArgbLow );
				myPenGlobal.Color = colormyPenC1;
				myPenGlobal.Width = width;
				pixelwidth = (int)myPenGlobal.Width;
				// The falloff height is the larger of the configured falloff and the tick range
				// above the default Y offset. For example, with a falloff of 20, a tick value of
				// 70 and an offset of 30, the height is 40.
				nFalloff = globaldata->nCardinalFalloff;
				if( globaldata->nRangePastPeakTick - globaldata->nDefaultYOffset > nFalloff )
				{
					nFalloff = globaldata->nRangePastPeakTick - globaldata->nDefaultYOffset;
				}
				// The chosen height is written back, so the next frame compares against the value
				// just drawn.
				globaldata->nRangePastPeakTick = nFalloff;
				falloffamount = nFalloff;

				// The low band covers the left third: it starts at x 0, peaks at one sixth of the
				// width and ends at one third.
				point1Cardinal = new PointF( cardinalx, HalfGraphHeight );
				point2Cardinal = new PointF( nScreenWidth / 6, HalfGraphHeight - falloffamount );
				point3Cardinal = new PointF( nScreenWidth / 3, HalfGraphHeight );
				curvePointsCardinal[0] = point1Cardinal;
				curvePointsCardinal[1] = point2Cardinal;
				curvePointsCardinal[2] = point3Cardinal;
				if( globaldata->bMuteLow == false )
				{
					// Muting only skips the draw; the falloff state above has already been
					// updated.
					graphics.DrawCurve( myPenGlobal, curvePointsCardinal, tension );
				}

				Color colormyPenC2 = Color.FromArgb( nArgbMid );
				myPenGlobal.Color = colormyPenC2;
				myPenGlobal.Width = width;
				pixelwidth = (int)myPenGlobal.Width;
				// The mid band takes its base falloff from nPacManFalloff, whereas the low and
				// high bands use nCardinalFalloff.
				nFalloff = globaldata->nPacManFalloff;
				if( globaldata->nRangePastPeakTickMid - globaldata->nDefaultYOffset > nFalloff )
				{
					nFalloff = globaldata->nRangePastPeakTickMid - globaldata->nDefaultYOffset;
				}
				globaldata->nRangePastPeakTickMid = nFalloff;
				falloffamount = nFalloff;

				// The mid band covers the middle third, peaking at half the width. For example, at
				// a width of 600 its points are at x 200, 300 and about 400.2.
				point1Cardinal = new PointF( nScreenWidth / 3, HalfGraphHeight );
				point2Cardinal = new PointF( nScreenWidth / 2, HalfGraphHeight - falloffamount );
				point3Cardinal = new PointF( ((float)nScreenWidth * 0.667f), HalfGraphHeight );
				curvePointsCardinal[0] = point1Cardinal;
				curvePointsCardinal[1] = point2Cardinal;
				curvePointsCardinal[2] = point3Cardinal;
				if( globaldata->bMuteMid == false )
				{
					graphics.DrawCurve( myPenGlobal, curvePointsCardinal, tension );
				}

				Color colormyPenC3 = Color.FromArgb( nArgbHi );
				myPenGlobal.Color = colormyPenC3;
				myPenGlobal.Width = width;
				pixelwidth = (int)myPenGlobal.Width;
				nFalloff = globaldata->nCardinalFalloff;
				if( globaldata->nRangePastPeakTickHi - globaldata->nDefaultYOffset > nFalloff )
				{
					nFalloff = globaldata->nRangePastPeakTickHi - globaldata->nDefaultYOffset;
				}
				globaldata->nRangePastPeakTickHi = nFalloff;
				falloffamount = nFalloff;

				// The high band starts at the same 0.667 point where the mid band ends, so the two
				// segments meet, and it ends at the full width.
				point1Cardinal = new PointF( ((float)nScreenWidth * 0.667f), HalfGraphHeight );
				point2Cardinal = new PointF( (float)nScreenWidth - (float)nScreenWidth/6, HalfGraphHeight - falloffamount );
				point3Cardinal = new PointF( nScreenWidth, HalfGraphHeight );
				curvePointsCardinal[0] = point1Cardinal;
				curvePointsCardinal[1] = point2Cardinal;
				curvePointsCardinal[2] = point3Cardinal;
				if( globaldata->bMuteHi == false )
				{
					graphics.DrawCurve( myPenGlobal, curvePointsCardinal, tension );
				}
			}
		}

		private void buttonClearMessages_Click( object sender, System.EventArgs e )
		{
			MsgClear();
		}

		private unsafe void checkBoxMuteLow_CheckedChanged( object sender, System.EventArgs e )
		{
			Msg( "Mute Low set to "+checkBoxMuteLow.Checked );
			globaldata->bMuteLow = checkBoxMuteLow.Checked;
		}

		private unsafe void checkBoxMuteMid_CheckedChanged( object sender, System.EventArgs e )
		{
			Msg( "Mute Mid set to "+checkBoxMuteMid.Checked );
			globaldata->bMuteMid = checkBoxMuteMid.Checked;
		}

		private unsafe void checkBoxMuteHi_CheckedChanged( object sender, System.EventArgs e )
		{
			Msg( "Mute Hi set to "+checkBoxMuteHi.Checked );
			globaldata->bMuteHi = checkBoxMuteHi.Checked;
		}

		private void checkBoxPause_CheckedChanged(object sender, System.EventArgs e)
		{
			Msg( "Paused" );
		}


		private void savetoTheRegistry_Click( object sender, System.EventArgs e )
		{
			int n = 0;
			n++;
			WriteConfigDataToRegistry();
		}

		private unsafe void saveToAFile_Click( object sender, System.EventArgs e )
		{
			StatusMsg( "Writing configuration params to a file..." );
			Module1.irw( globaldata );
			System.Threading.Thread.Sleep( 500 );
		}

		/// <summary>
		/// Parses one "name=value" line and stores the value in the matching global setting.
		/// Unknown names are ignored.
		/// </summary>
		private unsafe void loadFromFile_ParseAndSet( string sLine )
		{
			string sVariable = null;
			string sValue = null;

			Msg( "    parse sLine=" + sLine );

			int nDummy = 112233;
			bool bDummy = false;
			double dDummy = 1.112233;
			float fDummy = 1.112233F;

			int nLength =0;
			int nDelimiterPos = 0;


			bDummy = false;
			nLength = sLine.Length;
			// Everything before the first "=" is the name, and everything after it is the value,
			// which may itself contain "=". If there is no "=", IndexOf returns -1 and Remove
			// throws.
			nDelimiterPos = sLine.IndexOf("=");
			sVariable = sLine.Remove( nDelimiterPos, nLength-nDelimiterPos );
			sValue    = sLine.Remove( 0, nDelimiterPos+1 );

Msg( "      after parse name="+sVariable+", Value="+sValue+"|"  );


			// int.Parse, double.Parse and bool.Parse throw on malformed values, so a bad value
			// stops parsing of this line. Double parsing follows the current culture.
			if( sVariable.Equals( "nLowFreqStart" ) )					{ nDummy = int.Parse( sValue ); 				globaldata->nLowFreqStart = nDummy; }
			if( sVariable.Equals( "nLowFreqEnd" ) )						{ nDummy = int.Parse( sValue );				globaldata->nLowFreqEnd = nDummy; }
			if( sVariable.Equals( "nLowFreqSensitivity" ) )				{ nDummy = int.Parse( sValue );				globaldata->nLowFreqSensitivity = nDummy; }
			if( sVariable.Equals( "dLowFreqSensitivity" ) )				{ dDummy = double.Parse( sValue );			globaldata->dLowFreqSensitivity = dDummy; }
			if( sVariable.Equals( "nLowFreqThreshold" ) )				{ nDummy = int.Parse( sValue );				globaldata->nLowFreqThreshold = nDummy; }

			if( sVariable.Equals( "nMidFreqStart" ) )					{ nDummy = int.Parse( sValue );				globaldata->nMidFreqStart = nDummy; }
			if( sVariable.Equals( "nMidFreqEnd" ) )						{ nDummy = int.Parse( sValue );				globaldata->nMidFreqEnd = nDummy; }
			if( sVariable.Equals( "nMidFreqSensitivity" ) )				{ nDummy = int.Parse( sValue );				globaldata->nMidFreqSensitivity = nDummy; }
			if( sVariable.Equals( "dMidFreqSensitivity" ) )				{ dDummy = double.Parse( sValue );			globaldata->dMidFreqSensitivity = dDummy; }
			if( sVariable.Equals( "nMidFreqThreshold" ) )				{ nDummy = int.Parse( sValue ); 				globaldata->nMidFreqThreshold = nDummy; }

			if( sVariable.Equals( "nHiFreqStart" ) )					{ nDummy = int.Parse( sValue ); 				globaldata->nHiFreqStart = nDummy; }
			if( sVariable.Equals( "nHiFreqEnd" ) )						{ nDummy = int.Parse( sValue );				globaldata->nHiFreqEnd = nDummy; }
			if( sVariable.Equals( "nHiFreqSensitivity" ) )				{ nDummy = int.Parse( sValue );				globaldata->nHiFreqSensitivity = nDummy; }
			if( sVariable.Equals( "dHiFreqSensitivity" ) )				{ dDummy = double.Parse( sValue );			globaldata->dHiFreqSensitivity = dDummy; }
			if( sVariable.Equals( "nHiFreqThreshold" ) )				{ nDummy = int.Parse( sValue ); 				globaldata->nHiFreqThreshold = nDummy; }

			if( sVariable.Equals( "nFalloff" ) )						{ nDummy = int.Parse( sValue );				globaldata->nFalloff = nDummy; }
			if( sVariable.Equals( "nAdjTime" ) )						{ nDummy = int.Parse( sValue );				globaldata->nAdjTime = nDummy; }
			if( sVariable.Equals( "nAdjPct" ) )							{ nDummy = int.Parse( sValue );				globaldata->nAdjPct = nDummy; }
			if( sVariable.Equals( "dAdjPct" ) )							{ dDummy = double.Parse( sValue );			globaldata->dAdjPct = dDummy; }

			if( sVariable.Equals( "nColor_Argb_LowFreqColor" ) )		{ nDummy = int.Parse( sValue );				globaldata->nColor_Argb_LowFreqColor = nDummy; }
			if( sVariable.Equals( "nLowFreq_ColorInOrderForColorRef" ) ) { nDummy = int.Parse( sValue );				globaldata->nLowFreq_ColorInOrderForColorRef = nDummy; }
			if( sVariable.Equals( "nColor_Argb_MidFreqColor" ) )		{ nDummy = int.Parse( sValue );				globaldata->nColor_Argb_MidFreqColor = nDummy; }
			if( sVariable.Equals( "nMidFreq_ColorInOrderForColorRef" ) ) { nDummy = int.Parse( sValue );				globaldata->nMidFreq_ColorInOrderForColorRef = nDummy; }
			if( sVariable.Equals( "nColor_Argb_HiFreqColor" ) )			{ nDummy = int.Parse( sValue );				globaldata->nColor_Argb_HiFreqColor = nDummy; }
			if( sVariable.Equals( "nHiFreq_ColorInOrderForColorRef" ) )	{ nDummy = int.Parse( sValue );				globaldata->nHiFreq_ColorInOrderForColorRef = nDummy; }
			if( sVariable.Equals( "nColor_Argb_BackgroundColor" ) )		{ nDummy = int.Parse( sValue );				globaldata->nColor_Argb_BackgroundColor = nDummy; }
			if( sVariable.Equals( "nBackground_ColorInOrderForColorRef" ) ) { nDummy = int.Parse( sValue );			globaldata->nBackground_ColorInOrderForColorRef = nDummy; }

			if( sVariable.Equals( "bTestPattern1" ) )                   { bDummy = bool.Parse( sValue );              globaldata->bTestPattern1 = bDummy; }
			if( sVariable.Equals( "bPatternCircles" ) )                 { bDummy = bool.Parse( sValue );              globaldata->bPatternCircles = bDummy; }
			if( sVariable.Equals( "bPatternRectangles"  ) )             { bDummy = bool.Parse( sValue );              globaldata->bPatternRectangles = bDummy; }
			if( sVariable.Equals( "bShowRangeSums" ) )                  { bDummy = bool.Parse( sValue );              globaldata->bShowRangeSums = bDummy; }
			if( sVariable.Equals( "bBasicAnalyzer" ) )					{ bDummy = bool.Parse( sValue );				globaldata->bBasicAnalyzer = bDummy; }
			if( sVariable.Equals( "bDraw3Bars" ) )						{ bDummy = bool.Parse( sValue );				globaldata->bDraw3Bars = bDummy; }
			if( sVariable.Equals( "bApplyRatios" ) )					{ bDummy = bool.Parse( sValue );				globaldata->bApplyRatios = bDummy; }
			if( sVariable.Equals( "bApplyLog" ) )						{ bDummy = bool.Parse( sValue );				globaldata->bApplyLog = bDummy; }
			if( sVariable.Equals( "bApplyThresholds" ) )				{ bDummy = bool.Parse( sValue );				globaldata->bApplyThresholds = bDummy; }
			if( sVariable.Equals( "bApplyLogToFreqValues" ) )			{ bDummy = bool.Parse( sValue );				globaldata->bApplyLogToFreqValues = bDummy; }
			if( sVariable.Equals( "bApplyLogToAvgFreqValues" ) )		{ bDummy = bool.Parse( sValue );				globaldata->bApplyLogToAvgFreqValues = bDummy; }

			if( sVariable.Equals( "nTimerValue" ) )						{ nDummy = int.Parse( sValue );				globaldata->nTimerValue = nDummy; }

			if( sVariable.Equals( "bIgnoreZeroValuesForAvg" ) )			{ bDummy = bool.Parse( sValue );	globaldata->bIgnoreZeroValuesForAvg = bDummy; }
			if( sVariable.Equals( "bAdjustSensitivity" ) )				{ bDummy = bool.Parse( sValue );	globaldata->bAdjustSensitivity = bDummy; }
			if( sVariable.Equals( "bAdjustThreshold" ) )				{ bDummy = bool.Parse( sValue );	globaldata->bAdjustThreshold = bDummy; }
			if( sVariable.Equals( "nCirclesNumLines" ) )				{ nDummy = int.Parse( sValue );	globaldata->nCirclesNumLines = nDummy; }
			if( sVariable.Equals( "nPenWidth" ) )						{ nDummy = int.Parse( sValue );	globaldata->nPenWidth = nDummy; }
			if( sVariable.Equals( "nCirclesChangeSeconds" ) )			{ nDummy = int.Parse( sValue );	globaldata->nCirclesChangeSeconds = nDummy; }
			if( sVariable.Equals( "bCirclesChange" ) )					{ bDummy = bool.Parse( sValue );	globaldata->bCirclesChange = bDummy; }


			if( sVariable.Equals( "nCirclesFalloff" ) )					{ nDummy = int.Parse( sValue );	globaldata->nCirclesFalloff = nDummy; }
			if( sVariable.Equals( "n3BarsFalloff" ) )					{ nDummy = int.Parse( sValue );	globaldata->n3BarsFalloff = nDummy; }
			if( sVariable.Equals( "nCardinalPenWidth" ) )				{ nDummy = int.Parse( sValue );	globaldata->nCardinalPenWidth = nDummy; }
			if( sVariable.Equals( "nCardinalFalloff" ) )				{ nDummy = int.Parse( sValue );	globaldata->nCardinalFalloff = nDummy; }
			if( sVariable.Equals( "nCardinalTension" ) )				{ nDummy = int.Parse( sValue );	globaldata->nCardinalTension = nDummy; }
			if( sVariable.Equals( "bPatternCardinal" ) )				{ bDummy = bool.Parse( sValue );	globaldata->bPatternCardinal = bDummy; }

			if( sVariable.Equals( "bPatternCardinalVertical" ) )		{ bDummy = bool.Parse( sValue );	globaldata->bPatternCardinalVertical = bDummy; }
			if( sVariable.Equals( "bPatternCardinalHorizontal" ) )		{ bDummy = bool.Parse( sValue );	globaldata->bPatternCardinalHorizontal = bDummy; }

			if( sVariable.Equals( "bPatternCircles3" ) )				{ bDummy = bool.Parse( sValue );	globaldata->bPatternCircles3 = bDummy; }
			if( sVariable.Equals( "nCircles3PenWidth" ) )				{ nDummy = int.Parse( sValue );	globaldata->nCircles3PenWidth = nDummy; }
			if( sVariable.Equals( "nCircles3Falloff" ) )				{ nDummy = int.Parse( sValue );	globaldata->nCircles3Falloff = nDummy; }

			if( sVariable.Equals( "bPatternPacMan" ) )				{ bDummy = bool.Parse( sValue );	globaldata->bPatternPacMan = bDummy; }
			if( sVariable.Equals( "bPatternPacManBullseye" ) )		{ bDummy = bool.Parse( sValue );	globaldata->bPatternPacManBullseye = bDummy; }
			if( sVariable.Equals( "nPacManFalloff" ) )				{ nDummy = int.Parse( sValue );	globaldata->nPacManFalloff = nDummy; }


			if( sVariable.Equals( "bTrinocularsSolid" ) )				{ bDummy = bool.Parse( sValue );	globaldata->bTrinocularsSolid = bDummy; }
			if( sVariable.Equals( "nTrinocularsSolidFalloff" ) )		{ nDummy = int.Parse( sValue );	globaldata->nTrinocularsSolidFalloff = nDummy; }

			if( sVariable.Equals( "bFadeInOut" ) )						{ bDummy = bool.Parse( sValue );	globaldata->bFadeInOut = bDummy; }
			if( sVariable.Equals( "nFadeInOutFalloff" ) )				{ nDummy = int.Parse( sValue );	globaldata->nFadeInOutFalloff = nDummy; }
			if( sVariable.Equals( "bHiFreqCompensation" ) )				{ bDummy = bool.Parse( sValue );	globaldata->bHiFreqCompensation = bDummy; }
			if( sVariable.Equals( "nHiFreqCompensation" ) )				{ nDummy = int.Parse( sValue );	globaldata->nHiFreqCompensation = nDummy; }

			if( sVariable.Equals( "bAnalyzer2" ) )						{ bDummy = bool.Parse( sValue );	globaldata->bAnalyzer2 = bDummy; }
			if( sVariable.Equals( "nAnalyzer2BarsPerLowRange" ) )		{ nDummy = int.Parse( sValue );	globaldata->nAnalyzer2BarsPerLowRange = nDummy; }
			if( sVariable.Equals( "nBetterAnalyzerFalloff" ) )			{ nDummy = int.Parse( sValue );	globaldata->nBetterAnalyzerFalloff = nDummy; }
		}

		private int loadSettingsFromFile()
		{
			int nStatus = 0;
			int nLoop;

			return( nStatus );
		}

		private unsafe void loadFromFile_Click( object sender, System.EventArgs e )
		{
			// After loading, raise the redraw flag and refresh each settings dialog from the
			// global data. A dialog is refreshed only once its own init flag shows it has read the
			// global data, because dialogs that have not finished initializing must not be
			// touched.
			Module1.iry( globaldata );
		   	globaldata->bRedrawNow = true; 
				
			if( globaldata->bCircsInitGlobalDataCompleted == true ) gpc.SetValuesFromGlobalData();

			if( globaldata->bCirc6InitGlobalDataCompleted == true ) circlesdlg.SetValuesFromGlobalData();
			if( globaldata->b3BarsInitGlobalDataCompleted == true ) threebarsdlg.SetValuesFromGlobalData();
			if( globaldata->bAlmostAPopeInitGlobalDataCompleted == true ) almostpopedlg.SetValuesFromGlobalData();
			if( globaldata->bBetterAnalyzerInitGlobalDataCompleted == true ) betteranalyzerdlg.SetValuesFromGlobalData();
			if( globaldata->bFadeInitGlobalDataCompleted == true ) fadedlg.SetValuesFromGlobalData();
			if( globaldata->bPacManInitGlobalDataCompleted == true ) pacmandlg.SetValuesFromGlobalData();

			if( globaldata->bTrinocularsInitGlobalDataCompleted == true ) trinocularsdlg.SetValuesFromGlobalData();
			if( globaldata->bSlideShowInitGlobalDataCompleted == true ) slideshowdlg.SetValuesFromGlobalData();
		}

		private unsafe void loadFromRegistry_Click( object sender, System.EventArgs e )
		{
			StatusMsg( "Loading configuration params from registry." );
			int nStatus;
			nStatus = Module1.iru( globaldata );
		   	globaldata->bRedrawNow = true; 

			// The pause keeps the status message visible before it is replaced by the DONE
			// message.
			System.Threading.Thread.Sleep( 500 );
			StatusMsg( "Loading configuration params from registry...DONE!" );
				
			if( globaldata->bCircsInitGlobalDataCompleted == true ) gpc.SetValuesFromGlobalData();

			if( globaldata->bCirc6InitGlobalDataCompleted == true ) circlesdlg.SetValuesFromGlobalData();
			if( globaldata->b3BarsInitGlobalDataCompleted == true ) threebarsdlg.SetValuesFromGlobalData();
			if( globaldata->bAlmostAPopeInitGlobalDataCompleted == true ) almostpopedlg.SetValuesFromGlobalData();
			if( globaldata->bBetterAnalyzerInitGlobalDataCompleted == true ) betteranalyzerdlg.SetValuesFromGlobalData();
			if( globaldata->bFadeInitGlobalDataCompleted == true ) fadedlg.SetValuesFromGlobalData();
			if( globaldata->bPacManInitGlobalDataCompleted == true ) pacmandlg.SetValuesFromGlobalData();

			if( globaldata->bTrinocularsInitGlobalDataCompleted == true ) trinocularsdlg.SetValuesFromGlobalData();
			if( globaldata->bSlideShowInitGlobalDataCompleted == true ) slideshowdlg.SetValuesFromGlobalData();
		}


		/// <summary>
		/// Starts the timer. When drawing into the media player is requested, the form's original
		/// bounds are saved, the form is moved to a region one desktop-width to the right of the
		/// virtual screen, and a modal proxy dialog is shown.
		/// </summary>
		private void startMeUp(object sender, System.EventArgs e)
		{
			labelConditions.Visible = false;

			StartTimer();

			if( bDrawInMediaPlayer == true )
			{
				Rectangle rectDesktop;
				System.Drawing.Point p;

				p = Location;
				nMainWindowOriginalX = p.X;
				p = Location;
				nMainWindowOriginalY = p.Y;
				nMainWindowOriginalWidth = Width;
				nMainWindowOriginalHeight = Height;
				rectDesktop = SystemInformation.VirtualScreen;
				this.rectDesktop = rectDesktop;
				// This SetBounds places the form off the visible desktop while the proxy dialog
				// runs.
				this.SetBounds( this.rectDesktop.Width, 0, this.rectDesktop.Width, this.rectDesktop.Height );
				proxydlg = new ProxyDialog();
				proxydlg.ShowDialog();  // modal dialog
				// Runs only after the modal dialog closes, putting the form back where it was.
				this.SetBounds( nMainWindowOriginalX, nMainWindowOriginalY, nMainWindowOriginalWidth, nMainWindowOriginalHeight );

				// The media-player path runs once; afterwards drawing happens in this form.
				bDrawHere = true;
				bDrawInMediaPlayer = false;
			}
		}



		private void startToolStripMenuItem_Click(object sender, System.EventArgs e)
		{

		}

		private void stopToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			buttonStopTimer_Click( sender, e );
		}



		/// <summary>
		/// Toggles pause through the checkbox so the menu and the testing checkbox stay in step.
		/// The paused label is shown and hidden along with it.
		/// </summary>
		private void pauseToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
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
			this.toolStripStatusLabel1.Text = szMessage;
			Msg( szMessage );
		}


		/// <summary>
		/// Both branches must list the same controls, or a control would stay visible or hidden
		/// after toggling.
		/// </summary>
		private unsafe void toolStripShowTestingControls_Click( object sender, System.EventArgs e )
		{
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

		/// <summary>
		/// Clicking the form resets the settings and forces the graph to be rebuilt. The null check
		/// on stats guards against clicks that arrive before the stats are set up.
		/// </summary>
		private unsafe void Form1_Click(object sender, System.EventArgs e)
		{
			if( stats != null )  
			{
				ResetSettings();
				stats->bGraphReinitializationRequired = true;
			}
		}

		private unsafe void buttonTest_Click(object sender, System.EventArgs e)
		{
			int n;
			System.IntPtr test;
			void* zzz;

			// Fetches the now-playing window handle and makes a Graphics from that handle, so
			// drawing can go to that window.
			n = Module1.isg( dllinterface );
			zzz = dllinterface->hwndNowPlayingWindow;
			test = new System.IntPtr( zzz );
			gNowPlaying = Graphics.FromHwnd( test );
		}


		private unsafe void MenuItemCircles_Click(object sender, System.EventArgs e)
		{

			if( globaldata->bDrawCircles == true )
			{
				globaldata->bDrawCircles = false;
				StatusMsg( "Circles off" );
			}
			else
			{
				globaldata->bDrawCircles = true;
				StatusMsg( "Circles on" );
			}
			if( globaldata->bCircsInitGlobalDataCompleted == true ) gpc.SetValuesFromGlobalData();

			globaldata->bRedrawNow = true;
			MenuItemCircles.Checked = globaldata->bDrawCircles;
		}

		private unsafe void MenuItemBars_Click(object sender, System.EventArgs e)
		{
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
			if( globaldata->bCircsInitGlobalDataCompleted == true ) gpc.SetValuesFromGlobalData();
		}

		/// <summary>
		/// Syncs each menu check mark with the global flags when the menu opens. Each parent item
		/// is checked when any of its sub-patterns is on.
		/// </summary>
		private unsafe void visualizationToDisplayToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SlideShowtoolStripMenuItem.Checked = globaldata->bDrawSlideShow;

			MenuItemBars.Checked = globaldata->bDraw3Bars;
			MenuItemCircles.Checked = globaldata->bDrawCircles;
			MenuItemAnalyzer.Checked = globaldata->bBasicAnalyzer;

			// gd and globaldata are both used in this file to read the same settings fields.
			fadeInAndOutToolStripMenuItem.Checked = gd->bFadeInOut;
			toolStripMenuItemAnalyzer2.Checked = globaldata->bAnalyzer2;

			CardinalVerticalMenuItem.Checked = globaldata->bPatternCardinalVertical;
			CardinalHorizontalMenuItem.Checked = globaldata->bPatternCardinalHorizontal;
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
			if( globaldata->bCircsInitGlobalDataCompleted == true ) gpc.SetValuesFromGlobalData();
		}


		private void almostAPopeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			almostAPopeToolStripMenuItem.CheckOnClick = false;
		}

		/// <summary>
		/// Each of these handlers copies the menu's own check state into the flag rather than
		/// flipping the flag, so they rely on CheckOnClick having already toggled the item.
		/// </summary>
		private unsafe void CardinalVerticalMenuItem_Click(object sender, System.EventArgs e)
		{
			gd->bPatternCardinalVertical = CardinalVerticalMenuItem.Checked;
			gd->bRedrawNow = true;
			if( gd->bCircsInitGlobalDataCompleted == true ) gpc.SetValuesFromGlobalData();
		}

		private unsafe void CardinalHorizontalMenuItem_Click(object sender, System.EventArgs e)
		{
			gd->bPatternCardinalHorizontal = CardinalHorizontalMenuItem.Checked;
			gd->bRedrawNow = true;
			if( gd->bCircsInitGlobalDataCompleted == true ) gpc.SetValuesFromGlobalData();
		}

		private unsafe void ToolStripMenuItemTrinocularsStandard_Click(object sender, System.EventArgs e)
		{
			gd->bPatternCircles3 = ToolStripMenuItemTrinocularsStandard.Checked;
			gd->bRedrawNow = true;
			if( gd->bCircsInitGlobalDataCompleted == true ) gpc.SetValuesFromGlobalData();
		}

		private void standardToolStripMenuItem_Click(object sender, System.EventArgs e)
		{

		}
	}
}
