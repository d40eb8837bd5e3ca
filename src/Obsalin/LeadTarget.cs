/*
 * An ad to visit, as a filter page lists it: its id, its address and the id of its seller.
 */
namespace Obsalin
{
	public class LeadTarget
	{
		public string Id { get; set; }

		public string Url { get; set; }

		public int UserId { get; set; }
	}
}
