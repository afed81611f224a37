/*
 * Edits the better analyzer's bars per low range and falloff in the shared myglobals block behind
 * globaldata, which must be set before use. Loading is guarded by bDoNotResetSettings, and
 * afterwards any control change writes both values back.
 */
using System;
using System.Windows.Forms;

namespace gloplug
{
	public unsafe partial class BetterAnalyzer : Form
	{
		public myglobals *globaldata;
		public myglobals *gd;
		public bool bDoNotResetSettings;

		public BetterAnalyzer()
		{
			InitializeComponent();
		}

		unsafe private void InitGlobalData()
		{
			globaldata->bAnalyzerdlg = 0;

			if ((this.components != null)) this.components.Dispose();
		}

		unsafe public void SetValuesFromGlobalData()
		{
			// Keeps the ValueChanged raised by the assignments below from writing back.
			bDoNotResetSettings = true;

			numericUpDownBars.Value = globaldata->nAnalyzer2BarsPerLowRange;
			// Only the falloff is clamped to the control's 1..200 range. A stored 0 shows as 1 but
			// stays 0 in globaldata until the user changes a control.
			numericUpDownFalloff.Value = Math.Max(numericUpDownFalloff.Minimum, Math.Min(numericUpDownFalloff.Maximum, globaldata->nBetterAnalyzerFalloff));

			bDoNotResetSettings = false;
		}

		unsafe public void SetGlobalDataFromValues()
		{
			if (bDoNotResetSettings)
				return;

			globaldata->nAnalyzer2BarsPerLowRange = (int)numericUpDownBars.Value;
			globaldata->nBetterAnalyzerFalloff = (int)numericUpDownFalloff.Value;
		}

		private void numericUpDownBars_ValueChanged(object sender, EventArgs e)
		{
			SetGlobalDataFromValues();
		}

		private void numericUpDownFalloff_ValueChanged(object sender, EventArgs e)
		{
			SetGlobalDataFromValues();
		}
	}
}
