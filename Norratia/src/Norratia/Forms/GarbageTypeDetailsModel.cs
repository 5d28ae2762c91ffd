/*
 * Holds the full detail record for one garbage type as received in
 * GarbageTypeDetailsResponseResult.data. Flags computed from null and count checks tell a view
 * which sections to show. Fourteen colour properties style a seven-day header row from HeaderDays.
 * A flagged day gets a box filled with Color and white text, and any other day gets a white box
 * with text in Color.
 */
using System.Collections.Generic;

namespace Norratia.Forms
{
    public class GarbageTypeDetailsModel
    {
        public int GarbageId { get; set; }
        public string Kind { get; set; }
        public string Name { get; set; }
        public string Icon { get; set; }
        /// <summary>
        /// A colour string returned as-is by the day colour properties below, as the fill of a
        /// flagged box or the text of an unflagged one.
        /// </summary>
        public string Color { get; set; }
        public string TownName { get; set; }
        public string UserCategory { get; set; }
        /// <summary>
        /// Read by index 0–6 in the day colour properties, so it must be non-null with at least
        /// seven entries, or those getters throw.
        /// </summary>
        public List<bool> HeaderDays { get; set; }
        public GarbageHowModel How { get; set; }
        public List<string> YesList { get; set; }
        public List<string> NoList { get; set; }
        public List<GarbageMode> Modes { get; set; }
        public GarbageWarningModel Warning { get; set; }
        public List<string> DateList { get; set; }
        public DatePlaceModel DatePlace { get; set; }
        public List<StreetGarbageBinItemData> StreetGarbageBins { get; set; }
        public GarbageBookingRequestDetails BookingRequestDetails { get; set; }      

        /// <summary>
        /// A type counts as bookable exactly when booking details came with it; their Status is not
        /// looked at here.
        /// </summary>
        public bool IsABookableGarbageType
        {
            get
            {
                return BookingRequestDetails != null;
            }
        }

        /// <summary>
        /// False for both a null list and an empty one, so an empty list hides the section too.
        /// </summary>
        public bool ShowDateList
        {
            get
            {
                return DateList != null && DateList.Count > 0;
            }
        }

        /// <summary>
        /// Only null matters; a DatePlace with empty fields still counts as present.
        /// </summary>
        public bool ShowDatePlace
        {
            get
            {
                return DatePlace != null;
            }
        }

        /// <summary>
        /// Day boxes 1–7 use HeaderDays[0]–[6]: a set flag fills the box with Color, and a clear
        /// flag leaves it white.
        /// </summary>
        public string Day1BoxColor
        {
            get
            {
                if (!HeaderDays[0])             
                        return "#ffffff";
                else                
                    return Color;
                
            }
        }

        public string Day2BoxColor
        {
            get
            {
                if (!HeaderDays[1])             
                        return "#ffffff";
                else                
                    return Color;
                
            }
        }

        public string Day3BoxColor
        {
            get
            {
                if (!HeaderDays[2])             
                        return "#ffffff";
                else                
                    return Color;
                
            }
        }

        public string Day4BoxColor
        {
            get
            {
                if (!HeaderDays[3])             
                        return "#ffffff";
                else                
                    return Color;
                
            }
        }

        public string Day5BoxColor
        {
            get
            {
                if (!HeaderDays[4])             
                        return "#ffffff";
                else                
                    return Color;
                
            }
        }

        public string Day6BoxColor
        {
            get
            {
                if (!HeaderDays[5])             
                        return "#ffffff";
                else                
                    return Color;
                
            }
        }

        public string Day7BoxColor
        {
            get
            {
                if (!HeaderDays[6])             
                        return "#ffffff";
                else                
                    return Color;
                
            }
        }

        /// <summary>
        /// Text colours invert the boxes, so a flagged day shows white text on Color and an
        /// unflagged day shows Color on white, keeping the text readable either way.
        /// </summary>
        public string Day1TextColor
        {            
            get
            {
                if (!HeaderDays[0])
                    return Color;
                else
                    return "#ffffff";
            }
        }

        public string Day2TextColor
        {
            get
            {
                if (!HeaderDays[1])
                    return Color;
                else
                    return "#ffffff";
            }
        }

        public string Day3TextColor
        {
            get
            {
                if (!HeaderDays[2])
                    return Color;
                else
                    return "#ffffff";
            }
        }

        public string Day4TextColor
        {
            get
            {
                if (!HeaderDays[3])
                    return Color;
                else
                    return "#ffffff";
            }
        }

        public string Day5TextColor
        {
            get
            {
                if (!HeaderDays[4])
                    return Color;
                else
                    return "#ffffff";
            }
        }

        public string Day6TextColor
        {
            get
            {
                if (!HeaderDays[5])
                    return Color;
                else
                    return "#ffffff";
            }
        }

        public string Day7TextColor
        {
            get
            {
                if (!HeaderDays[6])
                    return Color;
                else
                    return "#ffffff";
            }
        }
    }
}
