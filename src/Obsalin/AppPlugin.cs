/*
 * Ties one account to its forms: the working form is built first so the template form can hold it,
 * and Stop, Start and ResetCount all act on the working form.
 */
using System.Threading.Tasks;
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
			FrmPlugin = new FrmAvBy(account, frmMenu);
			FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
		}

		public string Name()
		{
			// The name is the account code, a separator from SERT, then the account id.
			return Account.Code + Module1.SERT("蒴", 1350599833) + Account.Id;
		}

		public FrmTemplate PluginForm()
		{
			return FrmTemplate;
		}

		public void Stop()
		{
			FrmPlugin.Close();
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
