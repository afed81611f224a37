using System;
using System.Windows.Forms;

namespace gloplug
{
	public unsafe partial class TrinocularsDialog : Form
	{
		public myglobals    *globaldata;
		public myglobals    *gd;
		public bool bDoNotResetSettings;

		public TrinocularsDialog()
		{
			InitializeComponent();
		}

		unsafe private void InitGlobalData()
		{
			globaldata->bTrinodlg = 0;

			if ((this.components != null)) this.components.Dispose();
		}

		private void TrinocularsDialog_Load(object sender, EventArgs e)
		{

		}

		unsafe public void SetValuesFromGlobalData()
		{
			// Blocks the write-back from the ValueChanged this load raises.
			bDoNotResetSettings = true;

			decimal temp0 = globaldata->nTrinocularsSolidFalloff;
			// No Maximum is set, so the control keeps its default of 100; a stored falloff outside
			// 1 to 100 is shown at the nearer end and stays stored until the user changes it.
			numericUpDownFalloff.Value = Math.Max(numericUpDownFalloff.Minimum, Math.Min(numericUpDownFalloff.Maximum, temp0));

			bDoNotResetSettings = false;
		}

		unsafe public void SetGlobalDataFromValues()
		{
			if (bDoNotResetSettings)
				return;

			decimal temp0 = numericUpDownFalloff.Value;
			globaldata->nTrinocularsSolidFalloff = (int)temp0;
		}

		private void numericUpDownTrinoculars_ValueChanged(object sender, EventArgs e)
		{
			SetGlobalDataFromValues();
		}
	}
}
