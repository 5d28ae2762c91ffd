/*
 * Response holding a page of wall list entries from its Data array; ToString prints the list's
 * type name, not its entries.
 */
using System.Collections.Generic;

using Core;
using Newtonsoft.Json;

namespace Core
{
	public class WallItemListParsed : Parsed
	{
		[JsonProperty(PropertyName = "Data")]
		public List<WallListItem> WallList { get; set; }

		public override string ToString()
		{
			return string.Format("[WallItemListParsed: WallList={0}]", WallList);
		}
	}
}
