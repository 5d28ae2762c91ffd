/*
 * Holds the bindable state of one weekday box. Its background and text colours are derived from
 * ColorHex and Active, so setting either of those also raises change notices for both derived
 * colours. An active box is filled with the colour and has white text; an inactive one is
 * transparent with text in the colour.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace Norratia.Forms
{
	/// <summary>
	/// One weekday box: its letter, its side, and the garbage colour filling it when Active.
	/// </summary>
	public class GarbageTypeDayModelView : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		string m_LabelText;
		double m_SideSize;
		/// <summary>
		/// Starts white, so an inactive box whose colour was never set shows white text on a
		/// transparent background.
		/// </summary>
		string m_ColorHex = "#ffffff";
		bool m_Active;

		public string LabelText { get { return m_LabelText; } set { m_LabelText = value; OnPropertyChanged(); } }

		public double SideSize { get { return m_SideSize; } set { m_SideSize = value; OnPropertyChanged(); } }

		public string ColorHex
		{
			get { return m_ColorHex; }
			// The two derived colours have no setters of their own, so they are announced here, or
			// bound views would keep the old colours.
			set { m_ColorHex = value; OnPropertyChanged(); OnPropertyChanged(nameof(BackgroundColor)); OnPropertyChanged(nameof(TextColor)); }
		}

		public bool Active
		{
			get { return m_Active; }
			set { m_Active = value; OnPropertyChanged(); OnPropertyChanged(nameof(BackgroundColor)); OnPropertyChanged(nameof(TextColor)); }
		}

		public Color BackgroundColor { get { return m_Active ? Color.FromHex(m_ColorHex) : Color.Transparent; } }

		public Color TextColor { get { return m_Active ? Color.White : Color.FromHex(m_ColorHex); } }

		/// <summary>
		/// CallerMemberName fills in the calling property's name when no name is passed.
		/// </summary>
		protected void OnPropertyChanged([CallerMemberName] string name = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
		}
	}
}
