/*
 * A settings window that edits, in place, a shared settings struct reached through the unmanaged
 * pointer globaldata, with a few hi-frequency compensation members going through the second
 * pointer gd. Each slider, checkbox and colour button writes its value straight into a struct
 * field, updates the matching value label, and logs a line to the message list through Msg. It
 * then calls ResetSettings, which sets the struct's bWindowResetNeeded flag.
 * SetValuesFromGlobalData goes the other way: it copies the struct into the controls while
 * bDoNotResetSettings is true, so loading does not itself request a reset. Only when it finishes
 * does the flag clear, and user edits start raising resets. The pointers must be assigned before
 * the form is shown, because every handler dereferences them without a null check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace gloplug
{
    public partial class gloplugconfig : Form
    {
        /// <summary>
        /// Points at the shared settings struct that every handler reads and writes. The form never
        /// allocates or frees this memory, so the struct must outlive the form, including its
        /// Dispose, which writes through this pointer.
        /// </summary>
        public unsafe myglobals* globaldata;
        /// <summary>
        /// A second pointer to the settings struct, used by the hi-frequency compensation handlers
        /// and one label in SetValuesFromGlobalData. Those handlers write through gd and then log
        /// through globaldata, so both pointers must be set before those controls are touched.
        /// </summary>
        public unsafe myglobals* gd;

        TabPage tabPage4;
        CheckBox checkBoxHiFreqCompensation;
        Label labelHiFreqCompensationValue;
        TrackBar trackBarHiFreqCompensation;
        Label label15;

        /// <summary>
        /// Starts with reset requests suppressed, so that control events fired during setup or an
        /// early load leave bWindowResetNeeded alone. The flag stays true until
        /// SetValuesFromGlobalData completes.
        /// </summary>
        public gloplugconfig()
        {
            InitializeComponent();
            this.bDoNotResetSettings = true;
        }

        /// <summary>
        /// Sets the struct's connected field to false before releasing the component container,
        /// which holds the tooltip. Because it writes through globaldata, the pointer must still be
        /// valid when the form is disposed.
        /// </summary>
        unsafe void ReleaseResources()
        {
            this.globaldata->connected = false;
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// On the finalizer path (disposing false) it skips ReleaseResources entirely, so neither
        /// the shared struct nor the managed components are touched there.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally makes sure the base form is still disposed if ReleaseResources throws, for
                // example when globaldata is not set.
                try
                {
                    this.ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }

        /// <summary>
        /// While true, ResetSettings returns without touching the struct. It is set by the
        /// constructor and by SetValuesFromGlobalData, and cleared only at the end of
        /// SetValuesFromGlobalData.
        /// </summary>
        public bool bDoNotResetSettings;

        ListBox listBoxMessages;
        Label labelMessages;
        Button buttonClearMessages;
        Button buttonTest1;
        TabControl tabMoreDisplays;
        TabPage tabFrequency;
        TabPage tabPage2;
        TabPage tabPage3;
        Label labelLowFrqStartValue;
        Label label1;
        TrackBar trackBarLowFreqStart;
        Label labelLowFreqEndValue;
        Label label3;
        TrackBar trackBarLowFreqEnd;
        Label labelLowFreqSensitivityValue;
        Label label4;
        TrackBar trackBarLowFreqSensitivity;
        Label labelMidFreqSensitivityValue;
        Label label5;
        TrackBar trackBarMidFreqSensitivity;
        Label labelMidFreqEndValue;
        Label label7;
        TrackBar trackBarMidFreqEnd;
        Label labelMidFreqStartValue;
        Label label9;
        TrackBar trackBarMidFreqStart;
        Label labelHiFreqSensitivityValue;
        Label label6;
        TrackBar trackBarHiFreqSensitivity;
        Label labelHiFreqEndValue;
        Label label10;
        TrackBar trackBarHiFreqEnd;
        Label labelHiFreqStartValue;
        Label label12;
        TrackBar trackBarHiFreqStart;
        Button buttonShowAllValues;
        Button buttonSetBackgroundColor;
        Button buttonSetHiFrequencyColor;
        Button buttonSetMidFrequencyColor;
        Button buttonSetLowFrequencyColor;
        ColorDialog colorDialog1;
        TrackBar trackBarTimer;
        Label labelTimerValue;
        TabPage tabSensitivity;
        Label label2;
        TrackBar trackBarFalloff;
        Label labelFalloffValue;
        Label labelAdjTimeValue;
        Label labelAdjustTime;
        TrackBar trackBarAdjTime;
        Label labelAdjPctValue;
        Label label1AdjPct;
        TrackBar trackBarAdjPct;
        CheckBox checkBoxApplyRatios;
        CheckBox checkBoxApplyLog;
        Label labelLowFreqThresholdValue;
        Label label8;
        TrackBar trackBarLowFreqThreshold;
        Label labelMidFreqThresholdValue;
        Label label13;
        TrackBar trackBarMidFreqThreshold;
        Label labelHiFreqThresholdValue;
        Label label14;
        TrackBar trackBarHiFreqThreshold;
        CheckBox checkBoxApplyThresholds;
        GroupBox groupBox2;
        CheckBox checkBoxApplyLogToFreqValues;
        CheckBox checkBoxApplyLogToAvgFreqValues;
        CheckBox checkBoxIgnoreZeroValuesForAvg;
        CheckBox checkBoxAdjustThreshold;
        CheckBox checkBoxAdjustSensitivity;
        Label labelLowFreqSensitivityValueWork;
        Label labelHiFreqSensitivityValueWork;
        Label labelMidFreqSensitivityValueWork;
        Label label11;
        ToolTip toolTip1;
        /// <summary>
        /// Owns the tooltip created in InitializeComponent; disposing it in ReleaseResources
        /// releases the tooltip too.
        /// </summary>
        IContainer components;
        /// <summary>
        /// Builds the five tabs and fixes each slider's range, which bounds what
        /// SetValuesFromGlobalData may load. The ranges are: frequency start and end 0–1000,
        /// sensitivities 1–3000, thresholds 0–255, adjust percent 0–100, adjust time 0–10000
        /// (created disabled), falloff 1–1000, timer 1–1000 (initial value 10) and hi-frequency
        /// compensation 10–1000 (initial value 120). Assigning a TrackBar.Value outside its range
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listBoxMessages = new System.Windows.Forms.ListBox();
            this.labelMessages = new System.Windows.Forms.Label();
            this.buttonClearMessages = new System.Windows.Forms.Button();
            this.buttonTest1 = new System.Windows.Forms.Button();
            this.tabMoreDisplays = new System.Windows.Forms.TabControl();
            this.tabFrequency = new System.Windows.Forms.TabPage();
            this.labelHiFreqEndValue = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.trackBarHiFreqEnd = new System.Windows.Forms.TrackBar();
            this.labelHiFreqStartValue = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.trackBarHiFreqStart = new System.Windows.Forms.TrackBar();
            this.labelMidFreqEndValue = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.trackBarMidFreqEnd = new System.Windows.Forms.TrackBar();
            this.labelMidFreqStartValue = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.trackBarMidFreqStart = new System.Windows.Forms.TrackBar();
            this.labelLowFreqEndValue = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.trackBarLowFreqEnd = new System.Windows.Forms.TrackBar();
            this.labelLowFrqStartValue = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.trackBarLowFreqStart = new System.Windows.Forms.TrackBar();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label15 = new System.Windows.Forms.Label();
            this.buttonSetBackgroundColor = new System.Windows.Forms.Button();
            this.buttonSetHiFrequencyColor = new System.Windows.Forms.Button();
            this.buttonSetMidFrequencyColor = new System.Windows.Forms.Button();
            this.buttonSetLowFrequencyColor = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label11 = new System.Windows.Forms.Label();
            this.labelTimerValue = new System.Windows.Forms.Label();
            this.trackBarTimer = new System.Windows.Forms.TrackBar();
            this.tabSensitivity = new System.Windows.Forms.TabPage();
            this.labelHiFreqSensitivityValueWork = new System.Windows.Forms.Label();
            this.labelMidFreqSensitivityValueWork = new System.Windows.Forms.Label();
            this.labelLowFreqSensitivityValueWork = new System.Windows.Forms.Label();
            this.checkBoxAdjustThreshold = new System.Windows.Forms.CheckBox();
            this.checkBoxAdjustSensitivity = new System.Windows.Forms.CheckBox();
            this.labelHiFreqThresholdValue = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.trackBarHiFreqThreshold = new System.Windows.Forms.TrackBar();
            this.labelMidFreqThresholdValue = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.trackBarMidFreqThreshold = new System.Windows.Forms.TrackBar();
            this.labelLowFreqThresholdValue = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.trackBarLowFreqThreshold = new System.Windows.Forms.TrackBar();
            this.trackBarAdjPct = new System.Windows.Forms.TrackBar();
            this.labelAdjPctValue = new System.Windows.Forms.Label();
            this.label1AdjPct = new System.Windows.Forms.Label();
            this.labelAdjTimeValue = new System.Windows.Forms.Label();
            this.labelAdjustTime = new System.Windows.Forms.Label();
            this.trackBarAdjTime = new System.Windows.Forms.TrackBar();
            this.labelFalloffValue = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.trackBarFalloff = new System.Windows.Forms.TrackBar();
            this.trackBarLowFreqSensitivity = new System.Windows.Forms.TrackBar();
            this.labelHiFreqSensitivityValue = new System.Windows.Forms.Label();
            this.labelLowFreqSensitivityValue = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.trackBarMidFreqSensitivity = new System.Windows.Forms.TrackBar();
            this.labelMidFreqSensitivityValue = new System.Windows.Forms.Label();
            this.trackBarHiFreqSensitivity = new System.Windows.Forms.TrackBar();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelHiFreqCompensationValue = new System.Windows.Forms.Label();
            this.trackBarHiFreqCompensation = new System.Windows.Forms.TrackBar();
            this.checkBoxHiFreqCompensation = new System.Windows.Forms.CheckBox();
            this.checkBoxIgnoreZeroValuesForAvg = new System.Windows.Forms.CheckBox();
            this.checkBoxApplyLogToAvgFreqValues = new System.Windows.Forms.CheckBox();
            this.checkBoxApplyLogToFreqValues = new System.Windows.Forms.CheckBox();
            this.checkBoxApplyThresholds = new System.Windows.Forms.CheckBox();
            this.checkBoxApplyRatios = new System.Windows.Forms.CheckBox();
            this.checkBoxApplyLog = new System.Windows.Forms.CheckBox();
            this.buttonShowAllValues = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabMoreDisplays.SuspendLayout();
            this.tabFrequency.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarHiFreqEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarHiFreqStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMidFreqEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMidFreqStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLowFreqEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLowFreqStart)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTimer)).BeginInit();
            this.tabSensitivity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarHiFreqThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMidFreqThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLowFreqThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAdjPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAdjTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFalloff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLowFreqSensitivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMidFreqSensitivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarHiFreqSensitivity)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarHiFreqCompensation)).BeginInit();
            this.SuspendLayout();
            listBoxMessages.FormattingEnabled = true;
            Size size469 = new System.Drawing.Size(414, 95);
            listBoxMessages.Location = new System.Drawing.Point(12, 401);
            listBoxMessages.Name = "listBoxMessages";
            listBoxMessages.Size = size469;
            listBoxMessages.TabIndex = 0;
            this.labelMessages.AutoSize = true;
            this.labelMessages.Location = new System.Drawing.Point(13, 385);
            this.labelMessages.Name = "labelMessages";
            Size size470 = new System.Drawing.Size(55, 13);
            this.labelMessages.Size = size470;
            this.labelMessages.TabIndex = 1;
            this.labelMessages.Text = "Messages";
            this.labelMessages.Click += new System.EventHandler(this.label1_Click);
            Size size471 = new System.Drawing.Size(124, 23);
            this.buttonClearMessages.Location = new System.Drawing.Point(482, 401);
            this.buttonClearMessages.Name = "buttonClearMessages";
            this.buttonClearMessages.Size = size471;
            this.buttonClearMessages.TabIndex = 2;
            this.buttonClearMessages.Text = "Clear Messages";
            this.buttonClearMessages.UseVisualStyleBackColor = true;
            this.buttonClearMessages.Click += new System.EventHandler(this.buttonClearMessages_Click);
            Size size472 = new System.Drawing.Size(75, 23);
            this.buttonTest1.Location = new System.Drawing.Point(492, 473);
            this.buttonTest1.Name = "buttonTest1";
            this.buttonTest1.Size = size472;
            this.buttonTest1.TabIndex = 3;
            this.buttonTest1.Text = "Test";
            this.buttonTest1.UseVisualStyleBackColor = true;
            this.buttonTest1.Click += new System.EventHandler(this.buttonTest1_Click);
            this.tabMoreDisplays.Controls.Add(this.tabFrequency);
            this.tabMoreDisplays.Controls.Add(this.tabPage2);
            this.tabMoreDisplays.Controls.Add(this.tabPage3);
            this.tabMoreDisplays.Controls.Add(this.tabSensitivity);
            this.tabMoreDisplays.Controls.Add(this.tabPage4);
            this.tabMoreDisplays.Location = new System.Drawing.Point(16, 12);
            this.tabMoreDisplays.Name = "tabMoreDisplays";
            this.tabMoreDisplays.SelectedIndex = 0;
            Size size473 = new System.Drawing.Size(700, 351);
            this.tabMoreDisplays.Size = size473;
            this.tabMoreDisplays.TabIndex = 4;
            this.tabFrequency.Controls.Add(this.labelHiFreqEndValue);
            this.tabFrequency.Controls.Add(this.label10);
            this.tabFrequency.Controls.Add(this.trackBarHiFreqEnd);
            this.tabFrequency.Controls.Add(this.labelHiFreqStartValue);
            this.tabFrequency.Controls.Add(this.label12);
            this.tabFrequency.Controls.Add(this.trackBarHiFreqStart);
            this.tabFrequency.Controls.Add(this.labelMidFreqEndValue);
            this.tabFrequency.Controls.Add(this.label7);
            this.tabFrequency.Controls.Add(this.trackBarMidFreqEnd);
            this.tabFrequency.Controls.Add(this.labelMidFreqStartValue);
            this.tabFrequency.Controls.Add(this.label9);
            this.tabFrequency.Controls.Add(this.trackBarMidFreqStart);
            this.tabFrequency.Controls.Add(this.labelLowFreqEndValue);
            this.tabFrequency.Controls.Add(this.label3);
            this.tabFrequency.Controls.Add(this.trackBarLowFreqEnd);
            this.tabFrequency.Controls.Add(this.labelLowFrqStartValue);
            this.tabFrequency.Controls.Add(this.label1);
            this.tabFrequency.Controls.Add(this.trackBarLowFreqStart);
            Point point11 = new System.Drawing.Point(4, 22);
            this.tabFrequency.Location = point11;
            this.tabFrequency.Name = "tabFrequency";
            Padding padding3 = new System.Windows.Forms.Padding(3);
            this.tabFrequency.Padding = padding3;
            Size size474 = new System.Drawing.Size(692, 325);
            this.tabFrequency.Size = size474;
            this.tabFrequency.TabIndex = 0;
            this.tabFrequency.Text = "Frequency Control";
            this.tabFrequency.UseVisualStyleBackColor = true;
            this.labelHiFreqEndValue.AutoSize = true;
            this.labelHiFreqEndValue.Location = new System.Drawing.Point(352, 191);
            this.labelHiFreqEndValue.Name = "labelHiFreqEndValue";
            Size size475 = new System.Drawing.Size(34, 13);
            this.labelHiFreqEndValue.Size = size475;
            this.labelHiFreqEndValue.TabIndex = 23;
            this.labelHiFreqEndValue.Text = "Value";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(230, 191);
            this.label10.Name = "label10";
            Size size476 = new System.Drawing.Size(63, 13);
            this.label10.Size = size476;
            this.label10.TabIndex = 22;
            this.label10.Text = "Hi Freq End";
            this.trackBarHiFreqEnd.Location = new System.Drawing.Point(230, 210);
            this.trackBarHiFreqEnd.Maximum = 1000;
            this.trackBarHiFreqEnd.Name = "trackBarHiFreqEnd";
            Size size477 = new System.Drawing.Size(182, 45);
            this.trackBarHiFreqEnd.Size = size477;
            this.trackBarHiFreqEnd.TabIndex = 21;
            this.trackBarHiFreqEnd.Scroll += new System.EventHandler(this.trackBarHiFreqEnd_Scroll);
            this.labelHiFreqStartValue.AutoSize = true;
            this.labelHiFreqStartValue.Location = new System.Drawing.Point(138, 191);
            this.labelHiFreqStartValue.Name = "labelHiFreqStartValue";
            Size size478 = new System.Drawing.Size(34, 13);
            this.labelHiFreqStartValue.Size = size478;
            this.labelHiFreqStartValue.TabIndex = 20;
            this.labelHiFreqStartValue.Text = "Value";
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(16, 191);
            this.label12.Name = "label12";
            Size size479 = new System.Drawing.Size(66, 13);
            this.label12.Size = size479;
            this.label12.TabIndex = 19;
            this.label12.Text = "Hi Freq Start";
            this.trackBarHiFreqStart.Location = new System.Drawing.Point(16, 210);
            this.trackBarHiFreqStart.Maximum = 1000;
            this.trackBarHiFreqStart.Name = "trackBarHiFreqStart";
            Size size480 = new System.Drawing.Size(182, 45);
            this.trackBarHiFreqStart.Size = size480;
            this.trackBarHiFreqStart.TabIndex = 18;
            this.trackBarHiFreqStart.Scroll += new System.EventHandler(this.trackBarHiFreqStart_Scroll);
            this.labelMidFreqEndValue.AutoSize = true;
            this.labelMidFreqEndValue.Location = new System.Drawing.Point(352, 104);
            this.labelMidFreqEndValue.Name = "labelMidFreqEndValue";
            Size size481 = new System.Drawing.Size(34, 13);
            this.labelMidFreqEndValue.Size = size481;
            this.labelMidFreqEndValue.TabIndex = 14;
            this.labelMidFreqEndValue.Text = "Value";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(230, 104);
            this.label7.Name = "label7";
            Size size482 = new System.Drawing.Size(70, 13);
            this.label7.Size = size482;
            this.label7.TabIndex = 13;
            this.label7.Text = "Mid Freq End";
            this.trackBarMidFreqEnd.Location = new System.Drawing.Point(230, 123);
            this.trackBarMidFreqEnd.Maximum = 1000;
            this.trackBarMidFreqEnd.Name = "trackBarMidFreqEnd";
            Size size483 = new System.Drawing.Size(182, 45);
            this.trackBarMidFreqEnd.Size = size483;
            this.trackBarMidFreqEnd.TabIndex = 12;
            this.trackBarMidFreqEnd.Scroll += new System.EventHandler(this.trackBarMidFreqEnd_Scroll);
            this.labelMidFreqStartValue.AutoSize = true;
            this.labelMidFreqStartValue.Location = new System.Drawing.Point(138, 104);
            this.labelMidFreqStartValue.Name = "labelMidFreqStartValue";
            Size size484 = new System.Drawing.Size(34, 13);
            this.labelMidFreqStartValue.Size = size484;
            this.labelMidFreqStartValue.TabIndex = 11;
            this.labelMidFreqStartValue.Text = "Value";
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 104);
            this.label9.Name = "label9";
            Size size485 = new System.Drawing.Size(73, 13);
            this.label9.Size = size485;
            this.label9.TabIndex = 10;
            this.label9.Text = "Mid Freq Start";
            this.trackBarMidFreqStart.Location = new System.Drawing.Point(16, 123);
            this.trackBarMidFreqStart.Maximum = 1000;
            this.trackBarMidFreqStart.Name = "trackBarMidFreqStart";
            Size size486 = new System.Drawing.Size(182, 45);
            this.trackBarMidFreqStart.Size = size486;
            this.trackBarMidFreqStart.TabIndex = 9;
            this.trackBarMidFreqStart.Scroll += new System.EventHandler(this.trackBarMidFreqStart_Scroll);
            this.labelLowFreqEndValue.AutoSize = true;
            this.labelLowFreqEndValue.Location = new System.Drawing.Point(352, 13);
            this.labelLowFreqEndValue.Name = "labelLowFreqEndValue";
            Size size487 = new System.Drawing.Size(34, 13);
            this.labelLowFreqEndValue.Size = size487;
            this.labelLowFreqEndValue.TabIndex = 5;
            this.labelLowFreqEndValue.Text = "Value";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(230, 13);
            this.label3.Name = "label3";
            Size size488 = new System.Drawing.Size(73, 13);
            this.label3.Size = size488;
            this.label3.TabIndex = 4;
            this.label3.Text = "Low Freq End";
            this.trackBarLowFreqEnd.Location = new System.Drawing.Point(230, 32);
            this.trackBarLowFreqEnd.Maximum = 1000;
            this.trackBarLowFreqEnd.Name = "trackBarLowFreqEnd";
            Size size489 = new System.Drawing.Size(182, 45);
            this.trackBarLowFreqEnd.Size = size489;
            this.trackBarLowFreqEnd.TabIndex = 3;
            this.trackBarLowFreqEnd.Scroll += new System.EventHandler(this.trackBarLowFreqEnd_Scroll);
            this.labelLowFrqStartValue.AutoSize = true;
            this.labelLowFrqStartValue.Location = new System.Drawing.Point(138, 13);
            this.labelLowFrqStartValue.Name = "labelLowFrqStartValue";
            Size size490 = new System.Drawing.Size(34, 13);
            this.labelLowFrqStartValue.Size = size490;
            this.labelLowFrqStartValue.TabIndex = 2;
            this.labelLowFrqStartValue.Text = "Value";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 13);
            this.label1.Name = "label1";
            Size size491 = new System.Drawing.Size(76, 13);
            this.label1.Size = size491;
            this.label1.TabIndex = 1;
            this.label1.Text = "Low Freq Start";
            this.trackBarLowFreqStart.Location = new System.Drawing.Point(16, 32);
            this.trackBarLowFreqStart.Maximum = 1000;
            this.trackBarLowFreqStart.Name = "trackBarLowFreqStart";
            Size size492 = new System.Drawing.Size(182, 45);
            this.trackBarLowFreqStart.Size = size492;
            this.trackBarLowFreqStart.TabIndex = 0;
            this.trackBarLowFreqStart.Scroll += new System.EventHandler(this.trackBarLowFreqStart_Scroll);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.buttonSetBackgroundColor);
            this.tabPage2.Controls.Add(this.buttonSetHiFrequencyColor);
            this.tabPage2.Controls.Add(this.buttonSetMidFrequencyColor);
            this.tabPage2.Controls.Add(this.buttonSetLowFrequencyColor);
            Point point12 = new System.Drawing.Point(4, 22);
            this.tabPage2.Location = point12;
            this.tabPage2.Name = "tabPage2";
            Padding padding4 = new System.Windows.Forms.Padding(3);
            this.tabPage2.Padding = padding4;
            Size size493 = new System.Drawing.Size(692, 325);
            this.tabPage2.Size = size493;
            this.tabPage2.TabIndex = 3;
            this.tabPage2.Text = "Colors";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(131, 63);
            this.label15.Name = "label15";
            Size size494 = new System.Drawing.Size(111, 13);
            this.label15.Size = size494;
            this.label15.TabIndex = 4;
            this.label15.Text = "Set Background Color";
            this.buttonSetBackgroundColor.Location = new System.Drawing.Point(145, 82);
            this.buttonSetBackgroundColor.Name = "buttonSetBackgroundColor";
            Size size495 = new System.Drawing.Size(79, 92);
            this.buttonSetBackgroundColor.Size = size495;
            this.buttonSetBackgroundColor.TabIndex = 3;
            this.buttonSetBackgroundColor.Text = "Set Background Color";
            this.buttonSetBackgroundColor.UseVisualStyleBackColor = true;
            this.buttonSetBackgroundColor.Click += new System.EventHandler(this.buttonSetBackgroundColor_Click);
            this.buttonSetHiFrequencyColor.Location = new System.Drawing.Point(6, 177);
            this.buttonSetHiFrequencyColor.Name = "buttonSetHiFrequencyColor";
            Size size496 = new System.Drawing.Size(100, 61);
            this.buttonSetHiFrequencyColor.Size = size496;
            this.buttonSetHiFrequencyColor.TabIndex = 2;
            this.buttonSetHiFrequencyColor.Text = "Set Hi Frequency Color";
            this.buttonSetHiFrequencyColor.UseVisualStyleBackColor = true;
            this.buttonSetHiFrequencyColor.Click += new System.EventHandler(this.buttonSetHiFrequencyColor_Click);
            this.buttonSetMidFrequencyColor.Location = new System.Drawing.Point(6, 98);
            this.buttonSetMidFrequencyColor.Name = "buttonSetMidFrequencyColor";
            Size size497 = new System.Drawing.Size(100, 61);
            this.buttonSetMidFrequencyColor.Size = size497;
            this.buttonSetMidFrequencyColor.TabIndex = 1;
            this.buttonSetMidFrequencyColor.Text = "Set Mid Frequency Color";
            this.buttonSetMidFrequencyColor.UseVisualStyleBackColor = true;
            this.buttonSetMidFrequencyColor.Click += new System.EventHandler(this.buttonSetMidFrequencyColor_Click);
            this.buttonSetLowFrequencyColor.Location = new System.Drawing.Point(6, 18);
            this.buttonSetLowFrequencyColor.Name = "buttonSetLowFrequencyColor";
            Size size498 = new System.Drawing.Size(100, 61);
            this.buttonSetLowFrequencyColor.Size = size498;
            this.buttonSetLowFrequencyColor.TabIndex = 0;
            this.buttonSetLowFrequencyColor.Text = "Set Low Frequency Color";
            this.buttonSetLowFrequencyColor.UseVisualStyleBackColor = true;
            this.buttonSetLowFrequencyColor.Click += new System.EventHandler(this.buttonSetLowFrequencyColor_Click);
            this.tabPage3.Controls.Add(this.label11);
            this.tabPage3.Controls.Add(this.labelTimerValue);
            this.tabPage3.Controls.Add(this.trackBarTimer);
            Point point13 = new System.Drawing.Point(4, 22);
            this.tabPage3.Location = point13;
            this.tabPage3.Name = "tabPage3";
            Padding padding5 = new System.Windows.Forms.Padding(3);
            this.tabPage3.Padding = padding5;
            Size size499 = new System.Drawing.Size(692, 325);
            this.tabPage3.Size = size499;
            this.tabPage3.TabIndex = 4;
            this.tabPage3.Text = "Timer";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(20, 16);
            this.label11.Name = "label11";
            Size size500 = new System.Drawing.Size(69, 13);
            this.label11.Size = size500;
            this.label11.TabIndex = 3;
            this.label11.Text = "Timer Setting";
            this.labelTimerValue.AutoSize = true;
            this.labelTimerValue.Location = new System.Drawing.Point(111, 16);
            this.labelTimerValue.Name = "labelTimerValue";
            Size size501 = new System.Drawing.Size(33, 13);
            this.labelTimerValue.Size = size501;
            this.labelTimerValue.TabIndex = 2;
            this.labelTimerValue.Text = "value";
            System.Drawing.Color colorb1 = System.Drawing.Color.OliveDrab;
            this.trackBarTimer.BackColor = colorb1;
            this.trackBarTimer.Location = new System.Drawing.Point(16, 32);
            this.trackBarTimer.Maximum = 1000;
            this.trackBarTimer.Minimum = 1;
            this.trackBarTimer.Name = "trackBarTimer";
            Size size502 = new System.Drawing.Size(152, 45);
            this.trackBarTimer.Size = size502;
            this.trackBarTimer.TabIndex = 1;
            this.toolTip1.SetToolTip(this.trackBarTimer, "How often to redraw the display (in milliseconds).  E.g. 41 means every 41 millis" +
                    "econds.");
            this.trackBarTimer.Value = 10;
            this.trackBarTimer.Scroll += new System.EventHandler(this.trackBarTimer_Scroll);
            this.tabSensitivity.Controls.Add(this.labelHiFreqSensitivityValueWork);
            this.tabSensitivity.Controls.Add(this.labelMidFreqSensitivityValueWork);
            this.tabSensitivity.Controls.Add(this.labelLowFreqSensitivityValueWork);
            this.tabSensitivity.Controls.Add(this.checkBoxAdjustThreshold);
            this.tabSensitivity.Controls.Add(this.checkBoxAdjustSensitivity);
            this.tabSensitivity.Controls.Add(this.labelHiFreqThresholdValue);
            this.tabSensitivity.Controls.Add(this.label14);
            this.tabSensitivity.Controls.Add(this.trackBarHiFreqThreshold);
            this.tabSensitivity.Controls.Add(this.labelMidFreqThresholdValue);
            this.tabSensitivity.Controls.Add(this.label13);
            this.tabSensitivity.Controls.Add(this.trackBarMidFreqThreshold);
            this.tabSensitivity.Controls.Add(this.labelLowFreqThresholdValue);
            this.tabSensitivity.Controls.Add(this.label8);
            this.tabSensitivity.Controls.Add(this.trackBarLowFreqThreshold);
            this.tabSensitivity.Controls.Add(this.trackBarAdjPct);
            this.tabSensitivity.Controls.Add(this.labelAdjPctValue);
            this.tabSensitivity.Controls.Add(this.label1AdjPct);
            this.tabSensitivity.Controls.Add(this.labelAdjTimeValue);
            this.tabSensitivity.Controls.Add(this.labelAdjustTime);
            this.tabSensitivity.Controls.Add(this.trackBarAdjTime);
            this.tabSensitivity.Controls.Add(this.labelFalloffValue);
            this.tabSensitivity.Controls.Add(this.label2);
            this.tabSensitivity.Controls.Add(this.trackBarFalloff);
            this.tabSensitivity.Controls.Add(this.trackBarLowFreqSensitivity);
            this.tabSensitivity.Controls.Add(this.labelHiFreqSensitivityValue);
            this.tabSensitivity.Controls.Add(this.labelLowFreqSensitivityValue);
            this.tabSensitivity.Controls.Add(this.label4);
            this.tabSensitivity.Controls.Add(this.label6);
            this.tabSensitivity.Controls.Add(this.trackBarMidFreqSensitivity);
            this.tabSensitivity.Controls.Add(this.labelMidFreqSensitivityValue);
            this.tabSensitivity.Controls.Add(this.trackBarHiFreqSensitivity);
            this.tabSensitivity.Controls.Add(this.label5);
            Point point14 = new System.Drawing.Point(4, 22);
            this.tabSensitivity.Location = point14;
            this.tabSensitivity.Name = "tabSensitivity";
            Padding padding6 = new System.Windows.Forms.Padding(3);
            this.tabSensitivity.Padding = padding6;
            Size size503 = new System.Drawing.Size(692, 325);
            this.tabSensitivity.Size = size503;
            this.tabSensitivity.TabIndex = 5;
            this.tabSensitivity.Text = "Sensitivity";
            this.tabSensitivity.UseVisualStyleBackColor = true;
            this.labelHiFreqSensitivityValueWork.AutoSize = true;
            this.labelHiFreqSensitivityValueWork.Location = new System.Drawing.Point(517, 72);
            this.labelHiFreqSensitivityValueWork.Name = "labelHiFreqSensitivityValueWork";
            Size size504 = new System.Drawing.Size(34, 13);
            this.labelHiFreqSensitivityValueWork.Size = size504;
            this.labelHiFreqSensitivityValueWork.TabIndex = 50;
            this.labelHiFreqSensitivityValueWork.Text = "Value";
            this.labelMidFreqSensitivityValueWork.AutoSize = true;
            this.labelMidFreqSensitivityValueWork.Location = new System.Drawing.Point(302, 72);
            this.labelMidFreqSensitivityValueWork.Name = "labelMidFreqSensitivityValueWork";
            Size size505 = new System.Drawing.Size(34, 13);
            this.labelMidFreqSensitivityValueWork.Size = size505;
            this.labelMidFreqSensitivityValueWork.TabIndex = 49;
            this.labelMidFreqSensitivityValueWork.Text = "Value";
            this.labelLowFreqSensitivityValueWork.AutoSize = true;
            this.labelLowFreqSensitivityValueWork.Location = new System.Drawing.Point(85, 72);
            this.labelLowFreqSensitivityValueWork.Name = "labelLowFreqSensitivityValueWork";
            Size size506 = new System.Drawing.Size(34, 13);
            this.labelLowFreqSensitivityValueWork.Size = size506;
            this.labelLowFreqSensitivityValueWork.TabIndex = 48;
            this.labelLowFreqSensitivityValueWork.Text = "Value";
            this.checkBoxAdjustThreshold.AutoSize = true;
            this.checkBoxAdjustThreshold.Location = new System.Drawing.Point(169, 208);
            this.checkBoxAdjustThreshold.Name = "checkBoxAdjustThreshold";
            Size size507 = new System.Drawing.Size(105, 17);
            this.checkBoxAdjustThreshold.Size = size507;
            this.checkBoxAdjustThreshold.TabIndex = 47;
            this.checkBoxAdjustThreshold.Text = "Adjust Threshold";
            this.checkBoxAdjustThreshold.UseVisualStyleBackColor = true;
            this.checkBoxAdjustThreshold.CheckedChanged += new System.EventHandler(this.checkBoxAdjustThreshold_CheckedChanged);
            this.checkBoxAdjustSensitivity.AutoSize = true;
            this.checkBoxAdjustSensitivity.Location = new System.Drawing.Point(21, 208);
            this.checkBoxAdjustSensitivity.Name = "checkBoxAdjustSensitivity";
            Size size508 = new System.Drawing.Size(105, 17);
            this.checkBoxAdjustSensitivity.Size = size508;
            this.checkBoxAdjustSensitivity.TabIndex = 46;
            this.checkBoxAdjustSensitivity.Text = "Adjust Sensitivity";
            this.checkBoxAdjustSensitivity.UseVisualStyleBackColor = true;
            this.checkBoxAdjustSensitivity.CheckedChanged += new System.EventHandler(this.checkBoxAdjustSensitivity_CheckedChanged);
            this.labelHiFreqThresholdValue.AutoSize = true;
            this.labelHiFreqThresholdValue.Location = new System.Drawing.Point(626, 101);
            this.labelHiFreqThresholdValue.Name = "labelHiFreqThresholdValue";
            Size size509 = new System.Drawing.Size(34, 13);
            this.labelHiFreqThresholdValue.Size = size509;
            this.labelHiFreqThresholdValue.TabIndex = 45;
            this.labelHiFreqThresholdValue.Text = "Value";
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(478, 101);
            this.label14.Name = "label14";
            Size size510 = new System.Drawing.Size(91, 13);
            this.label14.Size = size510;
            this.label14.TabIndex = 44;
            this.label14.Text = "Hi Freq Threshold";
            this.trackBarHiFreqThreshold.Location = new System.Drawing.Point(481, 117);
            this.trackBarHiFreqThreshold.Maximum = 255;
            this.trackBarHiFreqThreshold.Name = "trackBarHiFreqThreshold";
            Size size511 = new System.Drawing.Size(179, 45);
            this.trackBarHiFreqThreshold.Size = size511;
            this.trackBarHiFreqThreshold.TabIndex = 43;
            this.trackBarHiFreqThreshold.Scroll += new System.EventHandler(this.trackBarHiFreqThreshold_Scroll);
            this.labelMidFreqThresholdValue.AutoSize = true;
            this.labelMidFreqThresholdValue.Location = new System.Drawing.Point(398, 101);
            this.labelMidFreqThresholdValue.Name = "labelMidFreqThresholdValue";
            Size size512 = new System.Drawing.Size(34, 13);
            this.labelMidFreqThresholdValue.Size = size512;
            this.labelMidFreqThresholdValue.TabIndex = 42;
            this.labelMidFreqThresholdValue.Text = "Value";
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(250, 101);
            this.label13.Name = "label13";
            Size size513 = new System.Drawing.Size(98, 13);
            this.label13.Size = size513;
            this.label13.TabIndex = 41;
            this.label13.Text = "Mid Freq Threshold";
            this.trackBarMidFreqThreshold.Location = new System.Drawing.Point(253, 117);
            this.trackBarMidFreqThreshold.Maximum = 255;
            this.trackBarMidFreqThreshold.Name = "trackBarMidFreqThreshold";
            Size size514 = new System.Drawing.Size(179, 45);
            this.trackBarMidFreqThreshold.Size = size514;
            this.trackBarMidFreqThreshold.TabIndex = 40;
            this.trackBarMidFreqThreshold.Scroll += new System.EventHandler(this.trackBarMidFreqThreshold_Scroll);
            this.labelLowFreqThresholdValue.AutoSize = true;
            this.labelLowFreqThresholdValue.Location = new System.Drawing.Point(166, 101);
            this.labelLowFreqThresholdValue.Name = "labelLowFreqThresholdValue";
            Size size515 = new System.Drawing.Size(34, 13);
            this.labelLowFreqThresholdValue.Size = size515;
            this.labelLowFreqThresholdValue.TabIndex = 39;
            this.labelLowFreqThresholdValue.Text = "Value";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(18, 101);
            this.label8.Name = "label8";
            Size size516 = new System.Drawing.Size(101, 13);
            this.label8.Size = size516;
            this.label8.TabIndex = 38;
            this.label8.Text = "Low Freq Threshold";
            this.trackBarLowFreqThreshold.Location = new System.Drawing.Point(21, 117);
            this.trackBarLowFreqThreshold.Maximum = 255;
            this.trackBarLowFreqThreshold.Name = "trackBarLowFreqThreshold";
            Size size517 = new System.Drawing.Size(179, 45);
            this.trackBarLowFreqThreshold.Size = size517;
            this.trackBarLowFreqThreshold.TabIndex = 37;
            this.trackBarLowFreqThreshold.Scroll += new System.EventHandler(this.trackBarLowFreqThreshold_Scroll);
            this.trackBarAdjPct.Location = new System.Drawing.Point(18, 274);
            this.trackBarAdjPct.Maximum = 100;
            this.trackBarAdjPct.Name = "trackBarAdjPct";
            Size size518 = new System.Drawing.Size(182, 45);
            this.trackBarAdjPct.Size = size518;
            this.trackBarAdjPct.TabIndex = 36;
            this.trackBarAdjPct.Scroll += new System.EventHandler(this.trackBarAdjPct_Scroll_1);
            this.labelAdjPctValue.AutoSize = true;
            this.labelAdjPctValue.Location = new System.Drawing.Point(135, 255);
            this.labelAdjPctValue.Name = "labelAdjPctValue";
            Size size519 = new System.Drawing.Size(33, 13);
            this.labelAdjPctValue.Size = size519;
            this.labelAdjPctValue.TabIndex = 35;
            this.labelAdjPctValue.Text = "value";
            this.label1AdjPct.AutoSize = true;
            this.label1AdjPct.Location = new System.Drawing.Point(18, 255);
            this.label1AdjPct.Name = "label1AdjPct";
            Size size520 = new System.Drawing.Size(55, 13);
            this.label1AdjPct.Size = size520;
            this.label1AdjPct.TabIndex = 34;
            this.label1AdjPct.Text = "Adjust Pct";
            this.labelAdjTimeValue.AutoSize = true;
            this.labelAdjTimeValue.Location = new System.Drawing.Point(361, 259);
            this.labelAdjTimeValue.Name = "labelAdjTimeValue";
            Size size521 = new System.Drawing.Size(33, 13);
            this.labelAdjTimeValue.Size = size521;
            this.labelAdjTimeValue.TabIndex = 32;
            this.labelAdjTimeValue.Text = "value";
            this.labelAdjustTime.AutoSize = true;
            this.labelAdjustTime.Location = new System.Drawing.Point(244, 259);
            this.labelAdjustTime.Name = "labelAdjustTime";
            Size size522 = new System.Drawing.Size(62, 13);
            this.labelAdjustTime.Size = size522;
            this.labelAdjustTime.TabIndex = 31;
            this.labelAdjustTime.Text = "Adjust Time";
            this.trackBarAdjTime.Enabled = false;
            this.trackBarAdjTime.Location = new System.Drawing.Point(244, 278);
            this.trackBarAdjTime.Maximum = 10000;
            this.trackBarAdjTime.Name = "trackBarAdjTime";
            Size size523 = new System.Drawing.Size(179, 45);
            this.trackBarAdjTime.Size = size523;
            this.trackBarAdjTime.TabIndex = 30;
            this.trackBarAdjTime.Scroll += new System.EventHandler(this.trackBarAdjTime_Scroll);
            this.labelFalloffValue.AutoSize = true;
            this.labelFalloffValue.Location = new System.Drawing.Point(599, 255);
            this.labelFalloffValue.Name = "labelFalloffValue";
            Size size524 = new System.Drawing.Size(34, 13);
            this.labelFalloffValue.Size = size524;
            this.labelFalloffValue.TabIndex = 29;
            this.labelFalloffValue.Text = "Value";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(451, 255);
            this.label2.Name = "label2";
            Size size525 = new System.Drawing.Size(70, 13);
            this.label2.Size = size525;
            this.label2.TabIndex = 28;
            this.label2.Text = "Falloff (pixels)";
            this.trackBarFalloff.Location = new System.Drawing.Point(454, 271);
            this.trackBarFalloff.Maximum = 1000;
            this.trackBarFalloff.Minimum = 1;
            this.trackBarFalloff.Name = "trackBarFalloff";
            Size size526 = new System.Drawing.Size(179, 45);
            this.trackBarFalloff.Size = size526;
            this.trackBarFalloff.TabIndex = 27;
            this.trackBarFalloff.Value = 1;
            this.trackBarFalloff.Scroll += new System.EventHandler(this.trackBarFalloff_Scroll);
            this.trackBarLowFreqSensitivity.Location = new System.Drawing.Point(18, 40);
            this.trackBarLowFreqSensitivity.Maximum = 3000;
            this.trackBarLowFreqSensitivity.Minimum = 1;
            this.trackBarLowFreqSensitivity.Name = "trackBarLowFreqSensitivity";
            Size size527 = new System.Drawing.Size(182, 45);
            this.trackBarLowFreqSensitivity.Size = size527;
            this.trackBarLowFreqSensitivity.TabIndex = 6;
            this.trackBarLowFreqSensitivity.Value = 1;
            this.trackBarLowFreqSensitivity.Scroll += new System.EventHandler(this.trackBarLowFreqSensitivity_Scroll);
            this.labelHiFreqSensitivityValue.AutoSize = true;
            this.labelHiFreqSensitivityValue.Location = new System.Drawing.Point(600, 21);
            this.labelHiFreqSensitivityValue.Name = "labelHiFreqSensitivityValue";
            Size size528 = new System.Drawing.Size(34, 13);
            this.labelHiFreqSensitivityValue.Size = size528;
            this.labelHiFreqSensitivityValue.TabIndex = 26;
            this.labelHiFreqSensitivityValue.Text = "Value";
            this.labelLowFreqSensitivityValue.AutoSize = true;
            this.labelLowFreqSensitivityValue.Location = new System.Drawing.Point(140, 21);
            this.labelLowFreqSensitivityValue.Name = "labelLowFreqSensitivityValue";
            Size size529 = new System.Drawing.Size(34, 13);
            this.labelLowFreqSensitivityValue.Size = size529;
            this.labelLowFreqSensitivityValue.TabIndex = 8;
            this.labelLowFreqSensitivityValue.Text = "Value";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 21);
            this.label4.Name = "label4";
            Size size530 = new System.Drawing.Size(101, 13);
            this.label4.Size = size530;
            this.label4.TabIndex = 7;
            this.label4.Text = "Low Freq Sensitivity";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(478, 21);
            this.label6.Name = "label6";
            Size size531 = new System.Drawing.Size(91, 13);
            this.label6.Size = size531;
            this.label6.TabIndex = 25;
            this.label6.Text = "Hi Freq Sensitivity";
            this.trackBarMidFreqSensitivity.Location = new System.Drawing.Point(250, 40);
            this.trackBarMidFreqSensitivity.Maximum = 3000;
            this.trackBarMidFreqSensitivity.Minimum = 1;
            this.trackBarMidFreqSensitivity.Name = "trackBarMidFreqSensitivity";
            Size size532 = new System.Drawing.Size(182, 45);
            this.trackBarMidFreqSensitivity.Size = size532;
            this.trackBarMidFreqSensitivity.TabIndex = 15;
            this.trackBarMidFreqSensitivity.Value = 1;
            this.trackBarMidFreqSensitivity.Scroll += new System.EventHandler(this.trackBarMidFreqSensitivity_Scroll);
            this.labelMidFreqSensitivityValue.AutoSize = true;
            this.labelMidFreqSensitivityValue.Location = new System.Drawing.Point(372, 21);
            this.labelMidFreqSensitivityValue.Name = "labelMidFreqSensitivityValue";
            Size size533 = new System.Drawing.Size(34, 13);
            this.labelMidFreqSensitivityValue.Size = size533;
            this.labelMidFreqSensitivityValue.TabIndex = 17;
            this.labelMidFreqSensitivityValue.Text = "Value";
            this.trackBarHiFreqSensitivity.Location = new System.Drawing.Point(478, 40);
            this.trackBarHiFreqSensitivity.Maximum = 3000;
            this.trackBarHiFreqSensitivity.Minimum = 1;
            this.trackBarHiFreqSensitivity.Name = "trackBarHiFreqSensitivity";
            Size size534 = new System.Drawing.Size(182, 45);
            this.trackBarHiFreqSensitivity.Size = size534;
            this.trackBarHiFreqSensitivity.TabIndex = 24;
            this.trackBarHiFreqSensitivity.Value = 1;
            this.trackBarHiFreqSensitivity.Scroll += new System.EventHandler(this.trackBarHiFreqSensitivity_Scroll);
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(250, 21);
            this.label5.Name = "label5";
            Size size535 = new System.Drawing.Size(98, 13);
            this.label5.Size = size535;
            this.label5.TabIndex = 16;
            this.label5.Text = "Mid Freq Sensitivity";
            this.tabPage4.Controls.Add(this.groupBox2);
            Point point15 = new System.Drawing.Point(4, 22);
            this.tabPage4.Location = point15;
            this.tabPage4.Name = "tabPage4";
            Padding padding7 = new System.Windows.Forms.Padding(3);
            this.tabPage4.Padding = padding7;
            Size size536 = new System.Drawing.Size(692, 325);
            this.tabPage4.Size = size536;
            this.tabPage4.TabIndex = 7;
            this.tabPage4.Text = "Data Massaging";
            this.tabPage4.UseVisualStyleBackColor = true;
            System.Drawing.Color colorb2 = System.Drawing.Color.CornflowerBlue;
            this.groupBox2.BackColor = colorb2;
            this.groupBox2.Controls.Add(this.labelHiFreqCompensationValue);
            this.groupBox2.Controls.Add(this.trackBarHiFreqCompensation);
            this.groupBox2.Controls.Add(this.checkBoxHiFreqCompensation);
            this.groupBox2.Controls.Add(this.checkBoxIgnoreZeroValuesForAvg);
            this.groupBox2.Controls.Add(this.checkBoxApplyLogToAvgFreqValues);
            this.groupBox2.Controls.Add(this.checkBoxApplyLogToFreqValues);
            this.groupBox2.Controls.Add(this.checkBoxApplyThresholds);
            this.groupBox2.Controls.Add(this.checkBoxApplyRatios);
            this.groupBox2.Controls.Add(this.checkBoxApplyLog);
            Point point16 = new System.Drawing.Point(23, 16);
            this.groupBox2.Location = point16;
            this.groupBox2.Name = "groupBox2";
            Size size537 = new System.Drawing.Size(189, 278);
            this.groupBox2.Size = size537;
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Display Global Settings";
            this.labelHiFreqCompensationValue.AutoSize = true;
            this.labelHiFreqCompensationValue.Location = new System.Drawing.Point(130, 187);
            this.labelHiFreqCompensationValue.Name = "labelHiFreqCompensationValue";
            Size size538 = new System.Drawing.Size(33, 13);
            this.labelHiFreqCompensationValue.Size = size538;
            this.labelHiFreqCompensationValue.TabIndex = 14;
            this.labelHiFreqCompensationValue.Text = "value";
            System.Drawing.Color colorb3 = System.Drawing.Color.PeachPuff;
            this.trackBarHiFreqCompensation.BackColor = colorb3;
            this.trackBarHiFreqCompensation.Location = new System.Drawing.Point(35, 203);
            this.trackBarHiFreqCompensation.Maximum = 1000;
            this.trackBarHiFreqCompensation.Minimum = 10;
            this.trackBarHiFreqCompensation.Name = "trackBarHiFreqCompensation";
            Size size539 = new System.Drawing.Size(141, 45);
            this.trackBarHiFreqCompensation.Size = size539;
            this.trackBarHiFreqCompensation.TabIndex = 13;
            this.trackBarHiFreqCompensation.Value = 120;
            this.trackBarHiFreqCompensation.Scroll += new System.EventHandler(this.trackBarHiFreqCompensation_Scroll);
            this.checkBoxHiFreqCompensation.AutoSize = true;
            this.checkBoxHiFreqCompensation.Location = new System.Drawing.Point(6, 169);
            this.checkBoxHiFreqCompensation.Name = "checkBoxHiFreqCompensation";
            Size size540 = new System.Drawing.Size(172, 17);
            this.checkBoxHiFreqCompensation.Size = size540;
            this.checkBoxHiFreqCompensation.TabIndex = 12;
            this.checkBoxHiFreqCompensation.Text = "checkBoxHiFreqCompensation";
            this.checkBoxHiFreqCompensation.UseVisualStyleBackColor = true;
            this.checkBoxHiFreqCompensation.CheckedChanged += new System.EventHandler(this.checkBoxHiFreqCompensation_CheckedChanged);
            this.checkBoxIgnoreZeroValuesForAvg.AutoSize = true;
            this.checkBoxIgnoreZeroValuesForAvg.Location = new System.Drawing.Point(7, 137);
            this.checkBoxIgnoreZeroValuesForAvg.Name = "checkBoxIgnoreZeroValuesForAvg";
            Size size541 = new System.Drawing.Size(156, 17);
            this.checkBoxIgnoreZeroValuesForAvg.Size = size541;
            this.checkBoxIgnoreZeroValuesForAvg.TabIndex = 11;
            this.checkBoxIgnoreZeroValuesForAvg.Text = "Ignore Zero Values For Avg";
            this.checkBoxIgnoreZeroValuesForAvg.UseVisualStyleBackColor = true;
            this.checkBoxIgnoreZeroValuesForAvg.CheckedChanged += new System.EventHandler(this.checkBoxIgnoreZeroValuesForAvg_CheckedChanged);
            this.checkBoxApplyLogToAvgFreqValues.AutoSize = true;
            this.checkBoxApplyLogToAvgFreqValues.Location = new System.Drawing.Point(6, 112);
            this.checkBoxApplyLogToAvgFreqValues.Name = "checkBoxApplyLogToAvgFreqValues";
            Size size542 = new System.Drawing.Size(170, 17);
            this.checkBoxApplyLogToAvgFreqValues.Size = size542;
            this.checkBoxApplyLogToAvgFreqValues.TabIndex = 10;
            this.checkBoxApplyLogToAvgFreqValues.Text = "Apply Log To Avg Freq Values";
            this.checkBoxApplyLogToAvgFreqValues.UseVisualStyleBackColor = true;
            this.checkBoxApplyLogToAvgFreqValues.CheckedChanged += new System.EventHandler(this.checkBoxApplyLogToAvgFreqValues_CheckedChanged);
            this.checkBoxApplyLogToFreqValues.AutoSize = true;
            this.checkBoxApplyLogToFreqValues.Location = new System.Drawing.Point(6, 89);
            this.checkBoxApplyLogToFreqValues.Name = "checkBoxApplyLogToFreqValues";
            Size size543 = new System.Drawing.Size(148, 17);
            this.checkBoxApplyLogToFreqValues.Size = size543;
            this.checkBoxApplyLogToFreqValues.TabIndex = 9;
            this.checkBoxApplyLogToFreqValues.Text = "Apply Log To Freq Values";
            this.checkBoxApplyLogToFreqValues.UseVisualStyleBackColor = true;
            this.checkBoxApplyLogToFreqValues.CheckedChanged += new System.EventHandler(this.checkBoxApplyLogToFreqValues_CheckedChanged);
            this.checkBoxApplyThresholds.AutoSize = true;
            this.checkBoxApplyThresholds.Location = new System.Drawing.Point(6, 65);
            this.checkBoxApplyThresholds.Name = "checkBoxApplyThresholds";
            Size size544 = new System.Drawing.Size(107, 17);
            this.checkBoxApplyThresholds.Size = size544;
            this.checkBoxApplyThresholds.TabIndex = 8;
            this.checkBoxApplyThresholds.Text = "Apply Thresholds";
            this.checkBoxApplyThresholds.UseVisualStyleBackColor = true;
            this.checkBoxApplyThresholds.CheckedChanged += new System.EventHandler(this.checkBoxApplyThresholds_CheckedChanged);
            this.checkBoxApplyRatios.AutoSize = true;
            this.checkBoxApplyRatios.Location = new System.Drawing.Point(6, 19);
            this.checkBoxApplyRatios.Name = "checkBoxApplyRatios";
            Size size545 = new System.Drawing.Size(85, 17);
            this.checkBoxApplyRatios.Size = size545;
            this.checkBoxApplyRatios.TabIndex = 6;
            this.checkBoxApplyRatios.Text = "Apply Ratios";
            this.checkBoxApplyRatios.UseVisualStyleBackColor = true;
            this.checkBoxApplyRatios.CheckedChanged += new System.EventHandler(this.checkBoxApplyRatios_CheckedChanged);
            this.checkBoxApplyLog.AutoSize = true;
            this.checkBoxApplyLog.Location = new System.Drawing.Point(6, 42);
            this.checkBoxApplyLog.Name = "checkBoxApplyLog";
            Size size546 = new System.Drawing.Size(73, 17);
            this.checkBoxApplyLog.Size = size546;
            this.checkBoxApplyLog.TabIndex = 7;
            this.checkBoxApplyLog.Text = "Apply Log";
            this.checkBoxApplyLog.UseVisualStyleBackColor = true;
            this.checkBoxApplyLog.CheckedChanged += new System.EventHandler(this.checkBoxApplyLog_CheckedChanged);
            Size size547 = new System.Drawing.Size(185, 23);
            this.buttonShowAllValues.Location = new System.Drawing.Point(482, 430);
            this.buttonShowAllValues.Name = "buttonShowAllValues";
            this.buttonShowAllValues.Size = size547;
            this.buttonShowAllValues.TabIndex = 27;
            this.buttonShowAllValues.Text = "Show All Values";
            this.buttonShowAllValues.UseVisualStyleBackColor = true;
            this.buttonShowAllValues.Click += new System.EventHandler(this.buttonShowAllValues_Click);
            SizeF sizef13 = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleDimensions = sizef13;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Size size548 = new System.Drawing.Size(771, 512);
            this.ClientSize = size548;
            this.Controls.Add(this.buttonShowAllValues);
            this.Controls.Add(this.buttonTest1);
            this.Controls.Add(this.buttonClearMessages);
            this.Controls.Add(this.labelMessages);
            this.Controls.Add(listBoxMessages);
            this.Controls.Add(this.tabMoreDisplays);
            this.Name = "gloplugconfig";
            this.Text = "Global Settings";
            this.Load += new System.EventHandler(this.gloplugconfig_Load);
            this.tabMoreDisplays.ResumeLayout(false);
            this.tabFrequency.ResumeLayout(false);
            this.tabFrequency.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarHiFreqEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarHiFreqStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMidFreqEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMidFreqStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLowFreqEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLowFreqStart)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTimer)).EndInit();
            this.tabSensitivity.ResumeLayout(false);
            this.tabSensitivity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarHiFreqThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMidFreqThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLowFreqThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAdjPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAdjTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFalloff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLowFreqSensitivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMidFreqSensitivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarHiFreqSensitivity)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarHiFreqCompensation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void label1_Click(object sender, System.EventArgs e)
        {

        }

        private void buttonTest1_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Copies the slider value unchanged into nMinFreqToAnalyze, shows it, logs it and requests
        /// a reset. The other start, end and threshold handlers follow the same four steps for
        /// their own fields.
        /// </summary>
        private unsafe void trackBarLowFreqStart_Scroll(object sender, System.EventArgs e)
        {
            int nNewValue = 0;
            string szValue = null;
            nNewValue = 0;
            nNewValue = this.trackBarLowFreqStart.Value;
            this.globaldata->nMinFreqToAnalyze = nNewValue;
            szValue = "" + nNewValue;
            this.labelLowFrqStartValue.Text = szValue;
            Msg("trackBarLowFreqStart    Value=" + nNewValue);
            ResetSettings();
        }

        /// <summary>
        /// Asks for a window reset by raising bWindowResetNeeded in the shared struct. This method
        /// only ever sets the flag to true, and does nothing while bDoNotResetSettings is on.
        /// </summary>
        public unsafe void ResetSettings()
        {
            if(this.bDoNotResetSettings)
            {
                return;
            }
            this.globaldata->bWindowResetNeeded = true;
        }

        /// <summary>
        /// Appends a line and selects it so the list scrolls to the newest entry. Once the count
        /// passes 1000, the 500 oldest lines are dropped. For example, the 1001st message leaves
        /// 501 items, and index 500 is then reselected.
        /// </summary>
        public void Msg(string szMessage)
        {
            this.listBoxMessages.Items.Add(szMessage);
            int cnt = this.listBoxMessages.Items.Count;
            // Selecting the last index is what keeps the newest message in view; cnt is at least 1
            // here because an item was just added.
            this.listBoxMessages.SetSelected(cnt-1, true);
            if(cnt > 1000)
            {
                for(int i=0; i < 500; i++)
                {
                    this.listBoxMessages.Items.RemoveAt(0);
                }
                cnt = this.listBoxMessages.Items.Count;
                this.listBoxMessages.SetSelected(cnt - 1, true);
            }
        }

        /// <summary>
        /// Empties the message list, the same as the Clear Messages button.
        /// </summary>
        public void MsgClear()
        {
            this.listBoxMessages.Items.Clear();
        }

        public void buttonClearMessages_Click(object sender, EventArgs e)
        {
            this.listBoxMessages.Items.Clear();
        }

        private unsafe void trackBarLowFreqEnd_Scroll(object sender, System.EventArgs e)
        {
            int nNewValue = 0;
            string szValue = null;
            nNewValue = 0;
            nNewValue = this.trackBarLowFreqEnd.Value;
            this.globaldata->nMaxFreqToAnalyze = nNewValue;
            szValue = "" + nNewValue;
            this.labelLowFreqEndValue.Text = szValue;
            Msg("trackBarLowFreqEnd    Value=" + nNewValue);
            ResetSettings();
        }

        /// <summary>
        /// Stores the raw slider value (1–3000) in nDb15Sensitivity and a scaled copy in vertsens
        /// by dividing by 100.0, so 150 becomes 1.5 and the full range maps to 0.01–30. It also
        /// sets songChanged to 1, which the start, end and threshold handlers do not.
        /// </summary>
        private unsafe void trackBarLowFreqSensitivity_Scroll(object sender, System.EventArgs e)
        {
            string szValue = null;
            this.globaldata->nDb15Sensitivity = this.trackBarLowFreqSensitivity.Value;
            this.globaldata->vertsens = this.globaldata->nDb15Sensitivity/100.0;
            szValue = "" + this.globaldata->vertsens;
            this.labelLowFreqSensitivityValue.Text = szValue;
            Msg("trackBarLowFreqSensitivity    Value=" + this.globaldata->vertsens);
            this.globaldata->songChanged = 1;
            ResetSettings();
        }

        /// <summary>
        /// Same pattern as the low start handler, writing nMinFreqToAnalyzeMid.
        /// </summary>
        private unsafe void trackBarMidFreqStart_Scroll(object sender, System.EventArgs e)
        {
            int nNewValue = 0;
            string szValue = null;
            nNewValue = 0;
            nNewValue = this.trackBarMidFreqStart.Value;
            this.globaldata->nMinFreqToAnalyzeMid = nNewValue;
            szValue = "" + nNewValue;
            this.labelMidFreqStartValue.Text = szValue;
            Msg("trackBarMidFreqStart    Value=" + nNewValue);
            ResetSettings();
        }

        private unsafe void trackBarMidFreqEnd_Scroll(object sender, System.EventArgs e)
        {
            int nNewValue = 0;
            string szValue = null;
            nNewValue = 0;
            nNewValue = this.trackBarMidFreqEnd.Value;
            this.globaldata->nMaxFreqToAnalyzeMid = nNewValue;
            szValue = "" + nNewValue;
            this.labelMidFreqEndValue.Text = szValue;
            Msg("trackBarMidFreqEnd    Value=" + nNewValue);
            ResetSettings();
        }

        /// <summary>
        /// Mid-band counterpart of the low sensitivity handler: the raw value goes to
        /// nDb15SensitivityMid, the value divided by 100.0 goes to horsens, and songChanged is set.
        /// </summary>
        private unsafe void trackBarMidFreqSensitivity_Scroll(object sender, System.EventArgs e)
        {
            string szValue = null;
            this.globaldata->nDb15SensitivityMid = this.trackBarMidFreqSensitivity.Value;
            this.globaldata->horsens = this.globaldata->nDb15SensitivityMid/100.0;
            szValue = "" + this.globaldata->horsens;
            this.labelMidFreqSensitivityValue.Text = szValue;
            Msg("trackBarMidFreqSensitivity    Value=" + this.globaldata->horsens);
            this.globaldata->songChanged = 1;
            ResetSettings();
        }

        private unsafe void trackBarHiFreqStart_Scroll(object sender, System.EventArgs e)
        {
            int nNewValue = 0;
            string szValue = null;
            nNewValue = 0;
            nNewValue = this.trackBarHiFreqStart.Value;
            this.globaldata->nMinFreqToAnalyzeHi = nNewValue;
            szValue = "" + nNewValue;
            this.labelHiFreqStartValue.Text = szValue;
            Msg("trackBarHiFreqStart    Value=" + nNewValue);
            ResetSettings();
        }

        /// <summary>
        /// Same pattern as the low end handler, writing nMaxFreqToAnalyzeHi.
        /// </summary>
        private unsafe void trackBarHiFreqEnd_Scroll(object sender, System.EventArgs e)
        {
            int nNewValue = 0;
            string szValue = null;
            nNewValue = 0;
            nNewValue = this.trackBarHiFreqEnd.Value;
            this.globaldata->nMaxFreqToAnalyzeHi = nNewValue;
            szValue = "" + nNewValue;
            this.labelHiFreqEndValue.Text = szValue;
            Msg("trackBarHiFreqEnd    Value=" + nNewValue);
            ResetSettings();
        }

        /// <summary>
        /// High-band counterpart: the raw value goes to nDb15SensitivityHi, the value divided by
        /// 100.0 goes to hbeatsens, and songChanged is set.
        /// </summary>
        private unsafe void trackBarHiFreqSensitivity_Scroll(object sender, System.EventArgs e)
        {
            string szValue = null;
            this.globaldata->nDb15SensitivityHi = this.trackBarHiFreqSensitivity.Value;
            this.globaldata->hbeatsens = this.globaldata->nDb15SensitivityHi/100.0;
            szValue = "" + this.globaldata->hbeatsens;
            this.labelHiFreqSensitivityValue.Text = szValue;
            Msg("trackBarHiFreqSensitivity    Value=" + this.globaldata->hbeatsens);
            this.globaldata->songChanged = 1;
            ResetSettings();
        }

        /// <summary>
        /// Clears the list, then dumps the struct's current values. Each sensitivity label appears
        /// twice, first with the raw slider integer and then with its scaled double. The Adjust
        /// Sensitivity line reads featureClearContrast1, the field that checkbox writes.
        /// </summary>
        private unsafe void buttonShowAllValues_Click(object sender, System.EventArgs e)
        {
            this.listBoxMessages.Items.Clear();
            Msg("Low Freq Start = " + this.globaldata->nMinFreqToAnalyze);
            Msg("Low Freq End   = " + this.globaldata->nMaxFreqToAnalyze);
            Msg("Low Freq Sensitivity   = " + this.globaldata->nDb15Sensitivity);
            Msg("Low Freq Sensitivity   = " + this.globaldata->vertsens);

            Msg("Mid Freq Start = " + this.globaldata->nMinFreqToAnalyzeMid);
            Msg("Mid Freq End   = " + this.globaldata->nMaxFreqToAnalyzeMid);
            Msg("Mid Freq Sensitivity   = " + this.globaldata->nDb15SensitivityMid);
            Msg("Mid Freq Sensitivity   = " + this.globaldata->horsens);

            Msg("Hi Freq Start = " + this.globaldata->nMinFreqToAnalyzeHi);
            Msg("Hi Freq End   = " + this.globaldata->nMaxFreqToAnalyzeHi);
            Msg("Hi Freq Sensitivity   = " + this.globaldata->nDb15SensitivityHi);
            Msg("Hi Freq Sensitivity   = " + this.globaldata->hbeatsens);

            Msg("nFalloff = " + this.globaldata->nFalloff);
            Msg("nAdjPct = " + this.globaldata->nAdjPct);
            Msg("dAdjPct = " + this.globaldata->dAdjPct);
            Msg("bAdjustSensitivity = " + (this.globaldata->featureClearContrast1 != 0));
            Msg("bAdjustThreshold = " + (this.globaldata->bAdjustThreshold != 0));

            Msg("Timer Value = " + this.globaldata->nTimerValue);
        }

        /// <summary>
        /// Opens a colour dialog seeded with *cColor. On cancel it returns -1 and leaves *cColor
        /// untouched. On OK it writes the chosen colour back and returns it with red and blue
        /// swapped and alpha dropped, the Windows COLORREF layout 0x00BBGGRR. For example, red
        /// 0xFFFF0000 gives rr = 0xFF, bb = 0 and gg = 0, so the result is 0x000000FF. Since alpha
        /// is always cleared, a real result is never negative, which keeps -1 unambiguous as the
        /// cancel signal.
        /// </summary>
        private unsafe int GetColorAsInt32(System.Drawing.Color* cColor)
        {
            System.Windows.Forms.ColorDialog newColorDialog = null;
            Msg("GetColorAsInt32 starting");
            newColorDialog = new System.Windows.Forms.ColorDialog();
            newColorDialog.AllowFullOpen = true;
            newColorDialog.AnyColor = true;
            newColorDialog.SolidColorOnly = false;
            newColorDialog.ShowHelp = true;
            newColorDialog.Color = *cColor;
            int nRet = 0;
            // ShowDialog is modal, so this handler blocks until the user closes the picker.
            if(newColorDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                Msg("         No color selected");
                return -1;
            }
            *cColor = newColorDialog.Color;
            nRet = newColorDialog.Color.ToArgb();
            // Masks bits 16–23 (red) and shifts them down into 0–7, while the next steps move blue
            // from 0–7 up to 16–23. Green stays in place at bits 8–15.
            int rr = nRet & 16711680;
            rr >>= 16;
            int bb = nRet & 255;
            bb <<= 16;
            int gg = nRet & 65280;
            int nFinal = rr;
            nFinal |= bb;
            nFinal |= gg;
            return nFinal;
        }

        /// <summary>
        /// Lets the user pick a colour for one of the four colour buttons: the colour goes where
        /// the drawing reads it, its ColorRef value beside it, and onto the button; then a reset
        /// is asked for. Cancel changes nothing.
        /// </summary>
        private unsafe void SetColor(Button button, int* nArgb, int* nColorRef)
        {
            System.Drawing.Color clr = System.Drawing.Color.FromArgb(*nArgb);
            // Passes the address of a local copy so the dialog opens on the current colour. The
            // picked colour then comes back through the same variable.
            int nRef = GetColorAsInt32(&clr);
            // -1 is the cancel result from GetColorAsInt32. Returning here leaves both struct
            // fields and the button colour unchanged.
            if(nRef == -1)
            {
                return;
            }
            *nArgb = clr.ToArgb();
            *nColorRef = nRef;
            button.BackColor = clr;
            Msg("Color set to " + clr + ", ColorRef = " + nRef);
            ResetSettings();
        }

        /// <summary>
        /// Each colour button passes the addresses of an ARGB field and its ColorRef partner in the
        /// shared struct. The pairs must stay matched, or the two encodings of one colour would
        /// drift apart.
        /// </summary>
        private unsafe void buttonSetBackgroundColor_Click(object sender, System.EventArgs e)
        {
            SetColor(this.buttonSetBackgroundColor, &this.globaldata->argbScreenColor, &this.globaldata->nBackground_ColorInOrderForColorRef);
        }

        private unsafe void buttonSetLowFrequencyColor_Click(object sender, System.EventArgs e)
        {
            SetColor(this.buttonSetLowFrequencyColor, &this.globaldata->argbLowFreqColor, &this.globaldata->nLowFreq_ColorInOrderForColorRef);
        }

        private unsafe void buttonSetMidFrequencyColor_Click(object sender, System.EventArgs e)
        {
            SetColor(this.buttonSetMidFrequencyColor, &this.globaldata->argbMidFreqColor, &this.globaldata->nMidFreq_ColorInOrderForColorRef);
        }

        private unsafe void buttonSetHiFrequencyColor_Click(object sender, System.EventArgs e)
        {
            SetColor(this.buttonSetHiFrequencyColor, &this.globaldata->argbHiFreqColor, &this.globaldata->nHiFreq_ColorInOrderForColorRef);
        }

        /// <summary>
        /// Stores the slider value (1–1000) unchanged in nTimerValue. The tooltip describes this as
        /// the redraw interval in milliseconds.
        /// </summary>
        private unsafe void trackBarTimer_Scroll(object sender, System.EventArgs e)
        {
            string szValue = null;
            this.globaldata->nTimerValue = this.trackBarTimer.Value;
            szValue = "" + this.globaldata->nTimerValue;
            this.labelTimerValue.Text = szValue;
            Msg("Timer Value = " + this.globaldata->nTimerValue);
            ResetSettings();
        }

        private void buttonStartStopTimer_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Copies every struct setting into the controls and value labels, then enables reset
        /// requests. Each stored value must lie within its slider's range, or the assignment throws
        /// and leaves bDoNotResetSettings true, so later edits would not raise bWindowResetNeeded.
        /// Setting TrackBar.Value does not raise Scroll. Setting CheckBox.Checked to a new value
        /// does raise CheckedChanged, whose handler writes the same value back and logs it while
        /// the flag keeps ResetSettings quiet.
        /// </summary>
        public unsafe void SetValuesFromGlobalData()
        {
            Msg("Setting values from globaldata ");
            this.bDoNotResetSettings = true;
            this.trackBarTimer.Value = this.globaldata->nTimerValue;
            this.labelTimerValue.Text =   "" + this.globaldata->nTimerValue;

            this.trackBarLowFreqStart.Value = this.globaldata->nMinFreqToAnalyze;
            this.labelLowFrqStartValue.Text = "" + this.globaldata->nMinFreqToAnalyze;
            this.trackBarLowFreqEnd.Value = this.globaldata->nMaxFreqToAnalyze;
            this.labelLowFreqEndValue.Text = "" + this.globaldata->nMaxFreqToAnalyze;
            this.trackBarLowFreqSensitivity.Value = this.globaldata->nDb15Sensitivity;
            this.labelLowFreqSensitivityValue.Text = "" + this.globaldata->vertsens;
            this.trackBarLowFreqThreshold.Value = this.globaldata->nLowFreqThreshold;
            this.labelLowFreqThresholdValue.Text    = "" + this.globaldata->nLowFreqThreshold;

            this.trackBarMidFreqStart.Value = this.globaldata->nMinFreqToAnalyzeMid;
            this.labelMidFreqStartValue.Text = "" + this.globaldata->nMinFreqToAnalyzeMid;
            this.trackBarMidFreqEnd.Value = this.globaldata->nMaxFreqToAnalyzeMid;
            this.labelMidFreqEndValue.Text = "" + this.globaldata->nMaxFreqToAnalyzeMid;
            this.trackBarMidFreqSensitivity.Value = this.globaldata->nDb15SensitivityMid;
            this.labelMidFreqSensitivityValue.Text = "" + this.globaldata->horsens;
            this.trackBarMidFreqThreshold.Value = this.globaldata->nMidFreqThreshold;
            this.labelMidFreqThresholdValue.Text    = "" + this.globaldata->nMidFreqThreshold;

            this.trackBarHiFreqStart.Value = this.globaldata->nMinFreqToAnalyzeHi;
            this.labelHiFreqStartValue.Text = "" + this.globaldata->nMinFreqToAnalyzeHi;
            this.trackBarHiFreqEnd.Value = this.globaldata->nMaxFreqToAnalyzeHi;
            this.labelHiFreqEndValue.Text = "" + this.globaldata->nMaxFreqToAnalyzeHi;
            this.trackBarHiFreqSensitivity.Value = this.globaldata->nDb15SensitivityHi;
            this.labelHiFreqSensitivityValue.Text = "" + this.globaldata->hbeatsens;
            this.trackBarHiFreqThreshold.Value = this.globaldata->nHiFreqThreshold;
            this.labelHiFreqThresholdValue.Text    = "" + this.globaldata->nHiFreqThreshold;

            this.trackBarFalloff.Value = this.globaldata->nFalloff;
            this.labelFalloffValue.Text = "" + this.globaldata->nFalloff;
            this.trackBarAdjTime.Value = this.globaldata->nAdjTime;
            this.labelAdjTimeValue.Text = "" + this.globaldata->nAdjTime;
            this.trackBarAdjPct.Value = this.globaldata->nAdjPct;
            this.labelAdjPctValue.Text = "" + this.globaldata->nAdjPct;
            // Recomputes dAdjPct from nAdjPct exactly as the adjust percent handler does; for
            // example, 25 becomes 0.25.
            this.globaldata->dAdjPct = this.globaldata->nAdjPct;
            this.globaldata->dAdjPct = this.globaldata->dAdjPct/100.0;

            System.Drawing.Color clrBackground;
            // FromArgb on the stored integer keeps whatever alpha is in the field, so the buttons
            // show the ARGB values, not the ColorRef ones.
            clrBackground = System.Drawing.Color.FromArgb(this.globaldata->argbScreenColor);
            this.buttonSetBackgroundColor.BackColor = clrBackground;

            System.Drawing.Color clrLowFrequency;
            clrLowFrequency = System.Drawing.Color.FromArgb(this.globaldata->argbLowFreqColor);
            this.buttonSetLowFrequencyColor.BackColor = clrLowFrequency;
            System.Drawing.Color clrMidFrequency;
            clrMidFrequency = System.Drawing.Color.FromArgb(this.globaldata->argbMidFreqColor);
            this.buttonSetMidFrequencyColor.BackColor = clrMidFrequency;
            System.Drawing.Color clrHiFrequency;
            clrHiFrequency = System.Drawing.Color.FromArgb(this.globaldata->argbHiFreqColor);
            this.buttonSetHiFrequencyColor.BackColor = clrHiFrequency;

            // The struct keeps flags as bytes; any nonzero value shows as checked.
            this.checkBoxApplyRatios.Checked = this.globaldata->bApplyRatios != 0;
            this.checkBoxApplyLog.Checked = this.globaldata->bApplyLog != 0;
            this.checkBoxApplyThresholds.Checked = this.globaldata->bApplyThresholds != 0;

            this.checkBoxApplyLogToFreqValues.Checked = this.globaldata->bApplyLogToFreqValues != 0;
            this.checkBoxApplyLogToAvgFreqValues.Checked = this.globaldata->bApplyLogToAvgFreqValues != 0;
            this.checkBoxIgnoreZeroValuesForAvg.Checked = this.globaldata->bIgnoreZeroValuesForAvg != 0;
            this.checkBoxAdjustSensitivity.Checked = this.globaldata->featureClearContrast1 != 0;
            this.checkBoxAdjustThreshold.Checked = this.globaldata->bAdjustThreshold != 0;

            this.trackBarHiFreqCompensation.Value = this.globaldata->nHiFreqCompensation;
            this.labelHiFreqCompensationValue.Text = "" + this.gd->nHiFreqCompensation;
            this.checkBoxHiFreqCompensation.Checked = this.globaldata->bHiFreqCompensation != 0;

            // From here on, user edits call through ResetSettings to raise bWindowResetNeeded.
            this.bDoNotResetSettings = false;
            return;
        }

        private void checkBoxPatternCircles_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Deletes HKCU\Software\gloplug. Passing false means a missing key is ignored rather than
        /// thrown. RegistryKey.DeleteSubKey still throws InvalidOperationException if the key has
        /// subkeys of its own.
        /// </summary>
        private void buttonLoadCurrentSettingsFromDefaults_Click(object sender, System.EventArgs e)
        {
            RegistryKey key = null;
            key = Registry.CurrentUser;
            key.DeleteSubKey("Software\\gloplug", false);
            System.Windows.Forms.MessageBox.Show("Key deleted.  Do a File|Open to reload default settings", "Delete gloplug Registry Key", System.Windows.Forms.MessageBoxButtons.OK);
        }

        private void checkBoxBasicAnalyzer_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        private void checkBoxDraw3Bars_CheckedChanged(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// Stores the slider value (1–1000) in nFalloff; the tab's label gives the unit as pixels.
        /// </summary>
        private unsafe void trackBarFalloff_Scroll(object sender, System.EventArgs e)
        {
            this.globaldata->nFalloff = this.trackBarFalloff.Value;
            this.labelFalloffValue.Text = "" + this.globaldata->nFalloff;
            Msg("Test nFalloff = " + this.globaldata->nFalloff);
            ResetSettings();
        }

        /// <summary>
        /// Stores the slider value (0–10000) in nAdjTime. The slider starts disabled, so this runs
        /// only if something enables it.
        /// </summary>
        private unsafe void trackBarAdjTime_Scroll(object sender, System.EventArgs e)
        {
            this.globaldata->nAdjTime = this.trackBarAdjTime.Value;
            this.labelAdjTimeValue.Text = "" + this.globaldata->nAdjTime;
            Msg("Test nAdjTime = " + this.globaldata->nAdjTime);
            ResetSettings();
        }

        /// <summary>
        /// Stores the integer percent (0–100) and derives dAdjPct as a fraction, so 40 becomes 0.4.
        /// The value is assigned to the double field before dividing by 100.0, which keeps the
        /// division in floating point.
        /// </summary>
        private unsafe void trackBarAdjPct_Scroll_1(object sender, System.EventArgs e)
        {
            this.globaldata->nAdjPct = this.trackBarAdjPct.Value;
            this.labelAdjPctValue.Text = "" + this.globaldata->nAdjPct;
            this.globaldata->dAdjPct = this.globaldata->nAdjPct;
            this.globaldata->dAdjPct = this.globaldata->dAdjPct/100.0;
            Msg("Test nAdjPct = " + this.globaldata->nAdjPct);
            ResetSettings();
        }

        /// <summary>
        /// Maps the checkbox to 1 or 0 in a byte flag. The other checkbox handlers use the same
        /// encoding for their own fields.
        /// </summary>
        private unsafe void checkBoxApplyRatios_CheckedChanged(object sender, System.EventArgs e)
        {
            this.globaldata->bApplyRatios = (byte)(this.checkBoxApplyRatios.Checked ? 1 : 0);
            Msg("Test bApplyRatios = " + (this.globaldata->bApplyRatios != 0));
            ResetSettings();
        }

        private unsafe void checkBoxApplyLog_CheckedChanged(object sender, System.EventArgs e)
        {
            this.globaldata->bApplyLog = (byte)(this.checkBoxApplyLog.Checked ? 1 : 0);
            Msg("Test bApplyLog = " + (this.globaldata->bApplyLog != 0));
            ResetSettings();
        }
        /// <summary>
        /// Thresholds come from sliders limited to 0–255 and are stored unchanged; the mid and high
        /// handlers below do the same for their fields.
        /// </summary>
        private unsafe void trackBarLowFreqThreshold_Scroll(object sender, System.EventArgs e)
        {
            int nNewValue = 0;
            string szValue = null;
            nNewValue = 0;
            nNewValue = this.trackBarLowFreqThreshold.Value;
            this.globaldata->nLowFreqThreshold = nNewValue;
            szValue = "" + nNewValue;
            this.labelLowFreqThresholdValue.Text = szValue;
            Msg("trackBarLowFreqThreshold    Value=" + nNewValue);
            ResetSettings();
        }

        private unsafe void trackBarMidFreqThreshold_Scroll(object sender, System.EventArgs e)
        {
            int nNewValue = 0;
            string szValue = null;
            nNewValue = 0;
            nNewValue = this.trackBarMidFreqThreshold.Value;
            this.globaldata->nMidFreqThreshold = nNewValue;
            szValue = "" + nNewValue;
            this.labelMidFreqThresholdValue.Text = szValue;
            Msg("trackBarMidFreqThreshold    Value=" + nNewValue);
            ResetSettings();
        }

        private unsafe void trackBarHiFreqThreshold_Scroll(object sender, System.EventArgs e)
        {
            int nNewValue = 0;
            string szValue = null;
            nNewValue = 0;
            nNewValue = this.trackBarHiFreqThreshold.Value;
            this.globaldata->nHiFreqThreshold = nNewValue;
            szValue = "" + nNewValue;
            this.labelHiFreqThresholdValue.Text = szValue;
            Msg("trackBarHiFreqThreshold    Value=" + nNewValue);
            ResetSettings();
        }

        private unsafe void checkBoxApplyThresholds_CheckedChanged(object sender, System.EventArgs e)
        {
            this.globaldata->bApplyThresholds = (byte)(this.checkBoxApplyThresholds.Checked ? 1 : 0);
            Msg("Test bApplyThresholds = " + (this.globaldata->bApplyThresholds != 0));
            ResetSettings();
        }

        private unsafe void checkBoxApplyLogToFreqValues_CheckedChanged(object sender, System.EventArgs e)
        {
            this.globaldata->bApplyLogToFreqValues = (byte)(this.checkBoxApplyLogToFreqValues.Checked ? 1 : 0);
            Msg("Test bApplyLogToFreqValues = " + (this.globaldata->bApplyLogToFreqValues != 0));
            ResetSettings();
        }

        private unsafe void checkBoxApplyLogToAvgFreqValues_CheckedChanged(object sender, System.EventArgs e)
        {
            this.globaldata->bApplyLogToAvgFreqValues = (byte)(this.checkBoxApplyLogToAvgFreqValues.Checked ? 1 : 0);
            Msg("Test bApplyLogToAvgFreqValues = " + (this.globaldata->bApplyLogToAvgFreqValues != 0));
            ResetSettings();
        }

        private unsafe void checkBoxIgnoreZeroValuesForAvg_CheckedChanged(object sender, System.EventArgs e)
        {
            this.globaldata->bIgnoreZeroValuesForAvg = (byte)(this.checkBoxIgnoreZeroValuesForAvg.Checked ? 1 : 0);
            Msg("Test bIgnoreZeroValuesForAvg = " + (this.globaldata->bIgnoreZeroValuesForAvg != 0));
            ResetSettings();
        }
        /// <summary>
        /// Despite the checkbox's name, its state is stored in featureClearContrast1.
        /// SetValuesFromGlobalData and the value dump read the same field back for this box.
        /// </summary>
        private unsafe void checkBoxAdjustSensitivity_CheckedChanged(object sender, System.EventArgs e)
        {
            this.globaldata->featureClearContrast1 = (byte)(this.checkBoxAdjustSensitivity.Checked ? 1 : 0);
            Msg("Test bAdjustSensitivity = " + (this.globaldata->featureClearContrast1 != 0));
            ResetSettings();
        }
        private unsafe void checkBoxAdjustThreshold_CheckedChanged(object sender, System.EventArgs e)
        {
            this.globaldata->bAdjustThreshold = (byte)(this.checkBoxAdjustThreshold.Checked ? 1 : 0);
            Msg("Test bAdjustThreshold = " + (this.globaldata->bAdjustThreshold != 0));
            ResetSettings();
        }
        /// <summary>
        /// Moves the three sensitivity sliders back to the struct's raw values and shows the
        /// caller's working sensitivities in the separate Work labels. Setting Value does not raise
        /// Scroll, so nothing is written to the struct, logged or reset. The struct values must be
        /// within 1–3000, or the assignment throws.
        /// </summary>
        public unsafe void ResetSensitivities(double dLowSens, double dMidSens, double dHiSens)
        {
            this.trackBarLowFreqSensitivity.Value = this.globaldata->nDb15Sensitivity;
            this.labelLowFreqSensitivityValueWork.Text = "" + dLowSens;
            this.trackBarMidFreqSensitivity.Value = this.globaldata->nDb15SensitivityMid;
            this.labelMidFreqSensitivityValueWork.Text = "" + dMidSens;
            this.trackBarHiFreqSensitivity.Value = this.globaldata->nDb15SensitivityHi;
            this.labelHiFreqSensitivityValueWork.Text = "" + dHiSens;
        }

        private void trackBarCirclesNumLines_Scroll(object sender, System.EventArgs e)
        {

        }

        private void trackBarPenWidth_Scroll(object sender, System.EventArgs e)
        {

        }

        private void trackBarCirclesChangeSeconds_Scroll(object sender, System.EventArgs e)
        {

        }

        private void checkBoxCirclesChange_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        private void trackBarCardinalPenWidth_Scroll(object sender, System.EventArgs e)
        {

        }

        private void trackBarCardinalFalloff_Scroll(object sender, System.EventArgs e)
        {

        }

        private void tabPage1_Click(object sender, System.EventArgs e)
        {

        }

        private void trackBarCardinalTension_Scroll(object sender, System.EventArgs e)
        {

        }

        private void checkBoxCardinal_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        private void trackBarCircles3PenWidth_Scroll(object sender, System.EventArgs e)
        {

        }

        private void trackBarCircles3Falloff_Scroll(object sender, System.EventArgs e)
        {

        }

        private void trackBarPacManFalloff_Scroll(object sender, System.EventArgs e)
        {

        }

        private void trackBarCirclesFalloff_Scroll(object sender, System.EventArgs e)
        {

        }

        private void trackBar3BarsFalloff_Scroll(object sender, System.EventArgs e)
        {

        }

        private void trackBarTrinocularsSolidFalloff_Scroll(object sender, System.EventArgs e)
        {

        }

        private void trackBarFadeInOut_Scroll(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Writes the byte flag through gd but logs it through globaldata. This handler, like the
        /// compensation slider below, depends on both pointers being set.
        /// </summary>
        private unsafe void checkBoxHiFreqCompensation_CheckedChanged(object sender, System.EventArgs e)
        {
            this.gd->bHiFreqCompensation = (byte)(this.checkBoxHiFreqCompensation.Checked ? 1 : 0);
            Msg("bHiFreqCompensation  = " + (this.globaldata->bHiFreqCompensation != 0));
            ResetSettings();
        }

        /// <summary>
        /// Stores the slider value (10–1000, initially 120) in nHiFreqCompensation through gd,
        /// shows it, logs it and requests a reset.
        /// </summary>
        private unsafe void trackBarHiFreqCompensation_Scroll(object sender, System.EventArgs e)
        {
            this.gd->nHiFreqCompensation = this.trackBarHiFreqCompensation.Value;
            this.labelHiFreqCompensationValue.Text = "" + this.gd->nHiFreqCompensation;
            Msg("nHiFreqCompensation  = " + this.globaldata->nHiFreqCompensation);
            ResetSettings();
        }

        private void trackBarAnalyzer2PenWidth_Scroll(object sender, System.EventArgs e)
        {

        }

        private void gloplugconfig_Load(object sender, System.EventArgs e)
        {

        }

    }
}
