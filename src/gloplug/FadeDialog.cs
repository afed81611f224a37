/*
 * A small form that edits the fade falloff integer held in a shared unmanaged struct reached
 * through the globaldata pointer. SetValuesFromGlobalData loads the stored value into the spinner,
 * and every later spinner change writes straight back. globaldata must be assigned before either
 * runs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace gloplug
{
    public class FadeDialog : System.Windows.Forms.Form
    {
        public unsafe myglobals* globaldata, gd;
        /// <summary>
        /// Set while loading so the ValueChanged write-back is skipped.
        /// </summary>
        public bool bDoNotResetSettings;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownFade;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public FadeDialog()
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
            if( disposing )
            {
        // Clears the open-dialog flag in the shared struct, only when disposing is true.
        unsafe { globaldata->bFadeInOutdlg = 0; }
                if(components != null)
                {
                    components.Dispose();
                }
            }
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
            this.numericUpDownFade = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFade)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Falloff";
            // 
            // numericUpDownFade
            // 
            this.numericUpDownFade.Location = new System.Drawing.Point(12, 23);
            this.numericUpDownFade.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownFade.Name = "numericUpDownFade";
            this.numericUpDownFade.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownFade.TabIndex = 1;
            this.numericUpDownFade.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownFade.ValueChanged += new System.EventHandler(this.numericUpDownFade_ValueChanged);
            // 
            // FadeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(269, 55);
            this.Controls.Add(this.numericUpDownFade);
            this.Controls.Add(this.label1);
            this.Name = "FadeDialog";
            this.Text = "Fade In and Out Setting";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFade)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public void SetValuesFromGlobalData()
        {
            // Setting Value raises ValueChanged. Without this flag, a stored 250 would be shown as
            // 100 and then written back as 100, overwriting the 250.
            bDoNotResetSettings = true;
            // A stored int outside 1 to 100 is shown at the nearer end.
            unsafe { numericUpDownFade.Value = Math.Max(numericUpDownFade.Minimum, Math.Min(numericUpDownFade.Maximum, globaldata->nFadeInOutFalloff)); }
            bDoNotResetSettings = false;
        }

        public void SetGlobalDataFromValues()
        {
            if (bDoNotResetSettings) 
        return;
            // Same field that SetValuesFromGlobalData reads.
            unsafe { globaldata->nFadeInOutFalloff = (int)numericUpDownFade.Value; }
        }

        private void numericUpDownFade_ValueChanged(object sender, EventArgs e)
        {
            // No confirm step: each spin is stored at once.
            SetGlobalDataFromValues();
        }
    }
}
