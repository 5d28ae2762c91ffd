/*
 * Defines the parts of a garbage type's detail data: collection date and place, warnings,
 * instructions, street bins, booking state and collection modes. Most are plain property bags.
 * GarbageMode also turns its day, week and hour fields into display text through Strings, and
 * picks a colour through Colors. StreetGarbageBinItemData and GarbageBookingRequestDetails each
 * add one computed property for display.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Norratia.Forms
{
    public class DatePlaceModel
    {
        public string Date { get; set; }
        public string Place { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public class GarbageWarningModel
    {
        public string Descr { get; set; }
        public List<string> WarnList { get; set; }
    }

    public class GarbageHowModel
    {
        public string Descr { get; set; }
        public string Img { get; set; }
    }

    public class StreetGarbageBinItemData
    {
        public string IconCode { get; set; }
        public string Address { get; set; }
        public string Description { get; set; }
        public string Distance { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        /// <summary>
        /// False for a null or empty description, so a view can hide the empty field.
        /// </summary>
        public bool DescriptionIsVisible
        {
            get
            {
                return !String.IsNullOrEmpty(Description);
            }
        }
    }

    public class GarbageBookingRequestDetails
    {
        /// <summary>
        /// Expected values for Status; Status itself is a free string and is not checked against
        /// these.
        /// </summary>
        public const string BookingAvailableNow = "BookingAvailableNow";
        public const string BookingAvailableSoon = "BookingAvailableSoon";
        public const string BookingNotAvailable = "BookingNotAvailable";
        public const string BookingAlreadyRequired = "BookingAlreadyRequired";


        public string Status { get; set; }
        public int MinutesLeft { get; set; }
        public DateTime Date { get; set; }

        /// <summary>
        /// Integer division truncates: 125 minutes gives 2 hours, and 59 minutes gives 0.
        /// </summary>
        public int HoursLeft
        {
            get
            {
                return MinutesLeft / 60;
            }
        }
    }

    /// <summary>
    /// Days and Weeks hold indexes: a day from 0 to 6 selects a Strings.DayOfWeekN entry, and a
    /// week is shown one-based. Hours are strings parsed by HourToString.
    /// </summary>
    public class GarbageMode
    {
        public List<int> Days { get; set; }
        public List<bool> BDays { get; set; }
        public List<int> Weeks { get; set; }
        public string HourFrom { get; set; }
        public string HourTo { get; set; }
        public bool DayBefore { get; set; }
        public string RetractFrom { get; set; }
        public bool AlternateWeeks { get; set; }
        public bool ActiveThisWeek { get; set; }

        /// <summary>
        /// Both hours go through HourToString, so "8" and "17" are inserted as "08:00" and "17:00".
        /// </summary>
        public string HoursText
        {
            get
            {
                return string.Format(Strings.GarbageTypeModeHoursMessage, HourToString(HourFrom), HourToString(HourTo));
            }
        }

        public string RetractText
        {
            get
            {
                return string.Format(Strings.GarbageTypeModeRetractMessage, HourToString(RetractFrom));
            }
        }

        public string WeekText
        {
            get
            {
                return GetWeekMessage();
            }
        }

        /// <summary>
        /// The text and colour below depend only on ActiveThisWeek: this week gets the green text,
        /// and otherwise the next-week text is shown in red.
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

        public Color AlternateWeekTextColor
        {
            get
            {
                if (ActiveThisWeek)
                    return Colors.SuccessGreen;
                else
                    return Colors.ErrorRed;
            }
        }

        /// <summary>
        /// Needs Days and Weeks to be non-null. Any day index outside 0–6 throws from the array
        /// lookup.
        /// </summary>
        private string GetWeekMessage()
        {
            string[] DayOfWeek = new string[]
            {
                Strings.DayOfWeek0, Strings.DayOfWeek1, Strings.DayOfWeek2,
                Strings.DayOfWeek3, Strings.DayOfWeek4, Strings.DayOfWeek5, Strings.DayOfWeek6
            };

            string lMessage = "";

            // Week form, only when there is exactly one day. For example, Weeks [0,2,3] and Days
            // [4] give "1°, 3°" plus Strings.And plus "4° " and day 4's name, which is then
            // wrapped by GarbageTypeModeDaysMessage. If there are weeks but not exactly one day,
            // no branch matches and the result is empty.
            if ((Weeks.Count > 0) && (Days.Count == 1))
            {
                for (int i = 0; i < Weeks.Count - 1; i++)
                {
                    lMessage += (Weeks[i] + 1).ToString() + "°";

                    if (i == Weeks.Count - 2)
                    {
                        lMessage += " " + Strings.And + " ";
                    }
                    else
                    {
                        lMessage += ", ";
                    }
                }
                lMessage += (Weeks[Weeks.Count - 1] + 1).ToString() + "°";

                lMessage += " " + DayOfWeek[Days[0]];
                lMessage = string.Format(Strings.GarbageTypeModeDaysMessage, lMessage);
            }
            else if ((Weeks.Count == 0) && (Days.Count == 7))
            {
                lMessage = Strings.GarbageTypeModeEveryDays;
            }
            else if ((Weeks.Count == 0) && (Days.Count > 0))
            {
                for (int i = 0; i < Days.Count - 1; i++)
                {
                    lMessage += DayOfWeek[Days[i]];
                    if (i == Days.Count - 2)
                    {
                        lMessage += " " + Strings.And + " ";
                    }
                    else
                    {
                        lMessage += ", ";
                    }
                }
                lMessage += (DayOfWeek[Days[Days.Count - 1]]);
            }

            return lMessage;
        }

        /// <summary>
        /// A failed parse leaves lHour at 0. So null, "" or "7:30" all give "00:00", while "7"
        /// gives "07:00" and "14" gives "14:00".
        /// </summary>
        string HourToString(string iHour)
        {
            int lHour;
            Int32.TryParse(iHour, out lHour);

            if (lHour > 9)
                return lHour.ToString() + ":00";
            else
                return "0" + lHour.ToString() + ":00";
        }
    }
}
