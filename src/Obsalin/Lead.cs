/*
 * A kept seller: the seller's id, name, phone and city, and the ad where the seller was first met.
 */
namespace Obsalin
{
	public class Lead
	{
		public int Id { get; set; }

		public string Name { get; set; }

		public string Phone { get; set; }

		public string City { get; set; }

		public string Url { get; set; }
	}
}
