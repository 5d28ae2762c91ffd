// Stand-in for Rg.Plugins.Popup: popup pages stacked over the current page, pushed and popped
// through PopupNavigation.Instance or the INavigation extensions.
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
	public class PopupPage : ContentPage
	{
	}
}

namespace Rg.Plugins.Popup.Services
{
	using Rg.Plugins.Popup.Pages;

	public class PopupNavigation
	{
		public static PopupNavigation Instance { get; } = new PopupNavigation();

		readonly List<PopupPage> m_PopupStack = new List<PopupPage>();

		/// <summary>The shown popups, the top one last.</summary>
		public IReadOnlyList<PopupPage> PopupStack => m_PopupStack;

		/// <summary>
		/// iAnimate is ignored and the returned task is already complete, unlike the plugin, which
		/// animates the page in.
		/// </summary>
		public Task PushAsync(PopupPage iPage, bool iAnimate = true)
		{
			if (iPage.Parent == null)
				iPage.Parent = Application.Current;
			m_PopupStack.Add(iPage);
			iPage.SendAppearing();
			return Task.CompletedTask;
		}

		public Task PopAsync(bool iAnimate = true)
		{
			if (m_PopupStack.Count > 0)
				Remove(m_PopupStack[m_PopupStack.Count - 1]);
			return Task.CompletedTask;
		}

		public Task PopAllAsync(bool iAnimate = true)
		{
			while (m_PopupStack.Count > 0)
				Remove(m_PopupStack[m_PopupStack.Count - 1]);
			return Task.CompletedTask;
		}

		public Task RemovePageAsync(PopupPage iPage, bool iAnimate = true)
		{
			if (m_PopupStack.Contains(iPage))
				Remove(iPage);
			return Task.CompletedTask;
		}

		void Remove(PopupPage iPage)
		{
			m_PopupStack.Remove(iPage);
			iPage.SendDisappearing();
		}
	}
}

namespace Rg.Plugins.Popup.Extensions
{
	using Rg.Plugins.Popup.Pages;
	using Rg.Plugins.Popup.Services;

	public static class NavigationExtension
	{
		public static Task PushPopupAsync(this INavigation iNavigation, PopupPage iPage, bool iAnimate = true)
		{
			return PopupNavigation.Instance.PushAsync(iPage, iAnimate);
		}

		public static Task PopPopupAsync(this INavigation iNavigation, bool iAnimate = true)
		{
			return PopupNavigation.Instance.PopAsync(iAnimate);
		}

		public static Task PopAllPopupAsync(this INavigation iNavigation, bool iAnimate = true)
		{
			return PopupNavigation.Instance.PopAllAsync(iAnimate);
		}
	}
}
