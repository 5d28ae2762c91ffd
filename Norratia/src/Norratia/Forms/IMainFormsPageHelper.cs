/*
 * Declares one operation to close a page, optionally passing InformationData.
 */
namespace Norratia.Forms
{
	public interface IMainFormsPageHelper
	{
		void ClosePage(CoreForms.InformationData iArgs = null);
	}
}
