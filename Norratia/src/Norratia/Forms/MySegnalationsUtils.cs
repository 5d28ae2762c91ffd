/*
 * Shared lookups that turn the string codes from the report service into display titles and image
 * resource names, used by both the list rows and the detail page. Each method is a switch over
 * fixed codes with a fallback for anything else, including null, which matches no case. Only
 * list-type titles fall back to a literal "Error"; the other lookups fall back to a valid title or
 * icon.
 */
using System.Net.Http;
using Xamarin.Forms;

namespace Norratia.Forms
{
    ///
    /// This class stands for solving dynamic title for my segnalation details
    /// 
    public static class MySegnalationsUtils
    {
        
        /// <summary>
        /// Maps "warnings", "bulky", "pruning", "extraordinary" and "booking"; any other value,
        /// including null, yields the unlocalized text "Error".
        /// </summary>
        public static string GetListTypeTitle(string iListType)
        {
            switch (iListType)
            {
                case "warnings":
                    return Strings.WarningsTitle;

                case "bulky":
                    return Strings.BulkyTitle;

                case "pruning":
                    return Strings.PruningTitle;

                case "extraordinary":
                    return Strings.ExtraordinaryTitle;

                case "booking":
                    return Strings.BookingSegnalationTitle;
            }

            return "Error";
        }

        /// <summary>
        /// Codes "0" to "7" each have a title; any other code, for example "9" or null, reuses the
        /// state "7" title.
        /// </summary>
        public static string GetStateTitle(string iState)
        {
            switch (iState)
            {
                case "0":
                    return Strings.SegnalationStateID0;

                case "1":
                    return Strings.SegnalationStateID1;

                case "2":
                    return Strings.SegnalationStateID2;

                case "3":
                    return Strings.SegnalationStateID3;

                case "4":
                    return Strings.SegnalationStateID4;

                case "5":
                    return Strings.SegnalationStateID5;

                case "6":
                    return Strings.SegnalationStateID6;

                case "7":
                    return Strings.SegnalationStateID7;
            }

            return Strings.SegnalationStateID7;
        }

        /// <summary>
        /// Same five list types as GetListTypeTitle; unknown types get the warning icon instead of
        /// an error text.
        /// </summary>
        public static string GetListTypeResources(string iListType)
        {
            switch (iListType)
            {
                case "warnings":
                    return ResourceImages.ic_Warning;

                case "bulky":
                    return ResourceImages.ic_Bulky;

                case "pruning":
                    return ResourceImages.ic_Pruning;

                case "extraordinary":
                    return ResourceImages.ic_Extra;

                case "booking":
                    return ResourceImages.ic_Booking;
            }

            return ResourceImages.ic_Warning;
        }

        /// <summary>
        /// Codes "0" to "4" pick an icon; anything else, including null, shows the "0" reaction
        /// icon.
        /// </summary>
        public static string GetReactionResources(string iReaction)
        {
            switch (iReaction)
            {
                case "0":
                    return ResourceImages.ic_Reaction0;
                case "1":
                    return ResourceImages.ic_Reaction1;
                case "2":
                    return ResourceImages.ic_Reaction2;
                case "3":
                    return ResourceImages.ic_Reaction3;
                case "4":
                    return ResourceImages.ic_Reaction4;
            }

            return ResourceImages.ic_Reaction0;
        }
    }
}
