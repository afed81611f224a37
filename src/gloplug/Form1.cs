#pragma warning disable CS0162 // Unreachable code detected
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

namespace gloplug
{
	// Summary description for Form1.
	public partial class Form1 : System.Windows.Forms.Form
	{

#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
		/// <summary>
		/// Control and menu fields are only declared here and nothing shown assigns them, so each
		/// stays null until other code creates it.
		/// </summary>
		private System.Windows.Forms.ListBox listBoxMessages;
		private System.Windows.Forms.Timer timerMyTimer;
		private System.Windows.Forms.Button buttonStartTimer;
		private System.Windows.Forms.Button buttonStopTimer;
		private System.Windows.Forms.Label labelTimerTicksValue;
		private System.Windows.Forms.Button buttonCaptureSpectrum;
		private System.Windows.Forms.CheckBox checkBoxDoubleBuffered;
		private System.Windows.Forms.Button buttonClearMessages;
		private System.Windows.Forms.CheckBox checkBoxMuteLow;
		private System.Windows.Forms.CheckBox checkBoxMuteMid;
		private System.Windows.Forms.CheckBox checkBoxMuteHi;
		private System.Windows.Forms.CheckBox checkBoxPause;
		private System.Windows.Forms.ToolStripMenuItem savetoTheRegistry;
		private System.Windows.Forms.ToolStripMenuItem saveToAFile;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.ToolStripMenuItem loadFromRegistry;
		private System.Windows.Forms.ToolStripMenuItem loadFromFile;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pauseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem1;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripMenuItem toolStripShowTestingControls;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.Button buttonTest;
		private System.Windows.Forms.ToolTip toolTip1;

        private System.Windows.Forms.ToolStripMenuItem visualizationToDisplayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCircles;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBars;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAnalyzer;
        private System.Windows.Forms.TextBox textBoxError;
        private System.Windows.Forms.Label labelPaused;
        private System.Windows.Forms.ToolStripMenuItem almostAPopeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CardinalVerticalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CardinalHorizontalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trinocularsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemTrinocularsStandard;
        private System.Windows.Forms.ToolStripMenuItem pacManToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pacManStandardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pacManBullseyeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem solidToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fadeInAndOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAnalyzer2;
        private System.Windows.Forms.ToolStripMenuItem circlesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem barsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem almostAPopeToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem betterAnalyzerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fadeInAndOutToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem pacManToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem trinocularsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem slideShowToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem SlideShowtoolStripMenuItem;
        private System.Windows.Forms.Button buttonSetBogusVersion;
        private System.Windows.Forms.Button buttonTestSetup;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutGloPlugToolStripMenuItem;
        private System.Windows.Forms.Label labelConditions;
        private System.Windows.Forms.ToolStripMenuItem drawInThisWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem drawInMediaPlayerNowPlayingWindowToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToRegistry;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;

		/// <summary>
		/// Container whose Dispose also disposes every component added to it; ReleaseResources
		/// disposes it only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The public fields below have no accessors, so any code holding the form can change them.
		/// Until assigned they hold the CLR defaults: 0, false or null.
		/// </summary>
		public int nGlobal;
		public int nExtraSize;
		public bool bDoubleBuffered;
		public String somestring;
		public String sDllNameFromRegistry;
		public int nGloplugVersion;
		public bool bTimerPopped;
		public gloplugconfig gpc;
		public CirclesDialog circlesdlg;
		public ThreeBarsDialog threebarsdlg;
		public AlmostPopeDialog almostpopedlg;
		public BetterAnalyzer betteranalyzerdlg;
		public FadeDialog fadedlg;
		public PacManDialog pacmandlg;
		public TrinocularsDialog trinocularsdlg;
		public SlideShowDialog slideshowdlg;
		public GloPlugHelp gloplughelpdlg;
		public ProxyDialog proxydlg;
		public System.Drawing.Pen myPenGlobal;
		public System.Drawing.SolidBrush mySolidBrushGlobal;

		// the nowplayingform:
		public Graphics gNowPlaying;
		/// <summary>
		/// Drawing-target flags are independent bools; nothing here keeps them mutually exclusive,
		/// so the code that reads them decides which one wins.
		/// </summary>
		public bool bDrawInNowPlayingWindow;
		public bool bDrawHere;
		public bool bDrawInMediaPlayer;
		public bool bOKToResetForMediaPlayer;
		public bool bForceMediaPlayerReset;

