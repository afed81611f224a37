/*
 * Loads the visualizer's saved settings from the current user's "Software\gloplug" registry key
 * into the caller's settings object, one named value at a time. Each value has a fallback that is
 * used when the name is absent, so a partly populated key still yields a complete set of settings.
 * Whole numbers are read as boxed ints, and on/off switches are read as strings parsed with
 * bool.Parse. A few scaled doubles are derived from their integer sources right after those are
 * read. The method returns -1 after showing a dialog when the key cannot be opened, and 0 once
 * every value has been read and the key closed.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

internal partial class Module1
{
	/// <summary>
	/// Because c is passed by ref, every assignment lands in the caller's variable, whether
	/// myglobals is a struct or a class. When the key is missing, no field of c is touched, so the
	/// caller keeps whatever values it already had. Settings are read in a fixed order, but each is
	/// independent except the derived doubles, which must come after the integer they scale.
	/// </summary>
	internal static int ReadRegistryValues(ref myglobals c)
	{
		Object _object;
		string @string;
		RegistryKey registryKey;
		int result;
		// The second argument false opens the key read-only. OpenSubKey returns null rather than
		// throwing when the subkey does not exist, which is the case the next test handles.
		registryKey = Registry.CurrentUser.OpenSubKey("Software\\gloplug", false);
		if (registryKey == null)
		{
			// The button the user picks is not examined. OK and Cancel both end with -1, and
			// nothing below runs.
			DialogResult dialogResult = MessageBox.Show("Error trying to open registry for gloplug settings. \n", "Did You complete the Gloplug Setup?", MessageBoxButtons.OKCancel);
			result = -1;
		}
		else
		{
			// GetValue returns null when the named value is absent, which selects the fallback.
			// Otherwise the cast unboxes the stored object, so the value must be held as a 32-bit
			// integer (DWORD). A string or 64-bit value stored under this name makes the cast
			// throw InvalidCastException. The same holds for every numeric read below.
			_object = registryKey.GetValue("nTimerValue");
			if (_object == null)
			{
				c.nTimerValue = 41;
			}
			else
			{
				c.nTimerValue = (int)_object;
			}
			// The three frequency bands have adjacent, non-overlapping default limits: low 0 to
			// 14, mid 15 to 135, high 136 to 826. Stored values are copied as they are, so nothing
			// here keeps start at or below end, or keeps the bands apart.
			_object = registryKey.GetValue("nLowFreqStart");
			if (_object == null)
			{
				c.nMinFreqToAnalyze = 0;
			}
			else
			{
				c.nMinFreqToAnalyze = (int)_object;
			}
			_object = registryKey.GetValue("nLowFreqEnd");
			if (_object == null)
			{
				c.nMaxFreqToAnalyze = 14;
			}
			else
			{
				c.nMaxFreqToAnalyze = (int)_object;
			}
			_object = registryKey.GetValue("nLowFreqSensitivity");
			if (_object == null)
			{
				c.nDb15Sensitivity = 38;
			}
			else
			{
				c.nDb15Sensitivity = (int)_object;
			}
			// The cast to double comes before the division. Integer division would turn the
			// default 38 / 100 into 0, while this gives 0.38. This line must stay after the
			// sensitivity read, or it would scale the previous value.
			c.vertsens = (double)c.nDb15Sensitivity / 100.0;
			_object = registryKey.GetValue("nLowFreqThreshold");
			if (_object == null)
			{
				c.nLowFreqThreshold = 114;
			}
			else
			{
				c.nLowFreqThreshold = (int)_object;
			}
			_object = registryKey.GetValue("nMidFreqStart");
			if (_object == null)
			{
				c.nMinFreqToAnalyzeMid = 15;
			}
			else
			{
				c.nMinFreqToAnalyzeMid = (int)_object;
			}
			_object = registryKey.GetValue("nMidFreqEnd");
			if (_object == null)
			{
				c.nMaxFreqToAnalyzeMid = 135;
			}
			else
			{
				c.nMaxFreqToAnalyzeMid = (int)_object;
			}
			_object = registryKey.GetValue("nMidFreqSensitivity");
			if (_object == null)
			{
				c.nDb15SensitivityMid = 38;
			}
			else
			{
				c.nDb15SensitivityMid = (int)_object;
			}
			// Same scaling for the mid band. The default 38 becomes 0.38 in horsens.
			c.horsens = (double)c.nDb15SensitivityMid / 100.0;
			_object = registryKey.GetValue("nMidFreqThreshold");
			if (_object == null)
			{
				c.nMidFreqThreshold = 102;
			}
			else
			{
				c.nMidFreqThreshold = (int)_object;
			}
			_object = registryKey.GetValue("nHiFreqStart");
			if (_object == null)
			{
				c.nMinFreqToAnalyzeHi = 136;
			}
			else
			{
				c.nMinFreqToAnalyzeHi = (int)_object;
			}
			_object = registryKey.GetValue("nHiFreqEnd");
			if (_object == null)
			{
				c.nMaxFreqToAnalyzeHi = 826;
			}
			else
			{
				c.nMaxFreqToAnalyzeHi = (int)_object;
			}
			_object = registryKey.GetValue("nHiFreqSensitivity");
			if (_object == null)
			{
				c.nDb15SensitivityHi = 40;
			}
			else
			{
				c.nDb15SensitivityHi = (int)_object;
			}
			// Same scaling for the high band. The default 40 becomes 0.40 in hbeatsens.
			c.hbeatsens = (double)c.nDb15SensitivityHi / 100.0;
			_object = registryKey.GetValue("nHiFreqThreshold");
			if (_object == null)
			{
				c.nHiFreqThreshold = 102;
			}
			else
			{
				c.nHiFreqThreshold = (int)_object;
			}
			_object = registryKey.GetValue("nFalloff");
			if (_object == null)
			{
				c.nFalloff = 40;
			}
			else
			{
				c.nFalloff = (int)_object;
			}
			_object = registryKey.GetValue("nAdjTime");
			if (_object == null)
			{
				c.nAdjTime = 0;
			}
			else
			{
				c.nAdjTime = (int)_object;
			}
			_object = registryKey.GetValue("nAdjPct");
			if (_object == null)
			{
				c.nAdjPct = 0;
			}
			else
			{
				c.nAdjPct = (int)_object;
			}
			// Assigning the int to the double field first makes the next division floating-point.
			// For example, a stored 25 gives 0.25, and the default 0 gives 0.0.
			c.dAdjPct = c.nAdjPct;
			c.dAdjPct /= 100.0;
			_object = registryKey.GetValue("nColor_Argb_BackgroundColor");
			// This flag is set to true whenever the key opened, whether or not any colour value
			// below is present.
			c.bSaveAProgramColorArray = true;
			if (_object == null)
			{
				// Colours are kept as one signed 32-bit ARGB integer. Both the fallbacks and the
				// stored DWORDs can therefore be negative, and they are copied without conversion.
				c.argbScreenColor = -16777216;
			}
			else
			{
				c.argbScreenColor = (int)_object;
			}
			_object = registryKey.GetValue("nColor_Argb_LowFreqColor");
			if (_object == null)
			{
				c.argbLowFreqColor = -65536;
			}
			else
			{
				c.argbLowFreqColor = (int)_object;
			}
			_object = registryKey.GetValue("nColor_Argb_MidFreqColor");
			if (_object == null)
			{
				c.argbMidFreqColor = -16711936;
			}
			else
			{
				c.argbMidFreqColor = (int)_object;
			}
			_object = registryKey.GetValue("nColor_Argb_HiFreqColor");
			if (_object == null)
			{
				c.argbHiFreqColor = -16776961;
			}
			else
			{
				c.argbHiFreqColor = (int)_object;
			}
			// Switches are stored as strings, so the cast needs a string value (REG_SZ). A DWORD
			// stored here makes the cast throw. bool.Parse accepts only "True" or "False",
			// ignoring case and surrounding white space. Text such as "1" or "yes" throws
			// FormatException. A missing value gives false. The if/else around the parse assigns
			// the same result the parse returns.
			@string = (string)registryKey.GetValue("bPatternRectangles");
			if (@string == null)
			{
				c.bPatternRectangles = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bPatternRectangles = true;
				}
				else
				{
					c.bPatternRectangles = false;
				}
			}
			@string = (string)registryKey.GetValue("bPatternCircles");
			if (@string == null)
			{
				c.bPatternCircles = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bPatternCircles = true;
				}
				else
				{
					c.bPatternCircles = false;
				}
			}
			// The registry name bTestPattern1 differs from the field it fills,
			// bPatternOriginalJonesBars. Code writing this setting must use the registry name.
			@string = (string)registryKey.GetValue("bTestPattern1");
			if (@string == null)
			{
				c.bPatternOriginalJonesBars = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bPatternOriginalJonesBars = true;
				}
				else
				{
					c.bPatternOriginalJonesBars = false;
				}
			}
			@string = (string)registryKey.GetValue("bShowRangeSums");
			if (@string == null)
			{
				c.bShowRangeSums = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bShowRangeSums = true;
				}
				else
				{
					c.bShowRangeSums = false;
				}
			}
			// The registry name bBasicAnalyzer fills its namesake field; renaming either side breaks
			// the link.
			@string = (string)registryKey.GetValue("bBasicAnalyzer");
			if (@string == null)
			{
				c.bBasicAnalyzer = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bBasicAnalyzer = true;
				}
				else
				{
					c.bBasicAnalyzer = false;
				}
			}
			@string = (string)registryKey.GetValue("bDraw3Bars");
			if (@string == null)
			{
				c.bDraw3Bars = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bDraw3Bars = true;
				}
				else
				{
					c.bDraw3Bars = false;
				}
			}
			// This switch and several after it are stored in the field as 1 or 0 rather than true
			// or false. A missing value gives 0.
			@string = (string)registryKey.GetValue("bApplyLogToAvgFreqValues");
			if (@string == null)
			{
				c.bApplyLogToAvgFreqValues = 0;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bApplyLogToAvgFreqValues = 1;
				}
				else
				{
					c.bApplyLogToAvgFreqValues = 0;
				}
			}
			@string = (string)registryKey.GetValue("bApplyLogToFreqValues");
			if (@string == null)
			{
				c.bApplyLogToFreqValues = 0;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bApplyLogToFreqValues = 1;
				}
				else
				{
					c.bApplyLogToFreqValues = 0;
				}
			}
			@string = (string)registryKey.GetValue("bApplyThresholds");
			if (@string == null)
			{
				c.bApplyThresholds = 0;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bApplyThresholds = 1;
				}
				else
				{
					c.bApplyThresholds = 0;
				}
			}
			@string = (string)registryKey.GetValue("bApplyLog");
			if (@string == null)
			{
				c.bApplyLog = 0;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bApplyLog = 1;
				}
				else
				{
					c.bApplyLog = 0;
				}
			}
			@string = (string)registryKey.GetValue("bApplyRatios");
			if (@string == null)
			{
				c.bApplyRatios = 0;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bApplyRatios = 1;
				}
				else
				{
					c.bApplyRatios = 0;
				}
			}
			@string = (string)registryKey.GetValue("bIgnoreZeroValuesForAvg");
			if (@string == null)
			{
				c.bIgnoreZeroValuesForAvg = 0;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bIgnoreZeroValuesForAvg = 1;
				}
				else
				{
					c.bIgnoreZeroValuesForAvg = 0;
				}
			}
			// The registry name bAdjustSensitivity fills featureClearContrast1, not a field of the
			// same name. Renaming either side breaks the link.
			@string = (string)registryKey.GetValue("bAdjustSensitivity");
			if (@string == null)
			{
				c.featureClearContrast1 = 0;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.featureClearContrast1 = 1;
				}
				else
				{
					c.featureClearContrast1 = 0;
				}
			}
			@string = (string)registryKey.GetValue("bAdjustThreshold");
			if (@string == null)
			{
				c.bAdjustThreshold = 0;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bAdjustThreshold = 1;
				}
				else
				{
					c.bAdjustThreshold = 0;
				}
			}
			// Unlike most switches, this one falls back to true when the value is missing. Only an
			// explicit "False" turns it off.
			@string = (string)registryKey.GetValue("bCirclesChange");
			if (@string == null)
			{
				c.bCirclesChange = true;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bCirclesChange = true;
				}
				else
				{
					c.bCirclesChange = false;
				}
			}
			// The circle settings that follow are plain ints with small fallbacks: 4 lines, pen
			// width 4, 10 seconds, falloff 20. None is range-checked, so a stored zero or negative
			// number passes through unchanged.
			_object = registryKey.GetValue("nCirclesNumLines");
			if (_object == null)
			{
				c.nCirclesNumLines = 4;
			}
			else
			{
				c.nCirclesNumLines = (int)_object;
			}
			_object = registryKey.GetValue("nPenWidth");
			if (_object == null)
			{
				c.nPenWidth = 4;
			}
			else
			{
				c.nPenWidth = (int)_object;
			}
			_object = registryKey.GetValue("nCirclesChangeSeconds");
			if (_object == null)
			{
				c.nCirclesChangeSeconds = 10;
			}
			else
			{
				c.nCirclesChangeSeconds = (int)_object;
			}
			_object = registryKey.GetValue("nCirclesFalloff");
			if (_object == null)
			{
				c.nCirclesFalloff = 20;
			}
			else
			{
				c.nCirclesFalloff = (int)_object;
			}
			_object = registryKey.GetValue("n3BarsFalloff");
			if (_object == null)
			{
				c.n3BarsFalloff = 20;
			}
			else
			{
				c.n3BarsFalloff = (int)_object;
			}
			@string = (string)registryKey.GetValue("bPatternCardinalHorizontal");
			if (@string == null)
			{
				c.bPatternCardinalHorizontal = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bPatternCardinalHorizontal = true;
				}
				else
				{
					c.bPatternCardinalHorizontal = false;
				}
			}
			@string = (string)registryKey.GetValue("bPatternCardinalVertical");
			if (@string == null)
			{
				c.bPatternCardinalVertical = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bPatternCardinalVertical = true;
				}
				else
				{
					c.bPatternCardinalVertical = false;
				}
			}
			@string = (string)registryKey.GetValue("bPatternCardinal");
			if (@string == null)
			{
				c.bPatternCardinal = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bPatternCardinal = true;
				}
				else
				{
					c.bPatternCardinal = false;
				}
			}
			_object = registryKey.GetValue("nCardinalPenWidth");
			if (_object == null)
			{
				c.nCardinalPenWidth = 4;
			}
			else
			{
				c.nCardinalPenWidth = (int)_object;
			}
			_object = registryKey.GetValue("nCardinalFalloff");
			if (_object == null)
			{
				c.nCardinalFalloff = 30;
			}
			else
			{
				c.nCardinalFalloff = (int)_object;
			}
			// Tension is stored as a whole percentage. The next line turns it into a fraction, so
			// the default 50 becomes 0.50.
			_object = registryKey.GetValue("nCardinalTension");
			if (_object == null)
			{
				c.nCardinalTension = 50;
			}
			else
			{
				c.nCardinalTension = (int)_object;
			}
			// As with the sensitivities, the double cast keeps the fraction. In int arithmetic, 50
			// / 100 would be 0.
			c.dCardinalTension = (double)c.nCardinalTension / 100.0;
			@string = (string)registryKey.GetValue("bPatternCircles3");
			if (@string == null)
			{
				c.bPatternCircles3 = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bPatternCircles3 = true;
				}
				else
				{
					c.bPatternCircles3 = false;
				}
			}
			_object = registryKey.GetValue("nCircles3Falloff");
			if (_object == null)
			{
				c.nCircles3Falloff = 10;
			}
			else
			{
				c.nCircles3Falloff = (int)_object;
			}
			_object = registryKey.GetValue("nCircles3PenWidth");
			if (_object == null)
			{
				c.nCircles3PenWidth = 1;
			}
			else
			{
				c.nCircles3PenWidth = (int)_object;
			}
			@string = (string)registryKey.GetValue("bPatternPacMan");
			if (@string == null)
			{
				c.bPatternPacMan = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bPatternPacMan = true;
				}
				else
				{
					c.bPatternPacMan = false;
				}
			}
			@string = (string)registryKey.GetValue("bPatternPacManBullseye");
			if (@string == null)
			{
				c.bPatternPacManBullseye = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bPatternPacManBullseye = true;
				}
				else
				{
					c.bPatternPacManBullseye = false;
				}
			}
			_object = registryKey.GetValue("nPacManFalloff");
			if (_object == null)
			{
				c.nPacManFalloff = 30;
			}
			else
			{
				c.nPacManFalloff = (int)_object;
			}
			// Falls back to true when missing, like bCirclesChange.
			@string = (string)registryKey.GetValue("bTrinocularsSolid");
			if (@string == null)
			{
				c.bTrinocularsSolid = true;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bTrinocularsSolid = true;
				}
				else
				{
					c.bTrinocularsSolid = false;
				}
			}
			_object = registryKey.GetValue("nTrinocularsSolidFalloff");
			if (_object == null)
			{
				c.nTrinocularsSolidFalloff = 15;
			}
			else
			{
				c.nTrinocularsSolidFalloff = (int)_object;
			}
			@string = (string)registryKey.GetValue("bFadeInOut");
			if (@string == null)
			{
				c.bFadeInOut = 0;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bFadeInOut = 1;
				}
				else
				{
					c.bFadeInOut = 0;
				}
			}
			_object = registryKey.GetValue("nFadeInOutFalloff");
			if (_object == null)
			{
				c.nFadeInOutFalloff = 15;
			}
			else
			{
				c.nFadeInOutFalloff = (int)_object;
			}
			// This int switch falls back to 1 when missing, so compensation is on unless "False"
			// is stored. The amount read next falls back to 500.
			@string = (string)registryKey.GetValue("bHiFreqCompensation");
			if (@string == null)
			{
				c.bHiFreqCompensation = 1;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bHiFreqCompensation = 1;
				}
				else
				{
					c.bHiFreqCompensation = 0;
				}
			}
			_object = registryKey.GetValue("nHiFreqCompensation");
			if (_object == null)
			{
				c.nHiFreqCompensation = 500;
			}
			else
			{
				c.nHiFreqCompensation = (int)_object;
			}
			@string = (string)registryKey.GetValue("bAnalyzer2");
			if (@string == null)
			{
				c.bAnalyzer2 = 0;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bAnalyzer2 = 1;
				}
				else
				{
					c.bAnalyzer2 = 0;
				}
			}
			// The fallbacks for the second analyzer are 1 bar per low range and falloff 20.
			_object = registryKey.GetValue("nAnalyzer2BarsPerLowRange");
			if (_object == null)
			{
				c.nAnalyzer2BarsPerLowRange = 1;
			}
			else
			{
				c.nAnalyzer2BarsPerLowRange = (int)_object;
			}
			_object = registryKey.GetValue("nBetterAnalyzerFalloff");
			if (_object == null)
			{
				c.nBetterAnalyzerFalloff = 20;
			}
			else
			{
				c.nBetterAnalyzerFalloff = (int)_object;
			}
			// The slide show section begins here. The defaults are off, 2 patterns and 5 seconds.
			// The per-pattern values after it each pair an on/off switch with a weight, which
			// falls back to 10.
			@string = (string)registryKey.GetValue("bSlideShow");
			if (@string == null)
			{
				c.bSlideShow = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bSlideShow = true;
				}
				else
				{
					c.bSlideShow = false;
				}
			}
			_object = registryKey.GetValue("nSlideShowPatternCount");
			if (_object == null)
			{
				c.nSlideShowPatternCount = 2;
			}
			else
			{
				c.nSlideShowPatternCount = (int)_object;
			}
			_object = registryKey.GetValue("nSlideShowSeconds");
			if (_object == null)
			{
				c.nSlideShowSeconds = 5;
			}
			else
			{
				c.nSlideShowSeconds = (int)_object;
			}
			@string = (string)registryKey.GetValue("bSSCircles");
			if (@string == null)
			{
				c.bSSCircles = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bSSCircles = true;
				}
				else
				{
					c.bSSCircles = false;
				}
			}
			_object = registryKey.GetValue("nSSCirclesWeight");
			if (_object == null)
			{
				c.nSSCirclesWeight = 10;
			}
			else
			{
				c.nSSCirclesWeight = (int)_object;
			}
			// The Low and Hi values form a pair for each pattern, for example 1 and 33 lines for
			// circles, or 2 and 12 for pen width. They are read independently, so nothing makes
			// Low at most Hi.
			_object = registryKey.GetValue("nSSCirclesNumLinesLow");
			if (_object == null)
			{
				c.nSSCirclesNumLinesLow = 1;
			}
			else
			{
				c.nSSCirclesNumLinesLow = (int)_object;
			}
			_object = registryKey.GetValue("nSSCirclesNumLinesHi");
			if (_object == null)
			{
				c.nSSCirclesNumLinesHi = 33;
			}
			else
			{
				c.nSSCirclesNumLinesHi = (int)_object;
			}
			_object = registryKey.GetValue("nSSCirclesPenWidthLow");
			if (_object == null)
			{
				c.nSSCirclesPenWidthLow = 2;
			}
			else
			{
				c.nSSCirclesPenWidthLow = (int)_object;
			}
			_object = registryKey.GetValue("nSSCirclesPenWidthHi");
			if (_object == null)
			{
				c.nSSCirclesPenWidthHi = 12;
			}
			else
			{
				c.nSSCirclesPenWidthHi = (int)_object;
			}
			@string = (string)registryKey.GetValue("bSSBetterAnalyzer");
			if (@string == null)
			{
				c.bSSBetterAnalyzer = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bSSBetterAnalyzer = true;
				}
				else
				{
					c.bSSBetterAnalyzer = false;
				}
			}
			_object = registryKey.GetValue("nSSBetterAnalyzerWeight");
			if (_object == null)
			{
				c.nSSBetterAnalyzerWeight = 10;
			}
			else
			{
				c.nSSBetterAnalyzerWeight = (int)_object;
			}
			_object = registryKey.GetValue("nSSBetterAnalyzerNumBarsLow");
			if (_object == null)
			{
				c.nSSBetterAnalyzerNumBarsLow = 1;
			}
			else
			{
				c.nSSBetterAnalyzerNumBarsLow = (int)_object;
			}
			_object = registryKey.GetValue("nSSBetterAnalyzerNumBarsHi");
			if (_object == null)
			{
				c.nSSBetterAnalyzerNumBarsHi = 14;
			}
			else
			{
				c.nSSBetterAnalyzerNumBarsHi = (int)_object;
			}
			@string = (string)registryKey.GetValue("bSSPopeVertical");
			if (@string == null)
			{
				c.bSSPopeVertical = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bSSPopeVertical = true;
				}
				else
				{
					c.bSSPopeVertical = false;
				}
			}
			_object = registryKey.GetValue("nSSPopeVerticalWeight");
			if (_object == null)
			{
				c.nSSPopeVerticalWeight = 10;
			}
			else
			{
				c.nSSPopeVerticalWeight = (int)_object;
			}
			_object = registryKey.GetValue("nSSPopeVerticalPenWidthLow");
			if (_object == null)
			{
				c.nSSPopeVerticalPenWidthLow = 2;
			}
			else
			{
				c.nSSPopeVerticalPenWidthLow = (int)_object;
			}
			_object = registryKey.GetValue("nSSPopeVerticalPenWidthHi");
			if (_object == null)
			{
				c.nSSPopeVerticalPenWidthHi = 12;
			}
			else
			{
				c.nSSPopeVerticalPenWidthHi = (int)_object;
			}
			// Tension here stays a whole number. No fraction is derived from it, unlike
			// nCardinalTension.
			_object = registryKey.GetValue("nSSPopeVerticalTensionLow");
			if (_object == null)
			{
				c.nSSPopeVerticalTensionLow = 55;
			}
			else
			{
				c.nSSPopeVerticalTensionLow = (int)_object;
			}
			_object = registryKey.GetValue("nSSPopeVerticalTensionHi");
			if (_object == null)
			{
				c.nSSPopeVerticalTensionHi = 55;
			}
			else
			{
				c.nSSPopeVerticalTensionHi = (int)_object;
			}
			@string = (string)registryKey.GetValue("bSSPopeHorizontal");
			if (@string == null)
			{
				c.bSSPopeHorizontal = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bSSPopeHorizontal = true;
				}
				else
				{
					c.bSSPopeHorizontal = false;
				}
			}
			_object = registryKey.GetValue("nSSPopeHorizontalWeight");
			if (_object == null)
			{
				c.nSSPopeHorizontalWeight = 10;
			}
			else
			{
				c.nSSPopeHorizontalWeight = (int)_object;
			}
			_object = registryKey.GetValue("nSSPopeHorizontalPenWidthLow");
			if (_object == null)
			{
				c.nSSPopeHorizontalPenWidthLow = 2;
			}
			else
			{
				c.nSSPopeHorizontalPenWidthLow = (int)_object;
			}
			_object = registryKey.GetValue("nSSPopeHorizontalPenWidthHi");
			if (_object == null)
			{
				c.nSSPopeHorizontalPenWidthHi = 12;
			}
			else
			{
				c.nSSPopeHorizontalPenWidthHi = (int)_object;
			}
			_object = registryKey.GetValue("nSSPopeHorizontalTensionLow");
			if (_object == null)
			{
				c.nSSPopeHorizontalTensionLow = 55;
			}
			else
			{
				c.nSSPopeHorizontalTensionLow = (int)_object;
			}
			_object = registryKey.GetValue("nSSPopeHorizontalTensionHi");
			if (_object == null)
			{
				c.nSSPopeHorizontalTensionHi = 55;
			}
			else
			{
				c.nSSPopeHorizontalTensionHi = (int)_object;
			}
			@string = (string)registryKey.GetValue("bSS3Bars");
			if (@string == null)
			{
				c.bSS3Bars = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bSS3Bars = true;
				}
				else
				{
					c.bSS3Bars = false;
				}
			}
			_object = registryKey.GetValue("nSS3BarsWeight");
			if (_object == null)
			{
				c.nSS3BarsWeight = 10;
			}
			else
			{
				c.nSS3BarsWeight = (int)_object;
			}
			// Both bar widths fall back to 30, so by default the low and high limits are equal.
			_object = registryKey.GetValue("nSS3BarsPenWidthLow");
			if (_object == null)
			{
				c.nSS3BarsPenWidthLow = 30;
			}
			else
			{
				c.nSS3BarsPenWidthLow = (int)_object;
			}
			_object = registryKey.GetValue("nSS3BarsPenWidthHi");
			if (_object == null)
			{
				c.nSS3BarsPenWidthHi = 30;
			}
			else
			{
				c.nSS3BarsPenWidthHi = (int)_object;
			}
			@string = (string)registryKey.GetValue("bSSTrinocularsStandard");
			if (@string == null)
			{
				c.bSSTrinocularsStandard = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bSSTrinocularsStandard = true;
				}
				else
				{
					c.bSSTrinocularsStandard = false;
				}
			}
			_object = registryKey.GetValue("nSSTrinocularsStandardWeight");
			if (_object == null)
			{
				c.nSSTrinocularsStandardWeight = 10;
			}
			else
			{
				c.nSSTrinocularsStandardWeight = (int)_object;
			}
			@string = (string)registryKey.GetValue("bSSTrinocularsSolid");
			if (@string == null)
			{
				c.bSSTrinocularsSolid = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bSSTrinocularsSolid = true;
				}
				else
				{
					c.bSSTrinocularsSolid = false;
				}
			}
			_object = registryKey.GetValue("nSSTrinocularsSolidWeight");
			if (_object == null)
			{
				c.nSSTrinocularsSolidWeight = 10;
			}
			else
			{
				c.nSSTrinocularsSolidWeight = (int)_object;
			}
			@string = (string)registryKey.GetValue("bSSFadeInOut");
			if (@string == null)
			{
				c.bSSFadeInOut = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bSSFadeInOut = true;
				}
				else
				{
					c.bSSFadeInOut = false;
				}
			}
			_object = registryKey.GetValue("nSSFadeInOutWeight");
			if (_object == null)
			{
				c.nSSFadeInOutWeight = 10;
			}
			else
			{
				c.nSSFadeInOutWeight = (int)_object;
			}
			@string = (string)registryKey.GetValue("bSSPacmanStandard");
			if (@string == null)
			{
				c.bSSPacmanStandard = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bSSPacmanStandard = true;
				}
				else
				{
					c.bSSPacmanStandard = false;
				}
			}
			_object = registryKey.GetValue("nSSPacmanStandardWeight");
			if (_object == null)
			{
				c.nSSPacmanStandardWeight = 10;
			}
			else
			{
				c.nSSPacmanStandardWeight = (int)_object;
			}
			@string = (string)registryKey.GetValue("bSSPacmanBullseye");
			if (@string == null)
			{
				c.bSSPacmanBullseye = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bSSPacmanBullseye = true;
				}
				else
				{
					c.bSSPacmanBullseye = false;
				}
			}
			_object = registryKey.GetValue("nSSPacmanBullseyeWeight");
			if (_object == null)
			{
				c.nSSPacmanBullseyeWeight = 10;
			}
			else
			{
				c.nSSPacmanBullseyeWeight = (int)_object;
			}
			// This last switch has no paired number and falls back to false.
			@string = (string)registryKey.GetValue("bSSVaryColors");
			if (@string == null)
			{
				c.bSSVaryColors = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bSSVaryColors = true;
				}
				else
				{
					c.bSSVaryColors = false;
				}
			}
			// The key is closed only on this path. The result becomes 0 only after every read
			// above has finished without throwing.
			registryKey.Close();
			result = 0;
		}
		// -1 means the key could not be opened and c was left as it was. 0 means every field above
		// has been assigned, from the registry or from its fallback.
		return result;
	}
}
