/*
 * Starts the main window and checks its title, its visibility and the names of its eight top-level
 * menus, in order.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace gloplug.Tests
{
	public class StartTests
	{
		[Fact]
		public void MainWindowComesUpWithItsMenus()
		{
			Gui.Run(() =>
			{
				Form1 form = Gui.Start();
				Assert.Equal("GloPlug", form.Text);
				Assert.True(form.Visible);
				MenuStrip menu = form.Controls.OfType<MenuStrip>().Single();
				// Ampersands mark access keys in menu text, so stripping them lets "&File" match
				// "File".
				Assert.Equal(new[] { "File", "Edit", "Start", "Stop", "Pause", "Test", "Visualization", "Help" },
					menu.Items.Cast<ToolStripItem>().Select(i => i.Text.Replace("&", "")).ToArray());
				form.Close();
			});
		}
	}
}
