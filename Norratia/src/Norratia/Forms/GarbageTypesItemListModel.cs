/*
 * One row of the garbage types list. It holds the summary fields of a type and computes what the
 * row shows: whether the next time and place appear, the alternate-week label, and fourteen
 * colours for a seven-day strip. The strip takes its state from BDays only when that list has
 * exactly seven entries. Otherwise every box is white and every label uses the faded colour.
 */
using System;
using System.Collections.Generic;

namespace Norratia.Forms
{
    public class GarbageTypesItemListModel
    {
        public int GarbageId { get; set; }
        public string Kind { get; set; }
        public string Name { get; set; }
        public string Icon { get; set; }
        public string Color { get; set; }
        /// <summary>
        /// DayListVisible reads only Days, so it must be non-null; BDays decides the colour of each
        /// strip cell.
        /// </summary>
        public List<int> Days { get; set; }
        public List<bool> BDays { get; set; }
        public string NextTime { get; set; }
        public string NextPlace { get; set; }
        public bool AlternateWeeks { get; set; }
        public bool ActiveThisWeek { get; set; }
        public bool BookingAvailable { get; set; }

        /// <summary>
        /// Null and empty both hide the field; the same holds for NextPlace below.
        /// </summary>
        public bool ShowNextTime
        {
            get
            {
                return !String.IsNullOrEmpty(NextTime);
            }
        }
        public bool ShowNextPlace
        {
            get
            {
                return !String.IsNullOrEmpty(NextPlace);
            }
        }

        /// <summary>
        /// Same choice as GarbageMode.AlternateWeekText: Strings.ActiveThisWeek when ActiveThisWeek
        /// is set, else Strings.ActiveNextWeek.
        /// </summary>
        public string AlternateWeekText
        {
            get
            {
                if (ActiveThisWeek)
                    return Strings.ActiveThisWeek;
                else
                    return Strings.ActiveNextWeek;
            }
        }

        /// <summary>
        /// True when at least one day index is present. A null Days throws here.
        /// </summary>
        public bool DayListVisible
        {
            get
            {
                return (Days.Count > 0);
            }
        }

        /// <summary>
        /// Boxes 1–7 read BDays[0]–[6]. The Count == 7 test runs first and short-circuits, so a
        /// shorter or longer list never gets indexed and all boxes come out white. For example,
        /// BDays with six entries gives seven white boxes.
        /// </summary>
        public string Day1BoxColor
        {
            get
            {
                if (BDays.Count == 7 && BDays[0])
                    return Color;
                else
                    return "#ffffff";
            }
        }

        public string Day2BoxColor
        {
            get
            {
                if (BDays.Count == 7 && BDays[1])
                    return Color;
                else
                    return "#ffffff";
            }
        }

        public string Day3BoxColor
        {
            get
            {
                if (BDays.Count == 7 && BDays[2])
                    return Color;
                else
                    return "#ffffff";
            }
        }

        public string Day4BoxColor
        {
            get
            {
                if (BDays.Count == 7 && BDays[3])
                    return Color;
                else
                    return "#ffffff";
            }
        }

        public string Day5BoxColor
        {
            get
            {
                if (BDays.Count == 7 && BDays[4])
                    return Color;
                else
                    return "#ffffff";
            }
        }

        public string Day6BoxColor
        {
            get
            {
                if (BDays.Count == 7 && BDays[5])
                    return Color;
                else
                    return "#ffffff";
            }
        }

        public string Day7BoxColor
        {
            get
            {
                if (BDays.Count == 7 && BDays[6])
                    return Color;
                else
                    return "#ffffff";
            }
        }

        /// <summary>
        /// Labels 1–7 are white on a coloured box. On a white box they use Color passed through
        /// Colors.GetAlphaColorString with "66", and the same Count == 7 guard applies.
        /// </summary>
        public string Day1TextColor
        {
            get
            {
                if ((BDays.Count == 7) && BDays[0])
                    return "#ffffff";
                else
                    return Colors.GetAlphaColorString(Color, "66");
            }
        }

        public string Day2TextColor
        {
            get
            {
                if ((BDays.Count == 7) && BDays[1])
                    return "#ffffff";
                else
                    return Colors.GetAlphaColorString(Color, "66");
            }
        }

        public string Day3TextColor
        {
            get
            {
                if ((BDays.Count == 7) && BDays[2])
                    return "#ffffff";
                else
                    return Colors.GetAlphaColorString(Color, "66");
            }
        }

        public string Day4TextColor
        {
            get
            {
                if ((BDays.Count == 7) && BDays[3])
                    return "#ffffff";
                else
                    return Colors.GetAlphaColorString(Color, "66");
            }
        }

        public string Day5TextColor
        {
            get
            {
                if ((BDays.Count == 7) && BDays[4])
                    return "#ffffff";
                else
                    return Colors.GetAlphaColorString(Color, "66");
            }
        }

        public string Day6TextColor
        {
            get
            {
                if ((BDays.Count == 7) && BDays[5])
                    return "#ffffff";
                else
                    return Colors.GetAlphaColorString(Color, "66");
            }
        }

        public string Day7TextColor
        {
            get
            {
                if ((BDays.Count == 7) && BDays[6])
                    return "#ffffff";
                else
                    return Colors.GetAlphaColorString(Color, "66");
            }
        }

    }
}
