/*
 * Edits the 3 Bars falloff in a shared myglobals struct reached through the globaldata pointer.
 * SetValuesFromGlobalData loads n3BarsFalloff into the spin box with bDoNotResetSettings raised,
 * so the ValueChanged handler skips writing it back. User edits flow through
 * SetGlobalDataFromValues.
 */
using System;
using System.Windows.Forms;

namespace gloplug
{
	public unsafe partial class ThreeBarsDialog : Form
	{
		public myglobals    *globaldata;
		public myglobals    *gd;
		public bool bDoNotResetSettings;

		public ThreeBarsDialog()
		{
			InitializeComponent();
		}

		unsafe private void InitGlobalData()
		{
			globaldata->bThreebarsdlg = 0;

			if ((this.components != null)) this.components.Dispose();
		}

		private void ThreeBarsDialog_Load(object sender, EventArgs e)
		{

		}

		unsafe public void SetValuesFromGlobalData()
		{
			bDoNotResetSettings = true;

			decimal temp0 = globaldata->n3BarsFalloff;
			// A stored falloff outside the control's 1 to 200 range is shown at the nearer end.
			numericUpDownFalloff.Value = Math.Max(numericUpDownFalloff.Minimum, Math.Min(numericUpDownFalloff.Maximum, temp0));

			bDoNotResetSettings = false;
		}

		unsafe public void SetGlobalDataFromValues()
		{
			if (bDoNotResetSettings)
				return;

			decimal temp0 = numericUpDownFalloff.Value;
			globaldata->n3BarsFalloff = (int)temp0;
			// Set only on a user edit, never while SetValuesFromGlobalData is loading the control.
			globaldata->t3bars_falloff_changed = 1;
		}

		private void numericUpDownFalloff_ValueChanged(object sender, EventArgs e)
		{
			SetGlobalDataFromValues();
		}
	}
}
