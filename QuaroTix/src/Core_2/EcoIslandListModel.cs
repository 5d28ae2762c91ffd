/*
 * Shapes for the eco-island list reply: a data object holding a deliveries list, with each entry's
 * fields kept as plain strings.
 */
using System.Collections.Generic;

namespace Core_2
{
	//Infos
	public class EcoIslandInformation
	{
		public string quantity { get; set; }
		public string address { get; set; }
		public string town { get; set; }
		public string points { get; set; }
		public string delivery_date { get; set; }
		public string description { get; set; }
	}

	//Answer	
	public class EcoIslandListData
	{
		public List<EcoIslandInformation> deliveries { get; set; }
	}
}
