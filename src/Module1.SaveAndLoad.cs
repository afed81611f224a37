partial class Module1
{        
    /// <summary>
    /// Copies the settings in *c into named values under HKEY_CURRENT_USER\Software\gloplug, one
    /// value per field. It returns 0 after the last value is written, or -1 after a message box
    /// when the key cannot be opened for writing. Registry names do not always match field names:
    /// nMinFreqToAnalyze is stored as nLowFreqStart, bPatternOriginalJonesBars as bTestPattern1 and
    /// featureClearContrast1 as bAdjustSensitivity. No method in this file reads these values back;
    /// the loaders below parse .glo text instead.
    /// </summary>
    static unsafe internal int WriteRegistryValues( myglobals * c )
    {
        // n holds each integer field in turn, so every integer SetValue call receives a boxed int,
        // which RegistryKey stores as a REG_DWORD.
        int n;

        Microsoft.Win32.RegistryKey softwareKey, gloplugKey;

        // Only gloplugKey is closed at the end; softwareKey is set to the shared HKEY_CURRENT_USER
        // root just below.
        softwareKey = gloplugKey = null;

        //this should open with write access and create it if not there

        softwareKey = Microsoft.Win32.Registry.CurrentUser;

        // now open key for writing

        gloplugKey = softwareKey.OpenSubKey("Software\\gloplug", true);

        // OpenSubKey returns null instead of throwing when the subkey does not exist, for example
        // on the first run for this user, and this branch handles that case.
        if (gloplugKey == null)
        {   
            // well key doesn't exist, so attempt to create first                                

            softwareKey.CreateSubKey("Software\\gloplug").Close();

            // The key returned by CreateSubKey is closed at once, and the path is opened again
            // with writable set to true. A second null here means the key still cannot be opened
            // for writing, so the method returns before any value is written.
            gloplugKey = softwareKey.OpenSubKey("Software\\gloplug", true);

            if (gloplugKey == null)
            {
                // The message box blocks until the user presses OK, so the user sees this failure
                // before -1 reaches the caller.
                System.Windows.Forms.MessageBox.Show ( "CRITICAL ERROR: Could not open \n" +
                    "Registry to write to CurrentUser\\Software\\gloplug" , "Gloplug Install CRITICAL ERROR" , System.Windows.Forms.MessageBoxButtons.OK );

                return -1;
            }
        }


        // SetValue replaces any existing value of the same name, so after a successful call the
        // key holds the values from that call for every name written below.
        n = c->nRegisteredGloplugVersion;
        // nGloplugVersion exists only in the registry; the .glo writer and loader below have no
        // line for it.
        gloplugKey.SetValue("nGloplugVersion", n );

        n = c->nTimerValue;
        gloplugKey.SetValue("nTimerValue", n );

        #region low freq

        // The low band uses the field names nMinFreqToAnalyze and nMaxFreqToAnalyze in memory but
        // is stored as nLowFreqStart and nLowFreqEnd. These are the same names the .glo format
        // uses, so both stores share one naming scheme.
        n = c->nMinFreqToAnalyze;
        gloplugKey.SetValue("nLowFreqStart", n );

        n = c->nMaxFreqToAnalyze;
        gloplugKey.SetValue("nLowFreqEnd", n );

        // Only the integer sensitivity is stored here; its double companion vertsens is written
        // only to .glo files, as dLowFreqSensitivity.
        n = c->nDb15Sensitivity;
        gloplugKey.SetValue("nLowFreqSensitivity", n );

        n = c->nLowFreqThreshold;
        gloplugKey.SetValue("nLowFreqThreshold", n );

        #endregion

        #region mid freq

        // The mid band follows the low band's pattern with the Mid-suffixed fields; its double
        // sensitivity, horsens, is likewise saved only in .glo files.
        n = c->nMinFreqToAnalyzeMid;
        gloplugKey.SetValue("nMidFreqStart", n );

        n = c->nMaxFreqToAnalyzeMid;
        gloplugKey.SetValue("nMidFreqEnd", n );

        n = c->nDb15SensitivityMid;
        gloplugKey.SetValue("nMidFreqSensitivity", n );

        n = c->nMidFreqThreshold;
        gloplugKey.SetValue("nMidFreqThreshold", n );

        #endregion

        #region hi freq

        // The high band uses the Hi-suffixed fields; its double sensitivity, hbeatsens, is saved
        // only in .glo files.
        n = c->nMinFreqToAnalyzeHi;
        gloplugKey.SetValue("nHiFreqStart", n );

        n = c->nMaxFreqToAnalyzeHi;
        gloplugKey.SetValue("nHiFreqEnd", n );

        n = c->nDb15SensitivityHi;
        gloplugKey.SetValue("nHiFreqSensitivity", n );

        n = c->nHiFreqThreshold;
        gloplugKey.SetValue("nHiFreqThreshold", n );

        #endregion

        n = c->nFalloff;
        gloplugKey.SetValue("nFalloff", n );

        n = c->nAdjTime;
        gloplugKey.SetValue("nAdjTime", n );

        // Only the integer percentage is stored in the registry; dAdjPct appears only in the .glo
        // format.
        n = c->nAdjPct;
        gloplugKey.SetValue("nAdjPct", n );

        #region colors

        // SetValue chooses the registry type from the runtime type of the boxed value, so the int
        // cast makes each color a REG_DWORD. The ColorInOrderForColorRef values that the .glo
        // format stores beside each color are not written here.
        n = (int)c->argbScreenColor;
        gloplugKey.SetValue("nColor_Argb_BackgroundColor", n);

        n = (int)c->argbLowFreqColor;
        gloplugKey.SetValue("nColor_Argb_LowFreqColor", n);

        n = (int)c->argbMidFreqColor;
        gloplugKey.SetValue("nColor_Argb_MidFreqColor", n);

        n = (int)c->argbHiFreqColor;
        gloplugKey.SetValue("nColor_Argb_HiFreqColor", n);

        #endregion
        
        #region bitwise stuff

        // The registry has no boolean type, so SetValue stores each bool as a REG_SZ string from
        // its ToString, "True" or "False".
        bool b;

        // Fields assigned directly are bool. Fields compared with != 0 are numeric flags, which
        // the loader sets back to 1 or 0, and the comparison turns any nonzero value into true.
        b = (c->bPatternRectangles) ;
        gloplugKey.SetValue("bPatternRectangles", b);

        b = (c->bPatternCircles);
        gloplugKey.SetValue("bPatternCircles", b);

        b = (c->bPatternOriginalJonesBars);
        // bPatternOriginalJonesBars is stored under the name bTestPattern1, the same name the .glo
        // loader maps back to this field.
        gloplugKey.SetValue("bTestPattern1", b);

        b = (c->bShowRangeSums);
        gloplugKey.SetValue("bShowRangeSums", b);

        b = (c->bBasicAnalyzer);
        gloplugKey.SetValue("bBasicAnalyzer", b);

        b = (c->bDraw3Bars);
        gloplugKey.SetValue("bDraw3Bars", b);

        b = (c->bApplyRatios != 0);
        gloplugKey.SetValue("bApplyRatios", b);

        b = (c->bApplyLog != 0);
        gloplugKey.SetValue("bApplyLog", b);

        b = (c->bApplyThresholds != 0);
        gloplugKey.SetValue("bApplyThresholds", b);

        b = (c->bApplyLogToFreqValues != 0);
        gloplugKey.SetValue("bApplyLogToFreqValues", b);

        b = (c->bApplyLogToAvgFreqValues != 0);
        gloplugKey.SetValue("bApplyLogToAvgFreqValues", b);

        b = (c->bIgnoreZeroValuesForAvg != 0);
        gloplugKey.SetValue("bIgnoreZeroValuesForAvg", b);

        // featureClearContrast1 is stored as bAdjustSensitivity here and in the .glo writer.
        // Renaming either side requires the matching branch in loadFromFile_ParseAndSet to change
        // with it.
        b = (c->featureClearContrast1 != 0);
        gloplugKey.SetValue("bAdjustSensitivity", b);

        b = (c->bAdjustThreshold != 0);
        gloplugKey.SetValue("bAdjustThreshold", b);

        b = (c->bCirclesChange);
        gloplugKey.SetValue("bCirclesChange", b);
        #endregion

        #region circles1

        // These values are saved whether or not the circles pattern is switched on, so the user's
        // choices survive while the pattern is off.
        n = c->nPenWidth;
        gloplugKey.SetValue("nPenWidth", n);

        n = c->nCirclesChangeSeconds;
        gloplugKey.SetValue("nCirclesChangeSeconds", n);

        n = c->nCirclesNumLines;
        gloplugKey.SetValue("nCirclesNumLines", n);

        n = c->nCirclesFalloff;
        gloplugKey.SetValue("nCirclesFalloff", n);
        #endregion

        #region cardinals

        // n3BarsFalloff sits in the cardinals group in both writers. Position has no effect,
        // because every value is stored and looked up by name.
        n = c->n3BarsFalloff;
        gloplugKey.SetValue("n3BarsFalloff", n);

        b = (c->bPatternCardinal);
        gloplugKey.SetValue("bPatternCardinal", b);

        b = (c->bPatternCardinalVertical);
        gloplugKey.SetValue("bPatternCardinalVertical", b);

        b = (c->bPatternCardinalHorizontal);
        gloplugKey.SetValue("bPatternCardinalHorizontal", b);

        n = c->nCardinalPenWidth;
        gloplugKey.SetValue("nCardinalPenWidth", n);

        n = c->nCardinalFalloff;
        gloplugKey.SetValue("nCardinalFalloff", n);

        n = c->nCardinalTension;
        gloplugKey.SetValue("nCardinalTension", n);
        #endregion

        #region circles2

        // Each pattern group stores its enable flag together with its width and falloff values, so
        // turning a pattern back on restores its last settings.
        b = (c->bPatternCircles3);
        gloplugKey.SetValue("bPatternCircles3", b);

        n = c->nCircles3PenWidth;
        gloplugKey.SetValue("nCircles3PenWidth", n);

        n = c->nCircles3Falloff;
        gloplugKey.SetValue("nCircles3Falloff", n);
        #endregion

        #region pacman styles

        b = (c->bPatternPacMan);
        gloplugKey.SetValue("bPatternPacMan", b);

        b = (c->bPatternPacManBullseye);
        gloplugKey.SetValue("bPatternPacManBullseye", b);

        n = c->nPacManFalloff;
        gloplugKey.SetValue("nPacManFalloff", n);
        #endregion

        #region trinocular style

        b = (c->bTrinocularsSolid);
        gloplugKey.SetValue("bTrinocularsSolid", b);

        n = c->nTrinocularsSolidFalloff;
        gloplugKey.SetValue("nTrinocularsSolidFalloff", n);
        #endregion

        #region fade in and out

        // bFadeInOut is a numeric flag; the loader restores it as an sbyte of 1 or 0.
        b = (c->bFadeInOut != 0);
        gloplugKey.SetValue("bFadeInOut", b);

        n = c->nFadeInOutFalloff;
        gloplugKey.SetValue("nFadeInOutFalloff", n);
        #endregion

        #region better digital analyzers

        // The compensation flag and its amount are stored side by side, and the amount is written
        // even when the flag is false.
        b = (c->bHiFreqCompensation != 0);
        gloplugKey.SetValue("bHiFreqCompensation", b);

        n = c->nHiFreqCompensation;
        gloplugKey.SetValue("nHiFreqCompensation", n);

        // bAnalyzer2 is a numeric flag that the loader restores as an sbyte rather than a byte.
        b = (c->bAnalyzer2 != 0);
        gloplugKey.SetValue("bAnalyzer2", b);

        n = c->nAnalyzer2BarsPerLowRange;
        gloplugKey.SetValue("nAnalyzer2BarsPerLowRange", n);

        n = c->nBetterAnalyzerFalloff;
        gloplugKey.SetValue("nBetterAnalyzerFalloff", n);
        #endregion

        #region slide show

        // Each slide-show pattern contributes an enable flag, a weight and, for some patterns,
        // Low/Hi pairs. All of them are written whatever the state of bSlideShow or the pattern's
        // own flag.
        b = (c->bSlideShow);
        gloplugKey.SetValue("bSlideShow", b);

        n = c->nSlideShowPatternCount;
        gloplugKey.SetValue("nSlideShowPatternCount", n);

        n = c->nSlideShowSeconds;
        gloplugKey.SetValue("nSlideShowSeconds", n);

        // The names here are identical to those in the .glo writer and loader, so a value copied
        // by hand between the two stores keeps its meaning.
        b = (c->bSSCircles);
        gloplugKey.SetValue("bSSCircles", b);
        n = c->nSSCirclesWeight;
        gloplugKey.SetValue("nSSCirclesWeight", n);
        n = c->nSSCirclesNumLinesLow;
        gloplugKey.SetValue("nSSCirclesNumLinesLow", n);
        n = c->nSSCirclesNumLinesHi;
        gloplugKey.SetValue("nSSCirclesNumLinesHi", n);
        n = c->nSSCirclesPenWidthLow;
        gloplugKey.SetValue("nSSCirclesPenWidthLow", n);
        n = c->nSSCirclesPenWidthHi;
        gloplugKey.SetValue("nSSCirclesPenWidthHi", n);

        b = (c->bSSBetterAnalyzer);
        gloplugKey.SetValue("bSSBetterAnalyzer", b);
        n = c->nSSBetterAnalyzerWeight;
        gloplugKey.SetValue("nSSBetterAnalyzerWeight", n);
        n = c->nSSBetterAnalyzerNumBarsLow;
        gloplugKey.SetValue("nSSBetterAnalyzerNumBarsLow", n);
        n = c->nSSBetterAnalyzerNumBarsHi;
        gloplugKey.SetValue("nSSBetterAnalyzerNumBarsHi", n);

        b = (c->bSSPopeVertical);
        gloplugKey.SetValue("bSSPopeVertical", b);
        n = c->nSSPopeVerticalWeight;
        gloplugKey.SetValue("nSSPopeVerticalWeight", n);
        n = c->nSSPopeVerticalPenWidthLow;
        gloplugKey.SetValue("nSSPopeVerticalPenWidthLow", n);
        n = c->nSSPopeVerticalPenWidthHi;
        gloplugKey.SetValue("nSSPopeVerticalPenWidthHi", n);
        n = c->nSSPopeVerticalTensionLow;
        gloplugKey.SetValue("nSSPopeVerticalTensionLow", n);
        n = c->nSSPopeVerticalTensionHi;
        gloplugKey.SetValue("nSSPopeVerticalTensionHi", n);

        b = (c->bSSPopeHorizontal);
        gloplugKey.SetValue("bSSPopeHorizontal", b);
        n = c->nSSPopeHorizontalWeight;
        gloplugKey.SetValue("nSSPopeHorizontalWeight", n);
        n = c->nSSPopeHorizontalPenWidthLow;
        gloplugKey.SetValue("nSSPopeHorizontalPenWidthLow", n);
        n = c->nSSPopeHorizontalPenWidthHi;
        gloplugKey.SetValue("nSSPopeHorizontalPenWidthHi", n);
        n = c->nSSPopeHorizontalTensionLow;
        gloplugKey.SetValue("nSSPopeHorizontalTensionLow", n);
        n = c->nSSPopeHorizontalTensionHi;
        gloplugKey.SetValue("nSSPopeHorizontalTensionHi", n);

        b = (c->bSS3Bars);
        gloplugKey.SetValue("bSS3Bars", b);
        n = c->nSS3BarsWeight;
        gloplugKey.SetValue("nSS3BarsWeight", n);
        n = c->nSS3BarsPenWidthLow;
        gloplugKey.SetValue("nSS3BarsPenWidthLow", n);
        n = c->nSS3BarsPenWidthHi;
        gloplugKey.SetValue("nSS3BarsPenWidthHi", n);

        b = (c->bSSTrinocularsStandard);
        gloplugKey.SetValue("bSSTrinocularsStandard", b);
        n = c->nSSTrinocularsStandardWeight;
        gloplugKey.SetValue("nSSTrinocularsStandardWeight", n);

        b = (c->bSSTrinocularsSolid);
        gloplugKey.SetValue("bSSTrinocularsSolid", b);
        n = c->nSSTrinocularsSolidWeight;
        gloplugKey.SetValue("nSSTrinocularsSolidWeight", n);

        b = (c->bSSFadeInOut);
        gloplugKey.SetValue("bSSFadeInOut", b);
        n = c->nSSFadeInOutWeight;
        gloplugKey.SetValue("nSSFadeInOutWeight", n);

        b = (c->bSSPacmanStandard);
        gloplugKey.SetValue("bSSPacmanStandard", b);
        n = c->nSSPacmanStandardWeight;
        gloplugKey.SetValue("nSSPacmanStandardWeight", n);

        b = (c->bSSPacmanBullseye);
        gloplugKey.SetValue("bSSPacmanBullseye", b);
        n = c->nSSPacmanBullseyeWeight;
        gloplugKey.SetValue("nSSPacmanBullseyeWeight", n);

        // bSSVaryColors is the last value; anything added to myglobals needs its own SetValue line
        // or it will not persist in the registry.
        b = (c->bSSVaryColors);
        gloplugKey.SetValue("bSSVaryColors", b);
        #endregion



        // This line is reached only if every SetValue above succeeded; an exception from any of
        // them propagates to the caller from where it happened.
        gloplugKey.Close();
        // 0 means every listed value was written.
        return 0;
    }

    /// <summary>
    /// Asks the user for a .glo path and writes the settings in *c as text lines of the form
    /// name=value, one setting per line, in the format loadFromFile_ParseAndSet reads. The result
    /// is 0 both when the file is written and when the user cancels the dialog.
    /// </summary>
    static unsafe internal int SaveSettingsToAFile( myglobals * c)
    {
        System.Windows.Forms.SaveFileDialog saveFileDialog1 = null;

        System.IO.Stream myStream = null;

        System.IO.StreamWriter outputFile ;

        outputFile = null;
                                
        // A new dialog is created on each call. RestoreDirectory puts the process's current
        // directory back after the user browses, so relative paths used elsewhere are not changed.
        saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();

        // The filter limits the listing to .glo files; the dialog adds the extension when the user
        // types a bare name.
        saveFileDialog1.Filter = "glo files (*.glo)|*.glo";
        saveFileDialog1.RestoreDirectory = true;

        

        // ShowDialog blocks until the user closes it; any result other than OK skips writing and
        // falls through to return 0.
        if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // SaveFileDialog.OpenFile creates the file or truncates an existing one, so an earlier
            // .glo at that path is replaced entirely rather than merged.
            if ((myStream = saveFileDialog1.OpenFile()) != null)
            {
                
                // Values are turned into text by string concatenation, which uses the current
                // culture, and the writer encodes the text as UTF-8.
                outputFile = new System.IO.StreamWriter(myStream);
                
                #region low freq

                // Each line is the name, "=", and the value's ToString, and the loader splits it
                // at the first "=". For example, nMinFreqToAnalyze of 20 gives "nLowFreqStart=20",
                // which loads back as the name "nLowFreqStart" and the value "20".
                outputFile.WriteLine("nLowFreqStart=" + c->nMinFreqToAnalyze);

                outputFile.WriteLine("nLowFreqEnd=" + c->nMaxFreqToAnalyze);

                outputFile.WriteLine("nLowFreqSensitivity=" + c->nDb15Sensitivity);
                // vertsens is written with double.ToString and read back with double.Parse, and
                // both use the current culture. The text therefore round-trips when the file is
                // saved and loaded under the same culture settings.
                outputFile.WriteLine("dLowFreqSensitivity=" + c->vertsens);

                outputFile.WriteLine("nLowFreqThreshold=" + c->nLowFreqThreshold);
                #endregion

                #region mid freq

                outputFile.WriteLine("nMidFreqStart=" + c->nMinFreqToAnalyzeMid);

                outputFile.WriteLine("nMidFreqEnd=" + c->nMaxFreqToAnalyzeMid);

                outputFile.WriteLine("nMidFreqSensitivity=" + c->nDb15SensitivityMid);
                // horsens is the mid band's double sensitivity; like vertsens, it exists only in
                // the file format.
                outputFile.WriteLine("dMidFreqSensitivity=" + c->horsens);

                outputFile.WriteLine("nMidFreqThreshold=" + c->nMidFreqThreshold);
                #endregion

                #region hi freq

                outputFile.WriteLine("nHiFreqStart=" + c->nMinFreqToAnalyzeHi);

                outputFile.WriteLine("nHiFreqEnd=" + c->nMaxFreqToAnalyzeHi);

                outputFile.WriteLine("nHiFreqSensitivity=" + c->nDb15SensitivityHi);
                // hbeatsens completes the three double sensitivities that only the .glo format
                // carries.
                outputFile.WriteLine("dHiFreqSensitivity=" + c->hbeatsens);

                outputFile.WriteLine("nHiFreqThreshold=" + c->nHiFreqThreshold);
                #endregion

                outputFile.WriteLine("nFalloff=" + c->nFalloff);

                outputFile.WriteLine("nAdjTime=" + c->nAdjTime);

                outputFile.WriteLine("nAdjPct=" + c->nAdjPct);
                // dAdjPct and nAdjPct are loaded independently, so a hand-edited file can give
                // them values that disagree.
                outputFile.WriteLine("dAdjPct=" + c->dAdjPct);

                #region colors

                
                // Each color is followed by its ColorInOrderForColorRef value. The loader matches
                // every line by name, so the two lines may appear in either order.
                outputFile.WriteLine("nColor_Argb_LowFreqColor=" + c->argbLowFreqColor);

                outputFile.WriteLine("nLowFreq_ColorInOrderForColorRef=" + c->nLowFreq_ColorInOrderForColorRef);


                outputFile.WriteLine("nColor_Argb_MidFreqColor=" + c->argbMidFreqColor);

                outputFile.WriteLine("nMidFreq_ColorInOrderForColorRef=" + c->nMidFreq_ColorInOrderForColorRef);

                
                outputFile.WriteLine("nColor_Argb_HiFreqColor=" + c->argbHiFreqColor);

                outputFile.WriteLine("nHiFreq_ColorInOrderForColorRef=" + c->nHiFreq_ColorInOrderForColorRef);

                // The background color comes after the band colors here but first in the registry
                // writer; order has no meaning in either store.
                outputFile.WriteLine("nColor_Argb_BackgroundColor=" + c->argbScreenColor);
                outputFile.WriteLine("nBackground_ColorInOrderForColorRef=" + c->nBackground_ColorInOrderForColorRef);

                #endregion


                // A bool concatenates as "True" or "False", which bool.Parse accepts on load.
                outputFile.WriteLine("bTestPattern1=" + (c->bPatternOriginalJonesBars));
                outputFile.WriteLine("bPatternCircles=" + (c->bPatternCircles));
                outputFile.WriteLine("bPatternRectangles=" + (c -> bPatternRectangles));

                outputFile.WriteLine("bShowRangeSums=" + (c->bShowRangeSums));
                outputFile.WriteLine("bBasicAnalyzer=" + (c->bBasicAnalyzer));
                outputFile.WriteLine("bDraw3Bars=" + (c->bDraw3Bars));
                // A numeric flag is written as the bool result of != 0, so a stored value of 2
                // saves as True and loads back as 1.
                outputFile.WriteLine("bApplyRatios=" + (c->bApplyRatios != 0));
                outputFile.WriteLine("bApplyLog=" + (c->bApplyLog != 0));
                outputFile.WriteLine("bApplyThresholds=" + (c->bApplyThresholds != 0));
                outputFile.WriteLine("bApplyLogToFreqValues=" + (c->bApplyLogToFreqValues != 0));
                outputFile.WriteLine("bApplyLogToAvgFreqValues=" + (c->bApplyLogToAvgFreqValues != 0));


                // The mute flags bDisableLow, bDisableMid and bDisableHi are saved as bMuteLow,
                // bMuteMid and bMuteHi. They appear only in .glo files, not in the registry.
                outputFile.WriteLine("bMuteLow=" + (c->bDisableLow != 0));
                outputFile.WriteLine("bMuteMid=" + (c->bDisableMid != 0));
                outputFile.WriteLine("bMuteHi=" + (c->bDisableHi != 0));

                // nTimerValue sits among the flags; line order does not matter to the loader.
                outputFile.WriteLine("nTimerValue=" + c->nTimerValue);

                outputFile.WriteLine("bIgnoreZeroValuesForAvg=" + (c->bIgnoreZeroValuesForAvg != 0));
                // featureClearContrast1 uses the same stored name, bAdjustSensitivity, as in the
                // registry writer.
                outputFile.WriteLine("bAdjustSensitivity=" + (c->featureClearContrast1 != 0));
                outputFile.WriteLine("bAdjustThreshold=" + (c->bAdjustThreshold != 0));


                #region circles1

                outputFile.WriteLine("nCirclesNumLines=" + c->nCirclesNumLines);

                outputFile.WriteLine("nPenWidth=" + c->nPenWidth);

                outputFile.WriteLine("nCirclesChangeSeconds=" + c->nCirclesChangeSeconds);

                outputFile.WriteLine("bCirclesChange=" + (c->bCirclesChange));

                outputFile.WriteLine("nCirclesFalloff=" + c->nCirclesFalloff);

                #endregion

                #region cardinals

                // n3BarsFalloff is written first in the cardinals group here, as in the registry
                // writer.
                outputFile.WriteLine("n3BarsFalloff=" + c->n3BarsFalloff);


                outputFile.WriteLine("nCardinalPenWidth=" + c->nCardinalPenWidth);

                outputFile.WriteLine("nCardinalFalloff=" + c->nCardinalFalloff);

                outputFile.WriteLine("nCardinalTension=" + c->nCardinalTension);

                outputFile.WriteLine("bPatternCardinal=" + (c->bPatternCardinal));
                outputFile.WriteLine("bPatternCardinalVertical=" + (c->bPatternCardinalVertical));
                outputFile.WriteLine("bPatternCardinalHorizontal=" + (c->bPatternCardinalHorizontal));

                #endregion

                #region circles3

                outputFile.WriteLine("bPatternCircles3=" + (c->bPatternCircles3));

                outputFile.WriteLine("nCircles3PenWidth=" + c->nCircles3PenWidth);

                outputFile.WriteLine("nCircles3Falloff=" + c->nCircles3Falloff);

                #endregion

                #region pacman style

                outputFile.WriteLine("bPatternPacMan=" + (c->bPatternPacMan));

                outputFile.WriteLine("bPatternPacManBullseye=" + (c->bPatternPacManBullseye));

                outputFile.WriteLine("nPacManFalloff=" + c->nPacManFalloff);


                #endregion

                #region trinocular style

                outputFile.WriteLine("bTrinocularsSolid=" + (c->bTrinocularsSolid));

                outputFile.WriteLine("nTrinocularsSolidFalloff=" + c->nTrinocularsSolidFalloff);

                #endregion

                #region fade in and out

                // bFadeInOut is converted with != 0 like the other numeric flags, so only True or
                // False reaches the file.
                outputFile.WriteLine("bFadeInOut=" + (c->bFadeInOut != 0));

                outputFile.WriteLine("nFadeInOutFalloff=" + c->nFadeInOutFalloff);

                #endregion

                #region better digital analyzers

                // The compensation amount on the next line is written even when this flag is
                // False.
                outputFile.WriteLine("bHiFreqCompensation=" + (c->bHiFreqCompensation != 0));

                outputFile.WriteLine("nHiFreqCompensation=" + c->nHiFreqCompensation);

                outputFile.WriteLine("bAnalyzer2=" + (c->bAnalyzer2 != 0));

                outputFile.WriteLine("nAnalyzer2BarsPerLowRange=" + c->nAnalyzer2BarsPerLowRange);

                outputFile.WriteLine("nBetterAnalyzerFalloff=" + c->nBetterAnalyzerFalloff);

                #endregion

                #region slide show

                // The slide-show lines use the same names and order as the registry writer's
                // slide-show group.
                outputFile.WriteLine("bSlideShow=" + (c->bSlideShow));
                outputFile.WriteLine("nSlideShowPatternCount=" + c->nSlideShowPatternCount);
                outputFile.WriteLine("nSlideShowSeconds=" + c->nSlideShowSeconds);
                outputFile.WriteLine("bSSCircles=" + (c->bSSCircles));
                outputFile.WriteLine("nSSCirclesWeight=" + (c->nSSCirclesWeight ));
                outputFile.WriteLine("nSSCirclesNumLinesLow=" + (c->nSSCirclesNumLinesLow ));
                outputFile.WriteLine("nSSCirclesNumLinesHi=" + (c->nSSCirclesNumLinesHi));
                outputFile.WriteLine("nSSCirclesPenWidthLow=" + (c->nSSCirclesPenWidthLow ));
                outputFile.WriteLine("nSSCirclesPenWidthHi=" + (c->nSSCirclesPenWidthHi ));
                outputFile.WriteLine("bSSBetterAnalyzer=" + (c->bSSBetterAnalyzer));
                outputFile.WriteLine("nSSBetterAnalyzerWeight=" + (c->nSSBetterAnalyzerWeight ));
                outputFile.WriteLine("nSSBetterAnalyzerNumBarsLow=" + (c->nSSBetterAnalyzerNumBarsLow ));
                outputFile.WriteLine("nSSBetterAnalyzerNumBarsHi=" + (c->nSSBetterAnalyzerNumBarsHi ));
                outputFile.WriteLine("bSSPopeVertical=" + (c->bSSPopeVertical));
                outputFile.WriteLine("nSSPopeVerticalWeight=" + (c->nSSPopeVerticalWeight ));
                outputFile.WriteLine("nSSPopeVerticalPenWidthLow=" + (c->nSSPopeVerticalPenWidthLow ));
                outputFile.WriteLine("nSSPopeVerticalPenWidthHi=" + (c->nSSPopeVerticalPenWidthHi ));
                outputFile.WriteLine("nSSPopeVerticalTensionLow=" + (c->nSSPopeVerticalTensionLow ));
                outputFile.WriteLine("nSSPopeVerticalTensionHi=" + (c->nSSPopeVerticalTensionHi ));
                outputFile.WriteLine("bSSPopeHorizontal=" + (c->bSSPopeHorizontal));
                outputFile.WriteLine("nSSPopeHorizontalWeight=" + (c->nSSPopeHorizontalWeight ));
                outputFile.WriteLine("nSSPopeHorizontalPenWidthLow=" + (c->nSSPopeHorizontalPenWidthLow ));
                outputFile.WriteLine("nSSPopeHorizontalPenWidthHi=" + (c->nSSPopeHorizontalPenWidthHi ));
                outputFile.WriteLine("nSSPopeHorizontalTensionLow=" + (c->nSSPopeHorizontalTensionLow ));
                outputFile.WriteLine("nSSPopeHorizontalTensionHi=" + (c->nSSPopeHorizontalTensionHi ));
                outputFile.WriteLine("bSS3Bars=" + (c->bSS3Bars));
                outputFile.WriteLine("nSS3BarsWeight=" + (c->nSS3BarsWeight ));
                outputFile.WriteLine("nSS3BarsPenWidthLow=" + (c->nSS3BarsPenWidthLow ));
                outputFile.WriteLine("nSS3BarsPenWidthHi=" + (c->nSS3BarsPenWidthHi ));
                outputFile.WriteLine("bSSTrinocularsStandard=" + (c->bSSTrinocularsStandard));
                outputFile.WriteLine("nSSTrinocularsStandardWeight=" + (c->nSSTrinocularsStandardWeight ));
                outputFile.WriteLine("bSSTrinocularsSolid=" + (c->bSSTrinocularsSolid));
                outputFile.WriteLine("nSSTrinocularsSolidWeight=" + (c->nSSTrinocularsSolidWeight ));
                outputFile.WriteLine("bSSFadeInOut=" + (c->bSSFadeInOut));
                outputFile.WriteLine("nSSFadeInOutWeight=" + (c->nSSFadeInOutWeight ));
                outputFile.WriteLine("bSSPacmanStandard=" + (c->bSSPacmanStandard));
                outputFile.WriteLine("nSSPacmanStandardWeight=" + (c->nSSPacmanStandardWeight ));
                outputFile.WriteLine("bSSPacmanBullseye=" + (c->bSSPacmanBullseye));
                outputFile.WriteLine("nSSPacmanBullseyeWeight=" + (c->nSSPacmanBullseyeWeight ));
                // Any setting without a line here is not saved to .glo files, and loading such a
                // file leaves that field as it was.
                outputFile.WriteLine("bSSVaryColors=" + (c->bSSVaryColors) );
                #endregion

                // Closing the StreamWriter flushes its buffered text to the file; it also closes
                // myStream, so the next Close has nothing left to release.
                outputFile.Close();

                myStream.Close();

            }
        }

        // Every path through this method, including a cancelled dialog, returns 0.
        return 0;
    }
            
    // this is passing in a structure as an argument that is essentially a pointer
    static unsafe internal int LoadSettingsFromAFile( myglobals * c)
    {
        // Lets the user pick a .glo file and applies its lines to *c in file order. Fields the
        // file does not mention keep their current values, and a later line with the same name
        // overrides an earlier one. A cancelled dialog leaves *c untouched and returns -1.
        System.Windows.Forms.OpenFileDialog openFileDialog1 = null;

        System.IO.Stream myStream=null;

        string line;

        System.IO.StreamReader inputFile = null;

        line = null;

        openFileDialog1 = new System.Windows.Forms.OpenFileDialog();

        openFileDialog1.Filter = "glo files (*.glo)|*.glo";
        openFileDialog1.RestoreDirectory = true;

        int nResult;

        // -1 stays the result unless a file is actually opened below.
        nResult = -1;

        if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // OpenFileDialog.OpenFile opens the chosen file read-only, so loading never changes
            // the file.
            if ((myStream = openFileDialog1.OpenFile()) != null)
            {
                // The result is set before any line is read. A file that is empty, or has no line
                // ParseSettingsLine uses, still returns 0.
                nResult = 0;

                // StreamReader uses a byte order mark if the file has one and otherwise reads
                // UTF-8, matching the encoding SaveSettingsToAFile writes.
                inputFile = new System.IO.StreamReader(myStream);

                // ReadLine strips the line terminator, so the last character of each value reaches
                // the parser without a trailing newline.
                while ((line = inputFile.ReadLine()) != null)
                {
                    // ParseSettingsLine's return value is ignored, so one bad line does not stop the
                    // lines after it.
                    ParseSettingsLine( c , line );
                }

                

                // Closing the reader also closes myStream; the second Close has nothing left to
                // release.
                inputFile.Close();

                myStream.Close();
            }
        }

        // 0 means a file was opened and read, even if none of its lines changed a field.
        return nResult;
    }
           

    /// <summary>
    /// Parses one line of a .glo file into c; returns -1 for a line it cannot parse, so the lines
    /// after it still load.
    /// </summary>
    static unsafe internal int ParseSettingsLine( myglobals * c, string line )
    {
        // The catch covers every way a line can fail. A line with no "=" makes String.Remove throw
        // ArgumentOutOfRangeException, a null line throws on its Length, and a bad number throws
        // FormatException or OverflowException. For example, "nFalloff=abc" returns -1 and leaves
        // nFalloff unchanged.
        try
        {
            // Each branch assigns its field only after Parse succeeds, so a rejected line leaves
            // *c as it was before that line.
            loadFromFile_ParseAndSet( c, line );
        }
        catch ( System.Exception )
        {
            // Every exception type maps to the same -1; the cause is not recorded.
            return -1;
        }
        return 0;
    }

    /// <summary>
    /// Loads the default settings from default.glo in the program's folder. Returns 0, or -1 when
    /// the file cannot be read.
    /// </summary>
    static unsafe internal int LoadDefaultSettings( myglobals * c )
    {
        // default.glo is found beside the assembly through Assembly.Location rather than in the
        // current directory, so the lookup does not depend on where the process was started.
        string[] lines;
        try
        {
            // ReadAllLines reads the whole file before any field changes, so a missing or
            // unreadable default.glo returns -1 with *c unchanged.
            lines = System.IO.File.ReadAllLines( System.IO.Path.Combine( System.IO.Path.GetDirectoryName( typeof( Module1 ).Assembly.Location ), "default.glo" ) );
        }
        catch ( System.Exception )
        {
            return -1;
        }
        // Lines are applied in order just as in LoadSettingsFromAFile: bad lines are skipped, and
        // the result is still 0 even if every line fails.
        foreach ( string line in lines )
        {
            ParseSettingsLine( c, line );
        }
        return 0;
    }

    /// <summary>
    /// Splits one line at its first "=" and, if the name exactly matches one of the names below,
    /// parses the value and stores it in the matching field of *globaldata. The match is
    /// case-sensitive and ordinal. An unknown name returns without any change, and malformed input
    /// throws for ParseSettingsLine to turn into -1.
    /// </summary>
    static unsafe void loadFromFile_ParseAndSet( myglobals * globaldata, string sLine )
    {
        string sVariable = null;
        string sValue = null;


        // Each branch sets one of these locals with Parse before assigning it to a field, so these
        // starting values never reach *globaldata.
        int nDummy = 112233;
        bool bDummy = false;
        double dDummy = 1.112233;
        float fDummy = 1.112233F;

        int nLength =0;
        int nDelimiterPos = 0;


        bDummy = false;
        nLength = sLine.Length;
        // For "nFalloff=12" the length is 11 and "=" is at 8, so Remove(8, 3) leaves "nFalloff"
        // and Remove(0, 9) leaves "12". "a=b=c" splits into "a" and "b=c". A line with no "="
        // gives -1 here, and the Remove call then throws.
        nDelimiterPos = sLine.IndexOf("=");
        // Spaces are not trimmed from the name, so "nFalloff = 12" yields "nFalloff ", which
        // matches no branch; the line is ignored without an error.
        sVariable = sLine.Remove( nDelimiterPos, nLength-nDelimiterPos );
        sValue    = sLine.Remove( 0, nDelimiterPos+1 );



        // The checks are separate if statements, not else-if, so every line is compared with every
        // name. Because no name repeats, at most one branch fires.
        if( sVariable.Equals( "nLowFreqStart" ) )					{ nDummy = int.Parse( sValue ); 				globaldata->nMinFreqToAnalyze = nDummy; }
        if( sVariable.Equals( "nLowFreqEnd" ) )						{ nDummy = int.Parse( sValue );				globaldata->nMaxFreqToAnalyze = nDummy; }
        if( sVariable.Equals( "nLowFreqSensitivity" ) )				{ nDummy = int.Parse( sValue );				globaldata->nDb15Sensitivity = nDummy; }
        // double.Parse reads the value under the current culture, the same culture that
        // double.ToString used when the file was written.
        if( sVariable.Equals( "dLowFreqSensitivity" ) )				{ dDummy = double.Parse( sValue );			globaldata->vertsens = dDummy; }
        if( sVariable.Equals( "nLowFreqThreshold" ) )				{ nDummy = int.Parse( sValue );				globaldata->nLowFreqThreshold = nDummy; }

        if( sVariable.Equals( "nMidFreqStart" ) )					{ nDummy = int.Parse( sValue );				globaldata->nMinFreqToAnalyzeMid = nDummy; }
        if( sVariable.Equals( "nMidFreqEnd" ) )						{ nDummy = int.Parse( sValue );				globaldata->nMaxFreqToAnalyzeMid = nDummy; }
        if( sVariable.Equals( "nMidFreqSensitivity" ) )				{ nDummy = int.Parse( sValue );				globaldata->nDb15SensitivityMid = nDummy; }
        if( sVariable.Equals( "dMidFreqSensitivity" ) )				{ dDummy = double.Parse( sValue );			globaldata->horsens = dDummy; }
        if( sVariable.Equals( "nMidFreqThreshold" ) )				{ nDummy = int.Parse( sValue ); 				globaldata->nMidFreqThreshold = nDummy; }

        if( sVariable.Equals( "nHiFreqStart" ) )					{ nDummy = int.Parse( sValue ); 				globaldata->nMinFreqToAnalyzeHi = nDummy; }
        if( sVariable.Equals( "nHiFreqEnd" ) )						{ nDummy = int.Parse( sValue );				globaldata->nMaxFreqToAnalyzeHi = nDummy; }
        if( sVariable.Equals( "nHiFreqSensitivity" ) )				{ nDummy = int.Parse( sValue );				globaldata->nDb15SensitivityHi = nDummy; }
        if( sVariable.Equals( "dHiFreqSensitivity" ) )				{ dDummy = double.Parse( sValue );			globaldata->hbeatsens = dDummy; }
        if( sVariable.Equals( "nHiFreqThreshold" ) )				{ nDummy = int.Parse( sValue ); 				globaldata->nHiFreqThreshold = nDummy; }

        if( sVariable.Equals( "nFalloff" ) )						{ nDummy = int.Parse( sValue );				globaldata->nFalloff = nDummy; }
        if( sVariable.Equals( "nAdjTime" ) )						{ nDummy = int.Parse( sValue );				globaldata->nAdjTime = nDummy; }
        if( sVariable.Equals( "nAdjPct" ) )							{ nDummy = int.Parse( sValue );				globaldata->nAdjPct = nDummy; }
        if( sVariable.Equals( "dAdjPct" ) )							{ dDummy = double.Parse( sValue );			globaldata->dAdjPct = dDummy; }

        // Color values go through int.Parse like the other integers, and each ColorRef-order value
        // is loaded independently of its color.
        if( sVariable.Equals( "nColor_Argb_LowFreqColor" ) )		{ nDummy = int.Parse( sValue );				globaldata->argbLowFreqColor = nDummy; }
        if( sVariable.Equals( "nLowFreq_ColorInOrderForColorRef" ) ) { nDummy = int.Parse( sValue );				globaldata->nLowFreq_ColorInOrderForColorRef = nDummy; }
        if( sVariable.Equals( "nColor_Argb_MidFreqColor" ) )		{ nDummy = int.Parse( sValue );				globaldata->argbMidFreqColor = nDummy; }
        if( sVariable.Equals( "nMidFreq_ColorInOrderForColorRef" ) ) { nDummy = int.Parse( sValue );				globaldata->nMidFreq_ColorInOrderForColorRef = nDummy; }
        if( sVariable.Equals( "nColor_Argb_HiFreqColor" ) )			{ nDummy = int.Parse( sValue );				globaldata->argbHiFreqColor = nDummy; }
        if( sVariable.Equals( "nHiFreq_ColorInOrderForColorRef" ) )	{ nDummy = int.Parse( sValue );				globaldata->nHiFreq_ColorInOrderForColorRef = nDummy; }
        if( sVariable.Equals( "nColor_Argb_BackgroundColor" ) )		{ nDummy = int.Parse( sValue );				globaldata->argbScreenColor = nDummy; }
        if( sVariable.Equals( "nBackground_ColorInOrderForColorRef" ) ) { nDummy = int.Parse( sValue );			globaldata->nBackground_ColorInOrderForColorRef = nDummy; }

        // bool.Parse accepts "True" or "False" in any letter case, with surrounding white space. A
        // value such as "1" or "yes" throws FormatException, so that line is rejected and the
        // field keeps its value.
        if( sVariable.Equals( "bTestPattern1" ) )                   { bDummy = bool.Parse( sValue );              globaldata->bPatternOriginalJonesBars = bDummy; }
        if( sVariable.Equals( "bPatternCircles" ) )                 { bDummy = bool.Parse( sValue );              globaldata->bPatternCircles = bDummy; }
        if( sVariable.Equals( "bPatternRectangles"  ) )             { bDummy = bool.Parse( sValue );              globaldata->bPatternRectangles = bDummy; }
        if( sVariable.Equals( "bShowRangeSums" ) )                  { bDummy = bool.Parse( sValue );              globaldata->bShowRangeSums = bDummy; }
        if( sVariable.Equals( "bBasicAnalyzer" ) )					{ bDummy = bool.Parse( sValue );				globaldata->bBasicAnalyzer = bDummy; }
        if( sVariable.Equals( "bDraw3Bars" ) )						{ bDummy = bool.Parse( sValue );				globaldata->bDraw3Bars = bDummy; }
        // Numeric flags are restored as exactly 1 or 0, whatever nonzero value they held when they
        // were saved.
        if( sVariable.Equals( "bApplyRatios" ) )					{ bDummy = bool.Parse( sValue );				globaldata->bApplyRatios = (byte)(bDummy ? 1 : 0); }
        if( sVariable.Equals( "bApplyLog" ) )						{ bDummy = bool.Parse( sValue );				globaldata->bApplyLog = (byte)(bDummy ? 1 : 0); }
        if( sVariable.Equals( "bApplyThresholds" ) )				{ bDummy = bool.Parse( sValue );				globaldata->bApplyThresholds = (byte)(bDummy ? 1 : 0); }
        if( sVariable.Equals( "bApplyLogToFreqValues" ) )			{ bDummy = bool.Parse( sValue );				globaldata->bApplyLogToFreqValues = (byte)(bDummy ? 1 : 0); }
        if( sVariable.Equals( "bApplyLogToAvgFreqValues" ) )		{ bDummy = bool.Parse( sValue );				globaldata->bApplyLogToAvgFreqValues = (byte)(bDummy ? 1 : 0); }

        if( sVariable.Equals( "nTimerValue" ) )						{ nDummy = int.Parse( sValue );				globaldata->nTimerValue = nDummy; }

        if( sVariable.Equals( "bIgnoreZeroValuesForAvg" ) )			{ bDummy = bool.Parse( sValue );	globaldata->bIgnoreZeroValuesForAvg = (byte)(bDummy ? 1 : 0); }
        // The stored name bAdjustSensitivity maps back to featureClearContrast1, matching both
        // writers.
        if( sVariable.Equals( "bAdjustSensitivity" ) )				{ bDummy = bool.Parse( sValue );	globaldata->featureClearContrast1 = (byte)(bDummy ? 1 : 0); }
        if( sVariable.Equals( "bAdjustThreshold" ) )				{ bDummy = bool.Parse( sValue );	globaldata->bAdjustThreshold = (byte)(bDummy ? 1 : 0); }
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

        // bFadeInOut is stored through an sbyte cast while most numeric flags use byte; each cast
        // follows the type of its field.
        if( sVariable.Equals( "bFadeInOut" ) )						{ bDummy = bool.Parse( sValue );	globaldata->bFadeInOut = (sbyte)(bDummy ? 1 : 0); }
        if( sVariable.Equals( "nFadeInOutFalloff" ) )				{ nDummy = int.Parse( sValue );	globaldata->nFadeInOutFalloff = nDummy; }
        if( sVariable.Equals( "bHiFreqCompensation" ) )				{ bDummy = bool.Parse( sValue );	globaldata->bHiFreqCompensation = (byte)(bDummy ? 1 : 0); }
        if( sVariable.Equals( "nHiFreqCompensation" ) )				{ nDummy = int.Parse( sValue );	globaldata->nHiFreqCompensation = nDummy; }

        // bAnalyzer2 also takes an sbyte, like bFadeInOut.
        if( sVariable.Equals( "bAnalyzer2" ) )						{ bDummy = bool.Parse( sValue );	globaldata->bAnalyzer2 = (sbyte)(bDummy ? 1 : 0); }
        if( sVariable.Equals( "nAnalyzer2BarsPerLowRange" ) )		{ nDummy = int.Parse( sValue );	globaldata->nAnalyzer2BarsPerLowRange = nDummy; }
        if( sVariable.Equals( "nBetterAnalyzerFalloff" ) )			{ nDummy = int.Parse( sValue );	globaldata->nBetterAnalyzerFalloff = nDummy; }

        // The mute names come only from .glo files, because the registry writer stores no mute
        // flags.
        if( sVariable.Equals( "bMuteLow" ) )			{ bDummy = bool.Parse( sValue );	globaldata->bDisableLow = (byte)(bDummy ? 1 : 0); }
        if( sVariable.Equals( "bMuteMid" ) )			{ bDummy = bool.Parse( sValue );	globaldata->bDisableMid = (byte)(bDummy ? 1 : 0); }
        if( sVariable.Equals( "bMuteHi" ) )			{ bDummy = bool.Parse( sValue );	globaldata->bDisableHi = (byte)(bDummy ? 1 : 0); }
        // The slide-show names match both writers exactly, so a value saved in either store maps
        // back to the same field.
        if( sVariable.Equals( "bSlideShow" ) )		{ bDummy = bool.Parse( sValue );	globaldata->bSlideShow = bDummy; }
        if( sVariable.Equals( "nSlideShowPatternCount" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSlideShowPatternCount = nDummy; }
        if( sVariable.Equals( "nSlideShowSeconds" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSlideShowSeconds = nDummy; }
        if( sVariable.Equals( "bSSCircles" ) )		{ bDummy = bool.Parse( sValue );	globaldata->bSSCircles = bDummy; }
        if( sVariable.Equals( "nSSCirclesWeight" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSSCirclesWeight = nDummy; }
        if( sVariable.Equals( "nSSCirclesNumLinesLow" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSSCirclesNumLinesLow = nDummy; }
        if( sVariable.Equals( "nSSCirclesNumLinesHi" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSSCirclesNumLinesHi = nDummy; }
        if( sVariable.Equals( "nSSCirclesPenWidthLow" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSSCirclesPenWidthLow = nDummy; }
        if( sVariable.Equals( "nSSCirclesPenWidthHi" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSSCirclesPenWidthHi = nDummy; }
        if( sVariable.Equals( "bSSBetterAnalyzer" ) )	{ bDummy = bool.Parse( sValue );	globaldata->bSSBetterAnalyzer = bDummy; }
        if( sVariable.Equals( "nSSBetterAnalyzerWeight" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSSBetterAnalyzerWeight = nDummy; }
        if( sVariable.Equals( "nSSBetterAnalyzerNumBarsLow" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSSBetterAnalyzerNumBarsLow = nDummy; }
        if( sVariable.Equals( "nSSBetterAnalyzerNumBarsHi" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSSBetterAnalyzerNumBarsHi = nDummy; }
        if( sVariable.Equals( "bSSPopeVertical" ) )	{ bDummy = bool.Parse( sValue );	globaldata->bSSPopeVertical = bDummy; }
        if( sVariable.Equals( "nSSPopeVerticalWeight" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSSPopeVerticalWeight = nDummy; }
        if( sVariable.Equals( "nSSPopeVerticalPenWidthLow" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSSPopeVerticalPenWidthLow = nDummy; }
        if( sVariable.Equals( "nSSPopeVerticalPenWidthHi" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSSPopeVerticalPenWidthHi = nDummy; }
        if( sVariable.Equals( "nSSPopeVerticalTensionLow" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSSPopeVerticalTensionLow = nDummy; }
        if( sVariable.Equals( "nSSPopeVerticalTensionHi" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSSPopeVerticalTensionHi = nDummy; }
        if( sVariable.Equals( "bSSPopeHorizontal" ) )	{ bDummy = bool.Parse( sValue );	globaldata->bSSPopeHorizontal = bDummy; }
        if( sVariable.Equals( "nSSPopeHorizontalWeight" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSSPopeHorizontalWeight = nDummy; }
        if( sVariable.Equals( "nSSPopeHorizontalPenWidthLow" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSSPopeHorizontalPenWidthLow = nDummy; }
        if( sVariable.Equals( "nSSPopeHorizontalPenWidthHi" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSSPopeHorizontalPenWidthHi = nDummy; }
        if( sVariable.Equals( "nSSPopeHorizontalTensionLow" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSSPopeHorizontalTensionLow = nDummy; }
        if( sVariable.Equals( "nSSPopeHorizontalTensionHi" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSSPopeHorizontalTensionHi = nDummy; }
        if( sVariable.Equals( "bSS3Bars" ) )			{ bDummy = bool.Parse( sValue );	globaldata->bSS3Bars = bDummy; }
        if( sVariable.Equals( "nSS3BarsWeight" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSS3BarsWeight = nDummy; }
        if( sVariable.Equals( "nSS3BarsPenWidthLow" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSS3BarsPenWidthLow = nDummy; }
        if( sVariable.Equals( "nSS3BarsPenWidthHi" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSS3BarsPenWidthHi = nDummy; }
        if( sVariable.Equals( "bSSTrinocularsStandard" ) )	{ bDummy = bool.Parse( sValue );	globaldata->bSSTrinocularsStandard = bDummy; }
        if( sVariable.Equals( "nSSTrinocularsStandardWeight" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSSTrinocularsStandardWeight = nDummy; }
        if( sVariable.Equals( "bSSTrinocularsSolid" ) )	{ bDummy = bool.Parse( sValue );	globaldata->bSSTrinocularsSolid = bDummy; }
        if( sVariable.Equals( "nSSTrinocularsSolidWeight" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSSTrinocularsSolidWeight = nDummy; }
        if( sVariable.Equals( "bSSFadeInOut" ) )		{ bDummy = bool.Parse( sValue );	globaldata->bSSFadeInOut = bDummy; }
        if( sVariable.Equals( "nSSFadeInOutWeight" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSSFadeInOutWeight = nDummy; }
        if( sVariable.Equals( "bSSPacmanStandard" ) )	{ bDummy = bool.Parse( sValue );	globaldata->bSSPacmanStandard = bDummy; }
        if( sVariable.Equals( "nSSPacmanStandardWeight" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSSPacmanStandardWeight = nDummy; }
        if( sVariable.Equals( "bSSPacmanBullseye" ) )	{ bDummy = bool.Parse( sValue );	globaldata->bSSPacmanBullseye = bDummy; }
        if( sVariable.Equals( "nSSPacmanBullseyeWeight" ) )	{ nDummy = int.Parse( sValue );	globaldata->nSSPacmanBullseyeWeight = nDummy; }
        // A setting added to the writers needs a matching branch here; otherwise its saved line is
        // ignored on load.
        if( sVariable.Equals( "bSSVaryColors" ) )	{ bDummy = bool.Parse( sValue );	globaldata->bSSVaryColors = bDummy; }
    }
}
