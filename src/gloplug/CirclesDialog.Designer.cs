namespace gloplug
{
	partial class CirclesDialog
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
			this.numericUpDownLines = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDownPenWidth = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDownFalloff = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLines)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPenWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFalloff)).BeginInit();
			this.SuspendLayout();
			// 
			// label0
			// 
			this.label0.AutoSize = true;
			this.label0.Location = new System.Drawing.Point(12, 12);
			this.label0.Name = "label0";
			this.label0.TabIndex = 0;
			this.label0.Text = "Lines";
			// 
			// numericUpDownLines
			// 
			this.numericUpDownLines.Location = new System.Drawing.Point(130, 10);
			this.numericUpDownLines.Maximum = 50;
			this.numericUpDownLines.Minimum = 1;
			this.numericUpDownLines.Name = "numericUpDownLines";
			this.numericUpDownLines.Size = new System.Drawing.Size(60, 20);
			this.numericUpDownLines.TabIndex = 1;
			this.numericUpDownLines.Value = 1;
			this.numericUpDownLines.ValueChanged += new System.EventHandler(this.numericUpDownLines_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 40);
			this.label1.Name = "label1";
			this.label1.TabIndex = 2;
			this.label1.Text = "Pen Width";
			// 
			// numericUpDownPenWidth
			// 
			this.numericUpDownPenWidth.Location = new System.Drawing.Point(130, 38);
			this.numericUpDownPenWidth.Maximum = 50;
			this.numericUpDownPenWidth.Minimum = 1;
			this.numericUpDownPenWidth.Name = "numericUpDownPenWidth";
			this.numericUpDownPenWidth.Size = new System.Drawing.Size(60, 20);
			this.numericUpDownPenWidth.TabIndex = 3;
			this.numericUpDownPenWidth.Value = 1;
			this.numericUpDownPenWidth.ValueChanged += new System.EventHandler(this.numericUpDownPenWidth_ValueChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 68);
			this.label2.Name = "label2";
			this.label2.TabIndex = 4;
			this.label2.Text = "Falloff";
			// 
			// numericUpDownFalloff
			// 
			this.numericUpDownFalloff.Location = new System.Drawing.Point(130, 66);
			this.numericUpDownFalloff.Maximum = 200;
			this.numericUpDownFalloff.Minimum = 1;
			this.numericUpDownFalloff.Name = "numericUpDownFalloff";
			this.numericUpDownFalloff.Size = new System.Drawing.Size(60, 20);
			this.numericUpDownFalloff.TabIndex = 5;
			this.numericUpDownFalloff.Value = 1;
			this.numericUpDownFalloff.ValueChanged += new System.EventHandler(this.numericUpDownFalloff_ValueChanged);
			// 
			// CirclesDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(210, 96);
			this.Controls.Add(this.numericUpDownLines);
			this.Controls.Add(this.label0);
			this.Controls.Add(this.numericUpDownPenWidth);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.numericUpDownFalloff);
			this.Controls.Add(this.label2);
			this.Name = "CirclesDialog";
			this.Text = "Circles Settings";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLines)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPenWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFalloff)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label0;
		private System.Windows.Forms.NumericUpDown numericUpDownLines;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDownPenWidth;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numericUpDownFalloff;
	}
}
