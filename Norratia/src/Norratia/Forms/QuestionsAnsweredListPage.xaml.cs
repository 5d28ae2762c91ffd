using Xamarin.Forms;

namespace Norratia.Forms
{
    public partial class QuestionsAnsweredListPage : ContentPage
    {
        private string[] ItemsSource;

        /***************
        * Constructor
        ***************/
        public QuestionsAnsweredListPage(SurveyModel iSurvey, IMainFormsPageHelper iMainFormsPageHelper)
        {
            InitializeComponent();

            var viewModel = new QuestionsAnsweredListViewModel(this, iSurvey, iMainFormsPageHelper );
            this.BindingContext = viewModel;
        }


        /**
        * Item Selected Method (ListViewItem)
        */
        public void ItemSelected( object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing SelectedItem below raises ItemSelected again with null, so this return
            // stops that second call from doing anything.
            if ( e.SelectedItem == null )
            {
                return; //ItemSelected is called on deselect, which results in SelectedItem being set to null
            }

            ((ListView) sender).SelectedItem = null; //-- deselect itemx
        }
    }
}
