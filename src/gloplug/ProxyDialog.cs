/*
 * A fixed-size form with one message label and a Close button that is also its AcceptButton, so
 * pressing Enter does the same as clicking Close. There is no other logic.
 */
using System;
using System.Windows.Forms;

namespace gloplug
{
	/// <summary>
	/// Shown, modal, while GloPlug draws in the Media Player Now Playing window; closing it ends
	/// that mode.
	/// </summary>
	public class ProxyDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonClose;

		public ProxyDialog()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Size = new System.Drawing.Size(260, 40);
			this.label1.Text = "GloPlug is drawing in the Media Player Now Playing window.  Close this to draw here again.";
			this.buttonClose.Location = new System.Drawing.Point(100, 60);
			this.buttonClose.Text = "Close";
			// A button with a DialogResult closes a form shown with ShowDialog and hands OK back
			// to the caller, so no Click handler is needed.
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ClientSize = new System.Drawing.Size(284, 95);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonClose);
			this.AcceptButton = this.buttonClose;
			this.Name = "ProxyDialog";
			this.Text = "GloPlug";
		}
	}
}
