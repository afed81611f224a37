namespace gloplug
{
	partial class TrinocularsDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDownFalloff = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFalloff)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(31, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Falloff";
			// 
			// numericUpDownFalloff
			// 
			this.numericUpDownFalloff.Location = new System.Drawing.Point(81, 12);
			this.numericUpDownFalloff.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownFalloff.Name = "numericUpDownFalloff";
			this.numericUpDownFalloff.Size = new System.Drawing.Size(47, 20);
			this.numericUpDownFalloff.TabIndex = 1;
			this.numericUpDownFalloff.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownFalloff.ValueChanged += new System.EventHandler(this.numericUpDownTrinoculars_ValueChanged);
			// 
			// TrinocularsDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(223, 46);
			this.Controls.Add(this.numericUpDownFalloff);
			this.Controls.Add(this.label1);
			this.Name = "TrinocularsDialog";
			this.Text = "Trinoculars Setting";
			this.Load += new System.EventHandler(this.TrinocularsDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFalloff)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDownFalloff;
	}
}
