/*
 * The form that the host shows for one account: captioned with the account's code, it holds the
 * working form inside itself.
 */
using System.Drawing;
using System.Windows.Forms;
using Plugins;

namespace Obsalin
{
	public class FrmTemplate : Form
	{
		private readonly dynamic frmMenu;

		public FrmTemplate(Account account, dynamic frmMenu, FrmAvBy frmPlugin)
		{
			this.frmMenu = frmMenu;
			InitializeComponent();
			Text = account.Code;
			frmPlugin.TopLevel = false;
			frmPlugin.FormBorderStyle = FormBorderStyle.None;
			frmPlugin.Dock = DockStyle.Fill;
			Controls.Add(frmPlugin);
			frmPlugin.Show();
		}

		private void InitializeComponent()
		{
			ClientSize = new Size(800, 500);
		}
	}
}
