/*
 * Stand-in for the host program's contract assembly: the plug-in interface that the host calls and
 * the account that it hands to a plug-in, with only the members that the plug-in uses.
 */
using System.Threading.Tasks;

namespace Plugins
{
	public interface IPlugin2
	{
		string Name();

		Task Start();

		void Stop();

		void ResetCount();
	}

	public class Account
	{
		public string Code { get; set; }

		public int Id { get; set; }
	}
}