		public int nNowPlayingWidth;
		public int nNowPlayingHeight;
		// will hold global Hwnd:
		public unsafe HWND__ *hWndNP;
		public unsafe HWND__ *hWndPrevious;
		public unsafe HBITMAP__ *hbmBuffer;
		public unsafe HDC__ *hdcNP;
		public unsafe HDC__ *hdcBuffer;
		public unsafe HDC__ *hdcGraphicsForNowPlaying;
		public unsafe HBITMAP__ *hbmGraphicsForNowPlaying;

		public bool bFirstTimeInPaint;

		// these next are for full screen mode:
		public int nMainWindowOriginalX;
		public int nMainWindowOriginalY;
		public int nMainWindowOriginalWidth;
		public int nMainWindowOriginalHeight;

		public Rectangle rectDesktop;

		/// <summary>
		/// Nothing here ties these IntPtr handles to the pointer fields above, so the two can
		/// disagree if only one of them is set.
		/// </summary>
		public IntPtr ipHwndNP;
		public IntPtr ipHdcNP;
		public IntPtr ipHdcBuffer;

		public bool bSlideShowChange;
		public int nSlideShowThisTime;
		public int nSlideShowLastTime;

		/// <summary>
		/// Local copies of slide-show pattern choices, pen widths and tensions; they read false or
		/// 0 until something assigns them.
		/// </summary>
		public bool bLocalSSFadeInOut;
		public bool bLocalSSPatternPacMan;
		public bool bLocalSSPatternPacManBullseye;
		public bool bLocalSSPatternCircles3;
		public bool bLocalSSTrinocularsSolid;
		public bool bLocalSSPatternCircles;
		public bool bLocalSSDraw3Bars;
		public bool bLocalSSPatternCardinalVertical;
		public bool bLocalSSPatternCardinalHorizontal;
		public bool bLocalSSAnalyzer2;
		public int nLocalSSCirclesLines;
		public int nLocalSSCirclesPenWidth;
		public int nLocalSS3BarsPenWidth;
		public int nLocalSSPopeVerticalPenWidth;
		public int nLocalSSPopeVerticalTension;
		public int nLocalSSPopeHorizontalPenWidth;
		public int nLocalSSPopeHorizontalTension;
		public int nLocalSSBetterAnalyzerBars;

		public int nSS_OriginalColorLow;
		public int nSS_OriginalColorMid;
		public int nSS_OriginalColorHi;
		public int nSS_ArgbLow;
		public int nSS_ArgbMid;
		public int nSS_ArgbHi;

		/// <summary>
		/// Stays null until created. Reusing one Random instance avoids the repeated sequences that
		/// instances created in quick succession can give on .NET Framework, where the seed comes
		/// from the clock.
		/// </summary>
		public Random randDotNet;

		public int nBoundsX;
		public int nBoundsY;
		public int nBoundsW;
		public int nBoundsH;

        public string sDateCompiled;
        public string sDateSource;

		/// <summary>
		/// globaldata and gd share a pointer type, but nothing here makes them point to the same
		/// block; each must be assigned on its own.
		/// </summary>
		public unsafe myglobals *globaldata;
		public unsafe myglobals *gd;

		public unsafe mydllinterface *dllinterface;

		public PointF point1Cardinal;
		public PointF point2Cardinal;
		public PointF point3Cardinal;
		/// <summary>
		/// PointF is a struct, so copying point1Cardinal into this array copies its value. Changing
		/// the field afterwards leaves the array element unchanged. The array is null until
		/// allocated.
		/// </summary>
		public PointF [] curvePointsCardinal;

		/// <summary>
		/// Unmanaged pointers that stay null until assigned; dereferencing either one while it is
		/// null faults at run time.
		/// </summary>
		public unsafe Statistics *stats;
		public unsafe Statistics *statsNP;


		/// <summary>
		/// Cleanup helper: it calls StoreCurrentBoundsInRegistry first, while components has not
		/// yet been disposed, and then releases the container.
		/// </summary>
		private void ReleaseResources ()
		{
			StoreCurrentBoundsInRegistry ();
			// components stays null unless something creates the container, and calling Dispose on
			// null would throw NullReferenceException.
			if (components != null)
			{
				components.Dispose ();
			}
		}
	}
}
#pragma warning restore CS0108 // Member hides inherited member; missing new keyword
#pragma warning restore CS0162 // Unreachable code detected
