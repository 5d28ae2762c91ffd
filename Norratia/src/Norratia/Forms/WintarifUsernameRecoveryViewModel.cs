/*
 * A view model whose constructor only passes the page and helper to SLModelView, and whose empty
 * OnAppearing override does nothing on appearing.
 */
namespace Norratia.Forms
{
    using Xamarin.Forms;

    using CoreForms;


    public class WintarifUsernameRecoveryViewModel : SLModelView
    {
        public WintarifUsernameRecoveryViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPAgeHelper) : base(iContentPage, iMainFormsPAgeHelper)
        {

        }


        public override void OnAppearing()
        {

        }

    }
}
