/*
 * Defines an answer item whose Selected changes notify bound views, and a page that builds a
 * SurveyLandingViewModel from its constructor arguments, uses it as the binding context, hides the
 * navigation bar and passes each appearance on to the view model.
 */
using CoreForms;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norratia.Forms
{
	public class SurveyAnswerModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public string AnswerID { get; set; }
        public string Text { get; set; }
        private bool m_Selected;
        public bool Selected
        {
            get
            {
                return m_Selected;
            }
            set
            {
                m_Selected = value;
                // This fires on every set, even when the value is unchanged; AnswerID and Text
                // raise no notifications.
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so a call from Selected reports
        /// "Selected".
        /// </summary>
        private void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string name = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }

    public partial class SurveyLandingPage : ContentPage
    {
        private SurveyLandingViewModel m_ViewModel;

        public SurveyLandingPage(IMainFormsPageHelper iMainFormsPageHelper, InformationData iFormArgs)
        {
            InitializeComponent();

            // The view model also receives this page.
            m_ViewModel = new SurveyLandingViewModel(this, iMainFormsPageHelper, iFormArgs);
            BindingContext = m_ViewModel;

            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // This runs after the base handler, each time the page appears.
            m_ViewModel.OnAppearing();
        }
    }
}
