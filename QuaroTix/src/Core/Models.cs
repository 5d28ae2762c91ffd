using System.Collections.Generic;

namespace Core
{
	/// <summary>
	/// A choice of a form or wall list: its id and label.
	/// </summary>
	public class FormAnswer
	{
		public int Id { get; set; }
		public string Answer { get; set; }
	}

	public class FormQuestion
	{
		public int Id { get; set; }
		public string Question { get; set; }
		public List<FormAnswer> Answers { get; set; }
	}

	/// <summary>
	/// The user's options sent with the garbage types: the category name.
	/// </summary>
	public class Options
	{
		public string Category { get; set; }
	}

	public class GarbageTypeMode
	{
		/// <summary>
		/// Collection days, 0 = Monday.
		/// </summary>
		public List<int> Days { get; set; }
	}

	public class GarbageType
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public string Color { get; set; }
		public GarbageTypeMode Mode { get; set; }

		public string ColorWithSharp
		{
			get { return "#" + Color; }
		}
	}

	/// <summary>
	/// A garbage type in the calendar: its days and, where not every week, the weeks of the month.
	/// </summary>
	public class CalendarGarbageType
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public string Color { get; set; }
		public List<int> Days { get; set; }
		public List<int> Weeks { get; set; }

		public string ColorWithSharp
		{
			get { return "#" + Color; }
		}
	}

	/// <summary>
	/// A dictionary item: where it goes (GtName) and the ids of its garbage types.
	/// </summary>
	public class Garbage
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public string GtName { get; set; }
		public string Image { get; set; }
		public string Description { get; set; }
		public List<int> GarbageTypeList { get; set; }

		/// <summary>
		/// The empty row a filtered list shows when nothing matches.
		/// </summary>
		public static Garbage CreateVoidGarbage()
		{
			return new Garbage { Name = "", GtName = "", GarbageTypeList = new List<int>() };
		}
	}

	public class EcoAdvice
	{
		public int Id { get; set; }
		public string Advice { get; set; }
		public bool Linked { get; set; }
		public string Url { get; set; }
		public string Img { get; set; }

		public string GetImageURL()
		{
			return Config.ECO_ADVICE_IMG_URL + Img;
		}
	}

	public class Game
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public string Url { get; set; }
		public string Img { get; set; }

		public string ImageURL()
		{
			return Config.GAME_IMG_URL + Img;
		}
	}
}
