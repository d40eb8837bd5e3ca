/*
 * Wraps a marketplace user record, whose details sit only in the data property.
 */
namespace Obsalin
{
	public class OlxUser
	{
		public OlxUserData data { get; set; }

		public OlxUser()
		{
		}
	}
}
