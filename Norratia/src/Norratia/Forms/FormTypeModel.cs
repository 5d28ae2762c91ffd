/*
 * Holds the server's configuration for one report form: selectable types, which personal fields
 * are required, bag and bundle limits, header texts and communication type, wrapped in data of the
 * response result.
 */
namespace Norratia.Forms
{
    using System.Collections.Generic;

    using CoreForms;

    public class FormTypeModel
    {
        public List<CoreForms.ItemModel> Types { get; set; }

        public bool UserCodeRequired { get; set; }
        public bool FirstNameRequired { get; set; }
        public bool SecondNameRequired { get; set; }
        public bool TelephoneRequired { get; set; }
        public bool EmailRequired { get; set; }

        /// <summary>
        /// A limit of zero hides the matching entry on the bundles and bags page and picks its
        /// disclaimer text.
        /// </summary>
        public int MaxBags { get; set; }
        public int MaxBundles { get; set; }

        public string TitleText { get; set; }
        public string SubtitleText { get; set; }

        public string CommunicationType { get; set; }
    }

    public class FormTypeResponseResult: CoreForms.ResponseResult
    {
        public FormTypeModel data { get; set; }
    }
}
