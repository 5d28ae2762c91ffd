/*
 * Deserialization shapes for the auto-distributor list reply: a result wraps a data object holding
 * a containers list of string-only records, and IsEmpty reports whether that list has any entries.
 */
using Core_2;
using System.Collections.Generic;

namespace Core_2
{
	/// <summary>
	/// Auto distributor information details.
	/// </summary>
	public class AutoDistributorInformation
	{
		public string title { get; set; }

		public string address { get; set; }

		public string town { get; set; }

		public string take_date { get; set; }

		public string id_consumer { get; set; }

		public string description { get; set; }

		public string quantity { get; set; }
	}

	public class AutoDistributorData
	{
		public List<AutoDistributorInformation> containers { get; set; }
	}

	/// <summary>
	/// Auto distributor list response result.
	/// </summary>
	public class AutoDistributorListResponseResult : ResponseResult
	{
		/// <summary>
		/// True when containers is null or has no items; data itself must already be set, since it
		/// is read without a check.
		/// </summary>
		public bool IsEmpty { get { return (data.containers == null || data.containers.Count == 0); } }

		public AutoDistributorData data { get; set; }
	}
}
