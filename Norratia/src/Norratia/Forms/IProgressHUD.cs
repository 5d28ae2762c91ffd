/*
 * Declares progress, success, error and toast HUD calls plus dismissal; success and error default
 * to 2000 ms, toasts to 1000 ms.
 */
namespace Norratia.Forms
{
	public interface IProgressHUD
	{
		void ShowProgresHUD(string iMessage, bool iModal = false);
		void ShowSuccessHUD(string iMessage, double iTimeoutMs = 2000);
		void ShowErrorHUD(string iMessage, double iTimeoutMs = 2000);
		void ShowToastHUD(string iMessage, double iTimeoutMs = 1000);
		void DismissHUD();
	}
}
