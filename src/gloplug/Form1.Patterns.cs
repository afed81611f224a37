/*
 * Runs a slide show of frequency-band patterns and draws three of them. On a timer, DrawSlideShow
 * makes a weighted random choice of which checked patterns to show, together with fresh colours
 * and pen settings. It keeps those picks in form fields that DrawSlideShowSelections reads on
 * every call, so the same selection is redrawn from frame to frame until the next change.
 * DrawCircles, Draw3Bars and DrawCardinalHorizontal each run the same statistics stages over the
 * shared stats and globaldata blocks before drawing. Each also keeps a peak-hold level in
 * globaldata that drops by a falloff amount per call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace gloplug
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		// ----------------------------------------------------------------------------------------------------
		private unsafe void DrawSlideShow(Graphics graphics)
		{
			// Every change step needs the number of checked patterns with a weight above zero, both
			// to stop when there is none and to cap how many patterns one step may turn on; a
			// pattern of weight zero has an empty range that no draw can land on.
			int i;
			int nCheckedCountSlideShow = 0;
			int nSlideShowTempCounter;
			int nSlideShowTempCounter2;
			
			nCheckedCountSlideShow = 0;
			unsafe {
				if (globaldata->bSSFadeInOut && globaldata->nSSFadeInOutWeight > 0)
				    {nCheckedCountSlideShow = nCheckedCountSlideShow + 1;}
				if (globaldata->bSSPacmanStandard && globaldata->nSSPacmanStandardWeight > 0)
				    {nCheckedCountSlideShow = nCheckedCountSlideShow + 1;}
				if (globaldata->bSSPacmanBullseye && globaldata->nSSPacmanBullseyeWeight > 0)
				    {nCheckedCountSlideShow = nCheckedCountSlideShow + 1;}
				if (globaldata->bSSTrinocularsStandard && globaldata->nSSTrinocularsStandardWeight > 0)
				    {nCheckedCountSlideShow = nCheckedCountSlideShow + 1;}
				if (globaldata->bSSTrinocularsSolid && globaldata->nSSTrinocularsSolidWeight > 0)
				    {nCheckedCountSlideShow = nCheckedCountSlideShow + 1;}
				if (globaldata->bSSCircles && globaldata->nSSCirclesWeight > 0)
				    {nCheckedCountSlideShow = nCheckedCountSlideShow + 1;}
				if (globaldata->bSS3Bars && globaldata->nSS3BarsWeight > 0)
				    {nCheckedCountSlideShow = nCheckedCountSlideShow + 1;}
				if (globaldata->bSSPopeVertical && globaldata->nSSPopeVerticalWeight > 0)
				    {nCheckedCountSlideShow = nCheckedCountSlideShow + 1;}
				if (globaldata->bSSPopeHorizontal && globaldata->nSSPopeHorizontalWeight > 0)
				    {nCheckedCountSlideShow = nCheckedCountSlideShow + 1;}
				if (globaldata->bSSBetterAnalyzer && globaldata->nSSBetterAnalyzerWeight > 0)
				    {nCheckedCountSlideShow = nCheckedCountSlideShow + 1;}
			}
			
			// With nothing to pick from, the method returns before drawing, so no slide-show
			// pattern appears this frame and the earlier picks are not redrawn.
			if (nCheckedCountSlideShow == 0) {
				StatusMsg("SlideShow selected but no Patterns are selected!");
				return;
			}

			// The flag is cleared first so it is true only in a call where the timer has just run
			// out; nSlideShowLastTime carries the time of the last change between calls.
			bSlideShowChange = false;
			nSlideShowThisTime = (int) Module1.GetTickCount();
			unsafe {
				// The duration is in seconds and the tick count is in milliseconds. For example,
				// with a duration of 10, a change happens once more than 10000 ms have passed
				// since the last change time, also across the tick count's wrap.
				if ((uint)(nSlideShowThisTime - nSlideShowLastTime) > globaldata->nSlideShowSeconds * 1000) {
				    nSlideShowLastTime = nSlideShowThisTime;
				    bSlideShowChange = true;
				}
			}
			
			// Between changes, the picks, colours and parameters from the last change are drawn
			// again unchanged.
			if (bSlideShowChange == false) {
				DrawSlideShowSelections(graphics);
				return;
			}
			
			unsafe {
				// With bSSVaryColors on, each band gets a new random colour per change; otherwise
				// the fixed band colours from globaldata are used.
				if (globaldata->bSSVaryColors)
				{
				    // The OR sets the alpha and red bytes to 255 and the AND clears green, so the
				    // low colour is always opaque with full red and only its blue byte random.
				    nSS_ArgbLow = GetRandomInt(1, 16777215);
				    nSS_ArgbLow = nSS_ArgbLow | (-65536);
				    nSS_ArgbLow = nSS_ArgbLow & (-65281);
				    
				    // Same scheme for the mid colour: alpha and green forced to 255, blue cleared,
				    // red random.
				    nSS_ArgbMid = GetRandomInt(1, 16777215);
				    nSS_ArgbMid = nSS_ArgbMid | (-16711936);
				    nSS_ArgbMid = nSS_ArgbMid & (-256);
				    
				    // Same scheme for the high colour: alpha and blue forced to 255, red cleared,
				    // green random.
				    nSS_ArgbHi = GetRandomInt(1, 16777215);
				    nSS_ArgbHi = nSS_ArgbHi | (-16776961);
				    nSS_ArgbHi = nSS_ArgbHi & (-16711681);
				} else {
				    nSS_ArgbLow = globaldata->argbLowFreqColor;
				    nSS_ArgbMid = globaldata->argbMidFreqColor;
				    nSS_ArgbHi = globaldata->argbHiFreqColor;
				}
				
				// Each per-pattern setting is drawn once per change from its low/high range,
				// inclusive at both ends; a low above the high yields the high.
				nLocalSSCirclesLines = GetRandomInt(globaldata->nSSCirclesNumLinesLow, globaldata->nSSCirclesNumLinesHi);
				nLocalSSCirclesPenWidth = GetRandomInt(globaldata->nSSCirclesPenWidthLow, globaldata->nSSCirclesPenWidthHi);
				nLocalSS3BarsPenWidth = GetRandomInt(globaldata->nSS3BarsPenWidthLow, globaldata->nSS3BarsPenWidthHi);
				nLocalSSPopeVerticalPenWidth = GetRandomInt(globaldata->nSSPopeVerticalPenWidthLow, globaldata->nSSPopeVerticalPenWidthHi);
				nLocalSSPopeVerticalTension = GetRandomInt(globaldata->nSSPopeVerticalTensionLow, globaldata->nSSPopeVerticalTensionHi);
				nLocalSSPopeHorizontalPenWidth = GetRandomInt(globaldata->nSSPopeHorizontalPenWidthLow, globaldata->nSSPopeHorizontalPenWidthHi);
				nLocalSSPopeHorizontalTension = GetRandomInt(globaldata->nSSPopeHorizontalTensionLow, globaldata->nSSPopeHorizontalTensionHi);
				nLocalSSBetterAnalyzerBars = GetRandomInt(globaldata->nSSBetterAnalyzerNumBarsLow, globaldata->nSSBetterAnalyzerNumBarsHi);
				
				nSlideShowTempCounter2 = globaldata->nSlideShowPatternCount;
			}
			
			// The number of patterns to turn on is capped by the number of eligible patterns,
			// otherwise the draw loop below could never find enough distinct ones and would not
			// end. For example, a setting of 5 with 3 eligible patterns gives a cap of 3, and a
			// count from 1 to 3 is then drawn.
			if (nSlideShowTempCounter2 > nCheckedCountSlideShow) {
				nSlideShowTempCounter2 = nCheckedCountSlideShow;
			}
			
			nSlideShowTempCounter = GetRandomInt(1, nSlideShowTempCounter2);
			StatusMsg("Changing Slide Show patterns at " + nSlideShowThisTime + " Count=" + nSlideShowTempCounter + " of " + globaldata->nSlideShowPatternCount + ", checked=" + nCheckedCountSlideShow);
			
			i = 0;
			int nFadeInOutMax = -1;
			int nFadeInOutMin = -1;
			int nPatternPacManMax = -1;
			int nPatternPacManMin = -1;
			int nPatternPacManBullseyeMax = -1;
			int nPatternPacManBullseyeMin = -1;
			int nPatternCircles3Max = -1;
			int nPatternCircles3Min = -1;
			int nTrinocularsSolidMax = -1;
			int nTrinocularsSolidMin = -1;
			int nPatternCirclesMax = -1;
			int nPatternCirclesMin = -1;
			int nDraw3BarsMax = -1;
			int nDraw3BarsMin = -1;
			int nPatternCardinalVerticalMax = -1;
			int nPatternCardinalVerticalMin = -1;
			int nPatternCardinalHorizontalMax = -1;
			int nPatternCardinalHorizontalMin = -1;
			int nAnalyzer2Max = -1;
			int nAnalyzer2Min = -1;
			
			// All picks are cleared so only the ones drawn in this change are shown.
			bLocalSSFadeInOut = false;
			bLocalSSPatternPacMan = false;
			bLocalSSPatternPacManBullseye = false;
			bLocalSSPatternCircles3 = false;
			bLocalSSTrinocularsSolid = false;
			bLocalSSPatternCircles = false;
			bLocalSSDraw3Bars = false;
			bLocalSSPatternCardinalVertical = false;
			bLocalSSPatternCardinalHorizontal = false;
			bLocalSSAnalyzer2 = false;
			unsafe {
				// Each checked pattern gets a run of consecutive numbers as long as its weight,
				// laid end to end from 1, and i ends as the total weight. For example, 3Bars with
				// weight 2 and Circles with weight 3 give 1..2 and 3..5, and i = 5. Unchecked
				// patterns keep -1 bounds, which no draw from 1 up can match.
				if (globaldata->bSS3Bars)
				{
				    nDraw3BarsMin = i + 1;
				    i = i + globaldata->nSS3BarsWeight;
				    nDraw3BarsMax = i;
				}
				
				if (globaldata->bSSCircles)
				{
				    nPatternCirclesMin = i + 1;
				    i = i + globaldata->nSSCirclesWeight;
				    nPatternCirclesMax = i;
				}
				
				if (globaldata->bSSBetterAnalyzer)
				{
				    nAnalyzer2Min = i + 1;
				    i = i + globaldata->nSSBetterAnalyzerWeight;
				    nAnalyzer2Max = i;
				}
				
				if (globaldata->bSSPopeVertical)
				{
				    nPatternCardinalVerticalMin = i + 1;
				    i = i + globaldata->nSSPopeVerticalWeight;
				    nPatternCardinalVerticalMax = i;
				}
				
				if (globaldata->bSSPopeHorizontal)
				{
				    nPatternCardinalHorizontalMin = i + 1;
				    i = i + globaldata->nSSPopeHorizontalWeight;
				    nPatternCardinalHorizontalMax = i;
				}
				
				if (globaldata->bSSPacmanStandard)
				{
				    nPatternPacManMin = i + 1;
				    i = i + globaldata->nSSPacmanStandardWeight;
				    nPatternPacManMax = i;
				}
				
				if (globaldata->bSSPacmanBullseye)
				{
				    nPatternPacManBullseyeMin = i + 1;
				    i = i + globaldata->nSSPacmanBullseyeWeight;
				    nPatternPacManBullseyeMax = i;
				}
				
				if (globaldata->bSSTrinocularsSolid)
				{
				    nTrinocularsSolidMin = i + 1;
				    i = i + globaldata->nSSTrinocularsSolidWeight;
				    nTrinocularsSolidMax = i;
				}
				
				if (globaldata->bSSTrinocularsStandard)
				{
				    nPatternCircles3Min = i + 1;
				    i = i + globaldata->nSSTrinocularsStandardWeight;
				    nPatternCircles3Max = i;
				}
				
				if (globaldata->bSSFadeInOut)
				{
				    nFadeInOutMin = i + 1;
				    i = i + globaldata->nSSFadeInOutWeight;
				    nFadeInOutMax = i;
				}
				
				// Signals through the shared globaldata block that a new selection was made.
				globaldata->bSSPatternsChanged = 1;
			}
			
			nSlideShowTempCounter2 = 0;
			// Draws numbers from 1 to the total weight until the chosen count of distinct patterns
			// is on, so heavier patterns are more likely to be picked. A hit sets that pattern's
			// Max to -1, so its range can no longer match and a later draw landing there is spent
			// without effect. Because the ranges do not overlap, at most one branch matches per
			// draw.
			do {
				nSlideShowTempCounter2 = GetRandomInt(1, i);
				
				if ((nSlideShowTempCounter2 <= nFadeInOutMax)  &&  (nSlideShowTempCounter2 >= nFadeInOutMin)) {
				    bLocalSSFadeInOut = true;
				    nFadeInOutMax = -1;
				    nSlideShowTempCounter--;
				
				} else if ((nSlideShowTempCounter2 <= nPatternPacManMax)  &&  (nSlideShowTempCounter2 >= nPatternPacManMin)) {
				    bLocalSSPatternPacMan = true;
				    nPatternPacManMax = -1;
				    nSlideShowTempCounter--;
				
				} else if ((nSlideShowTempCounter2 <= nPatternPacManBullseyeMax)  &&  (nSlideShowTempCounter2 >= nPatternPacManBullseyeMin)) {
				    bLocalSSPatternPacManBullseye = true;
				    nPatternPacManBullseyeMax = -1;
				    nSlideShowTempCounter--;
				
				} else if ((nSlideShowTempCounter2 <= nPatternCircles3Max)  &&  (nSlideShowTempCounter2 >= nPatternCircles3Min)) {
				    bLocalSSPatternCircles3 = true;
				    nPatternCircles3Max = -1;
				    nSlideShowTempCounter--;
				
				} else if ((nSlideShowTempCounter2 <= nTrinocularsSolidMax)  &&  (nSlideShowTempCounter2 >= nTrinocularsSolidMin)) {
				    bLocalSSTrinocularsSolid = true;
				    nTrinocularsSolidMax = -1;
				    nSlideShowTempCounter--;
				
				} else if ((nSlideShowTempCounter2 <= nPatternCirclesMax)  &&  (nSlideShowTempCounter2 >= nPatternCirclesMin)) {
				    bLocalSSPatternCircles = true;
				    nPatternCirclesMax = -1;
				    nSlideShowTempCounter--;
				
				} else if ((nSlideShowTempCounter2 <= nDraw3BarsMax)  &&  (nSlideShowTempCounter2 >= nDraw3BarsMin)) {
				    bLocalSSDraw3Bars = true;
				    nDraw3BarsMax = -1;
				    nSlideShowTempCounter--;
				
				} else if ((nSlideShowTempCounter2 <= nPatternCardinalVerticalMax)  &&  (nSlideShowTempCounter2 >= nPatternCardinalVerticalMin)) {
				    bLocalSSPatternCardinalVertical = true;
				    nPatternCardinalVerticalMax = -1;
				    nSlideShowTempCounter--;
				
				} else if ((nSlideShowTempCounter2 <= nPatternCardinalHorizontalMax)  &&  (nSlideShowTempCounter2 >= nPatternCardinalHorizontalMin)) {
				    bLocalSSPatternCardinalHorizontal = true;
				    nPatternCardinalHorizontalMax = -1;
				    nSlideShowTempCounter--;
				
				} else if ((nSlideShowTempCounter2 <= nAnalyzer2Max)  &&  (nSlideShowTempCounter2 >= nAnalyzer2Min)) {
				    bLocalSSAnalyzer2 = true;
				    nAnalyzer2Max = -1;
				    nSlideShowTempCounter--;
				}
			} while (nSlideShowTempCounter > 0);
			
			DrawSlideShowSelections(graphics);
		}

		// ----------------------------------------------------------------------------------------------------
		private int GetRandomInt(int nLow, int nHi)
		{
			// Both bounds are inclusive; an inverted range returns nHi instead of reaching
			// Random.Next, which throws when its minimum is above its maximum.
			if (nLow > nHi)
				return nHi;
			// Random.Next excludes its upper bound, hence nHi + 1; for (1, 3) it returns 1, 2 or
			// 3.
			return randDotNet.Next(nLow, nHi + 1);
		}

		// ----------------------------------------------------------------------------------------------------
		private void DrawSlideShowSelections(Graphics graphics)
		{
			// Runs on every slide-show frame with the colours and parameters kept from the last
			// change; the calls are made in a fixed order, so later patterns paint over earlier
			// ones where they overlap.
			if (bLocalSSFadeInOut) {DrawFadeInOut(graphics, nSS_ArgbLow, nSS_ArgbMid, nSS_ArgbHi);}
			if (bLocalSSPatternPacMan) {DrawPacMan(graphics, nSS_ArgbLow, nSS_ArgbMid, nSS_ArgbHi);}
			if (bLocalSSPatternPacManBullseye) {DrawPacManBullseye(graphics, nSS_ArgbLow, nSS_ArgbMid, nSS_ArgbHi);}
			if (bLocalSSPatternCircles3) {DrawCircles3(graphics, nSS_ArgbLow, nSS_ArgbMid, nSS_ArgbHi);}
			if (bLocalSSTrinocularsSolid) {DrawTrinocularsSolid(graphics, nSS_ArgbLow, nSS_ArgbMid, nSS_ArgbHi);}
			
			if (bLocalSSPatternCircles) {DrawCircles(graphics, nLocalSSCirclesLines, nLocalSSCirclesPenWidth, nSS_ArgbLow, nSS_ArgbMid, nSS_ArgbHi);}
			
			if (bLocalSSDraw3Bars) {Draw3Bars(graphics, nLocalSS3BarsPenWidth, nSS_ArgbLow, nSS_ArgbMid, nSS_ArgbHi);}

			if (bLocalSSPatternCardinalVertical) {DrawCardinalVertical(graphics, nLocalSSPopeVerticalPenWidth, nLocalSSPopeVerticalTension, nSS_ArgbLow, nSS_ArgbMid, nSS_ArgbHi);}
			
			if (bLocalSSPatternCardinalHorizontal) {DrawCardinalHorizontal(graphics, nLocalSSPopeHorizontalPenWidth, nLocalSSPopeHorizontalTension, nSS_ArgbLow, nSS_ArgbMid, nSS_ArgbHi);}
			
			if (bLocalSSAnalyzer2) {DrawAnalyzer2(graphics, nLocalSSBetterAnalyzerBars, nSS_ArgbLow, nSS_ArgbMid, nSS_ArgbHi);}
		}

		// ----------------------------------------------------------------------------------------------------
		private unsafe void DrawCircles(Graphics graphics, int nLinesPassed, int nPenWidthPassed, int nArgbLow, int nArgbMid, int nArgbHi)
		{
			// only called in Circles mode
			
			// individually draw the segments to be able to make each line different color
			
			int nPoint;
			float dblLastX;
			float dblCurrentX;
			float dblCurrentY;
			float dblTopRightY;
			float dblBottomRightX;
			float dblBottomRightY;
			float dblBottomLeftX;
			float dblBottomLeftY;
			int nPointY;
			int nPointX;
			int nOffsetCircles = 60;
			double dblX;
			int nLineWidth;
			int nLines = nLinesPassed;
			float nPenWidth = nPenWidthPassed;
			int nTempA;
			int nWidth1;
			int nTempPointX;
			int nTempPointY;
			int nTempRadius = 0;
			
			nPointX = stats->gDrawAreaWidth / 2;
			nPointY = stats->gDrawAreaHeight / 2;
			
			// The radius is half of the smaller side less two 60 px margins; an 800 by 600 area
			// gives (600 - 120) / 2 = 240. The early return below checks the width before halving.
			if (stats->gDrawAreaWidth < stats->gDrawAreaHeight) {
				nLineWidth = stats->gDrawAreaWidth - (nOffsetCircles * 2);
			} else {
				nLineWidth = stats->gDrawAreaHeight - (nOffsetCircles * 2);
			}
			
			if (nLineWidth < 10) {return ;}
			//screen too small for offset
			
			nLineWidth = nLineWidth / 2;
			
			StatsInitializeForDrawing();
			// With bCirclesChange on, a sample-and-hold timer requests new chord positions once
			// more than nCirclesChangeSeconds * 1000 ms have passed since the last request.
			if (*(&globaldata->bCirclesChange))
			{
				*(&globaldata->nSampleAndHoldNow) = (int) Module1.GetTickCount();
				if (*(&globaldata->nSampleAndHoldNow) > *(&globaldata->nSampleAndHoldThen) + *(&globaldata->nCirclesChangeSeconds) * 1000)
				{
					*(&globaldata->nSampleAndHoldThen) = *(&globaldata->nSampleAndHoldNow);
					stats->gSampleAndHoldUpdate = 1;
				}
			}
			
			// Chords are re-picked only while the update flag is non-zero, and clearing it keeps
			// them fixed until it is set again.
			if (stats->gSampleAndHoldUpdate != 0)
			{
				// Called with the centre x and the radius; the loops below read their x positions
				// from gCirclesLow, gCirclesMid and gCirclesHi.
				Module1.StatsPickChords(stats, nPointX, nLineWidth);
				stats->gSampleAndHoldUpdate = 0;
			}
			
			// The optional stages run in a fixed order, and averages are recomputed after each
			// stage that changes the values, so the next stage and the sensitivity step see
			// current averages; the last log stage is not followed by a recompute.
			if (*(&globaldata->bApplyThresholds) != 0)
			{
				StatsApplyThresholds();
			}
			
			StatsComputeAverages();
			
			if (*(&globaldata->bApplyRatios) != 0)
			{
				StatsApplyRatios();
				StatsComputeAverages();
			}
			
			if (*(&globaldata->bApplyLog) != 0)
			{
				StatsApplyLog();
				StatsComputeAverages();
			}
			
			if (*(&globaldata->bApplyLogToFreqValues) != 0)
			{
				StatsApplyLogToFreqValues();
				StatsComputeAverages();
			}
			
			if (*(&globaldata->bApplyLogToAvgFreqValues) != 0)
			{
				StatsApplyLogToAvgFreqValues();
			}
			
			// Scales the band averages against the radius, so that the levels read below can be
			// taken as a fraction of it.
			StatsApplySensitivitiesToAveragesForCircles(nLineWidth);
			
			myPenGlobal.Width = nPenWidth;
			unsafe {
				Color myGreenLowFilter;
				Color myBlueLowFilter;
				
				myGreenLowFilter = Color.FromArgb(nArgbLow);
				myPenGlobal.Color = myGreenLowFilter;
				
				myPenGlobal.Width = nPenWidth;
				//add for loop to draw the lines
				for (nPoint = 0; nPoint < nLines; nPoint++)
				{
				    // Each line starts on the circle's upper edge above x: y = centre - sqrt(r² -
				    // (cx - x)²). With r = 100, cx = 300 and x = 240, the offset is sqrt(10000 -
				    // 3600) = 80, so the point is 80 px above the centre.
				    nTempA = stats->gCirclesLow[nPoint];
				    dblLastX = (float) (nTempA + 0);
				    nWidth1 = nPointX - nTempA;
				    dblTopRightY = (float) (Math.Sqrt(((double) nLineWidth * (double) nLineWidth) - ((double) nWidth1 * (double) nWidth1)));
				    dblTopRightY = (float) (nPointY - (double) dblTopRightY);
				    // The band level is set on the first line and reused for every line of the
				    // band. It holds the peak: if last call's value less nCirclesFalloff is
				    // larger, that is used instead. With a stored 80, a falloff of 5 and a new
				    // average of 50, the level is 75, and 75 is stored for the next call.
				    if (nPoint == 0)
				    {
				    	nTempRadius = stats->tmpVerAverage;
				    	if (globaldata->nBlackTriangleRadiusOverride3B - globaldata->nCirclesFalloff > nTempRadius)
				    		{nTempRadius = globaldata->nBlackTriangleRadiusOverride3B - globaldata->nCirclesFalloff;}
				    	globaldata->nBlackTriangleRadiusOverride3B = nTempRadius;
				    }
				    dblCurrentX = (float) (nTempRadius + 0);
				    // The level as a fraction of the radius moves the end point that far from the
				    // edge toward the centre; a level of 50 on a radius of 100 ends the line
				    // halfway, and a level equal to the radius reaches the centre.
				    dblX = (float) ((double) dblCurrentX / nLineWidth);
				    dblCurrentX = (float) (dblLastX + (dblX * ((double) nPointX - dblLastX)));
				    dblCurrentY = (float) (dblTopRightY + (dblX * ((double) nPointY - dblTopRightY)));
				    if (globaldata->bDisableLow == 0)
				    {
				    	graphics.DrawLine(myPenGlobal, dblLastX, dblTopRightY, dblCurrentX, dblCurrentY);
				    }
				    // get the mirror of these points
				    if (dblLastX < nPointX)
				    {
				    	// This and the else branch both give the point reflected through the
				    	// centre, 2 * centre - coordinate, so the second line is the first turned
				    	// by 180 degrees.
				    	dblBottomRightX = (float) (nPointX + ((double) nPointX - dblLastX));
				    	dblBottomLeftX = (float) (nPointX + ((double) nPointX - dblCurrentX));
				    	dblBottomRightY = (float) (nPointY + ((double) nPointY - dblTopRightY));
				    	dblBottomLeftY = (float) (nPointY + ((double) nPointY - dblCurrentY));
				    } else
				    {
				    	dblBottomRightX = (float) (nPointX - ((double) dblLastX - nPointX));
				    	dblBottomLeftX = (float) (nPointX - ((double) dblCurrentX - nPointX));
				    	dblBottomRightY = (float) (nPointY + ((double) nPointY - dblTopRightY));
				    	dblBottomLeftY = (float) (nPointY + ((double) nPointY - dblCurrentY));
				    }
				    if (globaldata->bDisableLow == 0)
				    {
				    	graphics.DrawLine(myPenGlobal, dblBottomRightX, dblBottomRightY, dblBottomLeftX, dblBottomLeftY);
				    }
				}
				
				// The mid and high bands repeat the low-band steps with their own chord positions,
				// averages and peak-hold fields, each drawn only when its band is not disabled.
				myPenGlobal.Color = Color.FromArgb(nArgbMid);
				myPenGlobal.Width = nPenWidth;
				for (nPoint = 0; nPoint < nLines; nPoint++)
				{
				    nTempA = stats->gCirclesMid[nPoint];
				    dblLastX = (float) (nTempA + 0);
				    nWidth1 = nPointX - nTempA;
				    dblTopRightY = (float) (Math.Sqrt(((double) nLineWidth * (double) nLineWidth) - ((double) nWidth1 * (double) nWidth1)));
				    dblTopRightY = (float) (nPointY - (double) dblTopRightY);
				    if (nPoint == 0)
				    {
				    	nTempRadius = stats->tmpHorAverage;
				    	if (globaldata->nBlackTriangleRadiusOverride3C - globaldata->nCirclesFalloff > nTempRadius)
				    		{nTempRadius = globaldata->nBlackTriangleRadiusOverride3C - globaldata->nCirclesFalloff;}
				    	globaldata->nBlackTriangleRadiusOverride3C = nTempRadius;
				    }
				    dblCurrentX = (float) (nTempRadius + 0);
				    dblX = (float) ((double) dblCurrentX / nLineWidth);
				    dblCurrentX = (float) (dblLastX + (dblX * ((double) nPointX - dblLastX)));
				    dblCurrentY = (float) (dblTopRightY + (dblX * ((double) nPointY - dblTopRightY)));
				    if (globaldata->bDisableMid == 0) {graphics.DrawLine(myPenGlobal, dblLastX, dblTopRightY, dblCurrentX, dblCurrentY);}
				    // get the mirror of these points
				    if (dblLastX < nPointX)
				    {
				    	dblBottomRightX = (float) (nPointX + ((double) nPointX - dblLastX));
				    	dblBottomLeftX = (float) (nPointX + ((double) nPointX - dblCurrentX));
				    	dblBottomRightY = (float) (nPointY + ((double) nPointY - dblTopRightY));
				    	dblBottomLeftY = (float) (nPointY + ((double) nPointY - dblCurrentY));
				    } else
				    {
				    	dblBottomRightX = (float) (nPointX - ((double) dblLastX - nPointX));
				    	dblBottomLeftX = (float) (nPointX - ((double) dblCurrentX - nPointX));
				    	dblBottomRightY = (float) (nPointY + ((double) nPointY - dblTopRightY));
				    	dblBottomLeftY = (float) (nPointY + ((double) nPointY - dblCurrentY));
				    }
				    if (globaldata->bDisableMid == 0) {graphics.DrawLine(myPenGlobal, dblBottomRightX, dblBottomRightY, dblBottomLeftX, dblBottomLeftY);}
				}
				
				myPenGlobal.Color = Color.FromArgb(nArgbHi);
				myPenGlobal.Width = nPenWidth;
				for (nPoint = 0; nPoint < nLines; nPoint++)
				{
				    nTempA = stats->gCirclesHi[nPoint];
				    dblLastX = (float) (nTempA + 0);
				    nWidth1 = nPointX - nTempA;
				    dblTopRightY = (float) (Math.Sqrt(((double) nLineWidth * (double) nLineWidth) - ((double) nWidth1 * (double) nWidth1)));
				    dblTopRightY = (float) (nPointY - (double) dblTopRightY);
				    if (nPoint == 0)
				    {
				    	nTempRadius = stats->tmpDifAverage;
				    	if (globaldata->nBlackTriangleRadiusOverride3D - globaldata->nCirclesFalloff > nTempRadius)
				    		{nTempRadius = globaldata->nBlackTriangleRadiusOverride3D - globaldata->nCirclesFalloff;}
				    	globaldata->nBlackTriangleRadiusOverride3D = nTempRadius;
				    }
				    dblCurrentX = (float) (nTempRadius + 0);
				    dblX = (float) ((double) dblCurrentX / nLineWidth);
				    dblCurrentX = (float) (dblLastX + (dblX * ((double) nPointX - dblLastX)));
				    dblCurrentY = (float) (dblTopRightY + (dblX * ((double) nPointY - dblTopRightY)));
				    if (globaldata->bDisableHi == 0) {graphics.DrawLine(myPenGlobal, dblLastX, dblTopRightY, dblCurrentX, dblCurrentY);}
				    // get the mirror of these points
				    if (dblLastX < nPointX)
				    {
				    	dblBottomRightX = (float) (nPointX + ((double) nPointX - dblLastX));
				    	dblBottomLeftX = (float) (nPointX + ((double) nPointX - dblCurrentX));
				    	dblBottomRightY = (float) (nPointY + ((double) nPointY - dblTopRightY));
				    	dblBottomLeftY = (float) (nPointY + ((double) nPointY - dblCurrentY));
				    } else
				    {
				    	dblBottomRightX = (float) (nPointX - ((double) dblLastX - nPointX));
				    	dblBottomLeftX = (float) (nPointX - ((double) dblCurrentX - nPointX));
				    	dblBottomRightY = (float) (nPointY + ((double) nPointY - dblTopRightY));
				    	dblBottomLeftY = (float) (nPointY + ((double) nPointY - dblCurrentY));
				    }
				    if (globaldata->bDisableHi == 0) {graphics.DrawLine(myPenGlobal, dblBottomRightX, dblBottomRightY, dblBottomLeftX, dblBottomLeftY);}
				}
				
				// outer circle in the low color
				myBlueLowFilter = Color.FromArgb(nArgbLow);
				myPenGlobal.Color = myBlueLowFilter;
				// DrawEllipse takes a bounding box, so its corner is the centre less the radius
				// and its size is twice the radius.
				nTempPointX = nPointX - nLineWidth;
				nTempPointY = nPointY - nLineWidth;
				graphics.DrawEllipse(myPenGlobal, nTempPointX, nTempPointY, nLineWidth * 2, nLineWidth * 2);
			}
		}
		
		// ----------------------------------------------------------------------------------------------------
		private unsafe void Draw3Bars(Graphics graphics, int nPenWidth, int nArgbLow, int nArgbMid, int nArgbHi)
		{
			int nLowFilterNowMax;
			int nNowMax;
			int nNowMin;
			Color myBlueLowFilter;
			Color StdDevPenColor;
			Color myPenColor;
			int nBarHeight = 25;
			
			// nNowMax holds the lowest frequency to analyze and nNowMin the highest; nothing is
			// drawn when the highest is below the lowest or is zero.
			nNowMax = *(&globaldata->nMinFreqToAnalyze);
			nNowMin = *(&globaldata->nMaxFreqToAnalyze);
			if (nNowMin < nNowMax)
			    {return;}
			
			if (nNowMin == 0)
			    {return;} // safety
			
			// Same statistics stages, in the same order, as in DrawCircles, ending with the 3Bars
			// sensitivity step.
			StatsInitializeForDrawing();
			
			if (*(&globaldata->bApplyThresholds) != 0)
			    {StatsApplyThresholds();}
			
			StatsComputeAverages();
			
			if (*(&globaldata->bApplyRatios) != 0)
			{
				StatsApplyRatios();
				StatsComputeAverages();
			}
			
			if (*(&globaldata->bApplyLog) != 0)
			{
				StatsApplyLog();
				StatsComputeAverages();
			}
			
			if (*(&globaldata->bApplyLogToFreqValues) != 0)
			{
				StatsApplyLogToFreqValues();
				StatsComputeAverages();
			}
			
			if (*(&globaldata->bApplyLogToAvgFreqValues) != 0)
			{
				StatsApplyLogToAvgFreqValues();
			}
			
			StatsApplySensitivitiesToAverages3Bars();
			
			myBlueLowFilter = Color.FromArgb(nArgbLow);
			
			mySolidBrushGlobal.Color = myBlueLowFilter;
			// Each bar's length is its band average with a peak hold that decays by n3BarsFalloff
			// per call and is kept in its own globaldata field.
			nLowFilterNowMax = stats->tmpVerAverage;
			if (*(&globaldata->nBlackTriangleRadiusOverride3B1) - *(&globaldata->n3BarsFalloff) > nLowFilterNowMax)
				{nLowFilterNowMax = *(&globaldata->nBlackTriangleRadiusOverride3B1) - *(&globaldata->n3BarsFalloff);}
			*(&globaldata->nBlackTriangleRadiusOverride3B1) = nLowFilterNowMax;
			
			if (globaldata->bDisableLow == 0)
			{
				// Bars start at the left edge, are 25 px tall, and sit at y = 100, 200 and 300 for
				// the low, mid and high bands.
				graphics.FillRectangle(mySolidBrushGlobal, 0, 100, nLowFilterNowMax, nBarHeight);
			}
			
			StdDevPenColor = Color.FromArgb(nArgbMid);
			mySolidBrushGlobal.Color = StdDevPenColor;
			nLowFilterNowMax = stats->tmpHorAverage;
			if (*(&globaldata->nBlackTriangleRadiusOverride3B2) - *(&globaldata->n3BarsFalloff) > nLowFilterNowMax)
				{nLowFilterNowMax = *(&globaldata->nBlackTriangleRadiusOverride3B2) - *(&globaldata->n3BarsFalloff);}
			*(&globaldata->nBlackTriangleRadiusOverride3B2) = nLowFilterNowMax;
			
			if (globaldata->bDisableMid == 0)
			{
				graphics.FillRectangle(mySolidBrushGlobal, 0, 200, nLowFilterNowMax, nBarHeight);
			}
			
			myPenColor = Color.FromArgb(nArgbHi);
			mySolidBrushGlobal.Color = myPenColor;
			nLowFilterNowMax = stats->tmpDifAverage;
			if (*(&globaldata->nBlackTriangleRadiusOverride3B3) - *(&globaldata->n3BarsFalloff) > nLowFilterNowMax)
				{nLowFilterNowMax = *(&globaldata->nBlackTriangleRadiusOverride3B3) - *(&globaldata->n3BarsFalloff);}
			*(&globaldata->nBlackTriangleRadiusOverride3B3) = nLowFilterNowMax;
			
			if (globaldata->bDisableHi == 0)
			{
				graphics.FillRectangle(mySolidBrushGlobal, 0, 300, nLowFilterNowMax, nBarHeight);
			}
		}

		// ----------------------------------------------------------------------------------------------------
		private unsafe void DrawCardinalHorizontal(Graphics graphics, int nPenWidthPassed, int nTensionPassed, int nArgbLow, int nArgbMid, int nArgbHi)
		{
			int nPointX;
			int nPointY;
			float fCenterX;
			float fCenterY;
			float fRightX;
			float fLeftX;
			float fTension;
			float fHeight;
			int nTempRadius;
			int nStart;
			int nStop;
			PointF pointLeft;
			PointF pointTop;
			PointF pointRight;
			PointF pointBottom;
			Color myPenColor;
			float nPenWidth = nPenWidthPassed;
			
			// Tension is given in hundredths; a setting of 50 becomes 0.5 for DrawCurve.
			fTension = nTensionPassed;
			fTension = (float) (fTension / 100.0);
			nPointX = stats->gDrawAreaWidth / 2;
			fCenterX = nPointX;
			nPointY = stats->gDrawAreaHeight / 2;
			fCenterY = nPointY;
			fRightX = stats->gDrawAreaWidth;
			
			// Same frequency-range guard and statistics stages as in Draw3Bars.
			nStart = *(&globaldata->nMinFreqToAnalyze);
			nStop = *(&globaldata->nMaxFreqToAnalyze);
			if (nStop < nStart)
			    {return;}
			
			if (nStop == 0)
			    {return;} // safety
			
			StatsInitializeForDrawing();
			
			if (*(&globaldata->bApplyThresholds) != 0)
			    {StatsApplyThresholds();}
			
			StatsComputeAverages();
			
			if (*(&globaldata->bApplyRatios) != 0)
			{
				StatsApplyRatios();
				StatsComputeAverages();
			}
			
			if (*(&globaldata->bApplyLog) != 0)
			{
				StatsApplyLog();
				StatsComputeAverages();
			}
			
			if (*(&globaldata->bApplyLogToFreqValues) != 0)
			{
				StatsApplyLogToFreqValues();
				StatsComputeAverages();
			}
			
			if (*(&globaldata->bApplyLogToAvgFreqValues) != 0)
			{
				StatsApplyLogToAvgFreqValues();
			}
			
			StatsApplySensitivitiesToAveragesCardinalHorizontal();
			
			fLeftX = 0;
			// Only the mid band is drawn, in the mid colour, from the horizontal average.
			myPenColor = Color.FromArgb(nArgbMid);
			myPenGlobal.Color = myPenColor;
			myPenGlobal.Width = nPenWidth;
			
			// Peak hold as in the other patterns, decaying by nCardinalFalloff and kept in
			// nPopeHorizontalOverride3.
			nTempRadius = stats->tmpHorAverage;
			if (globaldata->nPopeHorizontalOverride3 - globaldata->nCardinalFalloff > nTempRadius)
				{nTempRadius = globaldata->nPopeHorizontalOverride3 - globaldata->nCardinalFalloff;}
			globaldata->nPopeHorizontalOverride3 = nTempRadius;
			fHeight = nTempRadius;
			
			// The curve passes through the left and right edges at mid-height and through a middle
			// point raised by the level less 35 px. With a centre y of 300 and a level of 100,
			// that point is at y = 235. The points go through the shared point fields and the
			// curvePointsCardinal array.
			pointLeft = new PointF(fLeftX, fCenterY);
			point1Cardinal = pointLeft;
			pointTop = new PointF(fCenterX, (float) ((double) fCenterY - fHeight + 35.0));
			point2Cardinal = pointTop;
			pointRight = new PointF(fRightX, fCenterY);
			point3Cardinal = pointRight;
			curvePointsCardinal[0] = point1Cardinal;
			curvePointsCardinal[1] = point2Cardinal;
			curvePointsCardinal[2] = point3Cardinal;
			if (globaldata->bDisableMid == 0)
			{
				graphics.DrawCurve(myPenGlobal, curvePointsCardinal, fTension);
				// The second curve reuses the array with its middle point mirrored below the
				// centre, at y = 365 in the same example, so after a call that draws,
				// curvePointsCardinal[1] holds the bottom point.
				pointBottom = new PointF(fCenterX, (float) ((double) fCenterY + fHeight - 35.0));
				curvePointsCardinal[1] = pointBottom;
				graphics.DrawCurve(myPenGlobal, curvePointsCardinal, fTension);
			}
		}
	}
}
