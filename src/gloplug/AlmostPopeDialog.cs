/*
 * Edits the pen width, tension and falloff kept in the shared myglobals block that globaldata
 * points to, which must be set before values are loaded or the form is disposed.
 * SetValuesFromGlobalData fills the controls, and each control's ValueChanged then writes all
 * three back.
 */
using System;
using System.Windows.Forms;

namespace gloplug
{
	public unsafe partial class AlmostPopeDialog : Form
	{
		public myglobals *globaldata;
		public myglobals *gd;
		public bool bDoNotResetSettings;

		public AlmostPopeDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Called from Dispose: clearing bAlmostapopedlg marks the dialog as closed before the
		/// designer components are released.
		/// </summary>
		unsafe private void InitGlobalData()
		{
			globaldata->bAlmostapopedlg = 0;

			if ((this.components != null)) this.components.Dispose();
		}

		unsafe public void SetValuesFromGlobalData()
		{
			// Keeps the ValueChanged raised by the assignments below from writing back.
			bDoNotResetSettings = true;

			numericUpDownPenWidth.Value = globaldata->nCardinalPenWidth;
			numericUpDownTension.Value = globaldata->nCardinalTension;
			// NumericUpDown only accepts 1..200 here, so a stored 0 shows as 1 and 350 as 200. The
			// stored value stays as it was until any control is edited.
			numericUpDownFalloff.Value = Math.Max(numericUpDownFalloff.Minimum, Math.Min(numericUpDownFalloff.Maximum, globaldata->nCardinalFalloff));

			bDoNotResetSettings = false;
		}

		unsafe public void SetGlobalDataFromValues()
		{
			if (bDoNotResetSettings)
				return;

			globaldata->nCardinalPenWidth = (int)numericUpDownPenWidth.Value;
			globaldata->nCardinalTension = (int)numericUpDownTension.Value;
			globaldata->nCardinalFalloff = (int)numericUpDownFalloff.Value;
		}

		private void numericUpDownPenWidth_ValueChanged(object sender, EventArgs e)
		{
			SetGlobalDataFromValues();
		}

		private void numericUpDownTension_ValueChanged(object sender, EventArgs e)
		{
			SetGlobalDataFromValues();
		}

		private void numericUpDownFalloff_ValueChanged(object sender, EventArgs e)
		{
			SetGlobalDataFromValues();
		}
	}
}
