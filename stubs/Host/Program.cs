/*
 * Stand-in for the lead-collection host program: "Host.exe CODE ID" loads the plug-in for one
 * account, shows its form and runs a small menu whose Start, Stop and Reset buttons call it.
 */
using System;
using System.Windows.Forms;
using Obsalin;
using Plugins;

namespace Host
{
	public static class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			Account account = new Account { Code = args[0], Id = int.Parse(args[1]) };
			Form menu = new Form { Width = 320, Height = 90 };
			IPlugin2 plugin = new AppPlugin(account, menu);
			menu.Text = plugin.Name();
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill };
			buttons.Controls.Add(MakeButton("Start", () => plugin.Start()));
			buttons.Controls.Add(MakeButton("Stop", plugin.Stop));
			buttons.Controls.Add(MakeButton("Reset", plugin.ResetCount));
			menu.Controls.Add(buttons);
			((dynamic)plugin).PluginForm().Show();
			Application.Run(menu);
		}

		private static Button MakeButton(string text, Action click)
		{
			Button button = new Button { Text = text };
			button.Click += (sender, e) => click();
			return button;
		}
	}
}
