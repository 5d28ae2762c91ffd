/*
 * Shows a single marker on a map. The page builds the view model around its SLMap control, copies
 * the marker's coordinates, title, subtitle and icon into it, binds the page to it, and forwards
 * each appearance to it.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norratia.Forms
{
    public partial class SinglePinMapContentPage : ContentPage
    {
        SinglePinMapViewModel m_ViewModel;

        public SinglePinMapContentPage(IMainFormsPageHelper iMainFormsPageHelper, double iMarkerLatitude, double iMarkerLongitude, string iMarkerTitle, string iMarkerSubtitle, String iMarkerIcon)
        {
            InitializeComponent();

            m_ViewModel = new SinglePinMapViewModel(this, iMainFormsPageHelper, SLMap);
            // The view model's InitMapRegion reads these values to build the pin and the page
            // title.
            m_ViewModel.Position = new Xamarin.Forms.Maps.Position(iMarkerLatitude, iMarkerLongitude);
            m_ViewModel.MarkerTitle = iMarkerTitle;
            m_ViewModel.MarkeSubtitle = iMarkerSubtitle;
            m_ViewModel.MarkerIcon = iMarkerIcon;

            this.BindingContext = m_ViewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            m_ViewModel.OnAppearing();
        }
    }
}
