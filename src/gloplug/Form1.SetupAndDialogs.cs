/*
 * Connects the main form's menus to flags in an unmanaged settings struct, reached through the
 * pointer fields globaldata and gd. It also opens a settings dialog per pattern, runs a first-run
 * registry setup, saves and restores window bounds, and chooses which patterns to paint. Menu
 * handlers write flags into the struct, dialogs get the same pointer, and DrawEverything reads
 * those flags on each pass, so the struct is the state all of them share. Each dialog handler
 * follows one order: check the struct's open-dialog flag, create the dialog, set the flag, pass
 * the pointer, show the dialog modelessly, load its controls, then turn drawings off and enable
 * its own pattern. CompleteTheSetup checks that the DLL is registered and compares the stored
 * version with this build, rewriting the settings when they differ.
 */
using System;
using Microsoft.Win32;

using System.Drawing;
using System.Windows.Forms;

namespace gloplug
{
public partial class Form1 : System.Windows.Forms.Form
{ 
    private unsafe void pacManStandardToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // DrawEverything tests this flag on every pass to decide whether DrawPacMan runs.
        globaldata->bPatternPacMan = pacManStandardToolStripMenuItem.Checked;
    }
    private unsafe void pacManBullseyeToolStripMenuItem_Click(object sender, EventArgs e)
    {
        globaldata->bPatternPacManBullseye = pacManBullseyeToolStripMenuItem.Checked;
    }
    private unsafe void solidToolStripMenuItem_Click(object sender, EventArgs e)
    {
        gd->bTrinocularsSolid = solidToolStripMenuItem.Checked;
        // need to make trinoculars recheck its settings!!!
        gd->bTrinocularsNeedToInit = (sbyte)1;

        // gpc is only asked to reload from the struct while gd->connected is set. When not
        // connected, the new value waits in the struct.
        if (gd->connected)
        {
            gpc.SetValuesFromGlobalData();
        }
    }
    private unsafe void fadeInAndOutToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // bFadeInOut is an sbyte, so the check state maps to 1 or 0. DrawEverything treats any
        // nonzero value as on.
        gd->bFadeInOut = (sbyte)(fadeInAndOutToolStripMenuItem.Checked ? 1 : 0);
    }
    private void Form1_ResizeEnd(object sender, EventArgs e)
    {
        // Only logs. The size bookkeeping happens in Form1_Resize.
        StatusMsg("Form1_ResizeEnd");
    }
    private unsafe void Form1_Resize(object sender, EventArgs e)
    {
        StatusMsg("Form1_Resize.  ResetSettings() initiated.");
        // A resize that arrives while stats is still null only logs, and ResetSettings is not
        // called.
        if (stats != null)
        {
            // Form.Width and Height are the outer window size, including border and title bar, not
            // the client area. They are stored before ResetSettings is called.
            stats->nCurrentScreenWidth = this.Width;
            stats->nCurrentScreenHeight = this.Height;
            ResetSettings();

            bForceMediaPlayerReset = true;
        }
        
    }
    private unsafe void toolStripMenuItemAnalyzer2_Click(object sender, EventArgs e)
    {
        globaldata->bAnalyzer2 = (sbyte)(toolStripMenuItemAnalyzer2.Checked ? 1 : 0);
        // need to make trinoculars recheck its settings!!!
        gd->bTrinocularsNeedToInit = (sbyte)1;
    }
    private unsafe void circlesToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // A nonzero flag means a Circles dialog is already open, so no second one is created and
        // the user is pointed at the existing window.
        if (globaldata->bCirclesdlg != 0)
        {
            System.Windows.Forms.MessageBox.Show("It's out there.  Probably on the taskbar.", "Oops!", MessageBoxButtons.OK);
            return;
        }
        // The flag is set and the pointer is handed over before Show and SetValuesFromGlobalData,
        // so the dialog can reach the struct from its first load.
        circlesdlg = new CirclesDialog();
        globaldata->bCirclesdlg = (sbyte)1;
        circlesdlg.globaldata = globaldata;
        circlesdlg.gd = globaldata;
        circlesdlg.Show(this);
        circlesdlg.SetValuesFromGlobalData();
        // The Circles flag is written after TurnOffAllDrawings, so it is the last write to that
        // field in this handler.
        TurnOffAllDrawings();

        globaldata->bPatternCircles = true;
    } /* circlesToolStripMenuItem_Click */

    private unsafe void barsToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Same single-instance guard as Circles, using the bThreebarsdlg flag.
        if (globaldata->bThreebarsdlg != 0)
        {
            System.Windows.Forms.MessageBox.Show("It's out there.  Probably on the taskbar.", "Oops!", MessageBoxButtons.OK);
            return;
        }
        threebarsdlg = new ThreeBarsDialog();
        globaldata->bThreebarsdlg = (sbyte)1;
        threebarsdlg.globaldata = globaldata;
        threebarsdlg.gd = globaldata;

        threebarsdlg.Show(this);

        
        threebarsdlg.SetValuesFromGlobalData();
        TurnOffAllDrawings();

        // When drawn, Draw3Bars gets the fixed value 30 from DrawEverything.
        globaldata->bDraw3Bars = true;

    } /* barsToolStripMenuItem_Click */

    private unsafe void almostAPopeToolStripMenuItem1_Click(object sender, EventArgs e)
    {
        if (globaldata->bAlmostapopedlg != 0)
        {
            System.Windows.Forms.MessageBox.Show("It's out there.  Probably on the taskbar.", "Oops!", MessageBoxButtons.OK);
            return;
        }
        almostpopedlg = new AlmostPopeDialog();
        globaldata->bAlmostapopedlg = (sbyte)1;
        almostpopedlg.globaldata = globaldata;
        almostpopedlg.gd = globaldata;
        almostpopedlg.Show(this);
        almostpopedlg.SetValuesFromGlobalData();
        TurnOffAllDrawings();
        // Both cardinal flags are enabled, so DrawEverything draws the vertical and the horizontal
        // curves one after the other.
        globaldata->bPatternCardinalVertical = true;
        globaldata->bPatternCardinalHorizontal = true;
    } /* almostAPopeToolStripMenuItem1_Click */

    private unsafe void betterAnalyzerToolStripMenuItem_Click(object sender, EventArgs e)
    {
        if (globaldata->bAnalyzerdlg != 0)
        {
            System.Windows.Forms.MessageBox.Show("It's out there.  Probably on the taskbar.", "Oops!", MessageBoxButtons.OK);
            return;
        }
        betteranalyzerdlg = new BetterAnalyzer();
        globaldata->bAnalyzerdlg = (sbyte)1;
        betteranalyzerdlg.globaldata = globaldata;
        betteranalyzerdlg.gd = globaldata;
        betteranalyzerdlg.Show(this);
        betteranalyzerdlg.SetValuesFromGlobalData();

        TurnOffAllDrawings();
        // bAnalyzer2 is an sbyte. Any nonzero value makes DrawEverything call DrawAnalyzer2.
        globaldata->bAnalyzer2 = 1;
    } /* betterAnalyzerToolStripMenuItem_Click */

    private unsafe void fadeInAndOutToolStripMenuItem1_Click(object sender, EventArgs e)
    {
        if (globaldata->bFadeInOutdlg != 0)
        {
            System.Windows.Forms.MessageBox.Show("It's out there.  Probably on the taskbar.", "Oops!", MessageBoxButtons.OK);
            return;
        }
        fadedlg = new FadeDialog();
        globaldata->bFadeInOutdlg = (sbyte)1;
        fadedlg.globaldata = globaldata;
        fadedlg.gd = globaldata;
        fadedlg.Show(this);
        fadedlg.SetValuesFromGlobalData();

        TurnOffAllDrawings();
        // Setting 1 here enables DrawFadeInOut, the first pattern DrawEverything paints after the
        // slide-show check.
        globaldata->bFadeInOut = 1;
    } /* fadeInAndOutToolStripMenuItem1_Click */

    private unsafe void pacManToolStripMenuItem1_Click(object sender, EventArgs e)
    {
        if (globaldata->bPacmandlg != 0)
        {
            System.Windows.Forms.MessageBox.Show("It's out there.  Probably on the taskbar.", "Oops!", MessageBoxButtons.OK);
            return;
        }
        pacmandlg = new PacManDialog();
        globaldata->bPacmandlg = (sbyte)1;
        pacmandlg.globaldata = globaldata;
        pacmandlg.gd = globaldata;
        pacmandlg.Show(this);
        pacmandlg.SetValuesFromGlobalData();

        TurnOffAllDrawings();
        // This dialog enables the bullseye variant, not the bPatternPacMan flag that the standard
        // menu item controls.
        globaldata->bPatternPacManBullseye = true;
    } /* pacManToolStripMenuItem1_Click */

    private unsafe void trinocularsToolStripMenuItem1_Click(object sender, EventArgs e)
    {
        if (globaldata->bTrinodlg != 0)
        {
            System.Windows.Forms.MessageBox.Show("It's out there.  Probably on the taskbar.", "Oops!", MessageBoxButtons.OK);
            return;
        }
        trinocularsdlg = new TrinocularsDialog();
        globaldata->bTrinodlg = (sbyte)1;
        trinocularsdlg.globaldata = globaldata;
        trinocularsdlg.gd = globaldata;
        trinocularsdlg.Show(this);
        trinocularsdlg.SetValuesFromGlobalData();
        TurnOffAllDrawings();
        // Enables the solid trinoculars drawing, which DrawEverything passes the three frequency
        // colors.
        globaldata->bTrinocularsSolid = true;
    } /* trinocularsToolStripMenuItem1_Click */

    private unsafe void SlideShowtoolStripMenuItem_Click(object sender, EventArgs e)
    {
        // When true, DrawEverything draws only the slide show and returns before any other
        // pattern.
        globaldata->bSlideShow = SlideShowtoolStripMenuItem.Checked;
    }

    private unsafe void slideShowToolStripMenuItem1_Click(object sender, EventArgs e)
    {
        if (globaldata->bSlideshowdlg != 0)
        {
            System.Windows.Forms.MessageBox.Show("It's out there.  Probably on the taskbar.", "Oops!", MessageBoxButtons.OK);
            return;
        }
        slideshowdlg = new SlideShowDialog();
        // Unlike the other dialogs, no TurnOffAllDrawings is called here. The slide show hides the
        // other patterns through the early return in DrawEverything.
        globaldata->bSlideshowdlg = 1;
        globaldata->bSlideShow = true;

        slideshowdlg.globaldata = globaldata;
        slideshowdlg.gd = globaldata;
        slideshowdlg.Show(this);
        slideshowdlg.SetValuesFromGlobalData();

        globaldata->bSlideShow = true;

    } /* slideShowToolStripMenuItem1_Click */

    /// <summary>
    /// Returns at once if the DLL is not registered, or if HKCU\Software\gloplug holds the same
    /// version as nGloplugVersion. Otherwise it deletes that key, loads defaults from default.glo,
    /// stamps the current version into the struct and writes everything back to the registry.
    /// Failures in loading or writing only show a warning and the setup carries on.
    /// </summary>
    unsafe private void CompleteTheSetup()
    {
        String sDllNameFromThisRun = null;

        RegistryKey GloPluginterface_key, CurrentUser = null;
        GloPluginterface_key = null;

        DialogResult tmpdlgres;
        int nVersionFromRegistry, nDefaultsStatus, nRegistryStatus;
        ValueType tmpobj = null;
        bool bNeedToCompleteTheSetup = false;

        // The expected DLL path is built from the startup folder so it can be compared with the
        // path stored at registration.
        sDllNameFromThisRun = System.Windows.Forms.Application.StartupPath + @"\gloplugwmp.dll";
        int rc;
        // A nonzero return aborts the whole setup. On a zero return, sDllNameFromRegistry is read
        // right away, so it must be non-null by then or ToLower throws.
        rc = FindDllInRegistry();
        if (rc != 0)
        {
            System.Windows.Forms.MessageBox.Show("The file gloplugwmp.dll is not present or\n"
                + "was not registered properly during installation.  This is a\n"
                + "CRITICAL ERROR and Gloplug will not be able to run!\n"
                + "Try UNinstalling Gloplug and then REINSTALL via\n"
                + "GloPlugInstaller.msi",
                "CRITICAL ERROR", MessageBoxButtons.OK);
            return;
        }
        // Both paths are lowercased because String.Compare is case-sensitive. For example,
        // "C:\Program Files\..." and "c:\program files\..." then compare equal.
        sDllNameFromThisRun = sDllNameFromThisRun.ToLower();
        sDllNameFromRegistry = sDllNameFromRegistry.ToLower();
        Msg("dll name in path =" + sDllNameFromThisRun);
        Msg("dll name from reg=" + sDllNameFromRegistry);

        // A path mismatch only warns. The setup continues as if the names matched.
        if (String.Compare(sDllNameFromThisRun, sDllNameFromRegistry) != 0)
        {
            System.Windows.Forms.MessageBox.Show("There is a mismatch between names found for gloplugwmp.dll\n"
                + " " + sDllNameFromThisRun + "\n"
                + " " + sDllNameFromRegistry + "\n"
                + "This could be a problem!",
                "CRITICAL ERROR",
                MessageBoxButtons.OK);
            Msg("DLL NAME MISMATCH  but we continue anyway");
        }
        else
        {
            Msg("dll names match OK... continuing...");
        }

        CurrentUser = Microsoft.Win32.Registry.CurrentUser;
        // The key is opened read-only here because it is only inspected. The later delete reopens
        // it writable.
        GloPluginterface_key = CurrentUser.OpenSubKey(@"Software\gloplug", false);
        if (GloPluginterface_key == null)
        {
            Msg("currentUser->OpenSubKey(Software\\gloplug returned NULL (NOT FOUND)");
            Msg("    bNeedToCompleteTheSetup set to true.");
            bNeedToCompleteTheSetup = true;
        }
        else
        {
            Msg("currentUser->OpenSubKey(Software\\gloplug returned a value, checking version.");

            // A REG_DWORD comes back boxed as an int. A value of another kind, such as a string,
            // would make the ValueType or int cast throw.
            tmpobj = (ValueType)GloPluginterface_key.GetValue("nGloplugVersion");
            if (tmpobj == null)
            {
                // A missing version value counts as 0, so any nonzero nGloplugVersion forces the
                // setup to run.
                nVersionFromRegistry = 0;
            }
            else
            {
                nVersionFromRegistry = (int)tmpobj;
            }
            GloPluginterface_key.Close();
            Msg("    nGloplugVersion = " + nGloplugVersion);
            Msg("    nVersionFromRegistry = " + nVersionFromRegistry);
            if (nGloplugVersion != nVersionFromRegistry)
            {
                Msg("versions don't match.  bNeedTocomplete Set to true");
                bNeedToCompleteTheSetup = true;
            }
            else
            {
                Msg("versions match.  bNeedTocomplete Set to false and returning.");
                bNeedToCompleteTheSetup = false;
                // On a match, only the struct's registered version is set and the method returns
                // without touching the registry.
                globaldata->nRegisteredGloplugVersion = nGloplugVersion;
            }
        }

        if (bNeedToCompleteTheSetup != true)
        {
            return;
        }
        tmpdlgres = System.Windows.Forms.MessageBox.Show("This is the first time for Gloplug or you just installed a new version.\n"
            + "I need to complete the setup (it's quick).",
            "GloPlug Setup Completion",
            MessageBoxButtons.OK);

        Msg("");
        Msg("Remove any old registry entries for prior Gloplug versions...");

        Msg(@"Cleaning Registry key for \Software\gloplug");
        // The key is reopened writable and closed before DeleteSubKey. Passing false makes
        // DeleteSubKey skip the exception when the key is absent.
        GloPluginterface_key = CurrentUser.OpenSubKey(@"Software\gloplug", true);
        if (GloPluginterface_key == null)
        {
            Msg("      Registry Key for CurrentUser Software\\gloplug was not found... Normal");
        }
        else
        {
            Msg("      Registry Key for CurrentUser Software\\gloplug found OK... Deleting it.");
            GloPluginterface_key.Close();
            CurrentUser.DeleteSubKey(@"Software\gloplug", false);
            Msg("        Current currentUser Key deleted successfully for Software\\gloplug");
        }
        Msg("Old gloplug settings, if any, were deleted.   Step 3... Gloplug Success");
        Msg("");
        Msg("Step 4A... Load default settings from default.glo");
        // Any nonzero status is a failure. The registry write below still runs with whatever the
        // struct holds.
        nDefaultsStatus = Module1.LoadDefaultSettings(globaldata);
        if (nDefaultsStatus != 0)
        {
            tmpdlgres = System.Windows.Forms.MessageBox.Show("Failure to load settings from\n"
                + "default.glo needs to be looked into.\n"
                + "However, it's still possible to continue.",
                "LoadSettings Failure Information",
                MessageBoxButtons.OK);
        }
        Msg("Step 4A... Settings loaded from file.");
        Msg("Writing default.glo settings to Registry...");
        // The current version is stored in globaldata before WriteRegistryValues runs, so the values
        // written carry the version that the next start compares against.
        globaldata->nRegisteredGloplugVersion = nGloplugVersion;
        // A nonzero status shows a warning, but the success messages that follow are shown either
        // way.
        nRegistryStatus = Module1.WriteRegistryValues(globaldata);

        if (nRegistryStatus != 0)
        {
            tmpdlgres = System.Windows.Forms.MessageBox.Show("Failure to save settings to the Registry\n"
                + "means odds of future success is unlikely!\n"
                + "However, it's still possible to continue.",
                "Save Settings To Registry Failure",
                MessageBoxButtons.OK);
        }
        tmpdlgres = System.Windows.Forms.MessageBox.Show("Gloplug setup Completed.", "Gloplug Install Success", MessageBoxButtons.OK);
        tmpdlgres = System.Windows.Forms.MessageBox.Show("If you have not done it already...Start Media Player\n"
            + "Then start the Gloplug interface in Media Player\n"
            + "By clicking on NOW PLAYING and then selecting VISUALIZATIONS.\n"
            + "Then choose the GLOPLUGWMP - JUST PICK ME entry.",
            "Gloplug Install Success - ALL DONE!",
            MessageBoxButtons.OK);
    } /* CompleteTheSetup */

    private unsafe void buttonSetBogusVersion_Click(object sender, EventArgs e)
    {
        // Raising the in-memory version, for example from 5 to 6 when the registry holds 5, makes
        // the next CompleteTheSetup find a mismatch and redo the full setup.
        nGloplugVersion = nGloplugVersion+1;
        globaldata->nRegisteredGloplugVersion = nGloplugVersion;
    }
    private void buttonTestSetup_Click(object sender, EventArgs e)
    {
        // Runs the same path as startup, so the version check decides whether anything is
        // rewritten.
        CompleteTheSetup();
    }




    /// <summary>
    /// Reads X, Y, W and H in that order. If any value or the key is missing, it returns at once:
    /// the fields read so far keep their new values, but SetBounds is never called.
    /// </summary>
    private void SetInitialBounds()
    {
        RegistryKey GloPluginterface_key, CurrentUser = null;
        GloPluginterface_key = null;

        ValueType tmpobj;
        tmpobj = null;
        CurrentUser = Microsoft.Win32.Registry.CurrentUser;
        GloPluginterface_key = CurrentUser.OpenSubKey(@"Software\gloplug", false);
        if (GloPluginterface_key == null)
        {
            return;
        }
        tmpobj = (ValueType)GloPluginterface_key.GetValue("nBoundsX");
        if (tmpobj == null)
        {
            return;
        }
        nBoundsX = (int)tmpobj;


        tmpobj = (ValueType)GloPluginterface_key.GetValue("nBoundsY");
        if (tmpobj == null)
        {
            return;
        }
        nBoundsY = (int)tmpobj;

        tmpobj = (ValueType)GloPluginterface_key.GetValue("nBoundsW");
        if (tmpobj == null)
        {
            return;
        }
        nBoundsW = (int)tmpobj;


        tmpobj = (ValueType)GloPluginterface_key.GetValue("nBoundsH");
        if (tmpobj == null)
        {
            return;
        }
        nBoundsH = (int)tmpobj;

        // Only when both limits are exceeded is the size reset. For example, 1200x800 becomes
        // 800x500 at 0,0, while 1200x600 is kept as stored.
        if (nBoundsW > 1000 && nBoundsH > 700)
        {
            nBoundsX = 0;
            nBoundsY = 0;
            nBoundsW = 800;
            nBoundsH = 500;
        }
        SetBounds(nBoundsX, nBoundsY, nBoundsW, nBoundsH);
        return;
    } /*  SetInitialBounds() */

    /// <summary>
    /// Saves the window's position and size only if HKCU\Software\gloplug already exists. The key
    /// is opened, not created.
    /// </summary>
    private void StoreCurrentBoundsInRegistry()
    {
        RegistryKey GloPluginterface_key, CurrentUser = null;
        GloPluginterface_key = null;

        CurrentUser = Microsoft.Win32.Registry.CurrentUser;
        GloPluginterface_key = CurrentUser.OpenSubKey(@"Software\gloplug", true);
        if (GloPluginterface_key == null)
        {
            return;
        }

        nBoundsX = Location.X;
        // Positions far off-screen, such as the -32000 coordinates Windows gives a minimized
        // window, are not saved. nBoundsX and nBoundsY are updated before this check either way.
        if (nBoundsX < -50)
        {
            GloPluginterface_key.Close();
            return;
        }

        nBoundsY = Location.Y;
        if (nBoundsY < -40)
        {
            GloPluginterface_key.Close();
            return;
        }
        nBoundsW = Size.Width;
        nBoundsH = Size.Height;

        // SetValue with an int stores a REG_DWORD, which is the form SetInitialBounds casts back
        // to int.
        GloPluginterface_key.SetValue("nBoundsX", nBoundsX);
        GloPluginterface_key.SetValue("nBoundsY", nBoundsY);
        GloPluginterface_key.SetValue("nBoundsW", nBoundsW);
        GloPluginterface_key.SetValue("nBoundsH", nBoundsH);
        GloPluginterface_key.Close();
    }  /*  StoreCurrentBoundsInRegistry() */

    private unsafe void aboutGloPlugToolStripMenuItem_Click(object sender, EventArgs e)
    {
        String sGlobalDataCompileDate = null;
        String sGlobalDataSourceDate = null;
        String sPluginCompileTime = null;
        String sGlobalDataSourceDateg = null;
        String sPluginCompileDate = null;
        String sPluginSourceDate = null;

        // The guard here tests the slide-show dialog flag, so the about box refuses to open while
        // that flag is nonzero.
        if (globaldata->bSlideshowdlg != 0)
        {
            System.Windows.Forms.MessageBox.Show("It's out there.  Probably on the taskbar.", "Oops!", MessageBoxButtons.OK);
            return;
        }
        
        // pull out the strings for the structs...
        sGlobalDataSourceDate = new string(Module1.DateStringChars(&globaldata->sDateSourcew));
        sGlobalDataCompileDate = new string(Module1.DateStringChars(&globaldata->myglobals_CompileTime));
        sGlobalDataSourceDateg = new string(Module1.DateStringChars(&globaldata->sDateSourceg));

        sPluginCompileDate = new string(Module1.DateStringChars(&dllinterface->sCompileDate));
        sPluginCompileTime = new string(Module1.DateStringChars(&dllinterface->sCompileTime));
        sPluginSourceDate = new string(Module1.DateStringChars(&dllinterface->sSourceDate));
        
        gloplughelpdlg = new GloPlugHelp();
        gloplughelpdlg.Msg("Gloplug VERSION           = " + nGloplugVersion);
        gloplughelpdlg.Msg("Gloplug Main Compile Date = " + sDateCompiled);
        gloplughelpdlg.Msg("Gloplug Main Source  Date = " + sDateSource);
        gloplughelpdlg.Msg("Gloplug globaldata compile  Date = " + sGlobalDataCompileDate + " " + sPluginCompileTime);
        gloplughelpdlg.Msg("Gloplug globaldata source   Date = " + sGlobalDataSourceDate);
        gloplughelpdlg.Msg("Gloplug dllinterface compile  Date = " + sPluginCompileDate + " " + sPluginCompileTime);
        gloplughelpdlg.Msg("Gloplug dllinterface source   Date = " + sPluginSourceDate);
        // Shown modally, so Dispose runs only after the user closes the help window.
        gloplughelpdlg.ShowDialog();
        gloplughelpdlg.Dispose();

    } /* aboutGloPlugToolStripMenuItem_Click */

    unsafe private bool AttachToMediaPlayer()
    {
        // The form's window handle is passed as a 32-bit value. The method reports true whatever
        // AttachPlugin does.
        Module1.AttachPlugin(dllinterface, (HWND__*)this.Handle.ToInt32());
        return true;
    }


    unsafe private bool OkToDrawNowPlaying()
    {
        // No condition is checked. Callers always get true.
        return true;
    }/*OkToDrawNowPlaying*/

    private void DisposeOf_gNowPlaying()
    {
        // The null check lets this run before CreateGraphicsForNowPlaying has ever created
        // gNowPlaying.
        if (gNowPlaying != null)
        {
            gNowPlaying.Dispose();
        }
    }

    private void hereToolStripMenuItem_Click(object sender, EventArgs e)
    {

    }

    private void inMediaPlayerToolStripMenuItem_Click(object sender, EventArgs e)
    {

    }

 
    private void myForm1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
        // Forwards to Form1_Paint unchanged, so both handler names paint the same way.
        Form1_Paint(sender, e);
    } /* myForm1_Paint */

    /// <summary>
    /// A set bSlideShow flag draws only the slide show. Otherwise every enabled pattern is drawn in
    /// this fixed order, each on top of the previous one, so several patterns can show at once.
    /// Each pattern gets the low, mid and high frequency colors from the struct.
    /// </summary>
    unsafe private void DrawEverything(System.Drawing.Graphics graphics)
    {

        if (globaldata->bSlideShow)
        {
            DrawSlideShow(graphics);
            return;
        }

        if (globaldata->bFadeInOut != 0)
        {
            DrawFadeInOut(graphics, globaldata->argbLowFreqColor, globaldata->argbMidFreqColor, globaldata->argbHiFreqColor);
        }

        if (globaldata->bPatternPacMan)
        {
            DrawPacMan(graphics, globaldata->argbLowFreqColor, globaldata->argbMidFreqColor, globaldata->argbHiFreqColor);
        }

        if (globaldata->bPatternPacManBullseye)
        {
            DrawPacManBullseye(graphics, globaldata->argbLowFreqColor, globaldata->argbMidFreqColor, globaldata->argbHiFreqColor);
        }

        if (globaldata->bPatternCircles3)
        {
            DrawCircles3(graphics, globaldata->argbLowFreqColor, globaldata->argbMidFreqColor, globaldata->argbHiFreqColor);
        }

        if (globaldata->bTrinocularsSolid)
        {
            DrawTrinocularsSolid(graphics, globaldata->argbLowFreqColor, globaldata->argbMidFreqColor, globaldata->argbHiFreqColor);
        }

        if (globaldata->bPatternCircles)
        {
            DrawCircles(graphics, globaldata->nCirclesNumLines, globaldata->nPenWidth, globaldata->argbLowFreqColor, globaldata->argbMidFreqColor, globaldata->argbHiFreqColor);
        }

        if (globaldata->bDraw3Bars)
        {
            // 30 is passed as a fixed argument, not read from the struct like the other drawing
            // parameters.
            Draw3Bars(graphics, 30, globaldata->argbLowFreqColor, globaldata->argbMidFreqColor, globaldata->argbHiFreqColor);
        }

        if (globaldata->bPatternCardinalVertical)
        {
            DrawCardinalVertical(graphics, globaldata->nCardinalPenWidth, globaldata->nCardinalTension, globaldata->argbLowFreqColor, globaldata->argbMidFreqColor, globaldata->argbHiFreqColor);
        }
        if (globaldata->bPatternCardinalHorizontal)
        {
            DrawCardinalHorizontal(graphics, globaldata->nCardinalPenWidth, globaldata->nCardinalTension, globaldata->argbLowFreqColor, globaldata->argbMidFreqColor, globaldata->argbHiFreqColor);
        }

        if (globaldata->bBasicAnalyzer)
        {
            DrawBasicAnalyzer(graphics);
        }
        if (globaldata->bAnalyzer2 != 0)
        {
            DrawAnalyzer2(graphics, globaldata->nAnalyzer2BarsPerLowRange, globaldata->argbLowFreqColor, globaldata->argbMidFreqColor, globaldata->argbHiFreqColor);
        }

    } /* DrawEverything */

    /// <summary>
    /// Creates an off-screen memory DC compatible with the given Graphics and selects a fixed
    /// 1500x1000 bitmap into it. gNowPlaying wraps that DC, so drawing through gNowPlaying lands in
    /// the bitmap rather than on screen.
    /// </summary>
    private unsafe void CreateGraphicsForNowPlaying(System.Drawing.Graphics graphics)
    {
        void* hbmold;

        HDC__* hdc;
        IntPtr tmphdc;

        // GetHdc locks the Graphics until ReleaseHdc is called. The memory DC made from it stays
        // valid after the release.
        tmphdc = graphics.GetHdc();
        hdc = (HDC__*)tmphdc.ToInt32();

        hdcGraphicsForNowPlaying = Module1.CreateCompatibleDC(hdc);
        hbmGraphicsForNowPlaying = Module1.CreateCompatibleBitmap(hdc, 1500, 1000);
        hbmold = Module1.SelectObject(hdcGraphicsForNowPlaying, hbmGraphicsForNowPlaying);
        IntPtr mainnotused;

        mainnotused = new System.IntPtr(hdcGraphicsForNowPlaying); 
        gNowPlaying = Graphics.FromHdc(mainnotused);
        graphics.ReleaseHdc(tmphdc);
    }

    private void drawInThisWindowToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Both flags are set before startMeUp so that it runs with the chosen target, here this
        // window.
        bDrawHere = true;
        bDrawInMediaPlayer = false;
        startMeUp(sender, e);
    }

    private void drawInMediaPlayerNowPlayingWindowToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Same as the item above, but selects the media player's now-playing window as the target.
        bDrawHere = false;
        bDrawInMediaPlayer = true;
        startMeUp(sender, e);
    }

    private void Form1_Load(object sender, EventArgs e)
    {

    }

    private void Form1_MaximumSizeChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// When disposing, ReleaseResources sits in a try so base.Dispose(true) still runs if it
    /// throws. The finalizer path skips ReleaseResources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            try
            {
                ReleaseResources();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            base.Dispose(false);
        }
    }
} /* Form1 */
}
