/*
 * Works out scaled music levels for each drawing pattern, prepares spectrum data and draws a basic
 * three-band bar analyzer on the form. StatsPopulate fetches a spectrum into analyzer_buckets and
 * sets globaldata's songChanged flag when the source returns 1. StatsInitializeForDrawing then
 * reloads the working sensitivity sets from vertsens, horsens and hbeatsens and copies the buckets
 * into dValues, reshaping some bins if asked to. Each StatsApplySensitivitiesToAverages method
 * scales the left, center and right music averages by its own numbered sensitivity set. When
 * featureClearContrast1 is 1 it lowers any value whose scaled average passes that pattern's limit,
 * and sends the new set to gpc if connected. DrawBasicAnalyzer calls StatsInitializeForDrawing and
 * then draws from dValues.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace gloplug
{
public unsafe partial class Form1: Form
    {
    /// <summary>
    /// Uses sensitivity set 2 and a limit taken from nRadius. Left, center and right music averages
    /// become the ver, hor and dif averages. A lowered sensitivity is written back to stats, so
    /// later calls start from the lowered value until a song change reloads set 2 in
    /// StatsInitializeForDrawing.
    /// </summary>
    void StatsApplySensitivitiesToAveragesForTrinocularsSolid(int nRadius)
        {
        int nVertHorzSensTooHigh = 0;
        double n;
        // The limit is 98% of the radius, cut to an int. For example, nRadius 200 gives 196.
        n = nRadius * 0.98;
        nVertHorzSensTooHigh = (int)(n);
        // The casts cut toward zero, so a scaled value of 237.9 becomes 237.
        stats->tmpVerAverage = ( int )( stats->averageIntLeftMusic * stats->tmpVerSensitivity2 );
        stats->tmpHorAverage = ( int )( stats->averageIntCenterMusic * stats->tmpHorSensitivity2 );
        stats->tmpDifAverage = ( int )( stats->averageIntRightMusic * stats->tmpPulsatingSensitivity2 );
        // reset booleans that track if we need to lower the sensitivity for Clear Max Contrast (TM)
        stats->tooHighVer = 0;
        stats->tooHighHor = 0;
        stats->tooHighDif = 0;
        // Only lower sensitivity if Clear Max Contrast (TM) is on
        if ( stats->tmpVerAverage > nVertHorzSensTooHigh && ( *globaldata ).featureClearContrast1 == 1 )
            {
            // Each pass multiplies the sensitivity by 0.95 and rescales. For example, a left
            // average of 100 with sensitivity 2.5 gives 250, then 237, 225, 214, 203 and 193,
            // where it stops after five passes with the sensitivity near 1.934.
            while ( stats->tmpVerAverage > nVertHorzSensTooHigh )
                {
                stats->tmpVerSensitivity2 = stats->tmpVerSensitivity2 * 0.95;
                stats->tmpVerAverage = ( int )( ( stats->averageIntLeftMusic ) * ( stats->tmpVerSensitivity2 ) );
                }
            // The tooHigh flags are cleared at the start of every call, so a 1 means this channel
            // was lowered during this call only.
            stats->tooHighVer = 1;
            if ( ( *globaldata ).connected == true )
                {
                // The whole set of three goes to gpc after each lowered channel, so one call can
                // send it up to three times. Channels not yet checked go with their current
                // values.
                gpc.ResetSensitivities( stats->tmpVerSensitivity2, stats->tmpHorSensitivity2, stats->tmpPulsatingSensitivity2 );
                }
            }
        // Uses the same limit and the same 0.95 step as the ver channel, but on the center
        // average.
        if ( stats->tmpHorAverage > nVertHorzSensTooHigh && ( *globaldata ).featureClearContrast1 == 1 )
            {
            while ( stats->tmpHorAverage > nVertHorzSensTooHigh )
                {
                stats->tmpHorSensitivity2 = stats->tmpHorSensitivity2 * 0.95;
                stats->tmpHorAverage = ( int )( ( stats->averageIntCenterMusic ) * ( stats->tmpHorSensitivity2 ) );
                }
            stats->tooHighHor = 1;
            if ( ( *globaldata ).connected == true )
                {
                gpc.ResetSensitivities( stats->tmpVerSensitivity2, stats->tmpHorSensitivity2, stats->tmpPulsatingSensitivity2 );
                }
            }
        // Uses the same steps for the right average and tmpPulsatingSensitivity2.
        if ( stats->tmpDifAverage > nVertHorzSensTooHigh && ( *globaldata ).featureClearContrast1 == 1 )
            {
            while ( stats->tmpDifAverage > nVertHorzSensTooHigh )
                {
                stats->tmpPulsatingSensitivity2 = stats->tmpPulsatingSensitivity2 * 0.95;
                stats->tmpDifAverage = ( int )( ( stats->averageIntRightMusic ) * ( stats->tmpPulsatingSensitivity2 ) );
                }
            stats->tooHighDif = 1;
            if ( ( *globaldata ).connected == true )
                {
                gpc.ResetSensitivities( stats->tmpVerSensitivity2, stats->tmpHorSensitivity2, stats->tmpPulsatingSensitivity2 );
                }
            }
        }
    /// <summary>
    /// Uses set 3. The limit is 95% of the current screen width, and the same limit applies to all
    /// three channels.
    /// </summary>
    void StatsApplySensitivitiesToAverages3Bars() {
        double n;
        double nScreenWidth = stats->nCurrentScreenWidth;
        int nBarThreeTooHighVerThreshold = 0;
        // For example, a width of 800 gives 760.
        n = (nScreenWidth * 0.95);
        nBarThreeTooHighVerThreshold = ( int )( n );
        stats->tmpVerAverage = (int)(stats->averageIntLeftMusic * stats->tmpVerSensitivity3);
        stats->tmpHorAverage = (int)(stats->averageIntCenterMusic * stats->tmpHorSensitivity3);
        stats->tmpDifAverage = (int)(stats->averageIntRightMusic * stats->tmpPulsatingSensitivity3);
        // reset booleans that track if we need to lower the sensitivity for Clear Max Contrast (TM)
        stats->tooHighVer = 0;
        stats->tooHighHor = 0;
        stats->tooHighDif = 0;
        // Only lower sensitivity if Clear Max Contrast (TM) is on
        if (stats->tmpVerAverage > nBarThreeTooHighVerThreshold && (*globaldata).featureClearContrast1 == 1)
            {
            while (stats->tmpVerAverage > nBarThreeTooHighVerThreshold)
                {
                // A 0.95 step per pass means a value at twice the limit needs about 14 passes,
                // since 0.95^14 is about 0.49.
                stats->tmpVerSensitivity3 = stats->tmpVerSensitivity3 * 0.95;
                stats->tmpVerAverage = (int)((stats->averageIntLeftMusic) * (stats->tmpVerSensitivity3));
                }
            stats->tooHighVer = 1;
            if ((*globaldata).connected == true)
                {
                // Sends all three set 3 values, not only the one that changed.
                gpc.ResetSensitivities(stats->tmpVerSensitivity3, stats->tmpHorSensitivity3, stats->tmpPulsatingSensitivity3);
                }
            }
        if (stats->tmpHorAverage > nBarThreeTooHighVerThreshold && (*globaldata).featureClearContrast1 == 1)
            {
            while (stats->tmpHorAverage > nBarThreeTooHighVerThreshold)
                {
                stats->tmpHorSensitivity3 = stats->tmpHorSensitivity3 * 0.95;
                stats->tmpHorAverage = (int)((stats->averageIntCenterMusic) * (stats->tmpHorSensitivity3));
                }
            stats->tooHighHor = 1;
            if ((*globaldata).connected == true)
                {
                gpc.ResetSensitivities(stats->tmpVerSensitivity3, stats->tmpHorSensitivity3, stats->tmpPulsatingSensitivity3);
                }
            }
        if (stats->tmpDifAverage > nBarThreeTooHighVerThreshold && (*globaldata).featureClearContrast1 == 1)
            {
            while (stats->tmpDifAverage > nBarThreeTooHighVerThreshold)
                {
                stats->tmpPulsatingSensitivity3 = stats->tmpPulsatingSensitivity3 * 0.95;
                stats->tmpDifAverage = (int)((stats->averageIntRightMusic) * (stats->tmpPulsatingSensitivity3));
                }
            stats->tooHighDif = 1;
            if ((*globaldata).connected == true)
                {
                gpc.ResetSensitivities(stats->tmpVerSensitivity3, stats->tmpHorSensitivity3, stats->tmpPulsatingSensitivity3);
                }
            }
    }
    /// <summary>
    /// Uses set 4 with a fixed limit and a finer 0.99 step. After each channel is checked, it adds
    /// a fixed 55 to that channel's average, so the stored averages end up 55 above the scaled
    /// values.
    /// </summary>
    void StatsApplySensitivitiesToAveragesFadeInOut()
        {
        int nVertHorzSensTooHigh = 0;
        int flickerint = 0;
        // Evaluates to 200. After the 55 is added, a channel that was lowered ends at 255 or less.
        nVertHorzSensTooHigh = (int)(255 - 55.0);
        flickerint = 55;
        // reset booleans that track if we need to lower the sensitivity for Clear Max Contrast (TM)
        stats->tooHighVer = 0;
        stats->tooHighHor = 0;
        stats->tooHighDif = 0;
        stats->tmpVerAverage = (int)(stats->averageIntLeftMusic * stats->tmpVerSensitivity4);
        stats->tmpHorAverage = (int)(stats->averageIntCenterMusic * stats->tmpHorSensitivity4);
        stats->tmpDifAverage = (int)(stats->averageIntRightMusic * stats->tmpPulsatingSensitivity4);
        if (stats->tmpVerAverage > nVertHorzSensTooHigh &&
            (*globaldata).featureClearContrast1 == 1)
            {
            // With a 0.99 step, a value at 250 needs 23 passes to fall to 200 or less, since
            // 0.99^23 is about 0.794.
            while (stats->tmpVerAverage > nVertHorzSensTooHigh)
                {
                stats->tmpVerSensitivity4 = stats->tmpVerSensitivity4 * .99;
                stats->tmpVerAverage = (int)((stats->averageIntLeftMusic) * (stats->tmpVerSensitivity4));
                }
            stats->tooHighVer = 1;
            if ((*globaldata).connected == true)
                {
                gpc.ResetSensitivities(stats->tmpVerSensitivity4, stats->tmpHorSensitivity4, stats->tmpPulsatingSensitivity4);
                }
            }
        // The 55 is added only after the limit check, so the loop above compares the unshifted
        // average. This line runs whether or not the feature is on.
        stats->tmpVerAverage = stats->tmpVerAverage + flickerint;
        if (stats->tmpHorAverage > nVertHorzSensTooHigh &&
            (*globaldata).featureClearContrast1 == 1)
            {
            while (stats->tmpHorAverage > nVertHorzSensTooHigh)
                {
                stats->tmpHorSensitivity4 = stats->tmpHorSensitivity4 * .99;
                stats->tmpHorAverage = (int)((stats->averageIntCenterMusic) * (stats->tmpHorSensitivity4));
                }
            stats->tooHighHor = 1;
            if ((*globaldata).connected == true)
                {
                gpc.ResetSensitivities(stats->tmpVerSensitivity4, stats->tmpHorSensitivity4, stats->tmpPulsatingSensitivity4);
                }
            }
        // Applies the same offset to the center channel after its own check.
        stats->tmpHorAverage = stats->tmpHorAverage + flickerint;
        if (stats->tmpDifAverage > nVertHorzSensTooHigh &&
            (*globaldata).featureClearContrast1 == 1)
            {
            while (stats->tmpDifAverage > nVertHorzSensTooHigh)
                {
                stats->tmpPulsatingSensitivity4 = stats->tmpPulsatingSensitivity4 * .99;
                stats->tmpDifAverage = (int)((stats->averageIntRightMusic) * (stats->tmpPulsatingSensitivity4));
                }
            stats->tooHighDif = 1;
            if ((*globaldata).connected == true)
                {
                gpc.ResetSensitivities(stats->tmpVerSensitivity4, stats->tmpHorSensitivity4, stats->tmpPulsatingSensitivity4);
                }
            }
        // Applies the same offset to the dif channel. Without the clamp, this value can go above
        // 255.
        stats->tmpDifAverage = stats->tmpDifAverage + flickerint;
        }
    /// <summary>
    /// Uses set 5 with a fixed limit of 180 and a 0.95 step for all three channels. Screen size
    /// plays no part.
    /// </summary>
    void StatsApplySensitivitiesToAveragesForPacMan()
        {
        int nVertHorzSensTooHigh = 0;
        double nPacManPoint80Loudness = 180.0;
        nVertHorzSensTooHigh = (int)nPacManPoint80Loudness;
        stats->tmpVerAverage = (int)(stats->averageIntLeftMusic * stats->tmpVerSensitivity5);
        stats->tmpHorAverage = (int)(stats->averageIntCenterMusic * stats->tmpHorSensitivity5);
        stats->tmpDifAverage = (int)(stats->averageIntRightMusic * stats->tmpPulsatingSensitivity5);
        // reset booleans that track if we need to lower the sensitivity for Clear Max Contrast (TM)
        stats->tooHighVer = 0;
        stats->tooHighHor = 0;
        stats->tooHighDif = 0;
        // Only lower sensitivity if Clear Max Contrast (TM) is on
        if (stats->tmpVerAverage > nVertHorzSensTooHigh &&
            (*globaldata).featureClearContrast1 == 1)
            {
            // For example, a left average of 50 with sensitivity 4.0 gives 200. Passes give 190
            // and then 180, which is not above 180, so the loop stops after two passes.
            while (stats->tmpVerAverage > nVertHorzSensTooHigh)
                {
                stats->tmpVerSensitivity5 = stats->tmpVerSensitivity5 * .95;
                stats->tmpVerAverage = (int)((stats->averageIntLeftMusic) * (stats->tmpVerSensitivity5));
                }
            stats->tooHighVer = 1;
            if ((*globaldata).connected == true)
                {
                gpc.ResetSensitivities(stats->tmpVerSensitivity5, stats->tmpHorSensitivity5, stats->tmpPulsatingSensitivity5);
                }
            }
        if (stats->tmpHorAverage > nVertHorzSensTooHigh &&
            (*globaldata).featureClearContrast1 == 1)
            {
            while (stats->tmpHorAverage > nVertHorzSensTooHigh)
                {
                stats->tmpHorSensitivity5 = stats->tmpHorSensitivity5 * .95;
                stats->tmpHorAverage = (int)((stats->averageIntCenterMusic) * (stats->tmpHorSensitivity5));
                }
            stats->tooHighHor = 1;
            if ((*globaldata).connected == true)
                {
                gpc.ResetSensitivities(stats->tmpVerSensitivity5, stats->tmpHorSensitivity5, stats->tmpPulsatingSensitivity5);
                }
            }
        if (stats->tmpDifAverage > nVertHorzSensTooHigh &&
            (*globaldata).featureClearContrast1 == 1)
            {
            while (stats->tmpDifAverage > nVertHorzSensTooHigh)
                {
                stats->tmpPulsatingSensitivity5 = stats->tmpPulsatingSensitivity5 * .95;
                stats->tmpDifAverage = (int)((stats->averageIntRightMusic) * (stats->tmpPulsatingSensitivity5));
                }
            stats->tooHighDif = 1;
            if ((*globaldata).connected == true)
                {
                gpc.ResetSensitivities(stats->tmpVerSensitivity5, stats->tmpHorSensitivity5, stats->tmpPulsatingSensitivity5);
                }
            }
        }
    /// <summary>
    /// Uses set 6 with two limits. Each is 95% of half a screen dimension.
    /// </summary>
    void StatsApplySensitivitiesToAveragesCardinalHorizontal()
        {
        int half_nVertHorzSensTooHighVer = 0;
        int half_nVertHorzSensTooHighHor = 0;
        double n, nScreenWidth, nScreenHeight;
        nScreenWidth = stats->nCurrentScreenWidth;
        nScreenHeight = stats->nCurrentScreenHeight;
        // Width 800 gives 400 * 0.95 = 380. This limit is used only for the dif channel.
        n = (nScreenWidth / 2.0) * 0.95;
        half_nVertHorzSensTooHighVer = (int)(n);
        // Height 600 gives 300 * 0.95 = 285. This limit is used for both the ver and the hor
        // channels.
        n = (nScreenHeight / 2.0) * 0.95;
        half_nVertHorzSensTooHighHor = (int)(n);
        stats->tmpVerAverage = (int)(stats->averageIntLeftMusic * stats->tmpVerSensitivity6);
        stats->tmpHorAverage = (int)(stats->averageIntCenterMusic * stats->tmpHorSensitivity6);
        stats->tmpDifAverage = (int)(stats->averageIntRightMusic * stats->tmpPulsatingSensitivity6);
        // reset booleans that track if we need to lower the sensitivity for Clear Max Contrast (TM)
        stats->tooHighVer = 0;
        stats->tooHighHor = 0;
        stats->tooHighDif = 0;
        // Only lower sensitivity if Clear Max Contrast (TM) is on
        if (stats->tmpVerAverage > half_nVertHorzSensTooHighHor &&
            (*globaldata).featureClearContrast1 == 1)
            {
            // Compares against the height-based limit, as the condition above does.
            while (stats->tmpVerAverage > half_nVertHorzSensTooHighHor)
                {
                stats->tmpVerSensitivity6 = stats->tmpVerSensitivity6 * .95;
                stats->tmpVerAverage = (int)((stats->averageIntLeftMusic) * (stats->tmpVerSensitivity6));
                }
            stats->tooHighVer = 1;
            if ((*globaldata).connected == true)
                {
                gpc.ResetSensitivities(stats->tmpVerSensitivity6, stats->tmpHorSensitivity6, stats->tmpPulsatingSensitivity6);
                }
            }
        if (stats->tmpHorAverage > half_nVertHorzSensTooHighHor &&
            (*globaldata).featureClearContrast1 == 1)
            {
            while (stats->tmpHorAverage > half_nVertHorzSensTooHighHor)
                {
                stats->tmpHorSensitivity6 = stats->tmpHorSensitivity6 * .95;
                stats->tmpHorAverage = (int)((stats->averageIntCenterMusic) * (stats->tmpHorSensitivity6));
                }
            stats->tooHighHor = 1;
            if ((*globaldata).connected == true)
                {
                gpc.ResetSensitivities(stats->tmpVerSensitivity6, stats->tmpHorSensitivity6, stats->tmpPulsatingSensitivity6);
                }
            }
        // Only the dif channel checks against the width-based limit.
        if (stats->tmpDifAverage > half_nVertHorzSensTooHighVer &&
            (*globaldata).featureClearContrast1 == 1)
            {
            while (stats->tmpDifAverage > half_nVertHorzSensTooHighVer)
                {
                stats->tmpPulsatingSensitivity6 = stats->tmpPulsatingSensitivity6 * .95;
                stats->tmpDifAverage = (int)((stats->averageIntRightMusic) * (stats->tmpPulsatingSensitivity6));
                }
            stats->tooHighDif = 1;
            if ((*globaldata).connected == true)
                {
                gpc.ResetSensitivities(stats->tmpVerSensitivity6, stats->tmpHorSensitivity6, stats->tmpPulsatingSensitivity6);
                }
            }
        }
    /// <summary>
    /// Uses set 7. A single limit, 95% of the current screen height, applies to all three channels.
    /// </summary>
    void StatsApplySensitivitiesToAveragesCardinalVertical()
        {
        int nBarOneTooHighVerThreshold = 0;
        double n;
        double nScreenHeight = stats->nCurrentScreenHeight;
        // For example, a height of 600 gives 570.
        n = (nScreenHeight * 0.95);
        nBarOneTooHighVerThreshold = (int)(n);
        stats->tmpVerAverage = (int)(stats->averageIntLeftMusic * stats->tmpVerSensitivity7);
        stats->tmpHorAverage = (int)(stats->averageIntCenterMusic * stats->tmpHorSensitivity7);
        stats->tmpDifAverage = (int)(stats->averageIntRightMusic * stats->tmpPulsatingSensitivity7);
        // reset booleans that track if we need to lower the sensitivity for Clear Max Contrast (TM)
        stats->tooHighVer = 0;
        stats->tooHighHor = 0;
        stats->tooHighDif = 0;
        // Only lower sensitivity if Clear Max Contrast (TM) is on
        if (stats->tmpVerAverage > nBarOneTooHighVerThreshold &&
            (*globaldata).featureClearContrast1 == 1)
            {
            while (stats->tmpVerAverage > nBarOneTooHighVerThreshold)
                {
                stats->tmpVerSensitivity7 = stats->tmpVerSensitivity7 * .95;
                stats->tmpVerAverage = (int)((stats->averageIntLeftMusic) * (stats->tmpVerSensitivity7));
                }
            stats->tooHighVer = 1;
            if ((*globaldata).connected == true)
                {
                gpc.ResetSensitivities(stats->tmpVerSensitivity7, stats->tmpHorSensitivity7, stats->tmpPulsatingSensitivity7);
                }
            }
        if (stats->tmpHorAverage > nBarOneTooHighVerThreshold &&
            (*globaldata).featureClearContrast1 == 1)
            {
            while (stats->tmpHorAverage > nBarOneTooHighVerThreshold)
                {
                stats->tmpHorSensitivity7 = stats->tmpHorSensitivity7 * .95;
                stats->tmpHorAverage = (int)((stats->averageIntCenterMusic) * (stats->tmpHorSensitivity7));
                }
            stats->tooHighHor = 1;
            if ((*globaldata).connected == true)
                {
                gpc.ResetSensitivities(stats->tmpVerSensitivity7, stats->tmpHorSensitivity7, stats->tmpPulsatingSensitivity7);
                }
            }
        if (stats->tmpDifAverage > nBarOneTooHighVerThreshold &&
            (*globaldata).featureClearContrast1 == 1)
            {
            while (stats->tmpDifAverage > nBarOneTooHighVerThreshold)
                {
                stats->tmpPulsatingSensitivity7 = stats->tmpPulsatingSensitivity7 * .95;
                stats->tmpDifAverage = (int)((stats->averageIntRightMusic) * (stats->tmpPulsatingSensitivity7));
                }
            stats->tooHighDif = 1;
            if ((*globaldata).connected == true)
                {
                gpc.ResetSensitivities(stats->tmpVerSensitivity7, stats->tmpHorSensitivity7, stats->tmpPulsatingSensitivity7);
                }
            }
        }
    /// <summary>
    /// Uses the base set, which has no number. The limit is 95% of the screen width. This is also
    /// the only set that StatsInitializeForDrawing reloads when the window size changes.
    /// </summary>
    void StatsApplySensitivitiesToAverages()
        {
        double n;
        double nScreenWidth = stats->nCurrentScreenWidth;
        int nBarOneTooHighVerThreshold = 0;
        // For example, width 1024 gives 972.8, which is cut to 972.
        n = (nScreenWidth * 0.95);
        nBarOneTooHighVerThreshold = (int)(n);
        stats->tmpVerAverage = (int)(stats->averageIntLeftMusic * stats->tmpVerSensitivity);
        stats->tmpHorAverage = (int)(stats->averageIntCenterMusic * stats->tmpHorSensitivity);
        stats->tmpDifAverage = (int)(stats->averageIntRightMusic * stats->tmpPulsatingSensitivity);
        // reset booleans that track if we need to lower the sensitivity for Clear Max Contrast (TM)
        stats->tooHighVer = 0;
        stats->tooHighHor = 0;
        stats->tooHighDif = 0;
        // Only lower sensitivity if Clear Max Contrast (TM) is on
        if (stats->tmpVerAverage > nBarOneTooHighVerThreshold &&
            (*globaldata).featureClearContrast1 == 1)
            {
            while (stats->tmpVerAverage > nBarOneTooHighVerThreshold)
                {
                stats->tmpVerSensitivity = stats->tmpVerSensitivity * .95;
                stats->tmpVerAverage = (int)((stats->averageIntLeftMusic) * (stats->tmpVerSensitivity));
                }
            stats->tooHighVer = 1;
            if ((*globaldata).connected == true)
                {
                gpc.ResetSensitivities(stats->tmpVerSensitivity, stats->tmpHorSensitivity, stats->tmpPulsatingSensitivity);
                }
            }
        if (stats->tmpHorAverage > nBarOneTooHighVerThreshold &&
            (*globaldata).featureClearContrast1 == 1)
            {
            while (stats->tmpHorAverage > nBarOneTooHighVerThreshold)
                {
                stats->tmpHorSensitivity = stats->tmpHorSensitivity * .95;
                stats->tmpHorAverage = (int)((stats->averageIntCenterMusic) * (stats->tmpHorSensitivity));
                }
            stats->tooHighHor = 1;
            if ((*globaldata).connected == true)
                {
                gpc.ResetSensitivities(stats->tmpVerSensitivity, stats->tmpHorSensitivity, stats->tmpPulsatingSensitivity);
                }
            }
        if (stats->tmpDifAverage > nBarOneTooHighVerThreshold &&
            (*globaldata).featureClearContrast1 == 1)
            {
            while (stats->tmpDifAverage > nBarOneTooHighVerThreshold)
                {
                stats->tmpPulsatingSensitivity = stats->tmpPulsatingSensitivity * .95;
                stats->tmpDifAverage = (int)((stats->averageIntRightMusic) * (stats->tmpPulsatingSensitivity));
                }
            stats->tooHighDif = 1;
            if ((*globaldata).connected == true)
                {
                gpc.ResetSensitivities(stats->tmpVerSensitivity, stats->tmpHorSensitivity, stats->tmpPulsatingSensitivity);
                }
            }
        }
    /// <summary>
    /// Must run before drawing each frame. It clears totals, reacts to window-size and song
    /// changes, and fills dValues from analyzer_buckets. The song-change flag it clears is the one
    /// StatsPopulate sets.
    /// </summary>
    void StatsInitializeForDrawing()
        {
        // Runs first, so totals are cleared even when nothing else changes.
        Module1.StatsClearTotals(stats);
        int nLoopCounter_a = 0;
        double n;
        // The current size comes from DrawBasicAnalyzer, which sets it before calling this method.
        if (stats->nCurrentScreenWidth != stats->nPreviousScreenWidth || stats->nCurrentScreenHeight != stats->nPreviousScreenHeight) {
            stats->changedWindowSize = 1;
            stats->tempSensSetup = 1;
            StatusMsg("Window size change. Resetting working sensitivities. ");
            // Only the base set goes back to the configured values here. The numbered sets keep
            // any lowering done for the pattern they belong to.
            stats->tmpVerSensitivity = ( *globaldata ).vertsens;
            stats->tmpHorSensitivity = ( *globaldata ).horsens;
            stats->tmpPulsatingSensitivity = ( *globaldata ).hbeatsens;
            if ( ( *globaldata ).connected == true )
                {
                gpc.ResetSensitivities( stats->tmpVerSensitivity, stats->tmpHorSensitivity, stats->tmpPulsatingSensitivity );
                }
            // Saving the size here means the reset happens once per change, not on every frame.
            stats->nPreviousScreenWidth = stats->nCurrentScreenWidth;
            stats->nPreviousScreenHeight = stats->nCurrentScreenHeight;
            }
        else {
            stats->changedWindowSize = 0;
            }
        if ((*globaldata).songChanged == 1)
            {
            stats->tmpVerSensitivity = ( *globaldata ).vertsens;
            stats->tmpHorSensitivity = ( *globaldata ).horsens;
            stats->tmpPulsatingSensitivity = ( *globaldata ).hbeatsens;
            // Besides the tmp sets, this also seeds the nSensitivity and dSensitivity R3 fields
            // with the same three configured values.
            stats->nSensitivity1 = ( *globaldata ).vertsens;
            stats->nSensitivity2 = ( *globaldata ).horsens;
            stats->nSensitivity4 = ( *globaldata ).hbeatsens;
            stats->tmpVerSensitivity2 = ( *globaldata ).vertsens;
            stats->tmpHorSensitivity2 = ( *globaldata ).horsens;
            stats->tmpPulsatingSensitivity2 = ( *globaldata ).hbeatsens;
            stats->dSensitivity1R3 = ( *globaldata ).vertsens;
            stats->dSensitivity2R3 = ( *globaldata ).horsens;
            stats->dSensitivity4R3 = ( *globaldata ).hbeatsens;
            stats->tmpVerSensitivity3 = ( *globaldata ).vertsens;
            stats->tmpHorSensitivity3 = ( *globaldata ).horsens;
            stats->tmpPulsatingSensitivity3 = ( *globaldata ).hbeatsens;
            stats->tmpVerSensitivity4 = ( *globaldata ).vertsens;
            stats->tmpHorSensitivity4 = ( *globaldata ).horsens;
            stats->tmpPulsatingSensitivity4 = ( *globaldata ).hbeatsens;
            stats->tmpVerSensitivity5 = ( *globaldata ).vertsens;
            stats->tmpHorSensitivity5 = ( *globaldata ).horsens;
            stats->tmpPulsatingSensitivity5 = ( *globaldata ).hbeatsens;
            stats->tmpVerSensitivity6 = ( *globaldata ).vertsens;
            stats->tmpHorSensitivity6 = ( *globaldata ).horsens;
            stats->tmpPulsatingSensitivity6 = ( *globaldata ).hbeatsens;
            stats->tmpVerSensitivity7 = ( *globaldata ).vertsens;
            stats->tmpHorSensitivity7 = ( *globaldata ).horsens;
            stats->tmpPulsatingSensitivity7 = ( *globaldata ).hbeatsens;
            stats->tmpVerSensitivity9 = ( *globaldata ).vertsens;
            stats->tmpHorSensitivity9 = ( *globaldata ).horsens;
            stats->tmpPulsatingSensitivity9 = ( *globaldata ).hbeatsens;
            // reset flag
            (*globaldata).songChanged = 0;
            // Sends the base set, not a numbered set, to gpc after a song change.
            if ((*globaldata).connected == true)
                {
                gpc.ResetSensitivities(stats->tmpVerSensitivity, stats->tmpHorSensitivity, stats->tmpPulsatingSensitivity);
                }
            }
        // dValues and analyzer_buckets hold two blocks of 1024 values. Block k starts at k*1024,
        // so bin i of the second block is index 1024+i.
        for ( nLoopCounter_a = 0; nLoopCounter_a < 2; nLoopCounter_a++ ) {
            for (int i = 0; i < 1024; ++i) {
                (*globaldata).dValues[nLoopCounter_a * 1024 + i] = ( *globaldata ).analyzer_buckets[nLoopCounter_a * 1024 + i];
                // Reshaping happens only when bHiFreqCompensation is nonzero. It touches bins from
                // nMinFreqToAnalyzeHi through 800, and only values above 3.
                if ((*globaldata).bHiFreqCompensation != 0) {
                    // Bins outside this range are copied unchanged.
                    if (i >= (*globaldata).nMinFreqToAnalyzeHi && i <= 800) {
                        if ((*globaldata).dValues[nLoopCounter_a * 1024 + i] > 3) {
                            // The value v becomes v * ln(C / v), where C is the
                            // nHiFreqCompensation field reached through gd. For example, C 100 and
                            // v 10 gives 10 * ln 10, about 23.03. When v is above C the logarithm
                            // is negative, and so is the result. The check for values above 3
                            // keeps the divisor positive.
                            n = Math.Log((*gd).nHiFreqCompensation / (*globaldata).dValues[nLoopCounter_a * 1024 + i]);
                            n = n * (*globaldata).dValues[nLoopCounter_a * 1024 + i];
                            (*globaldata).dValues[nLoopCounter_a * 1024 + i] = n;
                            }
                        }
                    }
                }
            }
        }
    /// <summary>
    /// Returns -1 when GetSpectrum returns -1. Every other result returns 0, including unexpected
    /// codes, which show a message box first.
    /// </summary>
    int StatsPopulate()
        {
        bool t = true;
        int n, nRetVal;
        // GetSpectrum writes the new spectrum into analyzer_buckets, which
        // StatsInitializeForDrawing later copies into dValues.
        n = Module1.GetSpectrum(dllinterface, (*globaldata).analyzer_buckets, ( *globaldata ).ad);
        nRetVal = n;
        // A result of -1 skips the switch entirely and goes to the error path below.
        if ( nRetVal != - 1 ) {
            switch ( nRetVal )
                {
                case 0:
                    if (textBoxError.Visible == t) {
                        textBoxError.Visible = false;
                        }
                    // Result 0 is a normal fetch. It hides a showing error box and clears
                    // song_offset.
                    stats->song_offset = 0;
                    break;
                // Result 1 does the same as 0 and also sets songChanged, so the next
                // StatsInitializeForDrawing reloads all the working sensitivities and clears the
                // flag.
                case 1:
                    if (textBoxError.Visible == t) {
                        textBoxError.Visible = false;
                        }
                    stats->song_offset = 0;
                    ( *globaldata ).songChanged = 1;
                    // Only the status text changes here. The actual reset happens later in
                    // StatsInitializeForDrawing.
                    StatusMsg("Song has changed. Resetting Sensitivities.");
                    break;
                // Any other code shows a modal message box. The method still returns 0, so the
                // caller goes on as if the fetch worked.
                default:
                    MessageBox.Show("Error in StatsPopulate making call to dllinterface->CallDll", "Error in StatsPopulate", MessageBoxButtons.OK);
                    break;
                }
            return 0;
            }
        else {
            // The error box stays visible until a later call returns 0 or 1.
            textBoxError.Visible = true;
            // Blocks the calling thread for half a second before returning -1.
            Thread.Sleep(500);
            nRetVal = -1;
            return nRetVal;
            }
        }
    /// <summary>
    /// Draws one vertical line per bin for the low, mid and high ranges, in that order and each in
    /// its own color. Each line's height is the average of the two channel blocks in dValues.
    /// </summary>
    void DrawBasicAnalyzer(System.Drawing.Graphics graphics)
        {
        // The form's Width and Height are stored before StatsInitializeForDrawing runs, so its
        // window-size check sees the new size.
        stats->nCurrentScreenWidth = Width;
        stats->nCurrentScreenHeight = Height;
        int i, nBarHeight;
        double nBarHeightStart;
        int nXPos, nAnalyzerStart, nAnalyzerEnd;
        Color desiredcolor;
        int k;
        int nLoopCounter_a = 0;
        nBarHeightStart = 0.0;
        nAnalyzerStart = 0;
        k = 0;
        // Only the low range is checked. The method returns before StatsInitializeForDrawing when
        // the low end index is below the start index or is 0, so no data is refreshed in those
        // cases.
        nAnalyzerEnd = (*globaldata).nMaxFreqToAnalyze;
        nAnalyzerStart = (*globaldata).nMinFreqToAnalyze;
        nLoopCounter_a = 0;
        // Make sure things are initialized properly
        if (nAnalyzerEnd < nAnalyzerStart) {
            return;
            }
        if (nAnalyzerEnd == 0) {
            return;
            }
        // Refreshes dValues and handles any pending window-size or song change before anything is
        // read.
        StatsInitializeForDrawing();
        myPenGlobal.Width = 1;
        // The pen width, always 1 here, is also the horizontal step between lines.
        k = ( int )(myPenGlobal.Width);
        desiredcolor = Color.FromArgb((*globaldata).argbLowFreqColor);
        myPenGlobal.Color = desiredcolor;
        // Drawing starts 10 pixels in from the left edge.
        nXPos = 10;
        for ( i = nAnalyzerStart; i <= nAnalyzerEnd; i++ ) {
            // Adds bin i of block 0 to bin i of block 1 and halves the sum. For example, 40 and 60
            // give a 50-pixel line.
            nBarHeightStart = (*globaldata).dValues[nLoopCounter_a * 1024 + i];
            nBarHeightStart = nBarHeightStart + (*globaldata).dValues[(nLoopCounter_a + 1) * 1024 + i];
            nBarHeightStart = nBarHeightStart / 2.0;
            nBarHeight = (int)nBarHeightStart;
            // A disabled band is not drawn, but x still advances, so the bands after it keep their
            // positions.
            if ((*globaldata).bDisableLow == 0) {
                // Lines rise from a baseline 100 pixels above the bottom edge. A negative bar
                // height draws downward from that baseline.
                graphics.DrawLine(myPenGlobal, nXPos, (*stats).nCurrentScreenHeight-100, nXPos, (*stats).nCurrentScreenHeight - nBarHeight - 100);
                }
            // For example, low bins 0 to 99 take x 10 to 109 and leave nXPos at 110.
            nXPos = nXPos + k;
            }
        // The mid and high ranges go through neither the start-and-end check nor the zero check
        // that guards the low range.
        nAnalyzerStart = (*globaldata).nMinFreqToAnalyzeMid;
        nAnalyzerEnd = (*globaldata).nMaxFreqToAnalyzeMid;
        myPenGlobal.Width = 1;
        k = ( int )(myPenGlobal.Width);
        desiredcolor = Color.FromArgb((*globaldata).argbMidFreqColor);
        myPenGlobal.Color = desiredcolor;
        // Leaves a one-pixel gap between bands. After the example low range, mid starts at x 111.
        nXPos = nXPos + k;
        for ( i = nAnalyzerStart; i <= nAnalyzerEnd; i++ ) {
            nBarHeightStart = (*globaldata).dValues[nLoopCounter_a * 1024 + i];
            nBarHeightStart = nBarHeightStart + (*globaldata).dValues[(nLoopCounter_a + 1) * 1024 + i];
            nBarHeightStart = nBarHeightStart / 2.0;
            nBarHeight = (int)nBarHeightStart;
            if ((*globaldata).bDisableMid == 0) {
                graphics.DrawLine(myPenGlobal, nXPos, (*stats).nCurrentScreenHeight - 100, nXPos, (*stats).nCurrentScreenHeight - nBarHeight - 100);
                }
            nXPos = nXPos + k;
            }
        // Before the high band, x skips one more pixel to leave a gap after the mid band.
        nAnalyzerStart = (*globaldata).nMinFreqToAnalyzeHi;
        nAnalyzerEnd = (*globaldata).nMaxFreqToAnalyzeHi;
        nXPos = nXPos + k;
        myPenGlobal.Width = 1;
        k = ( int )(myPenGlobal.Width);
        desiredcolor = Color.FromArgb((*globaldata).argbHiFreqColor);
        myPenGlobal.Color = desiredcolor;
        for ( i = nAnalyzerStart; i <= nAnalyzerEnd; i++ ) {
            nBarHeightStart = (*globaldata).dValues[nLoopCounter_a * 1024 + i];
            nBarHeightStart = nBarHeightStart + (*globaldata).dValues[(nLoopCounter_a + 1) * 1024 + i];
            nBarHeightStart = nBarHeightStart / 2.0;
            nBarHeight = (int)nBarHeightStart;
            if ((*globaldata).bDisableHi == 0) {
                graphics.DrawLine(myPenGlobal, nXPos, (*stats).nCurrentScreenHeight - 100, nXPos, (*stats).nCurrentScreenHeight - nBarHeight - 100);
                }
            nXPos = nXPos + k;
            }
        }
    /// <summary>
    /// Splits a packed 32-bit ARGB value into its four channels through the pointers. For example,
    /// 0x80FF4020 gives alpha 128, red 255, green 64 and blue 32. The &amp; 255 after each shift
    /// removes the sign bits that an arithmetic shift copies in when the alpha byte is 128 or more.
    /// </summary>
    void SeparateColorsIntoARGB(int nColor_Argb, int * nAlpha, int * nRed, int * nGreen, int * nBlue)
        {
        *nAlpha = nColor_Argb;
        *nAlpha = * nAlpha >> 24;
        *nAlpha = * nAlpha & 255;
        *nRed = nColor_Argb;
        *nRed = *nRed >> 16;
        *nRed = *nRed & 255;
        *nGreen = nColor_Argb;
        *nGreen = * nGreen >> 8;
        *nGreen = *nGreen & 255;
        *nBlue = nColor_Argb;
        *nBlue = *nBlue & 255;
        }
    /// <summary>
    /// Sets every pattern flag listed here to off. The flags declared as int, bFadeInOut and
    /// bAnalyzer2, get 0 rather than false.
    /// </summary>
    void TurnOffAllDrawings()
        {
        (*globaldata).bPatternCircles3 = false;
        (*globaldata).bPatternCardinalVertical = false;
        (*globaldata).bPatternCardinalHorizontal = false;
        (*globaldata).bBasicAnalyzer = false;
        (*globaldata).bPatternPacManBullseye = false;
        (*globaldata).bFadeInOut = 0;
        (*globaldata).bPatternCircles = false;
        (*globaldata).bAnalyzer2 = 0;
        (*globaldata).bDraw3Bars = false;
        (*globaldata).bPatternPacMan = false;
        (*globaldata).bTrinocularsSolid = false;
        }
    }
}
