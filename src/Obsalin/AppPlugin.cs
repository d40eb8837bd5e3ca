/*
 * Ties one account to its forms: the working form is built first so the template form can hold it,
 * and Stop, Start and ResetCount all act on the working form.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using Plugins;

namespace Obsalin
{
	public class AppPlugin : IPlugin2
	{
		public readonly Account Account;

		public readonly FrmAvBy FrmPlugin;

		public readonly FrmTemplate FrmTemplate;

		public AppPlugin(Account account, object frmMenu)
		{
			Account = account;
			FrmPlugin = new FrmAvBy(account, (dynamic)frmMenu);
			FrmTemplate = new FrmTemplate(account, (dynamic)frmMenu, FrmPlugin);
		}

		public string Name()
		{
			string text = Account.Code;
			// The name is the account code, a separator from SERT, then the account id.
			return text + global::Module1.SERT("蒴", 1350599833) + Account.Id;
		}

		public FrmTemplate PluginForm()
		{
			return FrmTemplate;
		}

		public void Stop()
		{
			((Form)FrmPlugin).Close();
		}

		public void ResetCount()
		{
			FrmPlugin.ResetCount();
		}

		public async Task Start()
		{
			FrmPlugin.Start();
		}
	}
}
