using System;
using System.Windows.Forms;

namespace gloplug
{
	/// <summary>
	/// Help | About: a list of lines, the version and the build dates of the parts.
	/// </summary>
	public class GloPlugHelp : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox listBoxMessages;

		public GloPlugHelp()
		{
			this.listBoxMessages = new System.Windows.Forms.ListBox();
			this.listBoxMessages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBoxMessages.Name = "listBoxMessages";
			this.ClientSize = new System.Drawing.Size(560, 160);
			this.Controls.Add(this.listBoxMessages);
			this.Name = "GloPlugHelp";
			this.Text = "About GloPlug";
		}

		public void Msg(string szMessage)
		{
			listBoxMessages.Items.Add(szMessage);
		}
	}
}
