using System;
using System.Windows.Forms;
using Microsoft.Win32;

internal partial class Module1
{
	/// <summary>
	/// Loads every visualizer setting from HKCU\Software\gloplug into c, falling back to a built-in
	/// default for each value that is absent. Returns 0 after a full load, or -1 when the key
	/// cannot be opened; in that case c is left untouched, so callers must check the result before
	/// relying on it.
	/// </summary>
	internal static int iru(ref myglobals c)
	{
		Object _object;
		string @string;
		RegistryKey registryKey;
		int result;
		RegistryKey _registryKey;
		_registryKey = null;
		registryKey = null;
		_object = null;
		@string = null;
		_registryKey = Registry.CurrentUser;
		// The key is opened read-only, so this method never creates or changes settings. A null
		// result means the key does not exist for the current user.
		registryKey = _registryKey.OpenSubKey("Software\\gloplug", false);
		if (registryKey == null)
		{
			// The user's OK or Cancel choice is not acted on here; both paths return -1.
			DialogResult dialogResult = MessageBox.Show("Error trying to open registry for gloplug settings. \n", "Did You complete the Gloplug Setup?", MessageBoxButtons.OKCancel);
			result = -1;
		}
		else
		{
			// Numeric settings are expected as REG_DWORD, which GetValue returns as a boxed int.
			// Any other stored type, such as a string or a QWORD, makes the (int) cast throw
			// InvalidCastException, and the exception leaves this method with c only partly
			// filled.
			_object = registryKey.GetValue("nTimerValue");
			if (_object == null)
			{
				c.iTimerValue = 41;
			}
			else
			{
				c.iTimerValue = (int)_object;
			}
			_object = registryKey.GetValue("nLowFreqStart");
			if (_object == null)
			{
				c.iLowFreqStart = 0;
			}
			else
			{
				c.iLowFreqStart = (int)_object;
			}
			_object = registryKey.GetValue("nLowFreqEnd");
			if (_object == null)
			{
				c.iLowFreqEnd = 14;
			}
			else
			{
				c.iLowFreqEnd = (int)_object;
			}
			_object = registryKey.GetValue("nLowFreqSensitivity");
			if (_object == null)
			{
				c.iLowFreqSensitivity = 38;
			}
			else
			{
				c.iLowFreqSensitivity = (int)_object;
			}
			// Sensitivities are stored as whole percentages and converted to a factor here; the
			// default 38 becomes 0.38. The int and double forms must be kept in step if either is
			// changed elsewhere.
			c.dLowFreqSensitivity = (double)c.iLowFreqSensitivity / 100.0;
			_object = registryKey.GetValue("nLowFreqThreshold");
			if (_object == null)
			{
				// Thresholds have no fraction form; unlike the sensitivities, they are used as raw
				// integers.
				c.iLowFreqThreshold = 114;
			}
			else
			{
				c.iLowFreqThreshold = (int)_object;
			}
			_object = registryKey.GetValue("nMidFreqStart");
			if (_object == null)
			{
				// With defaults, the three bands are 0 to 14, 15 to 135 and 136 to 826, each
				// starting one past the previous end. Stored values are not checked for order or
				// overlap.
				c.iMidFreqStart = 15;
			}
			else
			{
				c.iMidFreqStart = (int)_object;
			}
			_object = registryKey.GetValue("nMidFreqEnd");
			if (_object == null)
			{
				c.iMidFreqEnd = 135;
			}
			else
			{
				c.iMidFreqEnd = (int)_object;
			}
			_object = registryKey.GetValue("nMidFreqSensitivity");
			if (_object == null)
			{
				c.iMidFreqSensitivity = 38;
			}
			else
			{
				c.iMidFreqSensitivity = (int)_object;
			}
			// Default 38 gives 0.38, the same as the low band.
			c.dMidFreqSensitivity = (double)c.iMidFreqSensitivity / 100.0;
			_object = registryKey.GetValue("nMidFreqThreshold");
			if (_object == null)
			{
				c.iMidFreqThreshold = 102;
			}
			else
			{
				c.iMidFreqThreshold = (int)_object;
			}
			_object = registryKey.GetValue("nHiFreqStart");
			if (_object == null)
			{
				c.iHiFreqStart = 136;
			}
			else
			{
				c.iHiFreqStart = (int)_object;
			}
			_object = registryKey.GetValue("nHiFreqEnd");
			if (_object == null)
			{
				c.iHiFreqEnd = 826;
			}
			else
			{
				c.iHiFreqEnd = (int)_object;
			}
			_object = registryKey.GetValue("nHiFreqSensitivity");
			if (_object == null)
			{
				c.iHiFreqSensitivity = 40;
			}
			else
			{
				c.iHiFreqSensitivity = (int)_object;
			}
			// The high band defaults to 40, giving 0.40.
			c.dHiFreqSensitivity = (double)c.iHiFreqSensitivity / 100.0;
			_object = registryKey.GetValue("nHiFreqThreshold");
			if (_object == null)
			{
				c.iHiFreqThreshold = 102;
			}
			else
			{
				c.iHiFreqThreshold = (int)_object;
			}
			_object = registryKey.GetValue("nFalloff");
			if (_object == null)
			{
				c.iFalloff = 40;
			}
			else
			{
				c.iFalloff = (int)_object;
			}
			_object = registryKey.GetValue("nAdjTime");
			if (_object == null)
			{
				c.iAdjTime = 0;
			}
			else
			{
				c.iAdjTime = (int)_object;
			}
			_object = registryKey.GetValue("nAdjPct");
			if (_object == null)
			{
				c.iAdjPct = 0;
			}
			else
			{
				c.iAdjPct = (int)_object;
			}
			// Converted in two steps but with the same outcome as the sensitivities: a stored 25
			// gives 0.25, and the default 0 gives 0.0.
			c.dAdjPct = c.iAdjPct;
			c.dAdjPct /= 100.0;
			_object = registryKey.GetValue("nColor_Argb_BackgroundColor");
			// This flag is set whether or not any colour value exists, so every successful load
			// marks it true.
			c.bSaveAProgramColorArray = true;
			if (_object == null)
			{
				// Colours are stored as signed 32-bit ARGB integers. -16777216 is 0xFF000000,
				// opaque black.
				c.iColor_BackgroundColor = -16777216;
			}
			else
			{
				c.iColor_BackgroundColor = (int)_object;
			}
			_object = registryKey.GetValue("nColor_Argb_LowFreqColor");
			if (_object == null)
			{
				// -65536 is 0xFFFF0000, opaque red.
				c.iColor_LowFreqColor = -65536;
			}
			else
			{
				c.iColor_LowFreqColor = (int)_object;
			}
			_object = registryKey.GetValue("nColor_Argb_MidFreqColor");
			if (_object == null)
			{
				// -16711936 is 0xFF00FF00, opaque green.
				c.iColor_MidFreqColor = -16711936;
			}
			else
			{
				c.iColor_MidFreqColor = (int)_object;
			}
			_object = registryKey.GetValue("nColor_Argb_HiFreqColor");
			if (_object == null)
			{
				// -16776961 is 0xFF0000FF, opaque blue.
				c.iColor_HiFreqColor = -16776961;
			}
			else
			{
				c.iColor_HiFreqColor = (int)_object;
			}
			// Boolean settings are stored as strings, not DWORDs. A non-string value makes the
			// cast throw, and text other than "true" or "false" (case-insensitive, surrounding
			// whitespace allowed) makes bool.Parse throw FormatException.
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
			// The registry name differs from the field it fills; both names must be kept as they
			// are to stay compatible with stored settings.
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
			// The registry name bBasicAnalyzer fills bMaxEqualizer; renaming either side breaks
			// the link.
			@string = (string)registryKey.GetValue("bBasicAnalyzer");
			if (@string == null)
			{
				c.bMaxEqualizer = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bMaxEqualizer = true;
				}
				else
				{
					c.bMaxEqualizer = false;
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
			@string = (string)registryKey.GetValue("bApplyLogToAvgFreqValues");
			if (@string == null)
			{
				c.bApplyLogToAvgFreqValues = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bApplyLogToAvgFreqValues = true;
				}
				else
				{
					c.bApplyLogToAvgFreqValues = false;
				}
			}
			// The registry name bApplyLogToFreqValues fills bApplyLogToRawFreqValues.
			@string = (string)registryKey.GetValue("bApplyLogToFreqValues");
			if (@string == null)
			{
				c.bApplyLogToRawFreqValues = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bApplyLogToRawFreqValues = true;
				}
				else
				{
					c.bApplyLogToRawFreqValues = false;
				}
			}
			@string = (string)registryKey.GetValue("bApplyThresholds");
			if (@string == null)
			{
				c.bApplyThresholds = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bApplyThresholds = true;
				}
				else
				{
					c.bApplyThresholds = false;
				}
			}
			@string = (string)registryKey.GetValue("bApplyLog");
			if (@string == null)
			{
				c.bApplyLog = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bApplyLog = true;
				}
				else
				{
					c.bApplyLog = false;
				}
			}
			@string = (string)registryKey.GetValue("bApplyRatios");
			if (@string == null)
			{
				c.bApplyRatios = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bApplyRatios = true;
				}
				else
				{
					c.bApplyRatios = false;
				}
			}
			@string = (string)registryKey.GetValue("bIgnoreZeroValuesForAvg");
			if (@string == null)
			{
				c.bIgnoreZeroValuesForAvg = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bIgnoreZeroValuesForAvg = true;
				}
				else
				{
					c.bIgnoreZeroValuesForAvg = false;
				}
			}
			@string = (string)registryKey.GetValue("bAdjustSensitivity");
			if (@string == null)
			{
				c.bAdjustSensitivity = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bAdjustSensitivity = true;
				}
				else
				{
					c.bAdjustSensitivity = false;
				}
			}
			@string = (string)registryKey.GetValue("bAdjustThreshold");
			if (@string == null)
			{
				c.bAdjustThreshold = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bAdjustThreshold = true;
				}
				else
				{
					c.bAdjustThreshold = false;
				}
			}
			@string = (string)registryKey.GetValue("bCirclesChange");
			if (@string == null)
			{
				// Unlike most flags, this one defaults to true when absent, but an explicit
				// "false" is still honoured.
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
			_object = registryKey.GetValue("nCirclesNumLines");
			if (_object == null)
			{
				c.iCirclesNumLines = 4;
			}
			else
			{
				c.iCirclesNumLines = (int)_object;
			}
			// The registry name nPenWidth fills the circles pen width only; the other patterns
			// have their own keys.
			_object = registryKey.GetValue("nPenWidth");
			if (_object == null)
			{
				c.iCirclesPenWidth = 4;
			}
			else
			{
				c.iCirclesPenWidth = (int)_object;
			}
			_object = registryKey.GetValue("nCirclesChangeSeconds");
			if (_object == null)
			{
				c.iCirclesChangeSeconds = 10;
			}
			else
			{
				c.iCirclesChangeSeconds = (int)_object;
			}
			_object = registryKey.GetValue("nCirclesFalloff");
			if (_object == null)
			{
				c.iCirclesFalloff = 20;
			}
			else
			{
				c.iCirclesFalloff = (int)_object;
			}
			_object = registryKey.GetValue("n3BarsFalloff");
			if (_object == null)
			{
				c.i3BarsFalloff = 20;
			}
			else
			{
				c.i3BarsFalloff = (int)_object;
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
				c.iCardinalPenWidth = 4;
			}
			else
			{
				c.iCardinalPenWidth = (int)_object;
			}
			_object = registryKey.GetValue("nCardinalFalloff");
			if (_object == null)
			{
				c.iCardinalFalloff = 30;
			}
			else
			{
				c.iCardinalFalloff = (int)_object;
			}
			_object = registryKey.GetValue("nCardinalTension");
			if (_object == null)
			{
				c.iCardinalTension = 50;
			}
			else
			{
				c.iCardinalTension = (int)_object;
			}
			// Tension is stored as a percentage; the default 50 gives 0.5.
			c.dCardinalTension = (double)c.iCardinalTension / 100.0;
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
				c.iCircles3Falloff = 10;
			}
			else
			{
				c.iCircles3Falloff = (int)_object;
			}
			_object = registryKey.GetValue("nCircles3PenWidth");
			if (_object == null)
			{
				c.iCircles3PenWidth = 1;
			}
			else
			{
				c.iCircles3PenWidth = (int)_object;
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
				c.iPacManFalloff = 30;
			}
			else
			{
				c.iPacManFalloff = (int)_object;
			}
			@string = (string)registryKey.GetValue("bTrinocularsSolid");
			if (@string == null)
			{
				// This flag also defaults to true when the value is missing.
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
				c.iTrinocularsSolidFalloff = 15;
			}
			else
			{
				c.iTrinocularsSolidFalloff = (int)_object;
			}
			@string = (string)registryKey.GetValue("bFadeInOut");
			if (@string == null)
			{
				c.bFadeInOut = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bFadeInOut = true;
				}
				else
				{
					c.bFadeInOut = false;
				}
			}
			_object = registryKey.GetValue("nFadeInOutFalloff");
			if (_object == null)
			{
				c.iFadeInOutFalloff = 15;
			}
			else
			{
				c.iFadeInOutFalloff = (int)_object;
			}
			@string = (string)registryKey.GetValue("bHiFreqCompensation");
			if (@string == null)
			{
				// Defaults to true when absent. Its paired amount below defaults to 500.
				c.bHiFreqCompensation = true;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bHiFreqCompensation = true;
				}
				else
				{
					c.bHiFreqCompensation = false;
				}
			}
			_object = registryKey.GetValue("nHiFreqCompensation");
			if (_object == null)
			{
				c.iHiFreqCompensation = 500;
			}
			else
			{
				c.iHiFreqCompensation = (int)_object;
			}
			// The registry name bAnalyzer2 fills bBetterAnalyzer, and the next two keys keep the
			// same naming split.
			@string = (string)registryKey.GetValue("bAnalyzer2");
			if (@string == null)
			{
				c.bBetterAnalyzer = false;
			}
			else
			{
				if (bool.Parse(@string))
				{
					c.bBetterAnalyzer = true;
				}
				else
				{
					c.bBetterAnalyzer = false;
				}
			}
			_object = registryKey.GetValue("nAnalyzer2BarsPerLowRange");
			if (_object == null)
			{
				c.iNumLowBars_BetterAnalyzer = 1;
			}
			else
			{
				c.iNumLowBars_BetterAnalyzer = (int)_object;
			}
			_object = registryKey.GetValue("nBetterAnalyzerFalloff");
			if (_object == null)
			{
				c.iBetterAnalyzerFalloff = 20;
			}
			else
			{
				c.iBetterAnalyzerFalloff = (int)_object;
			}
			// Slide-show settings follow. Each pattern has an enable flag and a weight, with a
			// default weight of 10, so enabled patterns are weighted equally unless changed.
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
				c.iSlideShowPatternCount = 2;
			}
			else
			{
				c.iSlideShowPatternCount = (int)_object;
			}
			_object = registryKey.GetValue("nSlideShowSeconds");
			if (_object == null)
			{
				c.iSlideShowSeconds = 5;
			}
			else
			{
				c.iSlideShowSeconds = (int)_object;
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
			// Low and high pairs below give a range per pattern, for example 1 to 33 lines for
			// circles. No check ensures that low is not greater than high.
			_object = registryKey.GetValue("nSSCirclesWeight");
			if (_object == null)
			{
				c.iSSCirclesWeight = 10;
			}
			else
			{
				c.iSSCirclesWeight = (int)_object;
			}
			_object = registryKey.GetValue("nSSCirclesNumLinesLow");
			if (_object == null)
			{
				c.iSSCirclesNumLinesLow = 1;
			}
			else
			{
				c.iSSCirclesNumLinesLow = (int)_object;
			}
			_object = registryKey.GetValue("nSSCirclesNumLinesHi");
			if (_object == null)
			{
				c.iSSCirclesNumLinesHi = 33;
			}
			else
			{
				c.iSSCirclesNumLinesHi = (int)_object;
			}
			_object = registryKey.GetValue("nSSCirclesPenWidthLow");
			if (_object == null)
			{
				c.iSSCirclesPenWidthLow = 2;
			}
			else
			{
				c.iSSCirclesPenWidthLow = (int)_object;
			}
			_object = registryKey.GetValue("nSSCirclesPenWidthHi");
			if (_object == null)
			{
				c.iSSCirclesPenWidthHi = 12;
			}
			else
			{
				c.iSSCirclesPenWidthHi = (int)_object;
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
				c.iSSBetterAnalyzerWeight = 10;
			}
			else
			{
				c.iSSBetterAnalyzerWeight = (int)_object;
			}
			_object = registryKey.GetValue("nSSBetterAnalyzerNumBarsLow");
			if (_object == null)
			{
				c.iSSBetterAnalyzerNumBarsLow = 1;
			}
			else
			{
				c.iSSBetterAnalyzerNumBarsLow = (int)_object;
			}
			_object = registryKey.GetValue("nSSBetterAnalyzerNumBarsHi");
			if (_object == null)
			{
				c.iSSBetterAnalyzerNumBarsHi = 14;
			}
			else
			{
				c.iSSBetterAnalyzerNumBarsHi = (int)_object;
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
				c.iSSPopeVerticalWeight = 10;
			}
			else
			{
				c.iSSPopeVerticalWeight = (int)_object;
			}
			_object = registryKey.GetValue("nSSPopeVerticalPenWidthLow");
			if (_object == null)
			{
				c.iSSPopeVerticalPenWidthLow = 2;
			}
			else
			{
				c.iSSPopeVerticalPenWidthLow = (int)_object;
			}
			_object = registryKey.GetValue("nSSPopeVerticalPenWidthHi");
			if (_object == null)
			{
				c.iSSPopeVerticalPenWidthHi = 12;
			}
			else
			{
				c.iSSPopeVerticalPenWidthHi = (int)_object;
			}
			_object = registryKey.GetValue("nSSPopeVerticalTensionLow");
			if (_object == null)
			{
				// Tension low and high both default to 55, so this range is a single value unless
				// the user sets it.
				c.iSSPopeVerticalTensionLow = 55;
			}
			else
			{
				c.iSSPopeVerticalTensionLow = (int)_object;
			}
			_object = registryKey.GetValue("nSSPopeVerticalTensionHi");
			if (_object == null)
			{
				c.iSSPopeVerticalTensionHi = 55;
			}
			else
			{
				c.iSSPopeVerticalTensionHi = (int)_object;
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
				c.iSSPopeHorizontalWeight = 10;
			}
			else
			{
				c.iSSPopeHorizontalWeight = (int)_object;
			}
			_object = registryKey.GetValue("nSSPopeHorizontalPenWidthLow");
			if (_object == null)
			{
				c.iSSPopeHorizontalPenWidthLow = 2;
			}
			else
			{
				c.iSSPopeHorizontalPenWidthLow = (int)_object;
			}
			_object = registryKey.GetValue("nSSPopeHorizontalPenWidthHi");
			if (_object == null)
			{
				c.iSSPopeHorizontalPenWidthHi = 12;
			}
			else
			{
				c.iSSPopeHorizontalPenWidthHi = (int)_object;
			}
			_object = registryKey.GetValue("nSSPopeHorizontalTensionLow");
			if (_object == null)
			{
				c.iSSPopeHorizontalTensionLow = 55;
			}
			else
			{
				c.iSSPopeHorizontalTensionLow = (int)_object;
			}
			_object = registryKey.GetValue("nSSPopeHorizontalTensionHi");
			if (_object == null)
			{
				c.iSSPopeHorizontalTensionHi = 55;
			}
			else
			{
				c.iSSPopeHorizontalTensionHi = (int)_object;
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
				c.iSS3BarsWeight = 10;
			}
			else
			{
				c.iSS3BarsWeight = (int)_object;
			}
			_object = registryKey.GetValue("nSS3BarsPenWidthLow");
			if (_object == null)
			{
				// Pen width low and high both default to 30.
				c.iSS3BarsPenWidthLow = 30;
			}
			else
			{
				c.iSS3BarsPenWidthLow = (int)_object;
			}
			_object = registryKey.GetValue("nSS3BarsPenWidthHi");
			if (_object == null)
			{
				c.iSS3BarsPenWidthHi = 30;
			}
			else
			{
				c.iSS3BarsPenWidthHi = (int)_object;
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
				c.iSSTrinocularsStandardWeight = 10;
			}
			else
			{
				c.iSSTrinocularsStandardWeight = (int)_object;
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
				c.iSSTrinocularsSolidWeight = 10;
			}
			else
			{
				c.iSSTrinocularsSolidWeight = (int)_object;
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
				c.iSSFadeInOutWeight = 10;
			}
			else
			{
				c.iSSFadeInOutWeight = (int)_object;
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
				c.iSSPacmanStandardWeight = 10;
			}
			else
			{
				c.iSSPacmanStandardWeight = (int)_object;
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
				c.iSSPacmanBullseyeWeight = 10;
			}
			else
			{
				c.iSSPacmanBullseyeWeight = (int)_object;
			}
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
			// Reached only after every value was read without an exception.
			result = 0;
		}
		return result;
	}
}
