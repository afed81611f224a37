/*
 * Edits the Circles line count, pen width and falloff in the shared myglobals block behind
 * globaldata, which must be set first. SetValuesFromGlobalData loads the controls without writing
 * back, each ValueChanged rewrites all three settings, and disposing clears bCirclesdlg.
 */
using System;
using System.Windows.Forms;

namespace gloplug
{
	public unsafe partial class CirclesDialog : Form
	{
		public myglobals *globaldata;
		public myglobals *gd;
		public bool bDoNotResetSettings;

		public CirclesDialog()
		{
			InitializeComponent();
		}

		unsafe private void InitGlobalData()
		{
			globaldata->bCirclesdlg = 0;

			if ((this.components != null)) this.components.Dispose();
		}

		unsafe public void SetValuesFromGlobalData()
		{
			// Keeps the ValueChanged raised by the assignments below from writing back.
			bDoNotResetSettings = true;

			numericUpDownLines.Value = globaldata->nCirclesNumLines;
			numericUpDownPenWidth.Value = globaldata->nPenWidth;
			// The falloff is clamped because NumericUpDown rejects values outside 1..200. A stored
			// 250 shows as 200 and is only saved as 200 once a control changes.
			numericUpDownFalloff.Value = Math.Max(numericUpDownFalloff.Minimum, Math.Min(numericUpDownFalloff.Maximum, globaldata->nCirclesFalloff));

			bDoNotResetSettings = false;
		}

		unsafe public void SetGlobalDataFromValues()
		{
			if (bDoNotResetSettings)
				return;

			// A change to any one control stores the current value of every control.
			globaldata->nCirclesNumLines = (int)numericUpDownLines.Value;
			globaldata->nPenWidth = (int)numericUpDownPenWidth.Value;
			globaldata->nCirclesFalloff = (int)numericUpDownFalloff.Value;
		}

		private void numericUpDownLines_ValueChanged(object sender, EventArgs e)
		{
			SetGlobalDataFromValues();
		}

		private void numericUpDownPenWidth_ValueChanged(object sender, EventArgs e)
		{
			SetGlobalDataFromValues();
		}

		private void numericUpDownFalloff_ValueChanged(object sender, EventArgs e)
		{
			SetGlobalDataFromValues();
		}
	}
}
