namespace gloplug
{
	partial class BetterAnalyzer
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used; the dialog's open flag is cleared so the menu can
		/// open it again.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				try {
					InitGlobalData();
				} finally {
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.label0 = new System.Windows.Forms.Label();
			this.numericUpDownBars = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDownFalloff = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBars)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFalloff)).BeginInit();
			this.SuspendLayout();
			// 
			// label0
			// 
			this.label0.AutoSize = true;
			this.label0.Location = new System.Drawing.Point(12, 12);
			this.label0.Name = "label0";
			this.label0.TabIndex = 0;
			this.label0.Text = "Bars per Low Range";
			// 
			// numericUpDownBars
			// 
			this.numericUpDownBars.Location = new System.Drawing.Point(130, 10);
			this.numericUpDownBars.Maximum = 14;
			this.numericUpDownBars.Minimum = 1;
			this.numericUpDownBars.Name = "numericUpDownBars";
			this.numericUpDownBars.Size = new System.Drawing.Size(60, 20);
			this.numericUpDownBars.TabIndex = 1;
			this.numericUpDownBars.Value = 1;
			this.numericUpDownBars.ValueChanged += new System.EventHandler(this.numericUpDownBars_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 40);
			this.label1.Name = "label1";
			this.label1.TabIndex = 2;
			this.label1.Text = "Falloff";
			// 
			// numericUpDownFalloff
			// 
			this.numericUpDownFalloff.Location = new System.Drawing.Point(130, 38);
			this.numericUpDownFalloff.Maximum = 200;
			this.numericUpDownFalloff.Minimum = 1;
			this.numericUpDownFalloff.Name = "numericUpDownFalloff";
			this.numericUpDownFalloff.Size = new System.Drawing.Size(60, 20);
			this.numericUpDownFalloff.TabIndex = 3;
			this.numericUpDownFalloff.Value = 1;
			this.numericUpDownFalloff.ValueChanged += new System.EventHandler(this.numericUpDownFalloff_ValueChanged);
			// 
			// BetterAnalyzer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(210, 68);
			this.Controls.Add(this.numericUpDownBars);
			this.Controls.Add(this.label0);
			this.Controls.Add(this.numericUpDownFalloff);
			this.Controls.Add(this.label1);
			this.Name = "BetterAnalyzer";
			this.Text = "Better Analyzer Settings";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBars)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFalloff)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label0;
		private System.Windows.Forms.NumericUpDown numericUpDownBars;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDownFalloff;
	}
}
