// Stand-in for Microcharts and Microcharts.Forms: chart models holding their entries and a view
// that shows the chart it is given.
using System.Collections.Generic;
using SkiaSharp;
using Xamarin.Forms;

namespace Microcharts
{
	public class Entry
	{
		public Entry(float value)
		{
			Value = value;
		}

		public float Value { get; }
		public string Label { get; set; }
		public string ValueLabel { get; set; }
		public SKColor Color { get; set; }
	}

	public abstract class Chart
	{
		public IEnumerable<Entry> Entries { get; set; }
		public SKColor BackgroundColor { get; set; }
		public float LabelTextSize { get; set; }
	}

	public class DonutChart : Chart
	{
	}

	public class LineChart : Chart
	{
	}
}

namespace Microcharts.Forms
{
	public class ChartView : View
	{
		public static readonly BindableProperty ChartProperty = BindableProperty.Create(nameof(Chart), typeof(Chart), typeof(ChartView));

		public Chart Chart
		{
			get { return (Chart)GetValue(ChartProperty); }
			set { SetValue(ChartProperty, value); }
		}
	}
}
