/*
 * Edits the PacMan falloff in a shared myglobals struct reached through the globaldata pointer.
 * SetValuesFromGlobalData loads the stored value into the spin box with bDoNotResetSettings
 * raised, so the ValueChanged handler skips writing it back. Later user edits flow through
 * SetGlobalDataFromValues into nPacManFalloff.
 */
using System;
using System.Windows.Forms;

namespace gloplug
{
	public unsafe partial class PacManDialog : Form
	{
		public myglobals *globaldata;
		public myglobals *gd;
		public bool bDoNotResetSettings;

		public PacManDialog()
		{
			InitializeComponent();
		}

		unsafe private void InitGlobalData()
		{
			// Dispose calls this, so globaldata must still point to valid memory when the form is
			// disposed.
			globaldata->bPacmandlg = 0;

			if ((this.components != null)) this.components.Dispose();
		}

		private void PacManDialog_Load(object sender, EventArgs e)
		{

		}

		unsafe public void SetValuesFromGlobalData()
		{
			bDoNotResetSettings = true;

			decimal temp0 = (decimal)globaldata->nPacManFalloff;
			// A stored falloff outside 1 to 200 is shown at the nearer end.
			numericUpDownFalloff.Value = Math.Max(numericUpDownFalloff.Minimum, Math.Min(numericUpDownFalloff.Maximum, temp0));

			bDoNotResetSettings = false;
		}

		unsafe public void SetGlobalDataFromValues()
		{
			if (bDoNotResetSettings)
				return;

			decimal temp0 = numericUpDownFalloff.Value;
			globaldata->nPacManFalloff = (int)temp0;
		}

		private void numericUpDownFalloff_ValueChanged(object sender, EventArgs e)
		{
			SetGlobalDataFromValues();
		}
	}
}
