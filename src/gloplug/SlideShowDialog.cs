/*
 * Edits the slide-show settings kept in an unmanaged myglobals block reached through the
 * globaldata pointer. The form shows one checkbox and one weight spinner per pattern, plus Low/Hi
 * range spinners for some patterns. The owner assigns globaldata and then calls
 * SetValuesFromGlobalData, which copies the stored values into the controls while
 * bDoNotResetSettings makes every change handler return early. After that, each user edit runs a
 * handler that ends in SetGlobalDataFromValues, which copies every control back into the block and
 * sets gd_write_settings to 1. Range handlers first check Low <= Hi; on failure they show a
 * message and restore the edited control from the block instead of writing. Disposing the form
 * clears bSlideshowdlg in the same block.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace gloplug
{
	/// <summary>
	/// Summary description for SlideShowDialog.
	/// </summary>
	public class SlideShowDialog : System.Windows.Forms.Form
	{
        /// <summary>
        /// Pointer to the shared settings block that every load, write and Dispose goes through.
        /// Nothing in this class assigns it, so the owner must set it before
        /// SetValuesFromGlobalData, before any user edit and before disposal, because each of these
        /// dereferences it.
        /// </summary>
        public unsafe myglobals* globaldata;
        public unsafe myglobals* gd;

        /// <summary>
        /// Guard raised by SetValuesFromGlobalData while it fills the controls. While it is true,
        /// each change handler and SetGlobalDataFromValues return at once, so loading neither
        /// rewrites the block nor runs the Low/Hi checks on half-loaded pairs.
        /// </summary>
        public bool bDoNotResetSettings = false;
        private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numericUpDownPatternCount;
		private System.Windows.Forms.NumericUpDown numericUpDownSeconds;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox checkBoxCircles;
		private System.Windows.Forms.NumericUpDown CirclesNumLinesLow;
		private System.Windows.Forms.NumericUpDown CirclesNumLinesHi;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox checkBoxBetterAnalyzer;
		private System.Windows.Forms.NumericUpDown CirclesPenWidthLow;
		private System.Windows.Forms.NumericUpDown CirclesPenWidthHi;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown BetterAnalyzerBarsLow;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.NumericUpDown BetterAnalyzerBarsHi;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckBox checkBox3Bars;
		private System.Windows.Forms.NumericUpDown BarsPenWidthLow;
		private System.Windows.Forms.NumericUpDown BarsPenWidthHi;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.CheckBox checkBoxPopeVertical;
		private System.Windows.Forms.NumericUpDown PopeVerticalPenWidthLow;
		private System.Windows.Forms.NumericUpDown PopeVerticalPenWidthHi;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.NumericUpDown PopeVerticalTensionLow;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.NumericUpDown PopeVerticalTensionHi;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.NumericUpDown PopeHorizontalTensionHi;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.NumericUpDown PopeHorizontalTensionLow;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.NumericUpDown PopeHorizontalPenWidthHi;
		private System.Windows.Forms.NumericUpDown PopeHorizontalPenWidthLow;
		private System.Windows.Forms.CheckBox checkBoxPopeHorizontal;
		private System.Windows.Forms.CheckBox checkBoxTrinocularsStandard;
		private System.Windows.Forms.CheckBox checkBoxTrinocularsSolid;
		private System.Windows.Forms.CheckBox checkBoxFade;
		private System.Windows.Forms.CheckBox checkBoxPacManStandard;
		private System.Windows.Forms.CheckBox checkBoxPacManBullseye;
		private System.Windows.Forms.CheckBox checkBoxVaryColors;
		private System.Windows.Forms.NumericUpDown numericUpDownCirclesWeight;
		private System.Windows.Forms.NumericUpDown numericUpDownBetterAnalyzerWeight;
		private System.Windows.Forms.NumericUpDown numericUpDown3BarsWeight;
		private System.Windows.Forms.NumericUpDown numericUpDownPopeVerticalWeight;
		private System.Windows.Forms.NumericUpDown numericUpDownPopeHorizontalWeight;
		private System.Windows.Forms.NumericUpDown numericUpDownTriHollowWeight;
		private System.Windows.Forms.NumericUpDown numericUpDownTriSolidWeight;
		private System.Windows.Forms.NumericUpDown numericUpDownPacManStandardWeight;
		private System.Windows.Forms.NumericUpDown numericUpDownPacManBullseyeWeight;
		private System.Windows.Forms.NumericUpDown numericUpDownFadeInOutWeight;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the controls only. Each designer block attaches its handler after setting Value
		/// or Checked, so no handler runs during construction and globaldata is not touched here.
		/// </summary>
		public SlideShowDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the disposing path touches the shared block. A call with disposing false leaves
			// bSlideshowdlg as it is.
			if( disposing )
			{
                // unsafe
                unsafe
                {
                    // Resets bSlideshowdlg to 0 in the shared block each time the form is
                    // explicitly disposed. This happens before the component container and the
                    // base form are released.
                    globaldata->bSlideshowdlg = 0;
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }
			// Runs on both paths and releases the form's child controls.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownPatternCount = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownSeconds = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxCircles = new System.Windows.Forms.CheckBox();
            this.CirclesNumLinesLow = new System.Windows.Forms.NumericUpDown();
            this.CirclesNumLinesHi = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBoxBetterAnalyzer = new System.Windows.Forms.CheckBox();
            this.CirclesPenWidthLow = new System.Windows.Forms.NumericUpDown();
            this.CirclesPenWidthHi = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.BetterAnalyzerBarsLow = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.BetterAnalyzerBarsHi = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBox3Bars = new System.Windows.Forms.CheckBox();
            this.BarsPenWidthLow = new System.Windows.Forms.NumericUpDown();
            this.BarsPenWidthHi = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.checkBoxPopeVertical = new System.Windows.Forms.CheckBox();
            this.PopeVerticalPenWidthLow = new System.Windows.Forms.NumericUpDown();
            this.PopeVerticalPenWidthHi = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.PopeVerticalTensionLow = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.PopeVerticalTensionHi = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.PopeHorizontalTensionHi = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.PopeHorizontalTensionLow = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.PopeHorizontalPenWidthHi = new System.Windows.Forms.NumericUpDown();
            this.PopeHorizontalPenWidthLow = new System.Windows.Forms.NumericUpDown();
            this.checkBoxPopeHorizontal = new System.Windows.Forms.CheckBox();
            this.checkBoxTrinocularsStandard = new System.Windows.Forms.CheckBox();
            this.checkBoxTrinocularsSolid = new System.Windows.Forms.CheckBox();
            this.checkBoxFade = new System.Windows.Forms.CheckBox();
            this.checkBoxPacManStandard = new System.Windows.Forms.CheckBox();
            this.checkBoxPacManBullseye = new System.Windows.Forms.CheckBox();
            this.checkBoxVaryColors = new System.Windows.Forms.CheckBox();
            this.numericUpDownCirclesWeight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownBetterAnalyzerWeight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown3BarsWeight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownPopeVerticalWeight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownPopeHorizontalWeight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownTriHollowWeight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownTriSolidWeight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownPacManStandardWeight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownPacManBullseyeWeight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownFadeInOutWeight = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPatternCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CirclesNumLinesLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CirclesNumLinesHi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CirclesPenWidthLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CirclesPenWidthHi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BetterAnalyzerBarsLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BetterAnalyzerBarsHi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarsPenWidthLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarsPenWidthHi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopeVerticalPenWidthLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopeVerticalPenWidthHi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopeVerticalTensionLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopeVerticalTensionHi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopeHorizontalTensionHi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopeHorizontalTensionLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopeHorizontalPenWidthHi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopeHorizontalPenWidthLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCirclesWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBetterAnalyzerWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3BarsWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPopeVerticalWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPopeHorizontalWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriHollowWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriSolidWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPacManStandardWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPacManBullseyeWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFadeInOutWeight)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 39);
            this.label1.TabIndex = 0;
            this.label1.Text = "How many patterns to \r\nshow simultaneously.\r\nThis is a MAXimum.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(144, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(152, 26);
            this.label2.TabIndex = 1;
            this.label2.Text = "How many seconds to wait\r\nbefore changing the pattern(s).";
            // 
            // numericUpDownPatternCount
            // 
            this.numericUpDownPatternCount.Location = new System.Drawing.Point(39, 70);
            this.numericUpDownPatternCount.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownPatternCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPatternCount.Name = "numericUpDownPatternCount";
            this.numericUpDownPatternCount.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownPatternCount.TabIndex = 2;
            this.numericUpDownPatternCount.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownPatternCount.ValueChanged += new System.EventHandler(this.numericUpDownPatternCount_ValueChanged);
            // 
            // numericUpDownSeconds
            // 
            this.numericUpDownSeconds.Location = new System.Drawing.Point(147, 70);
            this.numericUpDownSeconds.Maximum = new decimal(new int[] {
            333,
            0,
            0,
            0});
            this.numericUpDownSeconds.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSeconds.Name = "numericUpDownSeconds";
            this.numericUpDownSeconds.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownSeconds.TabIndex = 3;
            this.numericUpDownSeconds.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSeconds.ValueChanged += new System.EventHandler(this.numericUpDownSeconds_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(105, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Lines Low";
            // 
            // checkBoxCircles
            // 
            this.checkBoxCircles.AutoSize = true;
            this.checkBoxCircles.Checked = true;
            this.checkBoxCircles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCircles.Location = new System.Drawing.Point(24, 108);
            this.checkBoxCircles.Name = "checkBoxCircles";
            this.checkBoxCircles.Size = new System.Drawing.Size(85, 17);
            this.checkBoxCircles.TabIndex = 5;
            this.checkBoxCircles.Text = "Draw Circles";
            this.checkBoxCircles.UseVisualStyleBackColor = true;
            this.checkBoxCircles.CheckedChanged += new System.EventHandler(this.checkBoxCircles_CheckedChanged);
            // 
            // CirclesNumLinesLow
            // 
            this.CirclesNumLinesLow.Location = new System.Drawing.Point(50, 126);
            this.CirclesNumLinesLow.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.CirclesNumLinesLow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.CirclesNumLinesLow.Name = "CirclesNumLinesLow";
            this.CirclesNumLinesLow.Size = new System.Drawing.Size(49, 20);
            this.CirclesNumLinesLow.TabIndex = 6;
            this.CirclesNumLinesLow.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.CirclesNumLinesLow.ValueChanged += new System.EventHandler(this.CirclesNumLinesLow_ValueChanged);
            // 
            // CirclesNumLinesHi
            // 
            this.CirclesNumLinesHi.Location = new System.Drawing.Point(50, 149);
            this.CirclesNumLinesHi.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.CirclesNumLinesHi.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.CirclesNumLinesHi.Name = "CirclesNumLinesHi";
            this.CirclesNumLinesHi.Size = new System.Drawing.Size(49, 20);
            this.CirclesNumLinesHi.TabIndex = 7;
            this.CirclesNumLinesHi.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.CirclesNumLinesHi.ValueChanged += new System.EventHandler(this.CirclesNumLinesHi_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(105, 152);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Lines Hi";
            // 
            // checkBoxBetterAnalyzer
            // 
            this.checkBoxBetterAnalyzer.AutoSize = true;
            this.checkBoxBetterAnalyzer.Checked = true;
            this.checkBoxBetterAnalyzer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBetterAnalyzer.Location = new System.Drawing.Point(16, 257);
            this.checkBoxBetterAnalyzer.Name = "checkBoxBetterAnalyzer";
            this.checkBoxBetterAnalyzer.Size = new System.Drawing.Size(97, 17);
            this.checkBoxBetterAnalyzer.TabIndex = 9;
            this.checkBoxBetterAnalyzer.Text = "Better Analyzer";
            this.checkBoxBetterAnalyzer.UseVisualStyleBackColor = true;
            this.checkBoxBetterAnalyzer.CheckedChanged += new System.EventHandler(this.checkBoxBetterAnalyzer_CheckedChanged);
            // 
            // CirclesPenWidthLow
            // 
            this.CirclesPenWidthLow.Location = new System.Drawing.Point(50, 188);
            this.CirclesPenWidthLow.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.CirclesPenWidthLow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.CirclesPenWidthLow.Name = "CirclesPenWidthLow";
            this.CirclesPenWidthLow.Size = new System.Drawing.Size(49, 20);
            this.CirclesPenWidthLow.TabIndex = 10;
            this.CirclesPenWidthLow.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.CirclesPenWidthLow.ValueChanged += new System.EventHandler(this.CirclesPenWidthLow_ValueChanged);
            // 
            // CirclesPenWidthHi
            // 
            this.CirclesPenWidthHi.Location = new System.Drawing.Point(50, 211);
            this.CirclesPenWidthHi.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.CirclesPenWidthHi.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.CirclesPenWidthHi.Name = "CirclesPenWidthHi";
            this.CirclesPenWidthHi.Size = new System.Drawing.Size(49, 20);
            this.CirclesPenWidthHi.TabIndex = 11;
            this.CirclesPenWidthHi.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.CirclesPenWidthHi.ValueChanged += new System.EventHandler(this.CirclesPenWidthHi_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(105, 190);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "PenWidth Low";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(105, 213);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "PenWidth Hi";
            // 
            // BetterAnalyzerBarsLow
            // 
            this.BetterAnalyzerBarsLow.Location = new System.Drawing.Point(50, 278);
            this.BetterAnalyzerBarsLow.Maximum = new decimal(new int[] {
            14,
            0,
            0,
            0});
            this.BetterAnalyzerBarsLow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.BetterAnalyzerBarsLow.Name = "BetterAnalyzerBarsLow";
            this.BetterAnalyzerBarsLow.Size = new System.Drawing.Size(49, 20);
            this.BetterAnalyzerBarsLow.TabIndex = 14;
            this.BetterAnalyzerBarsLow.Value = new decimal(new int[] {
            14,
            0,
            0,
            0});
            this.BetterAnalyzerBarsLow.ValueChanged += new System.EventHandler(this.BetterAnalyzerBarsLow_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(105, 281);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Bars Low";
            // 
            // BetterAnalyzerBarsHi
            // 
            this.BetterAnalyzerBarsHi.Location = new System.Drawing.Point(50, 301);
            this.BetterAnalyzerBarsHi.Maximum = new decimal(new int[] {
            14,
            0,
            0,
            0});
            this.BetterAnalyzerBarsHi.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.BetterAnalyzerBarsHi.Name = "BetterAnalyzerBarsHi";
            this.BetterAnalyzerBarsHi.Size = new System.Drawing.Size(49, 20);
            this.BetterAnalyzerBarsHi.TabIndex = 16;
            this.BetterAnalyzerBarsHi.Value = new decimal(new int[] {
            14,
            0,
            0,
            0});
            this.BetterAnalyzerBarsHi.ValueChanged += new System.EventHandler(this.BetterAnalyzerBarsHi_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(105, 304);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 13);
            this.label8.TabIndex = 17;
            this.label8.Text = "Bars Hi";
            // 
            // checkBox3Bars
            // 
            this.checkBox3Bars.AutoSize = true;
            this.checkBox3Bars.Checked = true;
            this.checkBox3Bars.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox3Bars.Location = new System.Drawing.Point(16, 355);
            this.checkBox3Bars.Name = "checkBox3Bars";
            this.checkBox3Bars.Size = new System.Drawing.Size(56, 17);
            this.checkBox3Bars.TabIndex = 18;
            this.checkBox3Bars.Text = "3 Bars";
            this.checkBox3Bars.UseVisualStyleBackColor = true;
            this.checkBox3Bars.CheckedChanged += new System.EventHandler(this.checkBox3Bars_CheckedChanged);
            // 
            // BarsPenWidthLow
            // 
            this.BarsPenWidthLow.Location = new System.Drawing.Point(50, 378);
            this.BarsPenWidthLow.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.BarsPenWidthLow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.BarsPenWidthLow.Name = "BarsPenWidthLow";
            this.BarsPenWidthLow.Size = new System.Drawing.Size(49, 20);
            this.BarsPenWidthLow.TabIndex = 19;
            this.BarsPenWidthLow.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.BarsPenWidthLow.ValueChanged += new System.EventHandler(this.BarsPenWidthLow_ValueChanged);
            // 
            // BarsPenWidthHi
            // 
            this.BarsPenWidthHi.Location = new System.Drawing.Point(50, 401);
            this.BarsPenWidthHi.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.BarsPenWidthHi.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.BarsPenWidthHi.Name = "BarsPenWidthHi";
            this.BarsPenWidthHi.Size = new System.Drawing.Size(49, 20);
            this.BarsPenWidthHi.TabIndex = 20;
            this.BarsPenWidthHi.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.BarsPenWidthHi.ValueChanged += new System.EventHandler(this.BarsPenWidthHi_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(105, 380);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 13);
            this.label9.TabIndex = 21;
            this.label9.Text = "PenWidth Low";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(105, 405);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(67, 13);
            this.label10.TabIndex = 22;
            this.label10.Text = "PenWidth Hi";
            // 
            // checkBoxPopeVertical
            // 
            this.checkBoxPopeVertical.AutoSize = true;
            this.checkBoxPopeVertical.Checked = true;
            this.checkBoxPopeVertical.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPopeVertical.Location = new System.Drawing.Point(227, 108);
            this.checkBoxPopeVertical.Name = "checkBoxPopeVertical";
            this.checkBoxPopeVertical.Size = new System.Drawing.Size(89, 17);
            this.checkBoxPopeVertical.TabIndex = 23;
            this.checkBoxPopeVertical.Text = "Pope Vertical";
            this.checkBoxPopeVertical.UseVisualStyleBackColor = true;
            this.checkBoxPopeVertical.CheckedChanged += new System.EventHandler(this.checkBoxPopeVertical_CheckedChanged);
            // 
            // PopeVerticalPenWidthLow
            // 
            this.PopeVerticalPenWidthLow.Location = new System.Drawing.Point(257, 133);
            this.PopeVerticalPenWidthLow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PopeVerticalPenWidthLow.Name = "PopeVerticalPenWidthLow";
            this.PopeVerticalPenWidthLow.Size = new System.Drawing.Size(49, 20);
            this.PopeVerticalPenWidthLow.TabIndex = 24;
            this.PopeVerticalPenWidthLow.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.PopeVerticalPenWidthLow.ValueChanged += new System.EventHandler(this.PopeVerticalPenWidthLow_ValueChanged);
            // 
            // PopeVerticalPenWidthHi
            // 
            this.PopeVerticalPenWidthHi.Location = new System.Drawing.Point(257, 156);
            this.PopeVerticalPenWidthHi.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PopeVerticalPenWidthHi.Name = "PopeVerticalPenWidthHi";
            this.PopeVerticalPenWidthHi.Size = new System.Drawing.Size(49, 20);
            this.PopeVerticalPenWidthHi.TabIndex = 25;
            this.PopeVerticalPenWidthHi.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.PopeVerticalPenWidthHi.ValueChanged += new System.EventHandler(this.PopeVerticalPenWidthHi_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(312, 135);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 13);
            this.label11.TabIndex = 26;
            this.label11.Text = "PenWidth Low";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(312, 160);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(67, 13);
            this.label12.TabIndex = 27;
            this.label12.Text = "PenWidth Hi";
            // 
            // PopeVerticalTensionLow
            // 
            this.PopeVerticalTensionLow.Location = new System.Drawing.Point(257, 195);
            this.PopeVerticalTensionLow.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.PopeVerticalTensionLow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PopeVerticalTensionLow.Name = "PopeVerticalTensionLow";
            this.PopeVerticalTensionLow.Size = new System.Drawing.Size(49, 20);
            this.PopeVerticalTensionLow.TabIndex = 28;
            this.PopeVerticalTensionLow.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.PopeVerticalTensionLow.ValueChanged += new System.EventHandler(this.PopeVerticalTensionLow_ValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(312, 195);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(68, 13);
            this.label13.TabIndex = 29;
            this.label13.Text = "Tension Low";
            // 
            // PopeVerticalTensionHi
            // 
            this.PopeVerticalTensionHi.Location = new System.Drawing.Point(257, 217);
            this.PopeVerticalTensionHi.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.PopeVerticalTensionHi.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PopeVerticalTensionHi.Name = "PopeVerticalTensionHi";
            this.PopeVerticalTensionHi.Size = new System.Drawing.Size(49, 20);
            this.PopeVerticalTensionHi.TabIndex = 30;
            this.PopeVerticalTensionHi.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.PopeVerticalTensionHi.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(312, 219);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(58, 13);
            this.label14.TabIndex = 31;
            this.label14.Text = "Tension Hi";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(312, 366);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(58, 13);
            this.label15.TabIndex = 40;
            this.label15.Text = "Tension Hi";
            // 
            // PopeHorizontalTensionHi
            // 
            this.PopeHorizontalTensionHi.Location = new System.Drawing.Point(257, 364);
            this.PopeHorizontalTensionHi.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.PopeHorizontalTensionHi.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PopeHorizontalTensionHi.Name = "PopeHorizontalTensionHi";
            this.PopeHorizontalTensionHi.Size = new System.Drawing.Size(49, 20);
            this.PopeHorizontalTensionHi.TabIndex = 39;
            this.PopeHorizontalTensionHi.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.PopeHorizontalTensionHi.ValueChanged += new System.EventHandler(this.PopeHorizontalTensionHi_ValueChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(312, 342);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(68, 13);
            this.label16.TabIndex = 38;
            this.label16.Text = "Tension Low";
            // 
            // PopeHorizontalTensionLow
            // 
            this.PopeHorizontalTensionLow.Location = new System.Drawing.Point(257, 342);
            this.PopeHorizontalTensionLow.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.PopeHorizontalTensionLow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PopeHorizontalTensionLow.Name = "PopeHorizontalTensionLow";
            this.PopeHorizontalTensionLow.Size = new System.Drawing.Size(49, 20);
            this.PopeHorizontalTensionLow.TabIndex = 37;
            this.PopeHorizontalTensionLow.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.PopeHorizontalTensionLow.ValueChanged += new System.EventHandler(this.PopeHorizontalTensionLow_ValueChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(312, 307);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(67, 13);
            this.label17.TabIndex = 36;
            this.label17.Text = "PenWidth Hi";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(312, 282);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(77, 13);
            this.label18.TabIndex = 35;
            this.label18.Text = "PenWidth Low";
            // 
            // PopeHorizontalPenWidthHi
            // 
            this.PopeHorizontalPenWidthHi.Location = new System.Drawing.Point(257, 303);
            this.PopeHorizontalPenWidthHi.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.PopeHorizontalPenWidthHi.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PopeHorizontalPenWidthHi.Name = "PopeHorizontalPenWidthHi";
            this.PopeHorizontalPenWidthHi.Size = new System.Drawing.Size(49, 20);
            this.PopeHorizontalPenWidthHi.TabIndex = 34;
            this.PopeHorizontalPenWidthHi.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.PopeHorizontalPenWidthHi.ValueChanged += new System.EventHandler(this.PopeHorizontalPenWidthHi_ValueChanged);
            // 
            // PopeHorizontalPenWidthLow
            // 
            this.PopeHorizontalPenWidthLow.Location = new System.Drawing.Point(257, 280);
            this.PopeHorizontalPenWidthLow.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.PopeHorizontalPenWidthLow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PopeHorizontalPenWidthLow.Name = "PopeHorizontalPenWidthLow";
            this.PopeHorizontalPenWidthLow.Size = new System.Drawing.Size(49, 20);
            this.PopeHorizontalPenWidthLow.TabIndex = 33;
            this.PopeHorizontalPenWidthLow.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.PopeHorizontalPenWidthLow.ValueChanged += new System.EventHandler(this.PopeHorizontalPenWidthLow_ValueChanged);
            // 
            // checkBoxPopeHorizontal
            // 
            this.checkBoxPopeHorizontal.AutoSize = true;
            this.checkBoxPopeHorizontal.Checked = true;
            this.checkBoxPopeHorizontal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPopeHorizontal.Location = new System.Drawing.Point(227, 255);
            this.checkBoxPopeHorizontal.Name = "checkBoxPopeHorizontal";
            this.checkBoxPopeHorizontal.Size = new System.Drawing.Size(101, 17);
            this.checkBoxPopeHorizontal.TabIndex = 32;
            this.checkBoxPopeHorizontal.Text = "Pope Horizontal";
            this.checkBoxPopeHorizontal.UseVisualStyleBackColor = true;
            this.checkBoxPopeHorizontal.CheckedChanged += new System.EventHandler(this.checkBoxPopeHorizontal_CheckedChanged);
            // 
            // checkBoxTrinocularsStandard
            // 
            this.checkBoxTrinocularsStandard.AutoSize = true;
            this.checkBoxTrinocularsStandard.Checked = true;
            this.checkBoxTrinocularsStandard.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTrinocularsStandard.Location = new System.Drawing.Point(442, 108);
            this.checkBoxTrinocularsStandard.Name = "checkBoxTrinocularsStandard";
            this.checkBoxTrinocularsStandard.Size = new System.Drawing.Size(124, 17);
            this.checkBoxTrinocularsStandard.TabIndex = 41;
            this.checkBoxTrinocularsStandard.Text = "Trinoculars Standard";
            this.checkBoxTrinocularsStandard.UseVisualStyleBackColor = true;
            this.checkBoxTrinocularsStandard.CheckedChanged += new System.EventHandler(this.checkBoxTrinocularsStandard_CheckedChanged);
            // 
            // checkBoxTrinocularsSolid
            // 
            this.checkBoxTrinocularsSolid.AutoSize = true;
            this.checkBoxTrinocularsSolid.Checked = true;
            this.checkBoxTrinocularsSolid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTrinocularsSolid.Location = new System.Drawing.Point(442, 134);
            this.checkBoxTrinocularsSolid.Name = "checkBoxTrinocularsSolid";
            this.checkBoxTrinocularsSolid.Size = new System.Drawing.Size(104, 17);
            this.checkBoxTrinocularsSolid.TabIndex = 42;
            this.checkBoxTrinocularsSolid.Text = "Trinoculars Solid";
            this.checkBoxTrinocularsSolid.UseVisualStyleBackColor = true;
            this.checkBoxTrinocularsSolid.CheckedChanged += new System.EventHandler(this.checkBoxTrinocularsSolid_CheckedChanged);
            // 
            // checkBoxFade
            // 
            this.checkBoxFade.AutoSize = true;
            this.checkBoxFade.Location = new System.Drawing.Point(442, 311);
            this.checkBoxFade.Name = "checkBoxFade";
            this.checkBoxFade.Size = new System.Drawing.Size(76, 17);
            this.checkBoxFade.TabIndex = 43;
            this.checkBoxFade.Text = "FadeInOut";
            this.checkBoxFade.UseVisualStyleBackColor = true;
            this.checkBoxFade.CheckedChanged += new System.EventHandler(this.checkBoxFade_CheckedChanged);
            // 
            // checkBoxPacManStandard
            // 
            this.checkBoxPacManStandard.AutoSize = true;
            this.checkBoxPacManStandard.Checked = true;
            this.checkBoxPacManStandard.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPacManStandard.Location = new System.Drawing.Point(442, 198);
            this.checkBoxPacManStandard.Name = "checkBoxPacManStandard";
            this.checkBoxPacManStandard.Size = new System.Drawing.Size(112, 17);
            this.checkBoxPacManStandard.TabIndex = 44;
            this.checkBoxPacManStandard.Text = "PacMan Standard";
            this.checkBoxPacManStandard.UseVisualStyleBackColor = true;
            this.checkBoxPacManStandard.CheckedChanged += new System.EventHandler(this.checkBoxPacManStandard_CheckedChanged);
            // 
            // checkBoxPacManBullseye
            // 
            this.checkBoxPacManBullseye.AutoSize = true;
            this.checkBoxPacManBullseye.Checked = true;
            this.checkBoxPacManBullseye.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPacManBullseye.Location = new System.Drawing.Point(442, 230);
            this.checkBoxPacManBullseye.Name = "checkBoxPacManBullseye";
            this.checkBoxPacManBullseye.Size = new System.Drawing.Size(108, 17);
            this.checkBoxPacManBullseye.TabIndex = 45;
            this.checkBoxPacManBullseye.Text = "PacMan Bullseye";
            this.checkBoxPacManBullseye.UseVisualStyleBackColor = true;
            this.checkBoxPacManBullseye.CheckedChanged += new System.EventHandler(this.checkBoxPacManBullseye_CheckedChanged);
            // 
            // checkBoxVaryColors
            // 
            this.checkBoxVaryColors.AutoSize = true;
            this.checkBoxVaryColors.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxVaryColors.Location = new System.Drawing.Point(373, 28);
            this.checkBoxVaryColors.Name = "checkBoxVaryColors";
            this.checkBoxVaryColors.Size = new System.Drawing.Size(184, 24);
            this.checkBoxVaryColors.TabIndex = 46;
            this.checkBoxVaryColors.Text = "Randomly Vary Colors";
            this.checkBoxVaryColors.UseVisualStyleBackColor = true;
            this.checkBoxVaryColors.CheckedChanged += new System.EventHandler(this.checkBoxVaryColors_CheckedChanged);
            // 
            // numericUpDownCirclesWeight
            // 
            this.numericUpDownCirclesWeight.BackColor = System.Drawing.Color.DodgerBlue;
            this.numericUpDownCirclesWeight.Location = new System.Drawing.Point(111, 108);
            this.numericUpDownCirclesWeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownCirclesWeight.Name = "numericUpDownCirclesWeight";
            this.numericUpDownCirclesWeight.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownCirclesWeight.TabIndex = 47;
            this.numericUpDownCirclesWeight.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownCirclesWeight.ValueChanged += new System.EventHandler(this.numericUpDownCirclesWeight_ValueChanged);
            // 
            // numericUpDownBetterAnalyzerWeight
            // 
            this.numericUpDownBetterAnalyzerWeight.BackColor = System.Drawing.Color.DodgerBlue;
            this.numericUpDownBetterAnalyzerWeight.Location = new System.Drawing.Point(111, 258);
            this.numericUpDownBetterAnalyzerWeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownBetterAnalyzerWeight.Name = "numericUpDownBetterAnalyzerWeight";
            this.numericUpDownBetterAnalyzerWeight.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownBetterAnalyzerWeight.TabIndex = 48;
            this.numericUpDownBetterAnalyzerWeight.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownBetterAnalyzerWeight.ValueChanged += new System.EventHandler(this.numericUpDownBetterAnalyzerWeight_ValueChanged);
            // 
            // numericUpDown3BarsWeight
            // 
            this.numericUpDown3BarsWeight.BackColor = System.Drawing.Color.DodgerBlue;
            this.numericUpDown3BarsWeight.Location = new System.Drawing.Point(77, 354);
            this.numericUpDown3BarsWeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown3BarsWeight.Name = "numericUpDown3BarsWeight";
            this.numericUpDown3BarsWeight.Size = new System.Drawing.Size(49, 20);
            this.numericUpDown3BarsWeight.TabIndex = 49;
            this.numericUpDown3BarsWeight.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown3BarsWeight.ValueChanged += new System.EventHandler(this.numericUpDown3BarsWeight_ValueChanged);
            // 
            // numericUpDownPopeVerticalWeight
            // 
            this.numericUpDownPopeVerticalWeight.BackColor = System.Drawing.Color.DodgerBlue;
            this.numericUpDownPopeVerticalWeight.Location = new System.Drawing.Point(321, 107);
            this.numericUpDownPopeVerticalWeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownPopeVerticalWeight.Name = "numericUpDownPopeVerticalWeight";
            this.numericUpDownPopeVerticalWeight.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownPopeVerticalWeight.TabIndex = 50;
            this.numericUpDownPopeVerticalWeight.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownPopeVerticalWeight.ValueChanged += new System.EventHandler(this.numericUpDownPopeVerticalWeight_ValueChanged);
            // 
            // numericUpDownPopeHorizontalWeight
            // 
            this.numericUpDownPopeHorizontalWeight.BackColor = System.Drawing.Color.DodgerBlue;
            this.numericUpDownPopeHorizontalWeight.Location = new System.Drawing.Point(330, 252);
            this.numericUpDownPopeHorizontalWeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownPopeHorizontalWeight.Name = "numericUpDownPopeHorizontalWeight";
            this.numericUpDownPopeHorizontalWeight.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownPopeHorizontalWeight.TabIndex = 51;
            this.numericUpDownPopeHorizontalWeight.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownPopeHorizontalWeight.ValueChanged += new System.EventHandler(this.numericUpDownPopeHorizontalWeight_ValueChanged);
            // 
            // numericUpDownTriHollowWeight
            // 
            this.numericUpDownTriHollowWeight.BackColor = System.Drawing.Color.DodgerBlue;
            this.numericUpDownTriHollowWeight.Location = new System.Drawing.Point(572, 107);
            this.numericUpDownTriHollowWeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownTriHollowWeight.Name = "numericUpDownTriHollowWeight";
            this.numericUpDownTriHollowWeight.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownTriHollowWeight.TabIndex = 52;
            this.numericUpDownTriHollowWeight.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownTriHollowWeight.ValueChanged += new System.EventHandler(this.numericUpDownTriHollowWeight_ValueChanged);
            // 
            // numericUpDownTriSolidWeight
            // 
            this.numericUpDownTriSolidWeight.BackColor = System.Drawing.Color.DodgerBlue;
            this.numericUpDownTriSolidWeight.Location = new System.Drawing.Point(572, 135);
            this.numericUpDownTriSolidWeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownTriSolidWeight.Name = "numericUpDownTriSolidWeight";
            this.numericUpDownTriSolidWeight.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownTriSolidWeight.TabIndex = 53;
            this.numericUpDownTriSolidWeight.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownTriSolidWeight.ValueChanged += new System.EventHandler(this.numericUpDownTriSolidWeight_ValueChanged);
            // 
            // numericUpDownPacManStandardWeight
            // 
            this.numericUpDownPacManStandardWeight.BackColor = System.Drawing.Color.DodgerBlue;
            this.numericUpDownPacManStandardWeight.Location = new System.Drawing.Point(572, 195);
            this.numericUpDownPacManStandardWeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownPacManStandardWeight.Name = "numericUpDownPacManStandardWeight";
            this.numericUpDownPacManStandardWeight.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownPacManStandardWeight.TabIndex = 54;
            this.numericUpDownPacManStandardWeight.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownPacManStandardWeight.ValueChanged += new System.EventHandler(this.numericUpDownPacManStandardWeight_ValueChanged);
            // 
            // numericUpDownPacManBullseyeWeight
            // 
            this.numericUpDownPacManBullseyeWeight.BackColor = System.Drawing.Color.DodgerBlue;
            this.numericUpDownPacManBullseyeWeight.Location = new System.Drawing.Point(572, 230);
            this.numericUpDownPacManBullseyeWeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownPacManBullseyeWeight.Name = "numericUpDownPacManBullseyeWeight";
            this.numericUpDownPacManBullseyeWeight.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownPacManBullseyeWeight.TabIndex = 55;
            this.numericUpDownPacManBullseyeWeight.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownPacManBullseyeWeight.ValueChanged += new System.EventHandler(this.numericUpDownPacManBullseyeWeight_ValueChanged);
            // 
            // numericUpDownFadeInOutWeight
            // 
            this.numericUpDownFadeInOutWeight.BackColor = System.Drawing.Color.DodgerBlue;
            this.numericUpDownFadeInOutWeight.Location = new System.Drawing.Point(524, 310);
            this.numericUpDownFadeInOutWeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownFadeInOutWeight.Name = "numericUpDownFadeInOutWeight";
            this.numericUpDownFadeInOutWeight.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownFadeInOutWeight.TabIndex = 56;
            this.numericUpDownFadeInOutWeight.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownFadeInOutWeight.ValueChanged += new System.EventHandler(this.numericUpDownFadeInOutWeight_ValueChanged);
            // 
            // SlideShowDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 493);
            this.Controls.Add(this.numericUpDownFadeInOutWeight);
            this.Controls.Add(this.numericUpDownPacManBullseyeWeight);
            this.Controls.Add(this.numericUpDownPacManStandardWeight);
            this.Controls.Add(this.numericUpDownTriSolidWeight);
            this.Controls.Add(this.numericUpDownTriHollowWeight);
            this.Controls.Add(this.numericUpDownPopeHorizontalWeight);
            this.Controls.Add(this.numericUpDownPopeVerticalWeight);
            this.Controls.Add(this.numericUpDown3BarsWeight);
            this.Controls.Add(this.numericUpDownBetterAnalyzerWeight);
            this.Controls.Add(this.numericUpDownCirclesWeight);
            this.Controls.Add(this.checkBoxVaryColors);
            this.Controls.Add(this.checkBoxPacManBullseye);
            this.Controls.Add(this.checkBoxPacManStandard);
            this.Controls.Add(this.checkBoxFade);
            this.Controls.Add(this.checkBoxTrinocularsSolid);
            this.Controls.Add(this.checkBoxTrinocularsStandard);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.PopeHorizontalTensionHi);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.PopeHorizontalTensionLow);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.PopeHorizontalPenWidthHi);
            this.Controls.Add(this.PopeHorizontalPenWidthLow);
            this.Controls.Add(this.checkBoxPopeHorizontal);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.PopeVerticalTensionHi);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.PopeVerticalTensionLow);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.PopeVerticalPenWidthHi);
            this.Controls.Add(this.PopeVerticalPenWidthLow);
            this.Controls.Add(this.checkBoxPopeVertical);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.BarsPenWidthHi);
            this.Controls.Add(this.BarsPenWidthLow);
            this.Controls.Add(this.checkBox3Bars);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.BetterAnalyzerBarsHi);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.BetterAnalyzerBarsLow);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.CirclesPenWidthHi);
            this.Controls.Add(this.CirclesPenWidthLow);
            this.Controls.Add(this.checkBoxBetterAnalyzer);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.CirclesNumLinesHi);
            this.Controls.Add(this.CirclesNumLinesLow);
            this.Controls.Add(this.checkBoxCircles);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownSeconds);
            this.Controls.Add(this.numericUpDownPatternCount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "SlideShowDialog";
            this.Text = "SlideShowDialog";
            this.Load += new System.EventHandler(this.SlideShowDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPatternCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CirclesNumLinesLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CirclesNumLinesHi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CirclesPenWidthLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CirclesPenWidthHi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BetterAnalyzerBarsLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BetterAnalyzerBarsHi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarsPenWidthLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarsPenWidthHi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopeVerticalPenWidthLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopeVerticalPenWidthHi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopeVerticalTensionLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopeVerticalTensionHi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopeHorizontalTensionHi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopeHorizontalTensionLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopeHorizontalPenWidthHi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopeHorizontalPenWidthLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCirclesWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBetterAnalyzerWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3BarsWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPopeVerticalWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPopeHorizontalWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriHollowWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriSolidWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPacManStandardWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPacManBullseyeWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFadeInOutWeight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion


        /// <summary>
        /// The pattern count (1 to 10) has no Low/Hi partner, so its handler writes straight
        /// through. The bDoNotResetSettings test happens inside SetGlobalDataFromValues instead of
        /// here.
        /// </summary>
        private void numericUpDownPatternCount_ValueChanged(object sender, System.EventArgs e)
        {
            SetGlobalDataFromValues();
        }

        /// <summary>
        /// Seconds run from 1 to 333 and, like the pattern count, go straight to the full write
        /// without a local flag check.
        /// </summary>
        private void numericUpDownSeconds_ValueChanged(object sender, System.EventArgs e)
        {
            SetGlobalDataFromValues();
        }
        /// <summary>
        /// Loads every control from the shared block. Each stored number must lie within its
        /// control's Minimum..Maximum, for example 1 to 10 for the pattern count or 1 to 14 for the
        /// analyzer bars, because assigning an out-of-range Value to a NumericUpDown throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public unsafe void SetValuesFromGlobalData()
        {
            // Held true for the whole load, so the ValueChanged and CheckedChanged events raised
            // by the assignments below return without writing back or validating. Without it,
            // loading stored Circles lines Low 30 while the Hi control still shows its designer
            // value 20 would fail the Low > Hi test and show the error.
            bDoNotResetSettings = true;

            // *global
            // set values in following order
            numericUpDownSeconds.Value = globaldata->nSlideShowSeconds;
            numericUpDownPatternCount.Value = globaldata->nSlideShowPatternCount;

            // Checked takes the field directly, so each bSS flag in the block is read as a bool.
            checkBoxCircles.Checked = (globaldata->bSSCircles);
            numericUpDownCirclesWeight.Value = globaldata->nSSCirclesWeight;
            CirclesNumLinesLow.Value = globaldata->nSSCirclesNumLinesLow;
            CirclesNumLinesHi.Value = globaldata->nSSCirclesNumLinesHi;
            CirclesPenWidthLow.Value = globaldata->nSSCirclesPenWidthLow;
            CirclesPenWidthHi.Value = globaldata->nSSCirclesPenWidthHi;

            checkBoxBetterAnalyzer.Checked = (globaldata->bSSBetterAnalyzer);
            numericUpDownBetterAnalyzerWeight.Value = globaldata->nSSBetterAnalyzerWeight;
            BetterAnalyzerBarsLow.Value = globaldata->nSSBetterAnalyzerNumBarsLow;
            BetterAnalyzerBarsHi.Value = globaldata->nSSBetterAnalyzerNumBarsHi;

            checkBox3Bars.Checked = (globaldata->bSS3Bars);
            numericUpDown3BarsWeight.Value = globaldata->nSS3BarsWeight;
            BarsPenWidthLow.Value = globaldata->nSS3BarsPenWidthLow;
            BarsPenWidthHi.Value = globaldata->nSS3BarsPenWidthHi;

            checkBoxPopeVertical.Checked = (globaldata->bSSPopeVertical);
            numericUpDownPopeVerticalWeight.Value = globaldata->nSSPopeVerticalWeight;
            PopeVerticalPenWidthLow.Value = globaldata->nSSPopeVerticalPenWidthLow;
            PopeVerticalPenWidthHi.Value = globaldata->nSSPopeVerticalPenWidthHi;
            PopeVerticalTensionLow.Value = globaldata->nSSPopeVerticalTensionLow;
            PopeVerticalTensionHi.Value = globaldata->nSSPopeVerticalTensionHi;

            checkBoxPopeHorizontal.Checked = (globaldata->bSSPopeHorizontal);
            numericUpDownPopeHorizontalWeight.Value = globaldata->nSSPopeHorizontalWeight;
            PopeHorizontalPenWidthLow.Value = globaldata->nSSPopeHorizontalPenWidthLow;
            PopeHorizontalPenWidthHi.Value = globaldata->nSSPopeHorizontalPenWidthHi;
            PopeHorizontalTensionLow.Value = globaldata->nSSPopeHorizontalTensionLow;
            PopeHorizontalTensionHi.Value = globaldata->nSSPopeHorizontalTensionHi;

            checkBoxTrinocularsStandard.Checked = (globaldata->bSSTrinocularsStandard);
            // The Trinoculars Standard weight is shown in the spinner named TriHollow.
            // SetGlobalDataFromValues uses the same pairing.
            numericUpDownTriHollowWeight.Value = globaldata->nSSTrinocularsStandardWeight;

            checkBoxTrinocularsSolid.Checked = (globaldata->bSSTrinocularsSolid);
            numericUpDownTriSolidWeight.Value = globaldata->nSSTrinocularsSolidWeight;

            checkBoxPacManStandard.Checked = (globaldata->bSSPacmanStandard);
            numericUpDownPacManStandardWeight.Value = globaldata->nSSPacmanStandardWeight;

            checkBoxPacManBullseye.Checked = (globaldata->bSSPacmanBullseye);
            numericUpDownPacManBullseyeWeight.Value = globaldata->nSSPacmanBullseyeWeight;

            checkBoxFade.Checked = (globaldata->bSSFadeInOut);
            numericUpDownFadeInOutWeight.Value = globaldata->nSSFadeInOutWeight;

            // Vary-colors has only a flag and no weight or range spinners.
            checkBoxVaryColors.Checked = (globaldata->bSSVaryColors);

            // Cleared only after the last assignment, so events raised by every control above were
            // ignored.
            bDoNotResetSettings = false;
        }
        /// <summary>
        /// Copies every control into the shared block, not just the one that changed, then sets
        /// gd_write_settings to 1. It does nothing while bDoNotResetSettings is true. Each Decimal
        /// is cast to Int32; the spinners keep the default of zero decimal places, so a value such
        /// as 14 arrives as 14.
        /// </summary>
        public unsafe void SetGlobalDataFromValues()
        {
            // This test also covers the pattern-count and seconds handlers, which call here
            // without checking the flag themselves.
            if (this.bDoNotResetSettings)
                return;

            // *global
            // set values in following order
            globaldata->nSlideShowSeconds = (Int32)numericUpDownSeconds.Value;
            globaldata->nSlideShowPatternCount = (Int32)numericUpDownPatternCount.Value;

            globaldata->bSSCircles = checkBoxCircles.Checked;
            globaldata->nSSCirclesWeight = (Int32)numericUpDownCirclesWeight.Value;
            globaldata->nSSCirclesNumLinesLow = (Int32)CirclesNumLinesLow.Value;
            globaldata->nSSCirclesNumLinesHi = (Int32)CirclesNumLinesHi.Value;
            globaldata->nSSCirclesPenWidthLow = (Int32)CirclesPenWidthLow.Value;
            globaldata->nSSCirclesPenWidthHi = (Int32)CirclesPenWidthHi.Value;

            globaldata->bSSBetterAnalyzer = checkBoxBetterAnalyzer.Checked;
            globaldata->nSSBetterAnalyzerWeight = (Int32)numericUpDownBetterAnalyzerWeight.Value;
            globaldata->nSSBetterAnalyzerNumBarsLow = (Int32)BetterAnalyzerBarsLow.Value;
            globaldata->nSSBetterAnalyzerNumBarsHi = (Int32)BetterAnalyzerBarsHi.Value;

            globaldata->bSS3Bars = checkBox3Bars.Checked;
            globaldata->nSS3BarsWeight = (Int32)numericUpDown3BarsWeight.Value;
            globaldata->nSS3BarsPenWidthLow = (Int32)BarsPenWidthLow.Value;
            globaldata->nSS3BarsPenWidthHi = (Int32)BarsPenWidthHi.Value;

            globaldata->bSSPopeVertical = checkBoxPopeVertical.Checked;
            globaldata->nSSPopeVerticalWeight = (Int32)numericUpDownPopeVerticalWeight.Value;
            globaldata->nSSPopeVerticalPenWidthLow = (Int32)PopeVerticalPenWidthLow.Value;
            globaldata->nSSPopeVerticalPenWidthHi = (Int32)PopeVerticalPenWidthHi.Value;
            globaldata->nSSPopeVerticalTensionLow = (Int32)PopeVerticalTensionLow.Value;
            globaldata->nSSPopeVerticalTensionHi = (Int32)PopeVerticalTensionHi.Value;

            globaldata->bSSPopeHorizontal = checkBoxPopeHorizontal.Checked;
            globaldata->nSSPopeHorizontalWeight = (Int32)numericUpDownPopeHorizontalWeight.Value;
            globaldata->nSSPopeHorizontalPenWidthLow = (Int32)PopeHorizontalPenWidthLow.Value;
            globaldata->nSSPopeHorizontalPenWidthHi = (Int32)PopeHorizontalPenWidthHi.Value;
            globaldata->nSSPopeHorizontalTensionLow = (Int32)PopeHorizontalTensionLow.Value;
            globaldata->nSSPopeHorizontalTensionHi = (Int32)PopeHorizontalTensionHi.Value;

            globaldata->bSSTrinocularsStandard = checkBoxTrinocularsStandard.Checked;
            // Written from the TriHollow spinner, matching the pairing used in
            // SetValuesFromGlobalData.
            globaldata->nSSTrinocularsStandardWeight = (Int32)numericUpDownTriHollowWeight.Value;
            globaldata->bSSTrinocularsSolid = checkBoxTrinocularsSolid.Checked;
            globaldata->nSSTrinocularsSolidWeight = (Int32)numericUpDownTriSolidWeight.Value;
            globaldata->bSSPacmanStandard = checkBoxPacManStandard.Checked;
            globaldata->nSSPacmanStandardWeight = (Int32)numericUpDownPacManStandardWeight.Value;
            globaldata->bSSPacmanBullseye = checkBoxPacManBullseye.Checked;
            globaldata->nSSPacmanBullseyeWeight = (Int32)numericUpDownPacManBullseyeWeight.Value;
            globaldata->bSSFadeInOut = checkBoxFade.Checked;
            globaldata->nSSFadeInOutWeight = (Int32)numericUpDownFadeInOutWeight.Value;
            globaldata->bSSVaryColors = checkBoxVaryColors.Checked;
            // Set last, after every field above has been copied. Nothing in this form sets it back
            // to 0.
            globaldata->gd_write_settings = 1;
        }

        /// <summary>
        /// Does nothing. The controls show their designer defaults, such as FadeInOut unticked and
        /// the others ticked, until SetValuesFromGlobalData is called.
        /// </summary>
        private void SlideShowDialog_Load(object sender, System.EventArgs e)
        {
        
        }

        /// <summary>
        /// Handler for PopeVerticalTensionHi, as wired in InitializeComponent. It keeps the same
        /// Low &lt;= Hi rule as the other range pairs. On a violation it shows the message, skips the
        /// write and puts the control back to the stored value.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            // validate "Lo" and "Hi" 
            Decimal high = PopeVerticalTensionHi.Value;
            if (PopeVerticalTensionLow.Value > high)
            {
                 MessageBox.Show("Low value must be <= Hi value.",
                    "ERROR:PopeVertTensionHi Low must be <= Hi",
                    MessageBoxButtons.OK);
                // Assigning the stored value raises ValueChanged again and re-enters this handler.
                // Example: Low 50, user lowers Hi from 50 to 49, so Hi is reset to 50. On the
                // second pass 50 <= 50 holds, so the full set is written.
                unsafe { PopeVerticalTensionHi.Value = globaldata->nSSPopeVerticalTensionHi; }
            }
            else
            {
                SetGlobalDataFromValues();
            }
        }

        /// <summary>
        /// A Circles tick change has no constraint, so it goes straight to the full write.
        /// </summary>
        private void checkBoxCircles_CheckedChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
                SetGlobalDataFromValues();
        }

        /// <summary>
        /// Low side of the Circles line-count pair, range 1 to 50. With Hi at 20, raising Low from
        /// 20 to 21 fails the test, shows the message and resets Low to nSSCirclesNumLinesLow.
        /// </summary>
        private void CirclesNumLinesLow_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            // validate "Lo" and "Hi" 
            Decimal high = CirclesNumLinesHi.Value;
            if (CirclesNumLinesLow.Value > high)
            {
                MessageBox.Show("Low value must be <= Hi value.",
                    "ERROR:CirclesNumLinesLow Low must be <= Hi",
                    MessageBoxButtons.OK);
                // The reset raises ValueChanged again. If the stored Low is not above the current
                // Hi, that second pass calls SetGlobalDataFromValues, so a rejected edit still
                // ends in a write of the control values.
                unsafe { CirclesNumLinesLow.Value = globaldata->nSSCirclesNumLinesLow; }
            }
            else
            {
                SetGlobalDataFromValues();
            }
        }

        /// <summary>
        /// The Hi side applies the same Low &gt; Hi test as the Low handler. Lowering Hi from 20 to
        /// 19 while Low is 20 is rejected, and Hi goes back to nSSCirclesNumLinesHi.
        /// </summary>
        private void CirclesNumLinesHi_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            // validate "Lo" and "Hi" 
            Decimal high = CirclesNumLinesHi.Value;
            if (CirclesNumLinesLow.Value > high)
            {
                MessageBox.Show("Low value must be <= Hi value.",
                    "ERROR:CirclesNumLinesHi Low must be <= Hi",
                    MessageBoxButtons.OK);
                unsafe { CirclesNumLinesHi.Value = globaldata->nSSCirclesNumLinesHi; }
            }
            else
            {
                SetGlobalDataFromValues();
            }
        }

        /// <summary>
        /// Circles pen widths run from 1 to 50 and both start at 2. Raising Low to 3 while Hi is 2
        /// is rejected.
        /// </summary>
        private void CirclesPenWidthLow_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            // validate "Lo" and "Hi" 
            Decimal high = CirclesPenWidthHi.Value;
            if (CirclesPenWidthLow.Value > high)
            {
                MessageBox.Show("Low value must be <= Hi value.",
                    "ERROR:CirclesPenWidthLow Low must be <= Hi",
                    MessageBoxButtons.OK);
                unsafe { CirclesPenWidthLow.Value = globaldata->nSSCirclesPenWidthLow; }
            }
            else
            {
                SetGlobalDataFromValues();
            }
        }

        /// <summary>
        /// Lowering Hi below the current Low, for example Hi 1 against Low 2, restores Hi from
        /// nSSCirclesPenWidthHi.
        /// </summary>
        private void CirclesPenWidthHi_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            // validate "Lo" and "Hi" 
            Decimal high = CirclesPenWidthHi.Value;
            if (CirclesPenWidthLow.Value > high)
            {
                MessageBox.Show("Low value must be <= Hi value.",
                    "ERROR:CirclesPenWidthHi Low must be <= Hi",
                    MessageBoxButtons.OK);
                unsafe { CirclesPenWidthHi.Value = globaldata->nSSCirclesPenWidthHi; }
            }
            else
            {
                SetGlobalDataFromValues();
            }
        }

        /// <summary>
        /// The Better Analyzer flag has no range rule and always goes through the full write.
        /// </summary>
        private void checkBoxBetterAnalyzer_CheckedChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
                SetGlobalDataFromValues();
        }

        /// <summary>
        /// Analyzer bars run from 1 to 14 and both spinners start at 14. With the designer
        /// defaults, any decrease of Hi is rejected until Low is lowered first.
        /// </summary>
        private void BetterAnalyzerBarsLow_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            // validate "Lo" and "Hi" 
            Decimal high = BetterAnalyzerBarsHi.Value;
            if (BetterAnalyzerBarsLow.Value > high)
            {
                MessageBox.Show("Low value must be <= Hi value.",
                    "ERROR:BetterAnalyzerBarsLow Low must be <= Hi",
                    MessageBoxButtons.OK);
                unsafe { BetterAnalyzerBarsLow.Value = globaldata->nSSBetterAnalyzerNumBarsLow; }
            }
            else
            {
                SetGlobalDataFromValues();
            }
        }

        /// <summary>
        /// Same test from the Hi side. A rejected Hi is restored from nSSBetterAnalyzerNumBarsHi,
        /// whose value must itself be within 1 to 14.
        /// </summary>
        private void BetterAnalyzerBarsHi_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            // validate "Lo" and "Hi" 
            Decimal high = BetterAnalyzerBarsHi.Value;
            if (BetterAnalyzerBarsLow.Value > high)
            {
                MessageBox.Show("Low value must be <= Hi value.",
                    "ERROR:BetterAnalyzerBarsHi Low must be <= Hi",
                    MessageBoxButtons.OK);
                unsafe { BetterAnalyzerBarsHi.Value = globaldata->nSSBetterAnalyzerNumBarsHi; }
            }
            else
            {
                SetGlobalDataFromValues();
            }
        }

        /// <summary>
        /// The 3 Bars flag has no constraint.
        /// </summary>
        private void checkBox3Bars_CheckedChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            SetGlobalDataFromValues();
        }

        /// <summary>
        /// 3 Bars pen widths run from 1 to 50 and start at 30. Low 31 against Hi 30 is rejected and
        /// Low returns to nSS3BarsPenWidthLow.
        /// </summary>
        private void BarsPenWidthLow_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            // validate "Lo" and "Hi" 
            Decimal high = BarsPenWidthHi.Value;
            if (BarsPenWidthLow.Value > high)
            {
                MessageBox.Show("Low value must be <= Hi value.",
                    "ERROR:BarsPenWidthLow Low must be <= Hi",
                    MessageBoxButtons.OK);
                unsafe { BarsPenWidthLow.Value = globaldata->nSS3BarsPenWidthLow; }
            }
            else
            {
                SetGlobalDataFromValues();
            }
        }

        /// <summary>
        /// Hi 29 against Low 30 is rejected and Hi returns to nSS3BarsPenWidthHi.
        /// </summary>
        private void BarsPenWidthHi_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            // validate "Lo" and "Hi" 
            Decimal high = BarsPenWidthHi.Value;
            if (BarsPenWidthLow.Value > high)
            {
                MessageBox.Show("Low value must be <= Hi value.",
                    "ERROR:BarsPenWidthHi Low must be <= Hi",
                    MessageBoxButtons.OK);
                unsafe { BarsPenWidthHi.Value = globaldata->nSS3BarsPenWidthHi; }
            }
            else
            {
                SetGlobalDataFromValues();
            }
        }

        /// <summary>
        /// The Pope Vertical flag has no range rule.
        /// </summary>
        private void checkBoxPopeVertical_CheckedChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
                SetGlobalDataFromValues();
        }

        /// <summary>
        /// The vertical pen-width spinners have no Maximum set, so they keep the NumericUpDown
        /// default of 100, while the horizontal pair allows 150. A stored vertical width above 100
        /// makes SetValuesFromGlobalData throw.
        /// </summary>
        private void PopeVerticalPenWidthLow_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            // validate "Lo" and "Hi" 
            Decimal high = PopeVerticalPenWidthHi.Value;
            if (PopeVerticalPenWidthLow.Value > high)
            {
                MessageBox.Show("Low value must be <= Hi value.",
                    "ERROR:PopeVerticalPenWidthLow Low must be <= Hi",
                    MessageBoxButtons.OK);
                unsafe { PopeVerticalPenWidthLow.Value = globaldata->nSSPopeVerticalPenWidthLow; }
            }
            else
            {
                SetGlobalDataFromValues();
            }
        }

        /// <summary>
        /// Same Low &gt; Hi rule from the Hi side of the vertical pen-width pair. On rejection, Hi
        /// is reset to nSSPopeVerticalPenWidthHi.
        /// </summary>
        private void PopeVerticalPenWidthHi_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            // validate "Lo" and "Hi" 
            Decimal high = PopeVerticalPenWidthHi.Value;
            if (PopeVerticalPenWidthLow.Value > high)
            {
                MessageBox.Show("Low value must be <= Hi value.",
                    "ERROR: Low must be <= Hi",
                    MessageBoxButtons.OK);
                unsafe { PopeVerticalPenWidthHi.Value = globaldata->nSSPopeVerticalPenWidthHi; }
            }
            else
            {
                SetGlobalDataFromValues();
            }
        }

        /// <summary>
        /// Vertical tension runs from 1 to 500 and starts at 50. Its Hi partner is validated by
        /// numericUpDown1_ValueChanged. Raising Low to 51 while Hi is 50 is rejected.
        /// </summary>
        private void PopeVerticalTensionLow_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            // validate "Lo" and "Hi" 
            Decimal high = PopeVerticalTensionHi.Value;
            if (PopeVerticalTensionLow.Value > high)
            {
                MessageBox.Show("Low value must be <= Hi value.",
                    "ERROR:PopeVerticalTensionLow Low must be <= Hi",
                    MessageBoxButtons.OK);
                unsafe { PopeVerticalTensionLow.Value = globaldata->nSSPopeVerticalTensionLow; }
            }
            else
            {
                SetGlobalDataFromValues();
            }
        }

        /// <summary>
        /// The Pope Horizontal flag goes straight to the full write.
        /// </summary>
        private void checkBoxPopeHorizontal_CheckedChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
                SetGlobalDataFromValues();
        }

        /// <summary>
        /// Horizontal pen widths run from 1 to 150 and start at 10. Low 11 against Hi 10 is
        /// rejected and Low returns to nSSPopeHorizontalPenWidthLow.
        /// </summary>
        private void PopeHorizontalPenWidthLow_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            // validate "Lo" and "Hi" 
            Decimal high = PopeHorizontalPenWidthHi.Value;
            if (PopeHorizontalPenWidthLow.Value > high)
            {
                MessageBox.Show("Low value must be <= Hi value.",
                    "ERROR:PopeHorizontalPenWidthLow Low must be <= Hi",
                    MessageBoxButtons.OK);
                unsafe { PopeHorizontalPenWidthLow.Value = globaldata->nSSPopeHorizontalPenWidthLow; }
            }
            else
            {
                SetGlobalDataFromValues();
            }
        }

        /// <summary>
        /// Hi 9 against Low 10 is rejected. The reset value comes from nSSPopeHorizontalPenWidthHi.
        /// </summary>
        private void PopeHorizontalPenWidthHi_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            // validate "Lo" and "Hi" 
            Decimal high = PopeHorizontalPenWidthHi.Value;
            if (PopeHorizontalPenWidthLow.Value > high)
            {
                MessageBox.Show("Low value must be <= Hi value.",
                    "ERROR:PopeHorizPenHi Low must be <= Hi",
                    MessageBoxButtons.OK);
                unsafe { PopeHorizontalPenWidthHi.Value = globaldata->nSSPopeHorizontalPenWidthHi; }
            }
            else
            {
                SetGlobalDataFromValues();
            }
        }

        /// <summary>
        /// Horizontal tension runs from 1 to 500 and starts at 50. Low 60 against Hi 50 is rejected
        /// and Low returns to nSSPopeHorizontalTensionLow.
        /// </summary>
        private void PopeHorizontalTensionLow_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            // validate "Lo" and "Hi" 
            Decimal high = PopeHorizontalTensionHi.Value;
            if (PopeHorizontalTensionLow.Value > high)
            {
                MessageBox.Show("Low value must be <= Hi value.",
                    "ERROR:PopeHorizTenLow Low must be <= Hi",
                    MessageBoxButtons.OK);
                unsafe { PopeHorizontalTensionLow.Value = globaldata->nSSPopeHorizontalTensionLow; }
            }
            else
            {
                SetGlobalDataFromValues();
            }
        }

        /// <summary>
        /// Hi 40 against Low 50 is rejected and Hi returns to nSSPopeHorizontalTensionHi. The
        /// re-entered pass then writes if the pair holds.
        /// </summary>
        private void PopeHorizontalTensionHi_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            // validate "Lo" and "Hi" 
            Decimal high = PopeHorizontalTensionHi.Value;
            if (PopeHorizontalTensionLow.Value > high)
            {
                MessageBox.Show("Low value must be <= Hi value.",
                    "ERROR:PopeHorizTenHi Low must be <= Hi",
                    MessageBoxButtons.OK);
                unsafe { PopeHorizontalTensionHi.Value = globaldata->nSSPopeHorizontalTensionHi; }
            }
            else
            {
                SetGlobalDataFromValues();
            }
        }

        /// <summary>
        /// The Trinoculars Standard flag has no spinner pair to check against.
        /// </summary>
        private void checkBoxTrinocularsStandard_CheckedChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
                SetGlobalDataFromValues();
        }

        /// <summary>
        /// The Trinoculars Solid flag goes straight to the full write.
        /// </summary>
        private void checkBoxTrinocularsSolid_CheckedChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
                SetGlobalDataFromValues();
        }

        /// <summary>
        /// The PacMan Standard flag has no range rule.
        /// </summary>
        private void checkBoxPacManStandard_CheckedChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
                SetGlobalDataFromValues();
        }

        /// <summary>
        /// The PacMan Bullseye flag goes straight to the full write.
        /// </summary>
        private void checkBoxPacManBullseye_CheckedChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
                SetGlobalDataFromValues();
        }

        /// <summary>
        /// FadeInOut starts unticked in the designer and, like the other flags, is written without
        /// a check.
        /// </summary>
        private void checkBoxFade_CheckedChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
                SetGlobalDataFromValues();
        }

        /// <summary>
        /// The vary-colors flag alone goes through the full write; it has no weight.
        /// </summary>
        private void checkBoxVaryColors_CheckedChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
                SetGlobalDataFromValues();
        }

        /// <summary>
        /// Weights run from 0 to 10000 because Minimum is left at the NumericUpDown default of 0.
        /// No check ties a weight to its checkbox, so a ticked pattern can be stored with weight 0.
        /// </summary>
        private void numericUpDownCirclesWeight_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            SetGlobalDataFromValues();
        }

        /// <summary>
        /// Better Analyzer weight, written with no cross-check.
        /// </summary>
        private void numericUpDownBetterAnalyzerWeight_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            SetGlobalDataFromValues();
        }

        /// <summary>
        /// 3 Bars weight, written with no cross-check.
        /// </summary>
        private void numericUpDown3BarsWeight_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            SetGlobalDataFromValues();
        }

        /// <summary>
        /// Pope Vertical weight, 0 to 10000.
        /// </summary>
        private void numericUpDownPopeVerticalWeight_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            SetGlobalDataFromValues();
        }

        /// <summary>
        /// Pope Horizontal weight, 0 to 10000.
        /// </summary>
        private void numericUpDownPopeHorizontalWeight_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            SetGlobalDataFromValues();
        }

        /// <summary>
        /// The value typed here lands in nSSTrinocularsStandardWeight.
        /// </summary>
        private void numericUpDownTriHollowWeight_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            SetGlobalDataFromValues();
        }

        /// <summary>
        /// Trinoculars Solid weight, 0 to 10000.
        /// </summary>
        private void numericUpDownTriSolidWeight_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            SetGlobalDataFromValues();
        }

        /// <summary>
        /// PacMan Standard weight, written with no cross-check.
        /// </summary>
        private void numericUpDownPacManStandardWeight_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            SetGlobalDataFromValues();
        }

        /// <summary>
        /// PacMan Bullseye weight, 0 to 10000.
        /// </summary>
        private void numericUpDownPacManBullseyeWeight_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            SetGlobalDataFromValues();
        }

        /// <summary>
        /// FadeInOut weight. It is stored even while the FadeInOut box is unticked.
        /// </summary>
        private void numericUpDownFadeInOutWeight_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDoNotResetSettings) return;
            SetGlobalDataFromValues();
        }
    }
}
