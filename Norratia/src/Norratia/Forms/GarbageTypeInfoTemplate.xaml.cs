using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norratia.Forms
{
    // Template for singular garbage preview item, sends a message center message when tapped.
    public partial class GarbageTypeInfoTemplate : ContentView
    {
        // Reference to the underlying data structure object that this template represents
        GarbageProductDetailsPreviewItem m_GarbagePreviewModel;

        // Constructor that is provided by the Barcode Type List View wrapper template, when items are created from through observablecollection iteration.
        public GarbageTypeInfoTemplate(GarbageProductDetailsPreviewItem iGarbagePreview)
        {
            InitializeComponent();
            m_GarbagePreviewModel = iGarbagePreview;
            this.BindingContext = m_GarbagePreviewModel;
        }

        // Local event-handler for sending the specified barcode garbage type ID via the shared message key.
        private void HandleTapped(object sender, EventArgs e)
        {
            // Subscribers match on this sender type, the int payload and this key, so changing any
            // of them stops delivery. The Id comes from the model given at construction.
            MessagingCenter.Send<GarbageTypeInfoTemplate, int>(this, CoreForms.ParamsInfo.PK_MESSAGE_BARCODE_DETAILS_GARBAGE_TYPE_CLICK, m_GarbagePreviewModel.Id);
        }
    }
}
