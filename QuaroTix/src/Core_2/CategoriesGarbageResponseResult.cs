/*
 * Data shapes for the garbage-categories reply: the result wraps a data block holding a list of
 * categories, each with an Id and a Name.
 */
using System.Collections.Generic;

namespace Core_2
{
	public class CategoryGarbageModel {
		public string Id {
			get;
			set;
		}
		public string Name {
			get;
			set;
		}
	}

	public class CategoriesGarbageResponseData
	{
		public List <CategoryGarbageModel> Categories {
			get;
			set;
		}
	}

	public class CategoriesGarbageResponseResult:ResponseResult
	{
		public CategoriesGarbageResponseData data {
			get;
			set;
		}
	}

}
