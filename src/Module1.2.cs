partial class Module1
{        
    /// <summary>
    /// Copies the current settings into HKCU\Software\gloplug, one named value per setting. Returns
    /// -1 if the key can be neither opened nor created, otherwise 0.
    /// </summary>
    static unsafe internal int irv( myglobals * c )
    {
        int n;

        Microsoft.Win32.RegistryKey softwareKey, gloplugKey;

        softwareKey = gloplugKey = null;

        //this should open with write access and create it if not there

        softwareKey = Microsoft.Win32.Registry.CurrentUser;

        // now open key for writing

        gloplugKey = softwareKey.OpenSubKey("Software\\gloplug", true);

        if (gloplugKey == null)
        {   
            // well key doesn't exist, so attempt to create first                                

            softwareKey.CreateSubKey("Software\\gloplug");

            gloplugKey = softwareKey.OpenSubKey("Software\\gloplug", true);

            if (gloplugKey == null)
            {
                // A message box is shown and nothing is written. The caller sees only the -1.
                System.Windows.Forms.MessageBox.Show ( "CRITICAL ERROR: Could not open \n" +
                    "Registry to write to CurrentUser\\Software\\gloplug" , "Gloplug Install CRITICAL ERROR" , System.Windows.Forms.MessageBoxButtons.OK );

                return -1;
            }
        }


        // Each int is passed to SetValue as an int, so the registry stores it as a DWORD. Changing
        // a field's type here changes the stored kind, and a reader expecting a DWORD would break.
        n = c->nGloplugVersion;
        gloplugKey.SetValue("nGloplugVersion", n );

        n = c->nTimerValue;
        gloplugKey.SetValue("nTimerValue", n );

        #region low freq

        n = c->nLowFreqStart;
        gloplugKey.SetValue("nLowFreqStart", n );

        n = c->nLowFreqEnd;
        gloplugKey.SetValue("nLowFreqEnd", n );

        n = c->nLowFreqSensitivity;
        gloplugKey.SetValue("nLowFreqSensitivity", n );

        n = c->nLowFreqThreshold;
        gloplugKey.SetValue("nLowFreqThreshold", n );

        #endregion

        #region mid freq

        n = c->nMidFreqStart;
        gloplugKey.SetValue("nMidFreqStart", n );

        n = c->nMidFreqEnd;
        gloplugKey.SetValue("nMidFreqEnd", n );

        n = c->nMidFreqSensitivity;
        gloplugKey.SetValue("nMidFreqSensitivity", n );

        n = c->nMidFreqThreshold;
        gloplugKey.SetValue("nMidFreqThreshold", n );

        #endregion

        #region hi freq

        n = c->nHiFreqStart;
        gloplugKey.SetValue("nHiFreqStart", n );

        n = c->nHiFreqEnd;
        gloplugKey.SetValue("nHiFreqEnd", n );

        n = c->nHiFreqSensitivity;
        gloplugKey.SetValue("nHiFreqSensitivity", n );

        n = c->nHiFreqThreshold;
        gloplugKey.SetValue("nHiFreqThreshold", n );

        #endregion

        n = c->nFalloff;
        gloplugKey.SetValue("nFalloff", n );

        n = c->nAdjTime;
        gloplugKey.SetValue("nAdjTime", n );

        n = c->nAdjPct;
        gloplugKey.SetValue("nAdjPct", n );

        #region colors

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

        bool b;

        b = (c->bPatternRectangles != 0) ;
        gloplugKey.SetValue("bPatternRectangles", b);

        b = (c->bPatternCircles != 0);
        gloplugKey.SetValue("bPatternCircles", b);

        b = (c->bTestPattern1 != 0);
        gloplugKey.SetValue("bTestPattern1", b);

        b = (c->bShowRangeSums != 0);
        gloplugKey.SetValue("bShowRangeSums", b);

        b = (c->bBasicAnalyzer != 0);
        gloplugKey.SetValue("bBasicAnalyzer", b);

        b = (c->bDraw3Bars != 0);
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

        b = (c->bAdjustSensitivity != 0);
        gloplugKey.SetValue("bAdjustSensitivity", b);

        b = (c->bAdjustThreshold != 0);
        gloplugKey.SetValue("bAdjustThreshold", b);

        b = (c->bCirclesChange != 0);
        gloplugKey.SetValue("bCirclesChange", b);
        #endregion

        #region circles1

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

        n = c->n3BarsFalloff;
        gloplugKey.SetValue("n3BarsFalloff", n);

        b = (c->bPatternCardinal != 0);
        gloplugKey.SetValue("bPatternCardinal", b);

        b = (c->bPatternCardinalVertical != 0);
        gloplugKey.SetValue("bPatternCardinalVertical", b);

        b = (c->bPatternCardinalHorizontal != 0);
        gloplugKey.SetValue("bPatternCardinalHorizontal", b);

        n = c->nCardinalPenWidth;
        gloplugKey.SetValue("nCardinalPenWidth", n);

        n = c->nCardinalFalloff;
        gloplugKey.SetValue("nCardinalFalloff", n);

        n = c->nCardinalTension;
        gloplugKey.SetValue("nCardinalTension", n);
        #endregion

        #region circles2

        b = (c->bPatternCircles3 != 0);
        gloplugKey.SetValue("bPatternCircles3", b);

        n = c->nCircles3PenWidth;
        gloplugKey.SetValue("nCircles3PenWidth", n);

        n = c->nCircles3Falloff;
        gloplugKey.SetValue("nCircles3Falloff", n);
        #endregion

        #region pacman styles

        b = (c->bPatternPacMan != 0);
        gloplugKey.SetValue("bPatternPacMan", b);

        b = (c->bPatternPacManBullseye != 0);
        gloplugKey.SetValue("bPatternPacManBullseye", b);

        n = c->nPacManFalloff;
        gloplugKey.SetValue("nPacManFalloff", n);
        #endregion

        #region trinocular style

        b = (c->bTrinocularsSolid != 0);
        gloplugKey.SetValue("bTrinocularsSolid", b);

        n = c->nTrinocularsSolidFalloff;
        gloplugKey.SetValue("nTrinocularsSolidFalloff", n);
        #endregion

        #region fade in and out

        b = (c->bFadeInOut != 0);
        gloplugKey.SetValue("bFadeInOut", b);

        n = c->nFadeInOutFalloff;
        gloplugKey.SetValue("nFadeInOutFalloff", n);
        #endregion

        #region better digital analyzers

        b = (c->bHiFreqCompensation != 0);
        gloplugKey.SetValue("bHiFreqCompensation", b);

        n = c->nHiFreqCompensation;
        gloplugKey.SetValue("nHiFreqCompensation", n);

        b = (c->bAnalyzer2 != 0);
        gloplugKey.SetValue("bAnalyzer2", b);

        n = c->nAnalyzer2BarsPerLowRange;
        gloplugKey.SetValue("nAnalyzer2BarsPerLowRange", n);

        n = c->nBetterAnalyzerFalloff;
        gloplugKey.SetValue("nBetterAnalyzerFalloff", n);
        #endregion

        #region slide show

        b = (c->bSlideShow != 0);
        gloplugKey.SetValue("bSlideShow", b);

        n = c->nSlideShowPatternCount;
        gloplugKey.SetValue("nSlideShowPatternCount", n);

        n = c->nSlideShowSeconds;
        gloplugKey.SetValue("nSlideShowSeconds", n);

        b = (c->bSSCircles != 0);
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

        b = (c->bSSBetterAnalyzer != 0);
        gloplugKey.SetValue("bSSBetterAnalyzer", b);
        n = c->nSSBetterAnalyzerWeight;
        gloplugKey.SetValue("nSSBetterAnalyzerWeight", n);
        n = c->nSSBetterAnalyzerNumBarsLow;
        gloplugKey.SetValue("nSSBetterAnalyzerNumBarsLow", n);
        n = c->nSSBetterAnalyzerNumBarsHi;
        gloplugKey.SetValue("nSSBetterAnalyzerNumBarsHi", n);

        b = (c->bSSPopeVertical != 0);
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

        b = (c->bSSPopeHorizontal != 0);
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

        b = (c->bSS3Bars != 0);
        gloplugKey.SetValue("bSS3Bars", b);
        n = c->nSS3BarsWeight;
        gloplugKey.SetValue("nSS3BarsWeight", n);
        n = c->nSS3BarsPenWidthLow;
        gloplugKey.SetValue("nSS3BarsPenWidthLow", n);
        n = c->nSS3BarsPenWidthHi;
        gloplugKey.SetValue("nSS3BarsPenWidthHi", n);

        b = (c->bSSTrinocularsStandard != 0);
        gloplugKey.SetValue("bSSTrinocularsStandard", b);
        n = c->nSSTrinocularsStandardWeight;
        gloplugKey.SetValue("nSSTrinocularsStandardWeight", n);

        b = (c->bSSTrinocularsSolid != 0);
        gloplugKey.SetValue("bSSTrinocularsSolid", b);
        n = c->nSSTrinocularsSolidWeight;
        gloplugKey.SetValue("nSSTrinocularsSolidWeight", n);

        b = (c->bSSFadeInOut != 0);
        gloplugKey.SetValue("bSSFadeInOut", b);
        n = c->nSSFadeInOutWeight;
        gloplugKey.SetValue("nSSFadeInOutWeight", n);

        b = (c->bSSPacmanStandard != 0);
        gloplugKey.SetValue("bSSPacmanStandard", b);
        n = c->nSSPacmanStandardWeight;
        gloplugKey.SetValue("nSSPacmanStandardWeight", n);

        b = (c->bSSPacmanBullseye != 0);
        gloplugKey.SetValue("bSSPacmanBullseye", b);
        n = c->nSSPacmanBullseyeWeight;
        gloplugKey.SetValue("nSSPacmanBullseyeWeight", n);

        b = (c->bSSVaryColors != 0);
        gloplugKey.SetValue("bSSVaryColors", b);
        #endregion



        // Every setting has been written by this point. 0 is the only success value.
        return 0;
    }

    /// <summary>
    /// Exports the settings to a user-chosen .glo file as plain text, one "name=value" line per
    /// setting. Always returns 0, whether the user saves or cancels.
    /// </summary>
    static unsafe internal int irw( myglobals * c)
    {
        System.Windows.Forms.SaveFileDialog saveFileDialog1 = null;

        System.IO.Stream myStream = null;

        System.IO.StreamWriter outputFile ;

        outputFile = null;
                                
        saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();

        // The filter only steers the dialog. The user can still type another extension.
        saveFileDialog1.Filter = "glo files (*.glo)|*.glo";
        saveFileDialog1.RestoreDirectory = true;

        

        if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // OpenFile creates or truncates the chosen file, so an existing file is replaced, not
            // appended to.
            if ((myStream = saveFileDialog1.OpenFile()) != null)
            {
                
                // The StreamWriter uses its default encoding. The names are plain ASCII, so the
                // file reads back the same way with a default StreamReader.
                outputFile = new System.IO.StreamWriter(myStream);
                
                #region low freq

                // Numbers are concatenated with the current culture's formatting. For the ints
                // this gives plain digits such as "nLowFreqStart=40".
                outputFile.WriteLine("nLowFreqStart=" + c->nLowFreqStart);

                outputFile.WriteLine("nLowFreqEnd=" + c->nLowFreqEnd);

                outputFile.WriteLine("nLowFreqSensitivity=" + c->nLowFreqSensitivity);
                // The double is also formatted with the current culture. Its decimal separator can
                // be "," or ".", so a file written under one culture may not read back the same
                // under another.
                outputFile.WriteLine("dLowFreqSensitivity=" + c->dLowFreqSensitivity);

                outputFile.WriteLine("nLowFreqThreshold=" + c->nLowFreqThreshold);
                #endregion

                #region mid freq

                outputFile.WriteLine("nMidFreqStart=" + c->nMidFreqStart);

                outputFile.WriteLine("nMidFreqEnd=" + c->nMidFreqEnd);

                outputFile.WriteLine("nMidFreqSensitivity=" + c->nMidFreqSensitivity);
                outputFile.WriteLine("dMidFreqSensitivity=" + c->dMidFreqSensitivity);

                outputFile.WriteLine("nMidFreqThreshold=" + c->nMidFreqThreshold);
                #endregion

                #region hi freq

                outputFile.WriteLine("nHiFreqStart=" + c->nHiFreqStart);

                outputFile.WriteLine("nHiFreqEnd=" + c->nHiFreqEnd);

                outputFile.WriteLine("nHiFreqSensitivity=" + c->nHiFreqSensitivity);
                outputFile.WriteLine("dHiFreqSensitivity=" + c->dHiFreqSensitivity);

                outputFile.WriteLine("nHiFreqThreshold=" + c->nHiFreqThreshold);
                #endregion

                outputFile.WriteLine("nFalloff=" + c->nFalloff);

                outputFile.WriteLine("nAdjTime=" + c->nAdjTime);

                outputFile.WriteLine("nAdjPct=" + c->nAdjPct);
                // Only the n- and d- forms of the adjust percentage are exported. Unlike the
                // registry, the file carries no nGloplugVersion line.
                outputFile.WriteLine("dAdjPct=" + c->dAdjPct);

                #region colors

                
                // The colours are written unconverted here, while the registry copy casts them to
                // int. The text in the file therefore need not match the registry number for the
                // same colour.
                outputFile.WriteLine("nColor_Argb_LowFreqColor=" + c->argbLowFreqColor);

                // Each band's colour is paired with its ColorInOrderForColorRef value. These pairs
                // exist only in the file.
                outputFile.WriteLine("nLowFreq_ColorInOrderForColorRef=" + c->ColorInOrderForColorRef_Low);


                outputFile.WriteLine("nColor_Argb_MidFreqColor=" + c->argbMidFreqColor);

                outputFile.WriteLine("nMidFreq_ColorInOrderForColorRef=" + c->ColorInOrderForColorRef_Mid);

                
                outputFile.WriteLine("nColor_Argb_HiFreqColor=" + c->argbHiFreqColor);

                outputFile.WriteLine("nHiFreq_ColorInOrderForColorRef=" + c->ColorInOrderForColorRef_Hi);

                outputFile.WriteLine("nColor_Argb_BackgroundColor=" + c->argbScreenColor);
                outputFile.WriteLine("nBackground_ColorInOrderForColorRef=" + c->ColorInOrderForColorRef_Background);

                #endregion


                // A bool concatenated to a string prints "True" or "False", so every b- line ends
                // in one of those two words.
                outputFile.WriteLine("bTestPattern1=" + (c->bTestPattern1 != 0));
                outputFile.WriteLine("bPatternCircles=" + (c->bPatternCircles != 0));
                outputFile.WriteLine("bPatternRectangles=" + (c -> bPatternRectangles != 0));

                outputFile.WriteLine("bShowRangeSums=" + (c->bShowRangeSums != 0));
                outputFile.WriteLine("bBasicAnalyzer=" + (c->bBasicAnalyzer != 0));
                outputFile.WriteLine("bDraw3Bars=" + (c->bDraw3Bars != 0));
                outputFile.WriteLine("bApplyRatios=" + (c->bApplyRatios != 0));
                outputFile.WriteLine("bApplyLog=" + (c->bApplyLog != 0));
                outputFile.WriteLine("bApplyThresholds=" + (c->bApplyThresholds != 0));
                outputFile.WriteLine("bApplyLogToFreqValues=" + (c->bApplyLogToFreqValues != 0));
                outputFile.WriteLine("bApplyLogToAvgFreqValues=" + (c->bApplyLogToAvgFreqValues != 0));


                // The mute flags are exported to the file but are never written to the registry.
                outputFile.WriteLine("bMuteLow=" + (c->bMuteLow != 0));
                outputFile.WriteLine("bMuteMid=" + (c->bMuteMid != 0));
                outputFile.WriteLine("bMuteHi=" + (c->bMuteHi != 0));

                // The timer value sits among the flags instead of at the top as it does in the
                // registry. Line order differs between the two stores.
                outputFile.WriteLine("nTimerValue=" + c->nTimerValue);

                outputFile.WriteLine("bIgnoreZeroValuesForAvg=" + (c->bIgnoreZeroValuesForAvg != 0));
                outputFile.WriteLine("bAdjustSensitivity=" + (c->bAdjustSensitivity != 0));
                outputFile.WriteLine("bAdjustThreshold=" + (c->bAdjustThreshold != 0));


                #region circles1

                outputFile.WriteLine("nCirclesNumLines=" + c->nCirclesNumLines);

                outputFile.WriteLine("nPenWidth=" + c->nPenWidth);

                outputFile.WriteLine("nCirclesChangeSeconds=" + c->nCirclesChangeSeconds);

                outputFile.WriteLine("bCirclesChange=" + (c->bCirclesChange != 0));

                outputFile.WriteLine("nCirclesFalloff=" + c->nCirclesFalloff);

                #endregion

                #region cardinals

                outputFile.WriteLine("n3BarsFalloff=" + c->n3BarsFalloff);


                outputFile.WriteLine("nCardinalPenWidth=" + c->nCardinalPenWidth);

                outputFile.WriteLine("nCardinalFalloff=" + c->nCardinalFalloff);

                outputFile.WriteLine("nCardinalTension=" + c->nCardinalTension);

                outputFile.WriteLine("bPatternCardinal=" + (c->bPatternCardinal != 0));
                outputFile.WriteLine("bPatternCardinalVertical=" + (c->bPatternCardinalVertical != 0));
                outputFile.WriteLine("bPatternCardinalHorizontal=" + (c->bPatternCardinalHorizontal != 0));

                #endregion

                #region circles3

                outputFile.WriteLine("bPatternCircles3=" + (c->bPatternCircles3 != 0));

                outputFile.WriteLine("nCircles3PenWidth=" + c->nCircles3PenWidth);

                outputFile.WriteLine("nCircles3Falloff=" + c->nCircles3Falloff);

                #endregion

                #region pacman style

                outputFile.WriteLine("bPatternPacMan=" + (c->bPatternPacMan != 0));

                outputFile.WriteLine("bPatternPacManBullseye=" + (c->bPatternPacManBullseye != 0));

                outputFile.WriteLine("nPacManFalloff=" + c->nPacManFalloff);


                #endregion

                #region trinocular style

                outputFile.WriteLine("bTrinocularsSolid=" + (c->bTrinocularsSolid != 0));

                outputFile.WriteLine("nTrinocularsSolidFalloff=" + c->nTrinocularsSolidFalloff);

                #endregion

                #region fade in and out

                outputFile.WriteLine("bFadeInOut=" + (c->bFadeInOut != 0));

                outputFile.WriteLine("nFadeInOutFalloff=" + c->nFadeInOutFalloff);

                #endregion

                #region better digital analyzers

                outputFile.WriteLine("bHiFreqCompensation=" + (c->bHiFreqCompensation != 0));

                outputFile.WriteLine("nHiFreqCompensation=" + c->nHiFreqCompensation);

                outputFile.WriteLine("bAnalyzer2=" + (c->bAnalyzer2 != 0));

                outputFile.WriteLine("nAnalyzer2BarsPerLowRange=" + c->nAnalyzer2BarsPerLowRange);

                outputFile.WriteLine("nBetterAnalyzerFalloff=" + c->nBetterAnalyzerFalloff);

                #endregion

                #region slide show

                // The slide show block lists each pattern's flag, then its weight, then its
                // low/high pairs, the same grouping used in the registry.
                outputFile.WriteLine("bSlideShow=" + (c->bSlideShow != 0));
                outputFile.WriteLine("nSlideShowPatternCount=" + c->nSlideShowPatternCount);
                outputFile.WriteLine("nSlideShowSeconds=" + c->nSlideShowSeconds);
                outputFile.WriteLine("bSSCircles=" + (c->bSSCircles !=0 ));
                outputFile.WriteLine("nSSCirclesWeight=" + (c->nSSCirclesWeight ));
                outputFile.WriteLine("nSSCirclesNumLinesLow=" + (c->nSSCirclesNumLinesLow ));
                outputFile.WriteLine("nSSCirclesNumLinesHi=" + (c->nSSCirclesNumLinesHi));
                outputFile.WriteLine("nSSCirclesPenWidthLow=" + (c->nSSCirclesPenWidthLow ));
                outputFile.WriteLine("nSSCirclesPenWidthHi=" + (c->nSSCirclesPenWidthHi ));
                outputFile.WriteLine("bSSBetterAnalyzer=" + (c->bSSBetterAnalyzer !=0 ));
                outputFile.WriteLine("nSSBetterAnalyzerWeight=" + (c->nSSBetterAnalyzerWeight ));
                outputFile.WriteLine("nSSBetterAnalyzerNumBarsLow=" + (c->nSSBetterAnalyzerNumBarsLow ));
                outputFile.WriteLine("nSSBetterAnalyzerNumBarsHi=" + (c->nSSBetterAnalyzerNumBarsHi ));
                outputFile.WriteLine("bSSPopeVertical=" + (c->bSSPopeVertical !=0 ));
                outputFile.WriteLine("nSSPopeVerticalWeight=" + (c->nSSPopeVerticalWeight ));
                outputFile.WriteLine("nSSPopeVerticalPenWidthLow=" + (c->nSSPopeVerticalPenWidthLow ));
                outputFile.WriteLine("nSSPopeVerticalPenWidthHi=" + (c->nSSPopeVerticalPenWidthHi ));
                outputFile.WriteLine("nSSPopeVerticalTensionLow=" + (c->nSSPopeVerticalTensionLow ));
                outputFile.WriteLine("nSSPopeVerticalTensionHi=" + (c->nSSPopeVerticalTensionHi ));
                outputFile.WriteLine("bSSPopeHorizontal=" + (c->bSSPopeHorizontal !=0 ));
                outputFile.WriteLine("nSSPopeHorizontalWeight=" + (c->nSSPopeHorizontalWeight ));
                outputFile.WriteLine("nSSPopeHorizontalPenWidthLow=" + (c->nSSPopeHorizontalPenWidthLow ));
                outputFile.WriteLine("nSSPopeHorizontalPenWidthHi=" + (c->nSSPopeHorizontalPenWidthHi ));
                outputFile.WriteLine("nSSPopeHorizontalTensionLow=" + (c->nSSPopeHorizontalTensionLow ));
                outputFile.WriteLine("nSSPopeHorizontalTensionHi=" + (c->nSSPopeHorizontalTensionHi ));
                outputFile.WriteLine("bSS3Bars=" + (c->bSS3Bars !=0 ));
                outputFile.WriteLine("nSS3BarsWeight=" + (c->nSS3BarsWeight ));
                outputFile.WriteLine("nSS3BarsPenWidthLow=" + (c->nSS3BarsPenWidthLow ));
                outputFile.WriteLine("nSS3BarsPenWidthHi=" + (c->nSS3BarsPenWidthHi ));
                outputFile.WriteLine("bSSTrinocularsStandard=" + (c->bSSTrinocularsStandard !=0 ));
                outputFile.WriteLine("nSSTrinocularsStandardWeight=" + (c->nSSTrinocularsStandardWeight ));
                outputFile.WriteLine("bSSTrinocularsSolid=" + (c->bSSTrinocularsSolid !=0 ));
                outputFile.WriteLine("nSSTrinocularsSolidWeight=" + (c->nSSTrinocularsSolidWeight ));
                outputFile.WriteLine("bSSFadeInOut=" + (c->bSSFadeInOut !=0 ));
                outputFile.WriteLine("nSSFadeInOutWeight=" + (c->nSSFadeInOutWeight ));
                outputFile.WriteLine("bSSPacmanStandard=" + (c->bSSPacmanStandard !=0 ));
                outputFile.WriteLine("nSSPacmanStandardWeight=" + (c->nSSPacmanStandardWeight ));
                outputFile.WriteLine("bSSPacmanBullseye=" + (c->bSSPacmanBullseye !=0 ));
                outputFile.WriteLine("nSSPacmanBullseyeWeight=" + (c->nSSPacmanBullseyeWeight ));
                outputFile.WriteLine("bSSVaryColors=" + (c->bSSVaryColors != 0) );
                #endregion

                // Closing the writer flushes the buffered text. If this is skipped, the tail of
                // the file can be lost.
                outputFile.Close();

                // The writer's Close has already closed this stream. Closing it again has no
                // further effect.
                myStream.Close();

            }
        }

        // Cancel and a completed save both return 0, so a caller cannot tell them apart from the
        // return value.
        return 0;
    }
            
    // this is passing in a structure as an argument that is essentially a pointer
    static unsafe internal int iry( myglobals * c)
    {
        System.Windows.Forms.OpenFileDialog openFileDialog1 = null;

        System.IO.Stream myStream=null;

        string line;

        System.IO.StreamReader inputFile = null;

        line = null;

        openFileDialog1 = new System.Windows.Forms.OpenFileDialog();

        openFileDialog1.Filter = "glo files (*.glo)|*.glo";
        openFileDialog1.RestoreDirectory = true;

        int nResult;

        // -1 stays the result unless a file is actually opened.
        nResult = -1;

        if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            if ((myStream = openFileDialog1.OpenFile()) != null)
            {
                // The result is set before any line is read. A file that is empty, or has no line
                // irz uses, still returns 0.
                nResult = 0;

                inputFile = new System.IO.StreamReader(myStream);

                // ReadLine returns null only at end of file. Blank lines come back as empty
                // strings and are passed on like any other line.
                while ((line = inputFile.ReadLine()) != null)
                {
                    // irz's return value is ignored, so one bad line does not stop the lines after
                    // it.
                    irz( c , line );
                }

                

                // Closing the reader also closes myStream. The Close that follows has no further
                // effect.
                inputFile.Close();

                myStream.Close();
            }
        }

        return nResult;
    }
           

}
