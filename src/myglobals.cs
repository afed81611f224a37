/*
 * Lays out the blocks of settings and working values that the program reaches through raw
 * pointers, and allocates them. Sequential layout keeps every field in declared order, and each
 * fixed buffer lives inline, so one block is a single contiguous run of memory with no managed
 * references for the garbage collector to track. MarshalData takes n blocks of a given size from
 * the unmanaged heap and zeroes them, and UnMarshalData hands the same pointer to FreeHGlobal.
 * Each allocation must be freed exactly once, since nothing else releases it.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The settings and working values shared by the main window and its dialogs, one unmanaged block
/// reached through pointers (globaldata, gd). Flags are bool, or byte/sbyte where the code keeps
/// them as 0 and 1; the spectrum buffers hold two channels of 1024 values back to back.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct myglobals
{
	public bool bBasicAnalyzer;
	public bool bCirclesChange;
	public bool bDraw3Bars;
	public bool bPatternCardinal;
	/// <summary>
	/// The Almost a Pope dialog switches on both this flag and bPatternCardinalVertical, while each
	/// other pattern dialog sets one flag of its own, such as bPatternCircles or bDraw3Bars.
	/// </summary>
	public bool bPatternCardinalHorizontal;
	public bool bPatternCardinalVertical;
	public bool bPatternCircles;
	public bool bPatternCircles3;
	public bool bPatternOriginalJonesBars;
	public bool bPatternPacMan;
	public bool bPatternPacManBullseye;
	public bool bPatternRectangles;
	public bool bRedrawNow;
	public bool bSaveAProgramColorArray;
	public bool bShowRangeSums;
	public bool bSlideShow;
	public bool bSS3Bars;
	public bool bSSBetterAnalyzer;
	public bool bSSCircles;
	public bool bSSFadeInOut;
	public bool bSSPacmanBullseye;
	public bool bSSPacmanStandard;
	public bool bSSPopeHorizontal;
	public bool bSSPopeVertical;
	public bool bSSTrinocularsSolid;
	public bool bSSTrinocularsStandard;
	public bool bSSVaryColors;
	public bool bTrinocularsSolid;
	public bool bWindowResetNeeded;
	public bool connected;
	public byte bAdjustThreshold;
	public byte bApplyLog;
	public byte bApplyLogToAvgFreqValues;
	public byte bApplyLogToFreqValues;
	public byte bApplyRatios;
	public byte bApplyThresholds;
	public byte bDisableHi;
	public byte bDisableLow;
	public byte bDisableMid;
	public byte bHiFreqCompensation;
	public byte bIgnoreZeroValuesForAvg;
	public byte bSSPatternsChanged;
	public byte featureClearContrast1;
	public byte gd_write_settings;
	public byte songChanged;
	public byte t3bars_falloff_changed;
	public double dAdjPct;
	public double dCardinalTension;
	public double hbeatsens;
	public double horsens;
	public double vertsens;
	/// <summary>
	/// Channel 0 fills entries 0..1023 and channel 1 fills entries 1024..2047, so index i of one
	/// channel pairs with 1024 + i of the other; analyzer_buckets is written that way when a test
	/// loads both channels.
	/// </summary>
	public fixed double dValues[2048];
	public fixed float ad[2048];
	public fixed float analyzer_buckets[2048];
	/// <summary>
	/// Each DateString embeds its 64 bytes, so these three fields add 192 bytes to the block
	/// instead of a reference each.
	/// </summary>
	public DateString myglobals_CompileTime;
	public DateString sDateSourceg;
	public DateString sDateSourcew;
	/// <summary>
	/// The argb fields hold Color.ToArgb values, with alpha in the top byte: a picked colour of
	/// 255, 128, 0 is stored as 0xFFFF8000.
	/// </summary>
	public int argbHiFreqColor;
	public int argbLowFreqColor;
	public int argbMidFreqColor;
	public int argbScreenColor;
	public int n3BarsFalloff;
	public int nAdjPct;
	public int nAdjTime;
	public int nAnalyzer2BarsPerLowRange;
	/// <summary>
	/// The ColorInOrderForColorRef fields hold the same colours with red in the low byte, as R | G
	/// &lt;&lt; 8 | B &lt;&lt; 16, so 255, 128, 0 becomes 0x0080FF and alpha is dropped.
	/// </summary>
	public int nBackground_ColorInOrderForColorRef;
	public int nBetterAnalyzerFalloff;
	public int nBlackTriangleRadiusOverride3B;
	public int nBlackTriangleRadiusOverride3B1;
	public int nBlackTriangleRadiusOverride3B2;
	public int nBlackTriangleRadiusOverride3B3;
	public int nBlackTriangleRadiusOverride3C;
	public int nBlackTriangleRadiusOverride3D;
	public int nCardinalFalloff;
	public int nCardinalPenWidth;
	public int nCardinalTension;
	public int nCircles3Falloff;
	public int nCircles3PenWidth;
	public int nCirclesChangeSeconds;
	public int nCirclesFalloff;
	public int nCirclesNumLines;
	public int nDb15Sensitivity;
	public int nDb15SensitivityHi;
	public int nDb15SensitivityMid;
	public int nFadeInOutFalloff;
	public int nFalloff;
	public int nHiFreq_ColorInOrderForColorRef;
	public int nHiFreqCompensation;
	public int nHiFreqThreshold;
	public int nLowFreq_ColorInOrderForColorRef;
	public int nLowFreqThreshold;
	public int nMaxFreqToAnalyze;
	public int nMaxFreqToAnalyzeHi;
	public int nMaxFreqToAnalyzeMid;
	public int nMidFreq_ColorInOrderForColorRef;
	public int nMidFreqThreshold;
	public int nMinFreqToAnalyze;
	public int nMinFreqToAnalyzeHi;
	public int nMinFreqToAnalyzeMid;
	public int nPacManFalloff;
	public int nPenWidth;
	public int nPopeHorizontalOverride3;
	public int nRangePastPeakTick;
	public int nRangePastPeakTickHi;
	public int nRangePastPeakTickMid;
	public int nRegisteredGloplugVersion;
	public int nSampleAndHoldNow;
	public int nSampleAndHoldThen;
	public int nSlideShowPatternCount;
	public int nSlideShowSeconds;
	public int nSS3BarsPenWidthHi;
	public int nSS3BarsPenWidthLow;
	public int nSS3BarsWeight;
	public int nSSBetterAnalyzerNumBarsHi;
	public int nSSBetterAnalyzerNumBarsLow;
	public int nSSBetterAnalyzerWeight;
	public int nSSCirclesNumLinesHi;
	public int nSSCirclesNumLinesLow;
	public int nSSCirclesPenWidthHi;
	public int nSSCirclesPenWidthLow;
	public int nSSCirclesWeight;
	public int nSSFadeInOutWeight;
	public int nSSPacmanBullseyeWeight;
	public int nSSPacmanStandardWeight;
	public int nSSPopeHorizontalPenWidthHi;
	public int nSSPopeHorizontalPenWidthLow;
	public int nSSPopeHorizontalTensionHi;
	public int nSSPopeHorizontalTensionLow;
	public int nSSPopeHorizontalWeight;
	public int nSSPopeVerticalPenWidthHi;
	public int nSSPopeVerticalPenWidthLow;
	public int nSSPopeVerticalTensionHi;
	public int nSSPopeVerticalTensionLow;
	public int nSSPopeVerticalWeight;
	public int nSSTrinocularsSolidWeight;
	public int nSSTrinocularsStandardWeight;
	public int nTimerTicks;
	public int nTimerValue;
	public int nTrinocularsSolidFalloff;
	/// <summary>
	/// The dialog test reads bAnalyzer2 and bFadeInOut as != 0 rather than == 1, so any nonzero
	/// sbyte counts as on.
	/// </summary>
	public sbyte bAlmostapopedlg;
	public sbyte bAnalyzer2;
	public sbyte bAnalyzerdlg;
	public sbyte bCirclesdlg;
	public sbyte bFadeInOut;
	public sbyte bFadeInOutdlg;
	public sbyte bPacmandlg;
	public sbyte bSlideshowdlg;
	public sbyte bThreebarsdlg;
	public sbyte bTrinocularsNeedToInit;
	public sbyte bTrinodlg;
	// held peaks of the patterns that have no field of their own above: low, mid, hi
	public fixed int nFadeInOutPeak[3];
	public fixed int nPacManPeak[3];
	public fixed int nPacManBullseyePeak[3];
	public fixed int nCircles3Peak[3];
	public fixed int nTrinocularsSolidPeak[3];
	public fixed int nAnalyzer2Peak[3072];

	/// <summary>
	/// File | Save | Save to the Registry: the same write that setup does.
	/// </summary>
	public static int UpdateRegistry(myglobals* c)
	{
		// The result is whatever Module1.WriteRegistryValues returns for the same block, passed
		// through unchanged.
		return Module1.WriteRegistryValues(c);
	}

	/// <summary>
	/// Allocates a zeroed block of n structures of nSize bytes each.
	/// </summary>
	public static void* MarshalData(int nSize, int n)
	{
		// The byte count nSize * n is an int product, so it must stay below int.MaxValue; three
		// 100-byte blocks, for example, ask for 300 bytes. AllocHGlobal throws
		// OutOfMemoryException rather than returning zero when the memory can't be had.
		IntPtr p = Marshal.AllocHGlobal(nSize * n);
		byte* b = (byte*)p.ToPointer();
		// AllocHGlobal leaves the memory as it found it, so this loop clears every byte: each bool
		// starts false, each number starts at 0 and each fixed buffer is filled with zeros.
		for (int i = 0; i < nSize * n; i++)
			b[i] = 0;
		return p.ToPointer();
	}

	/// <summary>
	/// Frees a block that MarshalData allocated; returns null for the caller's pointer.
	/// </summary>
	public static void* UnMarshalData(void* block, int n)
	{
		// FreeHGlobal releases the whole block in one call; returning null lets the caller
		// overwrite its own pointer with the result, so the freed address is not left behind in
		// it.
		Marshal.FreeHGlobal(new IntPtr(block));
		return null;
	}
}

/// <summary>
/// Working values of one drawing target: window sizes, band averages and sums, the working
/// sensitivity sets and their sensitized outputs, the log curve and the circle chord points.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct Statistics
{
	public byte changedWindowSize;
	public byte gSampleAndHoldUpdate;
	public byte tempSensSetup;
	public byte tooHighDif;
	public byte tooHighHor;
	public byte tooHighVer;
	public double averageIntCenterMusic;
	public double averageIntLeftMusic;
	public double averageIntRightMusic;
	public double d2AvgA;
	public double d2AvgA1;
	public double d2SumTotals;
	public double d2Total;
	public double d2Total2;
	public double d4AvgA;
	public double d4AvgA1;
	public double d4SumTotals;
	public double d4Total;
	public double d4Total2;
	public double dAvgA;
	public double dAvgA1;
	public double dSensitivity1R3;
	public double dSensitivity2R3;
	public double dSensitivity4R3;
	public double dSumTotals;
	public double dTotal;
	public double dTotalB1;
	public double dWidthScale;
	public double nSensitivity1;
	public double nSensitivity2;
	public double nSensitivity4;
	public double tmpHorSensitivity;
	public double tmpHorSensitivity2;
	public double tmpHorSensitivity3;
	public double tmpHorSensitivity4;
	public double tmpHorSensitivity5;
	public double tmpHorSensitivity6;
	public double tmpHorSensitivity7;
	public double tmpHorSensitivity9;
	public double tmpPulsatingSensitivity;
	public double tmpPulsatingSensitivity2;
	public double tmpPulsatingSensitivity3;
	public double tmpPulsatingSensitivity4;
	public double tmpPulsatingSensitivity5;
	public double tmpPulsatingSensitivity6;
	public double tmpPulsatingSensitivity7;
	public double tmpPulsatingSensitivity9;
	public double tmpVerSensitivity;
	public double tmpVerSensitivity2;
	public double tmpVerSensitivity3;
	public double tmpVerSensitivity4;
	public double tmpVerSensitivity5;
	public double tmpVerSensitivity6;
	public double tmpVerSensitivity7;
	public double tmpVerSensitivity9;
	/// <summary>
	/// dLogValue and the three gCircles buffers sit inline, adding 8192 + 3 × 1024 bytes to each
	/// Statistics block, so a block from MarshalData must be sized with sizeof(Statistics), not by
	/// counting fields.
	/// </summary>
	public fixed double dLogValue[1024];
	public fixed int gCirclesHi[256];
	public fixed int gCirclesLow[256];
	public fixed int gCirclesMid[256];
	public int gDrawAreaHeight;
	public int gDrawAreaWidth;
	public int nCurrentScreenHeight;
	public int nCurrentScreenWidth;
	public int nLessThanA;
	public int nLessThanA2;
	public int nLessThanA4;
	public int nLessThanB1;
	public int nLessThanB2;
	public int nLessThanB4;
	public int nMaxSensitizedValue;
	public int nPreviousScreenHeight;
	public int nPreviousScreenWidth;
	public int song_offset;
	public int tmpDifAverage;
	public int tmpHorAverage;
	public int tmpVerAverage;
}

/// <summary>
/// A build date as a NUL-terminated 8-bit string, the way the blocks carry it.
/// </summary>
public unsafe struct DateString
{
	/// <summary>
	/// At most 63 characters fit before the terminating NUL; each byte is an sbyte, so bytes above
	/// 127 read back as negative values.
	/// </summary>
	public fixed sbyte s[64];
}
