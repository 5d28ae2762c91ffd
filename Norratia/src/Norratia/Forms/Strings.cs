/*
 * Holds user-facing texts as public static string fields and fills them with one language at a
 * time. A caller passes a language code to ChangeLanguage, whose switch picks one of six private
 * methods. That method overwrites the fields with literals in its language, and the rest of the
 * program reads the fields directly. The fields are the only state here: each starts as null,
 * keeps the last value written to it, and is not touched by a chosen method that leaves it out.
 * ChangeLanguage must therefore run before the first text is read and again on every language
 * switch; strings read earlier stay in the old language.
 */
using System;
using System.Collections.Generic;

namespace Norratia.Forms
{
    /// <summary>
    /// Being static, the class keeps a single copy of each field for the whole program, so one
    /// ChangeLanguage call changes the text seen by every later reader. The members are plain
    /// writable fields, not properties or readonly values, which is what lets the Choose methods
    /// reassign them. It also means they raise no change notification: anything that copied a text
    /// earlier keeps that copy until it reads the field again.
    /// </summary>
    public static class Strings
    {
        /// <summary>
        /// Generic button and dialog words. CloseButton and Close are separate fields, so a screen
        /// can pair an upper-case caption with a sentence-case word; English gives "CLOSE" and
        /// "Close". Editing the text of one leaves the other unchanged, so where the two should
        /// agree, both have to be updated in every language method.
        /// </summary>
        public static string OkButton;
        public static string Send;
        public static string NextButton;
        public static string BackButton;
        public static string CloseButton;
        public static string Cancell;
        public static string Close;
        public static string Loading;
        /// <summary>
        /// EmptyList is a full sentence with no placeholder, so it cannot name the list that is
        /// empty; a screen that needs that detail has to compose its own text around it.
        /// </summary>
        public static string EmptyList;
        /// <summary>
        /// And is the bare conjunction with no surrounding spaces, so a caller composing a duration
        /// adds them itself: "2 " + Hours + " " + And + " 5 " + Minutes yields "2 hours and 5
        /// minutes" under English and "2 ore e 5 minuti" under Italian.
        /// </summary>
        public static string And;
        public static string Exit;

        /// <summary>
        /// Weekday names numbered from Monday: in every set DayOfWeek0 holds the Monday word and
        /// DayOfWeek6 the Sunday word. System.DayOfWeek numbers Sunday as 0, so mapping a DateTime
        /// needs a shift such as ((int)date.DayOfWeek + 6) % 7, which turns Sunday (0) into 6 and
        /// Monday (1) into 0. There is no array, so the caller has to turn the index into the
        /// matching field.
        /// </summary>
        public static string DayOfWeek0;
        public static string DayOfWeek1;
        public static string DayOfWeek2;
        public static string DayOfWeek3;
        public static string DayOfWeek4;
        public static string DayOfWeek5;
        public static string DayOfWeek6;
        /// <summary>
        /// Today is written in capitals in all six sets, so it can stand in for a weekday name but
        /// will not match its case. In Italian a weekday reads "Lunedì" while Today reads "OGGI".
        /// </summary>
        public static string Today;

        /// <summary>
        /// Action labels for search fields and row actions. Like every field here they stay null
        /// until ChangeLanguage has run once, so a screen built before that call gets a null
        /// caption.
        /// </summary>
        public static string Search;
        public static string DeleteButton;
        public static string EditButton;

        /// <summary>
        /// LaunchMaps and OpenInMaps carry near-identical wording in several sets, for example
        /// Italian "Avvia la navigazione" and "Avvia il navigatore". They are independent fields,
        /// so a wording change for one screen does not reach the other.
        /// </summary>
        public static string LaunchMaps;

        public static string Confirm;


        /// <summary>
        /// Personal-data entry labels. Email keeps the same word in five of the six sets and is
        /// translated only in the Spanish set, so a layout sized for "Email" may need more room for
        /// "Correo electrónico".
        /// </summary>
        public static string Name;
        public static string LastName;
        public static string AddressLine1;
        public static string AddressLine2;
        public static string PhoneNumber;
        public static string Email;
        /// <summary>
        /// One validation message per input, except that AddressLineValidationError covers both
        /// AddressLine1 and AddressLine2, since there is a single field for the two lines. None of
        /// these texts has a placeholder, so they are shown as they are, without string.Format.
        /// </summary>
        public static string NameValidationError;
        public static string LastNameValidationError;
        public static string AddressLineValidationError;
        public static string PhoneNumberValidationError;
        public static string EmailValidationError;

        /// <summary>
        /// Time units in singular and plural, mostly lower case so they can follow a number
        /// mid-sentence. Choosing the form is the caller's job: a count of 1 takes Day ("1 day")
        /// and a count of 3 takes Days ("3 days") in English. Each language gets only these two
        /// forms, whatever its own plural rules are.
        /// </summary>
        public static string Day;
        public static string Days;
        public static string Hour;
        public static string Hours;
        public static string Minute;
        public static string Minutes;

        /// <summary>
        /// Error dialog texts in title and message pairs. ConnectionErrorMessage needs no argument,
        /// while GenericErrorMessage takes one value in its {0} slot.
        /// </summary>
        public static string GenericErrorTitle;
        /// <summary>
        /// GenericErrorMessage is a composite format string with a single slot:
        /// string.Format(GenericErrorMessage, 42) gives "Service Code: 42" in English and "Codice
        /// di assistenza: 42" in Italian. Calling string.Format with no argument for it throws
        /// FormatException, and showing the field without formatting displays the literal "{0}".
        /// </summary>
        public static string GenericErrorMessage;
        public static string ConnectionErrorTitle;
        public static string ConnectionErrorMessage;

        /// <summary>
        /// Survey texts. Expired and SurveySended are complete sentences with no slot, so they can
        /// be displayed directly, while ExipiryDate needs one argument before it is shown.
        /// </summary>
        public static string SurveyTitle;
        public static string SurveyQuestionAnsweredPageTitle;
        /// <summary>
        /// ExipiryDate has one slot and no format specifier, so a DateTime passed in is rendered by
        /// its ToString under the thread's current culture, not in the language chosen here.
        /// Passing text built from these fields keeps it in step: string.Format(ExipiryDate, "30 "
        /// + Days) under Italian yields "Scadenza: 30 giorni".
        /// </summary>
        public static string ExipiryDate;
        public static string Expired;
        public static string SurveySended;
        public static string SurveySendSuccessMessage;
        public static string PrevQuestion;
        public static string SurveyShowAnswerButton;

        /// <summary>
        /// Titles for the report status screens and their request groups. WarningsTitle,
        /// BulkyTitle, PruningTitle, ExtraordinaryTitle and BookingSegnalationTitle each have their
        /// own field, so one group heading can be reworded without touching the others.
        /// </summary>
        public static string MySegnalationsPageTitle;
        public static string MySegnalationsDetailPageTitle;
        public static string WarningsTitle;
        public static string BulkyTitle;
        public static string PruningTitle;
        public static string BookingSegnalationTitle;
        public static string ExtraordinaryTitle;
        /// <summary>
        /// BookingSegnalationMessage and FeedbackDetailTitle are the two fields whose values are
        /// computed with ToUpper at assignment in every language method, rather than written as
        /// finished literals.
        /// </summary>
        public static string BookingSegnalationMessage;
        /// <summary>
        /// Eight state labels, indexed 0 to 7 by the suffix of the field name. There is no array or
        /// lookup here, so a caller turning a numeric state into text must map each number to its
        /// field itself, and a number outside 0 to 7 has no matching field.
        /// </summary>
        public static string SegnalationStateID0;
        public static string SegnalationStateID1;
        public static string SegnalationStateID2;
        public static string SegnalationStateID3;
        public static string SegnalationStateID4;
        public static string SegnalationStateID5;
        public static string SegnalationStateID6;
        public static string SegnalationStateID7;

        /// <summary>
        /// RecoveryCode and RecoveryTime each take one argument. RecoveryTime puts a line break
        /// before {0} in the Italian, German, Spanish and Sardo sets but not in the English or
        /// French ones, so the label takes one or two lines depending on the language chosen.
        /// </summary>
        public static string RecoveryCode;
        public static string RecoveryTime;

        /// <summary>
        /// Labels on a report's detail view. The three section titles are mostly written in
        /// capitals inside the literals themselves, unlike FeedbackDetailTitle, which gets its
        /// capitals from ToUpper at run time.
        /// </summary>
        public static string SegnalationsAddFeedbackButtonText;
        public static string SegnalationsShowFeedbackButtonText;
        public static string SegnalationsSenderDataTitle;
        public static string SegnalationsTypeTitle;
        public static string SegnalationsPlaceAndDateTitle;

        /// <summary>
        /// Feedback form texts. AddFeedbackValidationError and AddFeedbackCommentValidationError
        /// are separate messages, one asking for a rating and one asking for a comment, so a form
        /// can report each missing input on its own.
        /// </summary>
        public static string AddFeedbackTitle;
        public static string AddFeedbackPlaceholder;
        public static string AddFeedbackValidationError;
        public static string AddFeedbackCommentValidationError;
        public static string FeedbackSended;

        /// <summary>
        /// SegnalationFeedbackNotPossible says, in each set, that feedback can be left only once
        /// the report procedure has ended. SegnalationSendFeedbackError is a retry message with no
        /// slot for an error code, unlike GenericErrorMessage.
        /// </summary>
        public static string FeedbackDetailTitle;
        public static string SegnalationFeedbackNotPossible;
        public static string SegnalationSendFeedbackError;

        /// <summary>
        /// GarbageCenterNearest carries its own parentheses, so a caller appends it after a name
        /// without adding brackets: "Centre " + GarbageCenterNearest gives "Centre ( The closest )"
        /// in English.
        /// </summary>
        public static string GarbagesListPageTitle;
        public static string GarbagesCenterDetailPageTitle;
        public static string GarbagesContainersMapPageTitle;
        public static string GarbageCenterNearest;

        /// <summary>
        /// Texts describing how a collection works. Each title pairs with the matching message:
        /// GarbageTypeModeHoursTitle with GarbageTypeModeHoursMessage (two slots), the Days title
        /// with the Days message (one slot), and the Retract title with the Retract message (one
        /// slot). GarbageTypeModeEveryDays stands alone with no slot.
        /// </summary>
        public static string GarbageTypeModeBoxTitle;
        public static string GarbageTypeModeHoursTitle;
        /// <summary>
        /// GarbageTypeModeHoursMessage needs two arguments, a start and an end. Under English,
        /// string.Format(GarbageTypeModeHoursMessage, "20:00", "06:00") gives "within 20:00 and
        /// 06:00". Supplying only one argument makes string.Format throw FormatException, because
        /// nothing fills {1}.
        /// </summary>
        public static string GarbageTypeModeHoursMessage;
        public static string GarbageTypeModeDaysTitle;
        /// <summary>
        /// GarbageTypeModeDaysMessage places its argument before the month phrase. Under English,
        /// string.Format(GarbageTypeModeDaysMessage, "1st and 15th") gives "1st and 15th of month".
        /// </summary>
        public static string GarbageTypeModeDaysMessage;
        public static string GarbageTypeModeRetractTitle;
        public static string GarbageTypeModeRetractMessage;
        public static string GarbageTypeModeEveryDays;
        public static string GarbageTypeModeHowTitle;

        /// <summary>
        /// Headings of a yes list and a no list, written as short upper-case words such as YES and
        /// NO in English and JA and NEIN in German.
        /// </summary>
        public static string GarbageTypeYesListTitle;
        public static string GarbageTypeNoListTitle;

        public static string GarbageTypeWarningBoxTitle;

        public static string GarbageTypeStreetBinsBoxTitle;
        public static string GarbageTypeShowAllStreetBinsButton;

        /// <summary>
        /// PointsOfInterestTitle and GarbagesContainersMapPageTitle hold identical text in all six
        /// sets but remain separate fields. If the two screens should stay alike, a change has to
        /// be made to both in every language method.
        /// </summary>
        public static string StreetBinsListTitle;
        public static string PointsOfInterestTitle;
        public static string OpenInMaps;

        public static string DateListTitle;

        /// <summary>
        /// Singular and plural headings for upcoming collections: GarbageTypeDatePlaceBoxTitle
        /// names one ("Next collection" in English) and GarbagesDatePlaceTitle names several ("Next
        /// collections").
        /// </summary>
        public static string GarbageTypeDatePlaceBoxTitle;
        public static string GarbagesDatePlaceTitle;

        public static string GarbagesSchedulerTitle;

        public static string BookingGarbageTypeTitle;

        /// <summary>
        /// GarbageCalendarDayEmpty is a full sentence for a calendar day with no entries. It has no
        /// slot for the day, so any date has to be shown alongside it.
        /// </summary>
        public static string GarbageCalendarDayEmpty;

        /// <summary>
        /// The alternate-weeks heading comes with two status phrases, ActiveThisWeek and
        /// ActiveNextWeek, so a caller picks one of the pair for the current week rather than
        /// formatting a week number into a text.
        /// </summary>
        public static string AlternateWeeksTitle;
        public static string ActiveNextWeek;
        public static string ActiveThisWeek;

        /// <summary>
        /// Texts for the map filter page: a page title, a prompt shown while every filter is
        /// active, and an action that removes a filter.
        /// </summary>
        public static string PoiOnMapFiltersPageTitle;
        public static string PoiOnMapFiltersAllFiltersActive;
        public static string PoiOnMapFiltersRemoveFilter;

        public static string DocumentsPageTitle;

        public static string GarbageTypesCalendarTitle;

        /// <summary>
        /// SweepingPageTitle and DisinfestationPageTitle title two notice pages.
        /// SweepingServicePageTitle, declared further down, is a different field with different
        /// wording.
        /// </summary>
        public static string SweepingPageTitle;

        public static string DisinfestationPageTitle;

        /// <summary>
        /// Texts for submitting a collection booking. GarbageBookingConfirmMessage asks before
        /// sending, GarbageBookingSuccess reports success, and GarbageBookingAlreadyReservedMessage
        /// covers a repeat booking for the same collection. GarbageTypeIsReserved labels a
        /// collection that is already booked.
        /// </summary>
        public static string GarbageTypeIsReserved;
        public static string GarbageBookSubmitButtonText;
        public static string GarbageBookingValidationError;
        public static string GarbageBookingSuccess;
        public static string GarbageBookingPageTitle;
        public static string GarbageBookingConfirmMessage;
        public static string GarbageBookingAlreadyReservedMessage;

        public static string BookingGarbageBoxTitle;
        /// <summary>
        /// BookingGarbageBoxDate takes one argument placed after the lead word. Under English,
        /// string.Format(BookingGarbageBoxDate, "Monday") gives "expected Monday".
        /// </summary>
        public static string BookingGarbageBoxDate;
        /// <summary>
        /// Four button captions, one per booking state: bookable now, not yet bookable, never
        /// bookable, and already booked. Only the first two have subtitle fields, and those
        /// subtitles take an argument.
        /// </summary>
        public static string BookingAvailableNowButtonText;
        public static string BookingAvailableSoonButtonText;
        public static string BookingNotAvailableButtonText;
        public static string BookingAlreadyRequiredButtonText;
        /// <summary>
        /// Both subtitles take one argument that a caller can build from the unit fields: under
        /// Italian, string.Format(BookingAvailableNowButtonSubtitleText, "2 " + Days) gives "Entro
        /// 2 giorni".
        /// </summary>
        public static string BookingAvailableNowButtonSubtitleText;
        public static string BookingAvailableSoonButtonSubtitleText;
        /// <summary>
        /// BookingDateText takes one argument, the expected date text, placed after the lead
        /// phrase.
        /// </summary>
        public static string BookingDateText;
        /// <summary>
        /// Group headers that split a booking list into bookable and non-bookable collections;
        /// GarbageBookingNotAvailableMessage is the matching single-item message.
        /// </summary>
        public static string BookingAvailableGroupHeder;
        public static string BookingNotAvailableGroupHeder;
        public static string GarbageBookingNotAvailableMessage;

        /// <summary>
        /// Texts for the barcode scanning page and its not-found alert. The not-found message asks
        /// the user to suggest the product, which leads to the BarcodeSuggestion texts declared
        /// below.
        /// </summary>
        public static string BarCodeScanningPageHeaderText;
        public static string BarCodeScanningPageFooterText;
        public static string BarCodeScanningButton;
        public static string BarCodeScanningNotFoundAlertTitle;
        public static string BarCodeScanningNotFoundAlertMessage;
        /// <summary>
        /// BarCodeScanningAllergens and BarCodeScanningFree are short capitalised tags. The
        /// Italian, English and German sets keep FREEFOOD untranslated, while the French, Spanish
        /// and Sardo sets translate it, so the width of the tag changes with the language.
        /// </summary>
        public static string BarCodeScanningAllergens;
        public static string BarCodeScanningFree;
        public static string BarCodeEcoReatingTitle;
        public static string BarCodeProductNotFoundMessage;
        /// <summary>
        /// In all six sets BarCodeProductBuy ends with a space, so a caller appends a store name
        /// directly: BarCodeProductBuy + "Shop" yields "You can buy this product on Shop" in
        /// English.
        /// </summary>
        public static string BarCodeProductBuy;

        public static string BarCodeManualEnterButtonTitle;
        public static string BarCodeManualEnterPageHeaderText;
        /// <summary>
        /// The 8 to 13 digit range appears here only as text; nothing in this class checks a code's
        /// length, so changing the accepted range elsewhere means editing this message in every
        /// language method too.
        /// </summary>
        public static string BarCodeManualFormatError;

        /// <summary>
        /// Texts for choosing a municipality: a page title, an entry placeholder, and an alert
        /// shown when no match is found.
        /// </summary>
        public static string ConfigCityListPageTitle;
        public static string ConfigCityEntryPlaceholder;
        public static string ConfigCityNotFoundAlertTitle;
        public static string ConfigCityNotFoundAlertMessage;



        public static string CalendarPageTitle;

        /// <summary>
        /// Report wizard page titles. ReportsPageTitle holds a \n in the Italian and German sets,
        /// so it renders on two lines there and on one line in the other languages.
        /// </summary>
        public static string ReportsPageTitle;
        public static string ReportAddressPageTitle;
        public static string ReportsPagePersonalDataTitle;
        public static string ReportImagePageTitle;

        /// <summary>
        /// Report form texts come in three kinds: placeholders inside inputs, headers above them,
        /// and errors shown when an input is missing. ReportTypeError and ReportTypeHeader are
        /// close in wording but are separate fields.
        /// </summary>
        public static string ReportTypePlaceholder;
        public static string ReportDescription;
        public static string ReportTypeHeader;
        public static string ReportDescriptionHeader;
        public static string ReportTypeError;
        public static string ReportDescriptionError;
        public static string ReportAddressPlaceholder;
        public static string ReportAddressError;

        /// <summary>
        /// Headers for the address and image steps; ReportImageError is the error for the image
        /// step when no image was added.
        /// </summary>
        public static string ReportSelectAddressHeader;
        public static string ReportSelectImagesHeader;
        public static string ReportImageError;


        /// <summary>
        /// Exit confirmation; the message says the report in progress will be lost on leaving.
        /// </summary>
        public static string ReportExitConfirmTitle;
        public static string ReportExitConfirmMessage;

        /// <summary>
        /// Confirmation asked before a report is submitted. The CallService texts declared below
        /// mirror this pair, plus a success alert, for service requests.
        /// </summary>
        public static string ReportSubmitConfirmTitle;
        public static string ReportSubmitConfirmMessage;

        public static string SelectAddressFromMapPlaceholder;

        /// <summary>
        /// Texts for when location is off. Settings is a general label; the permission fields
        /// further down assign the same word separately.
        /// </summary>
        public static string LocationNotEnabledTitle;
        public static string LocationNotEnabledMessage;
        public static string Settings;

        public static string MapNotReadyMessage;
        public static string ReportSendedSuccessAlertTitle;
        public static string ReportSendedSuccessAlertMessage;

        public static string GetLocationTimeoutError;

        /// <summary>
        /// Service-request counterparts of the report submit and success texts, kept as separate
        /// fields so the two flows can be worded differently.
        /// </summary>
        public static string CallServiceSubmitConfirmTitle;
        public static string CallServiceSubmitConfirmMessage;
        public static string CallServiceSendedSuccessAlertTitle;
        public static string CallServiceSendedSuccessAlertMessage;

        /// <summary>
        /// AddPhotoButtonText opens the choice, and the other two fields label its two sources, the
        /// gallery and the camera.
        /// </summary>
        public static string AddPhotoButtonText;
        public static string AddPhotoFromGalleyButtonText;
        public static string AddPhotoFromCameraButtonText;

        /// <summary>
        /// Separate title and message pairs for a camera that cannot be used and a gallery that
        /// cannot be opened, so each failure can explain its own cause.
        /// </summary>
        public static string TakePhotoCameraUnsupportedTitle;
        public static string TakePhotoCameraUnsupportedMessage;

        public static string TakePhotoGalleryUnsupportedTitle;
        public static string TakePhotoGalleryUnsupportedMessage;

        /// <summary>
        /// Texts for saving a car's parking position; AddressNotFound is the fallback when a
        /// position has no resolvable address.
        /// </summary>
        public static string CarsParkingListPageTitle;
        public static string AddCarParkingPageTitle;
        public static string PoiSelectionButtonText;
        public static string SelectPositionPlaceholder;
        public static string AddCarParkingNamePlaceholder;
        public static string AddCarParkingButtonText;
        public static string AddressNotFound;

        /// <summary>
        /// Texts for the sweeping-service address list, which groups addresses under a home heading
        /// and an other-addresses heading.
        /// </summary>
        public static string SweepingServicePageTitle;
        public static string SweepingServiceListGroupMyHome;
        public static string SweepingServiceListGroupOtherAdress;
        public static string AddSweepingServicePageTitle;
        public static string AddSweepingServiceNamePlaceholder;
        public static string AddSweepingServiceButtonText;

        /// <summary>
        /// Action sheet with a title and two choices, editing a position or reading more about the
        /// restriction.
        /// </summary>
        public static string SweepingServicePopupTitle;
        public static string SweepingServicePopupOpenDetails;
        public static string SweepingServicePopupOpenNews;

        public static string SelectAPhotoErrorTitle;
        public static string SelectAPhotoErrorMessage;

        /// <summary>
        /// Two separate messages: DescriptionTooShortMessage for a description that exists but is
        /// too short, and DescriptionEmptyMessage (below) for none at all, so a caller picks one
        /// based on which check failed.
        /// </summary>
        public static string DescriptionTooShortTitle;
        public static string DescriptionTooShortMessage;

        public static string DescriptionEmptyMessage;


        public static string BarCodeNotValidTitle;
        public static string BarCodeNotValidMessage;

        /// <summary>
        /// Texts for suggesting a product missing from the barcode database.
        /// BarcodeSuggestionFooter and BarcodeSuggestionSuccessMessage hold identical text in
        /// several sets but are separate fields.
        /// </summary>
        public static string BarcodeSuggestionPageTitle;
        public static string BarcodeSuggestionHeader;
        public static string BarcodeSuggestionPlaceholder;
        public static string BarcodeSuggestionPhoto;
        public static string BarcodeSuggestionFooter;
        public static string BarcodeSuggestionSuccessTitle;
        public static string BarcodeSuggestionSuccessMessage;
        public static string BarcodeSuggestionButton;
        public static string BarcodeSuggestionImagePlaceholder;

        public static string DeletePoiMessage;

        /// <summary>
        /// Four tutorial slides. In the Italian set each text contains \n breaks and so renders on
        /// three lines, while the French, Spanish and Sardo sets use single-line texts.
        /// </summary>
        public static string TutorialPage1Text;
        public static string TutorialPage2Text;
        public static string TutorialPage3Text;
        public static string TutorialPage4Text;

        /// <summary>
        /// The two OpenSettingsText fields hold the same word as Settings in all six sets, yet each
        /// is assigned separately, so changing one does not change the others.
        /// </summary>
        public static string LocationPermissionsDeniedMessage;
        public static string LocationPermissionsOpenSettingsText;
        public static string CameraPermissionsDeniedMessage;
        public static string CameraPermissionsOpenSettingsText;
        public static string GarbageTypeListPageTitle;

        public static string DictonarySymbolsPageTitle;

        public static string UserCode;

        /// <summary>
        /// RequiredEntryError is the short message for any mandatory field left empty; it names no
        /// field, so one text serves every input.
        /// </summary>
        public static string RequiredEntryError;

        /// <summary>
        /// Titles for the service-request forms. In the Italian and English sets several contain \n
        /// and render on two lines.
        /// </summary>
        public static string CallServiceTitle;
        public static string BulkyFormTitle;
        public static string PruningFormTitle;
        public static string OthersFormTitle;

        public static string NewReportSendButtonDisclaimer;
        public static string NewReportPrivacyPolicyButtonTextA;
        public static string NewReportPrivacyPolicyButtonTextB;

        /// <summary>
        /// The maximum errors take one argument each, the limit; under Italian,
        /// string.Format(NewReportMaxBagsError, 5) gives "Puoi selezionare massimo 5 Sacchi".
        /// </summary>
        public static string NewReportMaxBundlesError;
        public static string NewReportMaxBagsError;
        /// <summary>
        /// NewReportPruningDisclaimer takes two arguments, bags in {0} and bundles in {1}; the two
        /// single disclaimers below take only their own limit.
        /// </summary>
        public static string NewReportPruningDisclaimer;
        public static string NewReportMaxBundlesDisclaimer;
        public static string NewReportMaxBagsDisclaimer;
        /// <summary>
        /// Labels for the two quantity inputs, counts of bundles and of bags, shown on the page
        /// titled by BundlesAndBagsPageTitle.
        /// </summary>
        public static string Bundles;
        public static string Bags;
        public static string BundlesAndBagsPageTitle;

        /// <summary>
        /// Error shown when the privacy consent has not been given; it has no slot.
        /// </summary>
        public static string TermsAndConditionCheckError;

        /// <summary>
        /// Two placeholders for an image's description, one marked required and one optional, so a
        /// form picks one by whether the description is mandatory; NewReportImageDescriptionError
        /// is shown when a required one is missing.
        /// </summary>
        public static string NewReportImageDescriptionRequiredPlaceholder;
        public static string NewReportImageDescriptionNotRequiredPlaceholder;
        public static string NewReportImageDescriptionError;

        public static string NewReportSingleImageTitle;

        public static string TermsAndConditionsPageTitle;

        /// <summary>
        /// In all six sets the field named OpenWallAlertCancelButton carries the send-request
        /// wording and OpenWallAlertConfirmButton carries the open-board wording. Any code choosing
        /// a label by button role therefore gets those texts, whatever the names suggest.
        /// </summary>
        public static string OpenWallAlertTitle;
        public static string OpenWallAlertMessage;
        public static string OpenWallAlertConfirmButton;
        public static string OpenWallAlertCancelButton;

        /// <summary>
        /// Texts for the push-notification settings page: two section headers and the labels for
        /// its reminder and news switches.
        /// </summary>
        public static string SettingsPushNotificationsPageTitle;
        public static string SettingsPushNotificationsGeneralHeader;
        public static string SettingsPushNotificationsGarbageTypeHeader;
        public static string SettingsPushNotificationsReminderText;
        public static string SettingsPushNotificationsNewsText;

        /// <summary>
        /// Titles and headers for a results page of charts and tables.
        /// </summary>
        public static string MRPageTitle;


        /// <summary>
        /// Each of the three sections (waste tonnage, collection share, avoided CO2) has a header,
        /// a pie-chart title and a monthly-trend title. The trend titles hold the same text within
        /// a set but are three separate fields.
        /// </summary>
        public static string MRTrahHeader;
        public static string MRTrahPieDiagramTitle;
        public static string MRTrahPointDiagramTitle;

        public static string MRGarbageHeader;
        public static string MRGarbagePieDiagramTitle;
        public static string MRGarbagePointDiagramTitle;

        public static string MRCo2Header;
        public static string MRCo2PieDiagramTitle;
        public static string MRCo2PointDiagramTitle;

        /// <summary>
        /// MRWasteDestination is a plain heading. MRQuantityAndWasteDestination and
        /// MRPercAndWasteDestination extend it with the measure shown, tonnes in one and percentage
        /// in the other.
        /// </summary>
        public static string MRWasteDestination;
        public static string MRQuantityAndWasteDestination;
        public static string MRPercAndWasteDestination;

        /// <summary>
        /// Column headers for quantity, avoided CO2 and treatment type in the results tables.
        /// </summary>
        public static string MRGarbagesQuantityHeader;
        public static string MRCO2QuantityHeader;
        public static string MRPlantDescriptionHeader;

        /// <summary>
        /// MRNotFound is shown when the chosen year has no data; it has no slot, so it does not
        /// name the year.
        /// </summary>
        public static string MRNotFound;

        /// <summary>
        /// Selects the text set for a language code by calling one Choose method, which writes the
        /// fields; nothing is returned, and callers read the fields afterwards. Only the bare
        /// two-letter code and one underscore form per language are recognised, so "fr" and "fr_FR"
        /// both choose French. No CultureInfo is set here, so number and date formatting inside
        /// string.Format still follows the thread's current culture.
        /// </summary>
        public static void ChangeLanguage(string iLanguage)
        {
            // Matching is ordinal and case-sensitive. "IT" and "it-IT" match no case label and
            // land in the English default, and so does null, because a switch on a null string
            // skips every constant case.
            switch (iLanguage)
            {
                // Two labels share one body, so the bare code and the region form reach the same
                // method. Another form such as "it_CH" needs only a new case label here.
                case "it":
                case "it_IT":
                    ChooseItalianLanguage();
                    break;
                // These two codes are the only way to reach ChooseSardoLanguage; any other code
                // never selects that set.
                case "ne":
                case "ne_NP":
                    ChooseSardoLanguage();
                    break;
                case "de":
                case "de_DE":
                    ChooseGermanLanguage();
                    break;
                case "fr":
                case "fr_FR":
                    ChooseFrenchLanguage();
                    break;
                case "es":
                case "es_ES":
                    ChooseSpanishLanguage();
                    break;
                // Because these labels sit beside default, "ed", "en_UK" and every unlisted code
                // run the same English method. English is therefore the result for unknown input,
                // an empty string or null, and every call runs exactly one Choose method.
                case "ed":
                case "en_UK":
                default:
                    ChooseEnglishLanguage();
                    break;
            }
        }

        /// <summary>
        /// Writes the Italian texts over the shared fields in one straight sequence with no
        /// branching. Being private, it is reached only through ChangeLanguage. No assignment reads
        /// another field, so the order of the lines does not affect the result; across calls, only
        /// the last method that wrote a field decides its value.
        /// </summary>
        private static void ChooseItalianLanguage()
        {
            OkButton = "Ok";
            Send = "INVIA";
            NextButton = "PROCEDI";
            BackButton = "INDIETRO";
            CloseButton = "CHIUDI";
            Cancell = "Annulla";
            Close = "Chiudi";
            Loading = "Loading...";
            EmptyList = "Nessun elemento trovato";
            And = "e";
            Exit = "Esci";

            DayOfWeek0 = "Lunedì";
            DayOfWeek1 = "Martedì";
            DayOfWeek2 = "Mercoledì";
            DayOfWeek3 = "Giovedì";
            DayOfWeek4 = "Venerdì";
            DayOfWeek5 = "Sabato";
            DayOfWeek6 = "Domenica";
            Today = "OGGI";

            Search = "Cerca";
            DeleteButton = "Elimina";
            EditButton = "Modifica";

            Name = "Nome";
            LastName = "Cognome";
            AddressLine1 = "Indirizzo linea 1";
            AddressLine2 = "Indirizzo linea 2";
            PhoneNumber = "Telefono";
            Email = "Email";
            NameValidationError = "Nome non valido";
            LastNameValidationError = "Cognome non valido";
            AddressLineValidationError = "Indirizzo non valido";
            PhoneNumberValidationError = "Numero non valido";
            EmailValidationError = "Email non valida";

            LaunchMaps = "Avvia la navigazione";


            Confirm = "Conferma";
            Day = "giorno";
            Days = "giorni";
            Hour = "ora";
            Hours = "ore";
            Minute = "minuto";
            Minutes = "minuti";

            GenericErrorTitle = "Ops! Abbiamo un problema.";
            GenericErrorMessage = "Codice di assistenza: {0}";
            ConnectionErrorTitle = "Problema di rete";
            ConnectionErrorMessage = "Connessione limitata o assente!";

            SurveyTitle = "Questionario";
            SurveyQuestionAnsweredPageTitle = "Riepilogo questionario";
            ExipiryDate = "Scadenza: {0}";
            Expired = "Il questionario è scaduto!";
            SurveySended = "Hai già inviato il questionario.";
            SurveySendSuccessMessage = "Le tue risposte al questionario sono state inviate. Grazie per il contributo.";
            PrevQuestion = "Indietro";
            SurveyShowAnswerButton = "VISUALIZZA RISPOSTE";

            MySegnalationsPageTitle = "Status segnalazioni";
            MySegnalationsDetailPageTitle = "Dettaglio segnalazione";
            WarningsTitle = "Segnalazioni";
            BulkyTitle = "Richieste recupero ingombranti";
            PruningTitle = "Richieste recupero sfalci";
            ExtraordinaryTitle = "Richieste recupero straordinari";
            BookingSegnalationTitle = "Prenotazione raccolte";
            // ToUpper runs on every call and uses the current culture, producing "PRENOTAZIONE
            // ESEGUITA PER LA RACCOLTA:". Under a Turkish current culture the lower-case i would
            // become a dotted capital İ instead.
            BookingSegnalationMessage = "Prenotazione eseguita per la raccolta:".ToUpper();

            // The state texts follow index order from 0 to 7: new, received by staff, user
            // contacted, recovery time agreed, recovery failed, recovery done, closed, and a
            // decoding-error label at 7.
            SegnalationStateID0 = "Nuova";
            SegnalationStateID1 = "Ricevuta dallo staff";
            SegnalationStateID2 = "Utente contattato";
            SegnalationStateID3 = "Orario di recupero concordato";
            SegnalationStateID4 = "Recupero fallito";
            SegnalationStateID5 = "Recupero eseguito";
            SegnalationStateID6 = "Chiusa";
            SegnalationStateID7 = "Decoding error";


            RecoveryCode = "Info aggiuntive: {0}";
            // The \n splits the label: string.Format(RecoveryTime, "lunedì") yields "Data del
            // recupero:" followed by " lunedì" on the next line, with the leading space kept.
            RecoveryTime = "Data del recupero:\n {0}";

            SegnalationsAddFeedbackButtonText = "Inserisci un Feedback";
            SegnalationsShowFeedbackButtonText = "Leggi il Feedback";
            SegnalationsSenderDataTitle = "DATI PERSONALI";
            SegnalationsTypeTitle = "TIPOLOGIA";
            SegnalationsPlaceAndDateTitle = "LUOGO E DATA";

            AddFeedbackTitle = "Come giudichi il servizio?";
            AddFeedbackPlaceholder = "Come miglioreresti il servizio?";
            AddFeedbackValidationError = "Seleziona una valutazione";
            AddFeedbackCommentValidationError = "Inserisci un commento";
            FeedbackSended = "Il tuo feedback è stato inviato";

            // ToUpper turns the mixed-case literal into "IL TUO FEEDBACK", so the field holds
            // capitals even though the source text does not.
            FeedbackDetailTitle = "Il tuo Feedback".ToUpper();
            SegnalationFeedbackNotPossible = "Puoi rilasciare un feedback dopo che la procedura di segnalazione è conclusa";
            SegnalationSendFeedbackError = "Si è verificato un errore. Riprova più tardi";

            GarbagesCenterDetailPageTitle = "Centro di raccolta";
            GarbagesListPageTitle = "Centri di raccolta";
            GarbagesContainersMapPageTitle = "Punti di interesse";
            GarbageCenterNearest = "( Il più vicino )";

            GarbageTypeModeBoxTitle = "Modalità di conferimento";
            GarbageTypeModeHoursTitle = "Esporre il contenitore";
            // With two arguments, string.Format(GarbageTypeModeHoursMessage, 20, 8) gives "tra le
            // 20 e le 8" in this set.
            GarbageTypeModeHoursMessage = "tra le {0} e le {1}";
            GarbageTypeModeDaysTitle = "Raccolta effettuata";
            // string.Format(GarbageTypeModeDaysMessage, "1 e 15") gives "1 e 15 del mese" here.
            GarbageTypeModeDaysMessage = "{0} del mese";
            GarbageTypeModeRetractTitle = "Raccolta effettuata a partire dalle";
            // The Italian retract message puts its slot after the word:
            // string.Format(GarbageTypeModeRetractMessage, 7) gives "ore 7".
            GarbageTypeModeRetractMessage = "ore {0}";
            GarbageTypeModeEveryDays = "Tutti i giorni";
            GarbageTypeModeHowTitle = "Come funziona la raccolta";

            GarbageTypeYesListTitle = "SI";
            GarbageTypeNoListTitle = "NO";

            GarbageTypeWarningBoxTitle = "ATTENZIONE!";

            GarbageTypeStreetBinsBoxTitle = "Punti di interesse più vicini";
            GarbageTypeShowAllStreetBinsButton = "Mostra Tutti";

            StreetBinsListTitle = "Lista dei contenitori in strada";
            PointsOfInterestTitle = "Punti di interesse";
            DateListTitle = "Programmazione delle raccolte";
            OpenInMaps = "Avvia il navigatore";
            GarbageTypeDatePlaceBoxTitle = "Prossima raccolta";
            GarbagesDatePlaceTitle = "Prossime raccolte";

            BookingGarbageTypeTitle = "Prenotazione conferimenti";
            GarbageCalendarDayEmpty = "Non ci sono raccolte previste in questo giorno";
            AlternateWeeksTitle = "Raccolta a settimane alterne";
            ActiveNextWeek = "Attiva la prossima settimana";
            ActiveThisWeek = "Attiva questa settimana";

            PoiOnMapFiltersPageTitle = "Seleziona un filtro";
            PoiOnMapFiltersAllFiltersActive = "Filtra i punti di interesse";
            PoiOnMapFiltersRemoveFilter = "Rimuovi il filtro";

            BookingGarbageBoxTitle = "Prenota il conferimento";
            // string.Format(BookingGarbageBoxDate, "lunedì") gives "previsto il lunedì" in this
            // set.
            BookingGarbageBoxDate = "previsto il {0}";
            BookingAvailableNowButtonText = "Prenota la prossima raccolta";
            BookingAvailableSoonButtonText = "Non è possibile prenotare ora";
            BookingAvailableNowButtonSubtitleText = "Entro {0}";
            // string.Format(BookingAvailableSoonButtonSubtitleText, "3 " + Days) gives "Prenota
            // tra 3 giorni" under Italian.
            BookingAvailableSoonButtonSubtitleText = "Prenota tra {0}";
            BookingNotAvailableButtonText = "Raccolta non prenotabile";
            BookingAlreadyRequiredButtonText = "Hai già prenotato questa raccolta";
            BookingDateText = "Conferimento previsto il {0}";
            BookingAvailableGroupHeder = "Raccolte prenotabili";
            BookingNotAvailableGroupHeder = "Raccolte non prenotabili";
            GarbageBookingNotAvailableMessage = "Questa raccolta non è prenotabile";

            GarbageTypesCalendarTitle = "Calendario raccolte";
            GarbagesSchedulerTitle = "Programmazione raccolte";
            SweepingPageTitle = "Avviso di spazzamento";
            DisinfestationPageTitle = "Avviso di disinfestazione";
            DocumentsPageTitle = "Documenti utili";

            GarbageTypeIsReserved = "Svuotamento prenotato";
            GarbageBookSubmitButtonText = "Prenota";
            GarbageBookingSuccess = "La prenotazione dello svuotamento è avvenuta con successo.";
            GarbageBookingPageTitle = "Invia una prenotazione";
            GarbageBookingConfirmMessage = "Vuoi procedere con l'invio della prenotazione?";
            GarbageBookingAlreadyReservedMessage = "Hai già richiesto lo svuotamento per questa raccolta.";

            BarCodeScanningPageHeaderText = "Per non sbagliare a differenziare";
            BarCodeScanningPageFooterText = "Scopri come differenziare le confezioni dei prodotti";
            BarCodeScanningButton = "Scansiona un barcode";
            BarCodeScanningNotFoundAlertTitle = "Il barcode non è stato trovato";
            BarCodeScanningNotFoundAlertMessage = "Il nostro database è in costante aggiornamento, suggerisci il nuovo prodotto.";
            BarCodeScanningAllergens = "ALLERGENI";
            BarCodeScanningFree = "FREEFOOD";
            BarCodeEcoReatingTitle = "Quanto è eco-sostenibile questo imballaggio?";
            BarCodeProductNotFoundMessage = "Il prodotto che cercavinon esiste o è stato rimosso dall'amministratore";
            BarCodeProductBuy = "Puoi acquistare questo prodotto su ";

            BarCodeManualEnterButtonTitle = "Digita un Barcode";
            BarCodeManualEnterPageHeaderText = "Digita i numeri presenti sotto il codice a barre senza spazi.";
            BarCodeManualFormatError = "Il codice può contenere da 8 a 13 numeri";

            ConfigCityListPageTitle = "Cerca il tuo comune";
            ConfigCityEntryPlaceholder = "Digita il nome del tuo comune per avviare la ricerca";
            ConfigCityNotFoundAlertTitle = "BENVENUTI SU RICICLARIO!";
            ConfigCityNotFoundAlertMessage = "Potrai utilizzare quasi tutte le funzioni, ma non potrai usare le funzioni personalizzate perché il tuo Comune non ha ancora aderito. Scopri quali funzioni puoi utilizzare!";
          
            CalendarPageTitle = "Calendario";

            // The \n is a real newline character, so "Dettaglio della" and "Segnalazione" land on
            // separate lines even in a label that does not wrap text.
            ReportsPageTitle = "Dettaglio della\nSegnalazione";
            ReportAddressPageTitle = "Indirizzo";
            ReportsPagePersonalDataTitle = "Dati personali";
            ReportImagePageTitle = "Immagini";

            ReportTypePlaceholder = "Tipologia";
            ReportDescription = "Aggiungi dettagli...";
            ReportTypeHeader = "Seleziona una tipologia";
            ReportDescriptionHeader = "Descrizione";
            ReportTypeError = "Seleziona una tipologia.";
            ReportDescriptionError = "Inserisci una descrizione più dettagliata";
            ReportAddressPlaceholder = "Seleziona la posizione sulla mappa";
            ReportAddressError = "Seleziona un indirizzo";

            ReportSelectAddressHeader = "Dove";
            ReportSelectImagesHeader = "Aggiungi almeno un'immagine";
            ReportImageError = "Devi aggiungere almeno un'immagine";

            ReportExitConfirmTitle = "Esci";
            ReportExitConfirmMessage = "Uscendo la segnalazione verrà eliminata.";

            ReportSubmitConfirmTitle = "Invia la segnalazione";
            ReportSubmitConfirmMessage = "Vuoi inviare la segnalazione?";

            SelectAddressFromMapPlaceholder = "Seleziona l'indirizzo dalla mappa";

            LocationNotEnabledTitle = "Localizzazione non attiva";
            LocationNotEnabledMessage = "Vai nelle impostazioni del telefono e attiva la Localizzazione";
            Settings = "Impostazioni";

            MapNotReadyMessage = "Sposta la mappa o aumenta lo zoom per aumentare la precisione.";
            ReportSendedSuccessAlertTitle = "Segnalazione Inviata";
            ReportSendedSuccessAlertMessage = "La tua segnalazione verrà presa in carico da uno dei nostri collaboratori. Grazie per il contributo.";
            GetLocationTimeoutError = "Il tuo telefono sta impiegando troppo tempo per recuperare la posizione. Apri le impostazioni, seleziona Modalità e scegli Alta precisione.";

            CallServiceSubmitConfirmTitle = "Invia la richiesta";
            CallServiceSubmitConfirmMessage = "Vuoi inviare la richiesta?";
            CallServiceSendedSuccessAlertTitle = "Richiesta Inviata";
            CallServiceSendedSuccessAlertMessage = "La tua richiesta verrà presa in carico da uno dei nostri collaboratori. Grazie per il contributo.";

            AddPhotoButtonText = "Aggiungi una foto";
            AddPhotoFromGalleyButtonText = "Scegli dalla galleria delle foto";
            AddPhotoFromCameraButtonText = "Scatta una foto";

            TakePhotoCameraUnsupportedTitle = "Non posso usare la fotocamera";
            TakePhotoCameraUnsupportedMessage = "Assicurati di aver acconsentito all'uso della fotocamera.";

            TakePhotoGalleryUnsupportedTitle = "Non riesco ad accedere alla Galleria";
            TakePhotoGalleryUnsupportedMessage = "Vai nelle impostazioni e assicurati che Riciclario abbia i permessi per accedere alla Galleria.";

            CarsParkingListPageTitle = "Memo sosta";
            AddCarParkingPageTitle = "Nuova auto";
            PoiSelectionButtonText = "Usa questa Posizione";
            SelectPositionPlaceholder = "Seleziona una posizione";
            AddCarParkingNamePlaceholder = "Nome auto";
            AddCarParkingButtonText = "Aggiungi auto";
            AddressNotFound = "Indirizzo non trovato";

            SweepingServicePageTitle = "Servizi di spazzamento";
            SweepingServiceListGroupMyHome = "Casa";
            SweepingServiceListGroupOtherAdress = "Altri indirizzi da monitorare";
            AddSweepingServicePageTitle = "Nuovo indirizzo";
            AddSweepingServiceNamePlaceholder = "Nome";
            AddSweepingServiceButtonText = "Aggiungi indirizzo";
            DeletePoiMessage = "Vuoi rimuovere questa posizione?";

            SweepingServicePopupTitle = "Seleziona un'azione";
            SweepingServicePopupOpenDetails = "Modifica posizione";
            SweepingServicePopupOpenNews = "Maggiori info sul divieto";

            BarCodeNotValidTitle = "Barcode non valido!";
            BarCodeNotValidMessage = "Assicurarsi che il Barcode inserito sia valido.";

            SelectAPhotoErrorTitle = "Selezionare una foto!";
            SelectAPhotoErrorMessage = "Assicurarsi di aver selezioanto almeno una foto.";

            DescriptionTooShortTitle = "Descrizione non valida!";
            DescriptionTooShortMessage = "Aggiungi qualche altra informazione alla descrizione del prodotto.";

            DescriptionEmptyMessage = "Aggiungi una descrizione del prodotto.";

            // The space before \n stays at the end of the first line, giving "Suggerisci un " and
            // "nuovo prodotto".
            BarcodeSuggestionPageTitle = "Suggerisci un \nnuovo prodotto";
            BarcodeSuggestionHeader = "Inserisci una descrizione del prodotto";
            BarcodeSuggestionPlaceholder = "Descrizione";
            BarcodeSuggestionPhoto = "Scatta una foto";
            BarcodeSuggestionFooter = "Ti invieremo una notifica quando il prodotto sarà disponibile";
            BarcodeSuggestionSuccessTitle = "Suggerimento inviato";
            BarcodeSuggestionSuccessMessage = "Ti invieremo una notifica quando il prodotto sarà disponibile";
            BarcodeSuggestionButton = "Suggerisci un prodotto";
            BarcodeSuggestionImagePlaceholder = "Tocca per aggiungere un'immagine del prodotto";

            // Each tutorial text splits into three lines, for example "Strumento ", "di
            // informazione " and "e comunicazione", each line but the last ending with a space.
            TutorialPage1Text = "Strumento \ndi informazione \ne comunicazione";
            TutorialPage2Text = "L'app che \ninteragisce \ncon gli utenti";
            TutorialPage3Text = "Supporto ai \nservizi di raccolta \ndifferenziata";
            TutorialPage4Text = "Controllo e \npagamento TARI";


            LocationPermissionsDeniedMessage = "Riciclario non può accedere alla tua posizione. Apri le impostazioni e modifica i permessi di Localizzazione";
            LocationPermissionsOpenSettingsText = "Impostazioni";
            CameraPermissionsDeniedMessage = "Riciclario non può accedere alla fotocamera. Apri le impostazioni e modifica i permessi";
            CameraPermissionsOpenSettingsText = "Impostazioni";

            DictonarySymbolsPageTitle = "Simboli";
            GarbageTypeListPageTitle = "Raccolte disponibili";

            UserCode = "Codice utenza";

            RequiredEntryError = "Campo obbligatorio";

            // "Servizi a\nChiamata" renders as two lines with no trailing space on the first.
            CallServiceTitle = "Servizi a\nChiamata";
            BulkyFormTitle = "Ritiro \ningombranti";
            PruningFormTitle = "Sfalci \ne potature";
            OthersFormTitle = "Altri ritiri";

            NewReportSendButtonDisclaimer = "I dati personali inseriti tramite questo form non verranno resi pubblici.";
            // The trailing space in part A lets part B follow directly when the two are
            // concatenated into one sentence.
            NewReportPrivacyPolicyButtonTextA = "Dichiaro di aver preso visione dell' ";
            NewReportPrivacyPolicyButtonTextB = "Informativa sul trattamento dei dati personali ex artt. 13-14 Reg.to UE 2016/679 (GDPR).";

            NewReportMaxBagsError = "Puoi selezionare massimo {0} Sacchi";
            NewReportMaxBundlesError = "Puoi selezionare massimo {0} fascine";
            // With bags first and bundles second, string.Format(NewReportPruningDisclaimer, 5, 3)
            // gives "Massimo 5 sacchi e 3 fascine".
            NewReportPruningDisclaimer = "Massimo {0} sacchi e {1} fascine";
            NewReportMaxBundlesDisclaimer = "Massimo {0} fascine";
            NewReportMaxBagsDisclaimer = "Massimo {0} sacchi";

            Bundles = "Numero fascine";
            Bags = "Numero sacchi";

            BundlesAndBagsPageTitle = "Quantità";

            TermsAndConditionCheckError = "Devi accettare l'informativa sulla privacy e acconsentire al trattamento dei dati personali.";

            NewReportImageDescriptionRequiredPlaceholder = "Descrizione rifiuto (obbligatorio)";
            NewReportImageDescriptionNotRequiredPlaceholder = "Descrizione rifiuto (opzionale)";
            NewReportImageDescriptionError = "Inserisci almeno una descrizione";

            NewReportSingleImageTitle = "Seleziona un'immagine";

            TermsAndConditionsPageTitle = "Termini e Condizioni";

            OpenWallAlertTitle = "Prova la Bacheca di Riciclario";
            OpenWallAlertMessage = "A qualcuno potrebbe servire l'oggetto che vuoi buttare. Vuoi pubblicare un post nella bacheca?";
            OpenWallAlertCancelButton = "Invia Richiesta";
            OpenWallAlertConfirmButton = "Apri la Bacheca";

            SettingsPushNotificationsPageTitle = "Ricezione notifiche push";
            SettingsPushNotificationsGeneralHeader = "NOTIFICHE GENERALI";
            SettingsPushNotificationsGarbageTypeHeader = "NOTIFICHE PER LE SINGOLE RACCOLTE";
            SettingsPushNotificationsReminderText = "Promemoria";
            SettingsPushNotificationsNewsText = "News";


            MRTrahHeader = "Tonnellate di rifiuti prodotti";
            MRTrahPieDiagramTitle = "Quantità di rifiuti per tipologia";
            MRTrahPointDiagramTitle = "Andamento mensile";
            
            MRGarbageHeader = "Raccolta differenziata";
            MRGarbagePieDiagramTitle = "Percetuale di rifiuti per tipologia";
            MRGarbagePointDiagramTitle = "Andamento mensile";
            
            MRCo2Header = "Emissioni evitate di Co2";
            MRCo2PieDiagramTitle = "Quantità di Co2 evitata per tipo rifiuto";
            MRCo2PointDiagramTitle = "Andamento mensile";
            
            MRWasteDestination = "Destinazione dei rifiuti";
            MRQuantityAndWasteDestination = "Quantità (t) e destinazione dei rifiuti";
            MRPercAndWasteDestination = "Percentuale e destinazione dei rifiuti";

            MRPageTitle = "Risultati RD";

            MRGarbagesQuantityHeader = "Rifiuti conferiti all'impianto";
            MRCO2QuantityHeader = "Emissioni di Co2 evitate";
            MRPlantDescriptionHeader = "Tipologia di trattamento";

            MRNotFound = "Non ci sono dati per l'anno selezionato";

            
        }

        /// <summary>
        /// Writes the English texts over the shared fields; it also serves as the fallback chosen
        /// by ChangeLanguage's default branch. Like the other Choose methods it is a flat list of
        /// assignments, so a field it leaves out keeps whatever an earlier call wrote.
        /// </summary>
        private static void ChooseEnglishLanguage()
        {
            OkButton = "Ok";
            Send = "SEND";
            NextButton = "PROCEED";
            BackButton = "BACK";
            CloseButton = "CLOSE";
            Close = "Close";
            Cancell = "Cancel";
            Loading = "Loading...";
            EmptyList = "Empty list";
            And = "and";
            Exit = "Exit";

            DayOfWeek0 = "Monday";
            DayOfWeek1 = "Tuesday";
            DayOfWeek2 = "Wednesday";
            DayOfWeek3 = "Thursday";
            DayOfWeek4 = "Friday";
            DayOfWeek5 = "Saturday";
            DayOfWeek6 = "Sunday";
            Today = "TODAY";

            Search = "Search";
            DeleteButton = "Delete";
            EditButton = "Edit";

            Name = "Name";
            LastName = "Last name";
            AddressLine1 = "Address line 1";
            AddressLine2 = "Address line 2";
            PhoneNumber = "Phone number";
            Email = "Email";
            NameValidationError = "Invalid name";
            LastNameValidationError = "Invalid last name";
            AddressLineValidationError = "Invalid address";
            PhoneNumberValidationError = "Invalid number";
            EmailValidationError = "Invalid Email";

            LaunchMaps = "Start navigation";
            Confirm = "Confirm";
            Day = "day";
            Days = "days";
            Hour = "hour";
            Hours = "hours";
            Minute = "minute";
            Minutes = "minutes";

            GenericErrorTitle = "Ops! We have a problem.";
            GenericErrorMessage = "Service Code: {0}";
            ConnectionErrorTitle = "Network Problem";
            ConnectionErrorMessage = " Limited or no connection!";

            SurveyTitle = "Questionnaire";
            SurveyQuestionAnsweredPageTitle = "Summary of the questionnaire";
            ExipiryDate = " Deadline: {0}";
            Expired = "The questionnaire has expired!";
            SurveySended = "You have already sent this questionnaire.";
            SurveySendSuccessMessage = " Your replies to the questionnaire have been sent. Thanks for the contribution.";
            PrevQuestion = "Back";
            SurveyShowAnswerButton = " VIEW ANSWERS";

            MySegnalationsPageTitle = "Report Status";
            MySegnalationsDetailPageTitle = "Report details";
            WarningsTitle = "Reports";
            BulkyTitle = " Requires to collect bulky waste";
            PruningTitle = "Requires to collect mowing and pruning";
            ExtraordinaryTitle = "Requests for other withdrawals";
            BookingSegnalationTitle = "Booking collections";
            // ToUpper gives "BOOKING MADE FOR THE COLLECTION:" under the current culture.
            BookingSegnalationMessage = "Booking made for the collection:".ToUpper();

            SegnalationStateID0 = "New";
            SegnalationStateID1 = "Received from the staff";
            SegnalationStateID2 = "User contacted";
            SegnalationStateID3 = "Recovery time agreed ";
            SegnalationStateID4 = "Recovery failed ";
            SegnalationStateID5 = "Recovery carried out ";
            SegnalationStateID6 = "Closed";
            SegnalationStateID7 = "Decoding error";

            // string.Format(RecoveryCode, "A12") gives "Info: A12" in this set.
            RecoveryCode = "Info: {0}";
            // With no \n here, string.Format(RecoveryTime, "Monday") stays on one line as
            // "Recovery date: Monday".
            RecoveryTime = "Recovery date: {0}";

            SegnalationsAddFeedbackButtonText = "Add Feedback";
            SegnalationsShowFeedbackButtonText = "Read the Feedback";
            SegnalationsSenderDataTitle = "PERSONAL DATA";
            SegnalationsTypeTitle = "TYPE";
            SegnalationsPlaceAndDateTitle = " PLACE AND DATE ";

            AddFeedbackTitle = "How would you rate the service received?";
            AddFeedbackPlaceholder = "How would you improve the service?";
            AddFeedbackValidationError = "Select an evaluation ";
            AddFeedbackCommentValidationError = "Enter a comment ";
            FeedbackSended = "Your feedback has been sent ";

            // ToUpper gives "YOUR FEEDBACK".
            FeedbackDetailTitle = "Your Feedback".ToUpper();
            SegnalationFeedbackNotPossible = "You can release feedback after the reporting process is complete ";
            SegnalationSendFeedbackError = "An error has occurred. Try later ";

            GarbagesCenterDetailPageTitle = "Collection Center";
            GarbagesListPageTitle = "Collection Center";
            GarbagesContainersMapPageTitle = "Points of interest";
            GarbageCenterNearest = "( The closest )";

            GarbageTypeModeBoxTitle = "Waste pickup procedure";
            GarbageTypeModeHoursTitle = "Display waste bin";
            GarbageTypeModeHoursMessage = "within {0} and {1}";
            GarbageTypeModeDaysTitle = "Collection done";
            GarbageTypeModeDaysMessage = "{0} of month";
            GarbageTypeModeRetractTitle = "Collection done starting from";
            // string.Format(GarbageTypeModeRetractMessage, 7) gives "hour 7" in this set.
            GarbageTypeModeRetractMessage = "hour {0}";
            GarbageTypeModeEveryDays = "Every days";
            GarbageTypeModeHowTitle = "How the waste collection works";

            GarbageTypeYesListTitle = "YES";
            GarbageTypeNoListTitle = "NO";

            GarbageTypeWarningBoxTitle = "CAUTION!";

            GarbageTypeStreetBinsBoxTitle = "The nearest road containers";
            GarbageTypeShowAllStreetBinsButton = "Show all";

            StreetBinsListTitle = "List of road containers";
            PointsOfInterestTitle = "Points of interest";

            // The assignment spans two source lines, but the literal has no line break; only \n
            // inside a literal adds one.
            DateListTitle =
                " Programming of waste collections ";
            OpenInMaps = "Starts navigator ";
            GarbageTypeDatePlaceBoxTitle = "Next collection";
            GarbagesDatePlaceTitle = "Next collections";

            BookingGarbageTypeTitle = "Book waste collection";
            GarbageCalendarDayEmpty = "There are no collections scheduled for this day ";
            AlternateWeeksTitle = "Collection every two weeks";
            ActiveNextWeek = "Activate next week";
            ActiveThisWeek = " Activate this week";

            PoiOnMapFiltersPageTitle = "Select a filter";
            PoiOnMapFiltersAllFiltersActive = "Filter the points of interest";
            PoiOnMapFiltersRemoveFilter = "Remove filter";

            BookingGarbageBoxTitle = "Book waste collection";
            // string.Format(BookingGarbageBoxDate, "Monday") gives "expected Monday".
            BookingGarbageBoxDate = "expected {0}";
            BookingAvailableNowButtonText = "Book next collection";
            BookingAvailableSoonButtonText = " It is not possible to book now ";
            BookingAvailableNowButtonSubtitleText = "Within{0}";
            BookingAvailableSoonButtonSubtitleText = "Book in{0}";
            BookingNotAvailableButtonText = "Collection not bookable";
            BookingAlreadyRequiredButtonText = "You have already booked this collection";
            BookingDateText = "Conferment envisaged on{0}";

            GarbageTypesCalendarTitle = "Calendar";
            GarbagesSchedulerTitle = "Scheduling collections ";
            SweepingPageTitle = "Notice to mechanical sweeping ";
            DisinfestationPageTitle = "Notice to disinfestationt";
            DocumentsPageTitle = "Useful Documents";

            GarbageTypeIsReserved = "Emptying booked ";
            GarbageBookSubmitButtonText = "Book now";
            GarbageBookingValidationError = "You must fill in all the fields to complete the booking!";
            GarbageBookingSuccess = "The collection reservation was successful";
            GarbageBookingPageTitle = "Send a reservation ";
            GarbageBookingConfirmMessage = "Do you want to proceed with sending the reservation?";
            GarbageBookingAlreadyReservedMessage = "You have already booked this collection";

            BookingAvailableGroupHeder = "Bookable collections ";
            BookingNotAvailableGroupHeder = "Not Bookable collections ";
            GarbageBookingNotAvailableMessage = "This collection is not bookable";

            BarCodeScanningPageHeaderText = "To avoid making mistakes to differentiate";
            BarCodeScanningPageFooterText = "To avoid making mistakes to differentiate";
            BarCodeScanningButton = "Scan a barcode";
            BarCodeScanningNotFoundAlertTitle = "Barcode not find";
            BarCodeScanningNotFoundAlertMessage = "Our database is constantly updated, suggest the new product";
            BarCodeScanningAllergens = "ALLERGENS";
            BarCodeScanningFree = "FREEFOOD";
            BarCodeEcoReatingTitle = "How eco-sustainable is this packaging?";
            BarCodeProductNotFoundMessage = "The product you were looking for does not exist or has been removed by the administrator";
            BarCodeProductBuy = "You can buy this product on ";

            BarCodeManualEnterButtonTitle = "Type a Barcode";
            BarCodeManualEnterPageHeaderText = "Type the numbers below the barcode";
            BarCodeManualFormatError = "The code can contain from 8 to 13 numbers";

            ConfigCityListPageTitle = "Search for your municipality";
            ConfigCityEntryPlaceholder = "Type the name of your municipality to start the search";
            ConfigCityNotFoundAlertTitle = "BENVENUTO SU RICICLARIO!";
            ConfigCityNotFoundAlertMessage = "Potrai utilizzare quasi tutte le funzioni, ma non potrai usare le funzioni personalizzate perché il tuo Comune non ha ancora aderito. Scopri quali funzioni puoi utilizzare!";

            CalendarPageTitle = "Calendar";

            ReportsPageTitle = "Report";
            ReportAddressPageTitle = "Address";
            ReportsPagePersonalDataTitle = "Personal data";
            ReportImagePageTitle = "Images";

            ReportTypePlaceholder = "Type of report";
            ReportDescription = "Describe the problem...";
            ReportTypeHeader = "Select a type of report";
            ReportDescriptionHeader = "Description";
            ReportTypeError = "Select a type";
            ReportDescriptionError = "Enter a more detailed description";
            ReportAddressPlaceholder = "Select the position on map";
            ReportAddressError = "Select address";

            ReportSelectAddressHeader = "Where";
            ReportSelectImagesHeader = "Add at least one image to the report";
            ReportImageError = "You must add at least one image";

            ReportExitConfirmTitle = "Go out";
            ReportExitConfirmMessage = "If you go out the message will be deleted";

            ReportSubmitConfirmTitle = "Send report";
            ReportSubmitConfirmMessage = "Do you want to send report?";

            SelectAddressFromMapPlaceholder = "Select address from map";

            LocationNotEnabledTitle = "Location not available";
            LocationNotEnabledMessage = "Position not available or disabled. Verify that the location is enabled in Settings.";
            Settings = "Settings";

            MapNotReadyMessage = "Move the map or zoom in to increase accuracy.";
            ReportSendedSuccessAlertTitle = "Report sent";
            ReportSendedSuccessAlertMessage = "Your report will be taken over by one of our employees. Thanks for the contribution.";
            GetLocationTimeoutError = "Your device is taking too long to return your location. Open the settings, select Location Mode and select High Accuracy.";
            CallServiceSubmitConfirmTitle = "Send request";
            CallServiceSubmitConfirmMessage = "Do you want to send request?";
            CallServiceSendedSuccessAlertTitle = "Request sent";
            CallServiceSendedSuccessAlertMessage = "Your request will be taken over by one of our employees. Thanks for the contribution.";

            AddPhotoButtonText = "Add a photo";
            AddPhotoFromGalleyButtonText = "Choose from the photo gallery";
            AddPhotoFromCameraButtonText = "Take a picture";
            
            TakePhotoCameraUnsupportedTitle = "I can not use the camera";
            TakePhotoCameraUnsupportedMessage = "Make sure you have consented to using the camera.";

            TakePhotoGalleryUnsupportedTitle = "I can not access the Gallery";
            TakePhotoGalleryUnsupportedMessage = "Make sure that Riciclario has permission to access the Gallery.";

            CarsParkingListPageTitle = "Memo parking";
            AddCarParkingPageTitle = "New car";
            PoiSelectionButtonText = " Use this position";
            SelectPositionPlaceholder = " Select the location";
            AddCarParkingNamePlaceholder = "Name car";
            AddCarParkingButtonText = "Add car";
            AddressNotFound = " Address not found";


            SweepingServicePageTitle = "Mechanical sweeping services";
            SweepingServiceListGroupMyHome = "Home";
            SweepingServiceListGroupOtherAdress = " Other addresses to monitor ";
            AddSweepingServicePageTitle = "New address";
            AddSweepingServiceNamePlaceholder = "Name";
            AddSweepingServiceButtonText = "Add address";
            DeletePoiMessage = " Do you want to remove this position?";

            SweepingServicePopupTitle = "Select an action";
            SweepingServicePopupOpenDetails = "Edit position";
            SweepingServicePopupOpenNews = "More info";

            BarCodeNotValidTitle = "Invalid barcode!";
            BarCodeNotValidMessage = "Make sure the entered Barcode is valid";

            SelectAPhotoErrorTitle = "Select a photo!";
            SelectAPhotoErrorMessage = "Make sure you have selected at least one photo.";

            DescriptionTooShortTitle = "Invalid description!";
            DescriptionTooShortMessage = "Add some more information to the product description.";


            DescriptionEmptyMessage = "Add product description.";

            BarcodeSuggestionPageTitle = "Suggest a new product ";
            BarcodeSuggestionHeader = "Enter a description of the product ";
            BarcodeSuggestionPlaceholder = "Description";
            BarcodeSuggestionPhoto = "Take a picture";
            BarcodeSuggestionFooter = "We will send you a notification when the product will be available";
            BarcodeSuggestionSuccessTitle = " Suggestion sent ";
            BarcodeSuggestionSuccessMessage = " We will send you a notification when the product will be available";
            BarcodeSuggestionButton = "Suggest a product";
            BarcodeSuggestionImagePlaceholder = "Tap to add an image of the product";

            TutorialPage1Text = "Strumento \ndi informazione \ne comunicazione";
            TutorialPage2Text = "L'app che \ninteragisce \ncon gli utenti";
            TutorialPage3Text = "Supporto ai \nservizi di raccolta \ndifferenziata";
            TutorialPage4Text = "Controllo e \npagamento TARI";

            LocationPermissionsDeniedMessage = "Riciclario can not access your location. Open settings and edit location permissions";
            LocationPermissionsOpenSettingsText = "Settings";
            CameraPermissionsDeniedMessage = "Riciclario can not access your camera. Open settings and edit permissions";
            CameraPermissionsOpenSettingsText = "Settings";
            DictonarySymbolsPageTitle = "Symbols";

            GarbageTypeListPageTitle = "Available Collections";

            UserCode = "User code";

            RequiredEntryError = "Required";

            // Renders as "Call " on one line and "Service" on the next.
            CallServiceTitle = "Call \nService";
            BulkyFormTitle = "Big waste \ncollection";
            PruningFormTitle = "Pruning \nmowings";
            OthersFormTitle = "Others";

            NewReportSendButtonDisclaimer = "Personal data entered via this form will not be made public.";
            NewReportPrivacyPolicyButtonTextA = "I declare to have read the ";
            NewReportPrivacyPolicyButtonTextB = "Information on the processing of personal data pursuant to Articles 13-14 EU Reg. 2016/679 (GDPR).";

            // string.Format(NewReportMaxBagsError, 5) gives "Maximum 5 bags".
            NewReportMaxBagsError = "Maximum {0} bags";
            NewReportMaxBundlesError = "Maximum {0} bundles";
            // string.Format(NewReportPruningDisclaimer, 5, 3) gives "Maximum 5 bags and 3
            // bundles".
            NewReportPruningDisclaimer = "Maximum {0} bags and {1} bundles";

            Bundles = "N. of Bundles";
            Bags = "N. of Bags";
            NewReportMaxBundlesDisclaimer = "Max {0} bundles";
            NewReportMaxBagsDisclaimer = "MAx {0} bags";



            BundlesAndBagsPageTitle = "Quantity";

            TermsAndConditionCheckError = "You must accept the privacy policy and consent to the processing of personal data.";

            NewReportImageDescriptionRequiredPlaceholder = "Waste description (required)";
            NewReportImageDescriptionNotRequiredPlaceholder = "Waste description (not required)";
            NewReportImageDescriptionError = "Enter a description";

            NewReportSingleImageTitle = "Select an Image";

            TermsAndConditionsPageTitle = "Terms and Conditions";

            OpenWallAlertTitle = "Try the Riciclario Notice Board";
            OpenWallAlertMessage = "Someone could serve the object you want to throw away. Want to post a post on the bulletin board?";
            OpenWallAlertCancelButton = "Send Reporting";
            OpenWallAlertConfirmButton = "Open the notice board";

            SettingsPushNotificationsPageTitle = "Push notifications settings";
            SettingsPushNotificationsGeneralHeader = "GENERAL NOTIFICATIONS";
            SettingsPushNotificationsGarbageTypeHeader = "NOTIFICATIONS FOR INDIVIDUAL COLLECTIONS";
            SettingsPushNotificationsReminderText = "Reminder";
            SettingsPushNotificationsNewsText = "News";


            MRTrahHeader = "Tons of waste produced";
            MRTrahPieDiagramTitle = "Quantity of waste by type";
            MRTrahPointDiagramTitle = "Monthly trend";

            MRGarbageHeader = "Recycling";
            MRGarbagePieDiagramTitle = "Percentage of waste by type";
            MRGarbagePointDiagramTitle = "Monthly trend";

            MRCo2Header = "Avoided CO2 emissions";
            MRCo2PieDiagramTitle = "Co2 quantity avoided by waste type";
            MRCo2PointDiagramTitle = "Monthly trend";

            MRWasteDestination = "Destination of waste";

            MRPageTitle = "Differentiated Collection Results";

            MRGarbagesQuantityHeader = "Waste delivered to the plant";
            MRCO2QuantityHeader = "Co2 emissions avoided";
            MRPlantDescriptionHeader = "Type of treatment";

            MRNotFound = "There is no data for the selected year";

            
        }

        /// <summary>
        /// Writes the German texts over the shared fields in one pass. Its word order differs from
        /// the other sets for some format strings, which works only because callers pass values
        /// through the {0} and {1} slots instead of gluing words together.
        /// </summary>
        private static void ChooseGermanLanguage()
        {
            OkButton = "Ok";
            Send = "SENDEN";
            NextButton = "VOR";
            BackButton = "HINTER";
            CloseButton = "MACH ZU";
            Cancell = "Abbrechen";
            Close = "Mach zu";
            Loading = "Loading...";
            EmptyList = "Keine Elemente gefunden";
            And = "und";
            Exit = "Hinausgehen";

            DayOfWeek0 = "Montag";
            DayOfWeek1 = "Dienstag";
            DayOfWeek2 = "Mittwoch";
            DayOfWeek3 = "Donnerstag";
            DayOfWeek4 = "Freitag";
            DayOfWeek5 = "Samstag";
            DayOfWeek6 = "Sonntag";
            Today = "HEUTE";

            Search = "Suche";
            DeleteButton = "Entfernen";
            EditButton = "Ändern";

            Name = "Vorname";
            LastName = "Nachname";
            AddressLine1 = "Adresse 1";
            AddressLine2 = "Adresse 2";
            PhoneNumber = "Telefon";
            Email = "Email";
            NameValidationError = "Ungültiger Name";
            LastNameValidationError = "Ungültiger Nachname";
            AddressLineValidationError = "Ungültige Adresse";
            PhoneNumberValidationError = "Ungültige Nummer";
            EmailValidationError = "Ungültige NummerEmail";

            LaunchMaps = "Starten Sie das Surfen";
            Confirm = "Bestätigung";
            Day = "tag";
            Days = "tage";
            Hour = "stunde";
            Hours = "stunden";
            Minute = "minute";
            Minutes = "minuten";

            GenericErrorTitle = "Hoppla! Wir haben ein Problem.";
            GenericErrorMessage = "Service code: {0}";
            ConnectionErrorTitle = "Netzwerk Problem";
            ConnectionErrorMessage = "Begrenzte oder keine Verbindung!";

            SurveyTitle = "Umfrage";
            SurveyQuestionAnsweredPageTitle = "Zusammenfassung des Fragebogens";
            // string.Format(ExipiryDate, "30 " + Days) under German gives "Frist: 30 tage".
            ExipiryDate = "Frist: {0}";
            Expired = "Der Fragebogen ist abgelaufen!";
            SurveySended = "Sie haben den Fragebogen bereits gesendet.";
            SurveySendSuccessMessage = "Ihre Fragebogenantworten wurden gesendet. Danke für den Beitrag.";
            PrevQuestion = "Hinter";
            SurveyShowAnswerButton = "ANTWORTEN ANZEIGEN";

            MySegnalationsPageTitle = "Status der Berichterstattung";
            MySegnalationsDetailPageTitle = "Detail Berichte";
            WarningsTitle = "Berichte";
            BulkyTitle = "Sperrige Abhebungsanfragen";
            PruningTitle = "Anfragen zum Sammeln von Mähen und Beschneiden";
            ExtraordinaryTitle = "Anträge auf außerordentliche Rückforderungen";
            BookingSegnalationTitle = "Beiträge buchen";
            // ToUpper maps ü to Ü, giving "RESERVIERUNG FÜR DIE ABHOLUNG GEMACHT:".
            BookingSegnalationMessage = "Reservierung für die Abholung gemacht:".ToUpper();

            SegnalationStateID0 = "Neue";
            SegnalationStateID1 = "Vom Personal erhalten";
            SegnalationStateID2 = "Benutzer kontaktiert";
            SegnalationStateID3 = "Vereinbarte Erholungszeit";
            SegnalationStateID4 = "Abfallsammlung fehlgeschlagen";
            SegnalationStateID5 = "Abfallsammlung durchgeführt";
            SegnalationStateID6 = "Geschlossen";
            SegnalationStateID7 = "Decoding error";

            RecoveryCode = "Zusätzliche Information: {0}";
            // As in the Italian set, the \n puts the date on a second line after "Abholdatum:".
            RecoveryTime = "Abholdatum:\n {0}";

            SegnalationsAddFeedbackButtonText = "Geben Sie ein Feedback ein";
            SegnalationsShowFeedbackButtonText = "Lesen Sie das Feedback";
            SegnalationsSenderDataTitle = "PERSÖNLICHE DATEN";
            SegnalationsTypeTitle = "TYPOLOGIEe";
            SegnalationsPlaceAndDateTitle = "ORT UND ZEIT";

            AddFeedbackTitle = "Wie bewerten Sie den Service?";
            AddFeedbackPlaceholder = "Wie würden Sie den Service verbessern?";
            AddFeedbackValidationError = "Wählen Sie eine Bewertung";
            AddFeedbackCommentValidationError = "Bitte geben Sie einen Kommentar ein";
            FeedbackSended = "Ihr Feedback wurde gesendet";

            // ToUpper gives "IHRE RÜCKMELDUNG", with the umlaut kept in capital form.
            FeedbackDetailTitle = "Ihre Rückmeldung".ToUpper();
            SegnalationFeedbackNotPossible = "Sie können nach Abschluss des Berichtsprozesses Feedback geben";
            SegnalationSendFeedbackError = "Ein Fehler ist aufgetreten. Versuche es später";

            GarbagesCenterDetailPageTitle = "Sammelstell";
            GarbagesListPageTitle = "Sammelstellen";
            GarbagesContainersMapPageTitle = "Sehenswürdigkeiten";
            GarbageCenterNearest = "( Der nächste )";

            GarbageTypeModeBoxTitle = "Art der Verleihung";
            GarbageTypeModeHoursTitle = "Legen Sie den Behälter frei";
            // string.Format(GarbageTypeModeHoursMessage, 20, 6) gives "zwischen 20 und 6 Uhr"; the
            // unit follows the second value here.
            GarbageTypeModeHoursMessage = "zwischen {0} und {1} Uhr";
            GarbageTypeModeDaysTitle = "Gesammelt durchgeführt";
            GarbageTypeModeDaysMessage = "{0} des Monats";
            GarbageTypeModeRetractTitle = "Gesammelt durchgeführt ab";
            // The slot comes before the word here ("{0} Uhr" gives "7 Uhr" for 7), the reverse of
            // the Italian "ore {0}". A caller concatenating a fixed prefix with a number would get
            // the order wrong in one of the two languages.
            GarbageTypeModeRetractMessage = "{0} Uhr";
            GarbageTypeModeEveryDays = "Jeden tag";
            GarbageTypeModeHowTitle = "Wie funktioniert die Sammlung";

            GarbageTypeYesListTitle = "JA";
            GarbageTypeNoListTitle = "NEIN";

            GarbageTypeWarningBoxTitle = "VORSICHT!";

            GarbageTypeStreetBinsBoxTitle = "Nächstgelegene Sehenswürdigkeiten";
            GarbageTypeShowAllStreetBinsButton = "Zeige alles";

            StreetBinsListTitle = "Liste der Container auf der Straße";
            PointsOfInterestTitle = "Sehenswürdigkeiten";
            DateListTitle = "Zeitplan der Sammlungen";
            OpenInMaps = "Starten Sie den Navigator";
            GarbageTypeDatePlaceBoxTitle = "Nächste Sammlung";
            GarbagesDatePlaceTitle = "Collezioni successive";

            BookingGarbageTypeTitle = "Beiträge buchen";
            GarbageCalendarDayEmpty = "An diesem Tag sind keine Abholungen geplant";
            AlternateWeeksTitle = "Rufiti-Ernte jede zweite Woche";
            ActiveNextWeek = "Aktiviere nächste Woche";
            ActiveThisWeek = "Aktiviere diese Woche";

            PoiOnMapFiltersPageTitle = "Wählen Sie einen Filter";
            PoiOnMapFiltersAllFiltersActive = "Filter i Sehenswürdigkeiten";
            PoiOnMapFiltersRemoveFilter = "Entfernen Sie den Filter";

            BookingGarbageBoxTitle = "Beiträge buchen";
            // string.Format(BookingGarbageBoxDate, "Montag") gives "erwartet am Montag".
            BookingGarbageBoxDate = "erwartet am {0}";
            BookingAvailableNowButtonText = "Buchen Sie die nächste Kollektion";
            BookingAvailableSoonButtonText = "Es ist nicht möglich, jetzt zu buchen";
            // string.Format(BookingAvailableNowButtonSubtitleText, "2 " + Days) gives "Innerhalb
            // von 2 tage" in this set.
            BookingAvailableNowButtonSubtitleText = "Innerhalb von {0}";
            BookingAvailableSoonButtonSubtitleText = "Buchen Sie {0}";
            BookingNotAvailableButtonText = "Sammlung nicht buchbar";
            BookingAlreadyRequiredButtonText = "Sie haben diese Sammlung bereits gebucht";
            BookingDateText = "Abtretung erwartet am {0}";

            BookingAvailableGroupHeder = "Verfügbare Sammlungen";
            BookingNotAvailableGroupHeder = "Sammlungen nicht buchbar";
            GarbageBookingNotAvailableMessage = "Diese Sammlung ist nicht buchbar";

            GarbageTypesCalendarTitle = "Kalendar Verfügbare Sammlungen";
            GarbagesSchedulerTitle = "Sammlungsprogrammierung";
            SweepingPageTitle = "Umfassende Warnung";
            DisinfestationPageTitle = "Desinsektionshinweis";
            DocumentsPageTitle = "Nützliche Dokumente";

            GarbageTypeIsReserved = "Abfallsammlung gebucht";
            GarbageBookSubmitButtonText = "Buch";
            GarbageBookingSuccess = "Die Abholreservierung war erfolgreich.";
            GarbageBookingPageTitle = "Senden Sie eine Reservierung";
            GarbageBookingConfirmMessage = "Möchten Sie mit dem Senden der Reservierung fortfahren?";
            GarbageBookingAlreadyReservedMessage = "Sie haben bereits eine Abholung für diese Sammlung angefordert.";

            BarCodeScanningPageHeaderText = "Um nicht falsch zu differenzieren";
            BarCodeScanningPageFooterText = "Erfahren Sie, wie Sie Produktverpackungen unterscheiden können";
            BarCodeScanningButton = "Scannen Sie einen Barcode";
            BarCodeScanningNotFoundAlertTitle = "Der Barcode wurde nicht gefunden";
            BarCodeScanningNotFoundAlertMessage = "Unsere Datenbank wird ständig aktualisiert, schlagen Sie das neue Produkt vor.";
            BarCodeScanningAllergens = "ALLERGEN";
            BarCodeScanningFree = "FREEFOOD";
            BarCodeEcoReatingTitle = "Wie ökologisch nachhaltig ist diese Verpackung?";
            BarCodeProductNotFoundMessage = "Das gesuchte Produkt existiert nicht oder wurde vom Administrator entfernte";
            BarCodeProductBuy = "Sie können dieses Produkt auf kaufen ";

            BarCodeManualEnterButtonTitle = "Geben Sie einen Barcode ein";
            BarCodeManualEnterPageHeaderText = "Geben Sie die Zahlen unter dem Barcode ohne Leerzeichen ein.";
            BarCodeManualFormatError = "Der Code kann 8 bis 13 Zahlen enthalten";

            ConfigCityListPageTitle = "Suchen Sie Ihre Gemeinde";
            ConfigCityEntryPlaceholder = "Geben Sie den Namen Ihrer Gemeinde ein, um die Suche zu starten";
            ConfigCityNotFoundAlertTitle = "WILLKOMMEN BEI RICICLARIO!";
            ConfigCityNotFoundAlertMessage = "Sie können fast alle Funktionen verwenden, aber Sie können die benutzerdefinierten Funktionen nicht verwenden, da Ihre Gemeinde noch nicht beigetreten ist. Finden Sie heraus, welche Funktionen Sie verwenden können!";

            CalendarPageTitle = "Kalendar";

            // The \n splits the title into two lines, "Detail des Berichts" and the second word.
            ReportsPageTitle = "Detail des Berichts\nBerichtse";
            ReportAddressPageTitle = "Addresse";
            ReportsPagePersonalDataTitle = "Persönliche Daten";
            ReportImagePageTitle = "Bilder";

            ReportTypePlaceholder = "Typologie";
            ReportDescription = "Details hinzufügen...";
            ReportTypeHeader = "Wählen Sie einen Typ";
            ReportDescriptionHeader = "Beschreibung";
            ReportTypeError = "Wählen Sie einen Typ.";
            ReportDescriptionError = "Geben Sie eine detailliertere Beschreibung ein";
            ReportAddressPlaceholder = "Wählen Sie den Ort auf der Karte";
            ReportAddressError = "Wählen Sie eine Adresse";

            ReportSelectAddressHeader = "Wo ist es";
            ReportSelectImagesHeader = "Fügen Sie mindestens ein Bild hinzu";
            ReportImageError = "Sie müssen mindestens ein Bild hinzufügen";

            ReportExitConfirmTitle = "Hinausgehen";
            ReportExitConfirmMessage = "Beim Beenden wird das Signal gelöscht.";

            ReportSubmitConfirmTitle = "Senden Sie den Bericht";
            ReportSubmitConfirmMessage = "Möchten Sie den Bericht senden?";

            SelectAddressFromMapPlaceholder = "Wählen Sie die Adresse aus der Karte";

            LocationNotEnabledTitle = "Standort nicht aktiv";
            LocationNotEnabledMessage = "Gehen Sie zu Ihren Telefoneinstellungen und aktivieren Sie Standort";
            Settings = "Einstellungen";
            MapNotReadyMessage = "Verschieben Sie die Karte oder zoomen Sie hinein, um die Genauigkeit zu erhöhen.";
            ReportSendedSuccessAlertTitle = "Bericht gesendet";
            ReportSendedSuccessAlertMessage = "Ihr Bericht wurde erfolgreich gesendet. Danke für den Beitrag.";
            GetLocationTimeoutError = "Ihr Telefon benötigt zu lange, um seinen Standort wiederherzustellen. Öffnen Sie die Einstellungen, wählen Sie Modus und dann Hohe Genauigkeit.";
            CallServiceSubmitConfirmTitle = "Senden Sie die Anfrage";
            CallServiceSubmitConfirmMessage = "Möchten Sie die Anfrage senden?";
            CallServiceSendedSuccessAlertTitle = "Anfrage geschickt";
            CallServiceSendedSuccessAlertMessage = "Ihre Anfrage wurde erfolgreich gesendet. Danke für den Beitrag.";

            AddPhotoButtonText = "Füge ein Foto hinzu";
            AddPhotoFromGalleyButtonText = "Wählen Sie aus der Fotogalerie";
            AddPhotoFromCameraButtonText = "Machen Sie ein Foto";

            TakePhotoCameraUnsupportedTitle = "Ich kann die Kamera nicht benutzen";
            TakePhotoCameraUnsupportedMessage = "Stellen Sie sicher, dass Sie der Verwendung der Kamera zugestimmt haben.";

            TakePhotoGalleryUnsupportedTitle = "Ich kann nicht auf die Galerie zugreifen";
            TakePhotoGalleryUnsupportedMessage = "Gehen Sie in die Einstellungen und stellen Sie sicher, dass Riciclario die Berechtigung zum Zugriff auf die Galerie hat.";

            CarsParkingListPageTitle = "Memo halt";
            AddCarParkingPageTitle = "Neues Auto";
            PoiSelectionButtonText = "Verwenden Sie diesen Ort";
            SelectPositionPlaceholder = "Wähle einen Ort";
            AddCarParkingNamePlaceholder = "Autoname";
            AddCarParkingButtonText = "Auto hinzufügen";
            AddressNotFound = "Adresse nicht gefunden";


            SweepingServicePageTitle = "Kehrdienste";
            SweepingServiceListGroupMyHome = "Zuhause";
            SweepingServiceListGroupOtherAdress = "Andere zu überwachende Adressen";
            AddSweepingServicePageTitle = "Neue Adresse";
            AddSweepingServiceNamePlaceholder = "Name";
            AddSweepingServiceButtonText = "Adresse hinzufügen";
            DeletePoiMessage = "Möchten Sie diese Position entfernen?";

            SweepingServicePopupTitle = "Wählen Sie eine Aktion aus";
            SweepingServicePopupOpenDetails = "Den Ort wechseln";
            SweepingServicePopupOpenNews = "Weitere Infos zum Verbot";

            BarCodeNotValidTitle = "Ungültiger Barcode!";
            BarCodeNotValidMessage = "Stellen Sie sicher, dass der eingegebene Barcode gültig ist.";

            SelectAPhotoErrorTitle = "Wähle ein Foto aus!";
            SelectAPhotoErrorMessage = "Stellen Sie sicher, dass Sie mindestens ein Foto ausgewählt haben.";

            DescriptionTooShortTitle = "Ungültige Beschreibung!";
            DescriptionTooShortMessage = "Fügen Sie der Produktbeschreibung weitere Informationen hinzu.";

            DescriptionEmptyMessage = "Fügen Sie eine Produktbeschreibung hinzu.";

            // Renders as "Schlagen Sie ein " and "neues Produkt vor" on two lines.
            BarcodeSuggestionPageTitle = "Schlagen Sie ein \nneues Produkt vor";
            BarcodeSuggestionHeader = "Geben Sie eine Produktbeschreibung ein";
            BarcodeSuggestionPlaceholder = "Beschreibung";
            BarcodeSuggestionPhoto = "Machen Sie ein Foto";
            BarcodeSuggestionFooter = "Wir senden Ihnen eine Benachrichtigung, sobald das Produkt verfügbar ist";
            BarcodeSuggestionSuccessTitle = "Tipp gesendet";
            BarcodeSuggestionSuccessMessage = "Wir senden Ihnen eine Benachrichtigung, sobald das Produkt verfügbar ist";
            BarcodeSuggestionButton = "Schlagen Sie ein Produkt vor";
            BarcodeSuggestionImagePlaceholder = "Berühren Sie, um ein Produktbild hinzuzufügen";

            TutorialPage1Text = "Strumento \ndi informazione \ne comunicazione";
            TutorialPage2Text = "L'app che \ninteragisce \ncon gli utenti";
            TutorialPage3Text = "Supporto ai \nservizi di raccolta \ndifferenziata";
            TutorialPage4Text = "Controllo e \npagamento TARI";


            LocationPermissionsDeniedMessage = "Riciclario kann nicht auf Ihren Standort zugreifen. Öffnen Sie die Einstellungen und ändern Sie die Standortberechtigungen";
            LocationPermissionsOpenSettingsText = "Einstellungen";
            CameraPermissionsDeniedMessage = "Der Recycler kann nicht auf die Kamera zugreifen. Öffnen Sie die Einstellungen und ändern Sie die Berechtigungen";
            CameraPermissionsOpenSettingsText = "Einstellungen";
            DictonarySymbolsPageTitle = "Symbole";
            GarbageTypeListPageTitle = "Verfügbare Sammlungen";

            UserCode = "Benutzercode";

            RequiredEntryError = "Pflichtfeld";

            CallServiceTitle = "Dienstleistungen und Anruf";
            BulkyFormTitle = "Sperrige Schrumpfung";
            PruningFormTitle = "Mähen und Beschneiden";
            OthersFormTitle = "Sonstige Abhebungen";

            NewReportSendButtonDisclaimer = "Die über dieses Formular eingegebenen personenbezogenen Daten werden nicht veröffentlichti.";
            NewReportPrivacyPolicyButtonTextA = "Ich erkläre, dass ich das gelesen habe";
            NewReportPrivacyPolicyButtonTextB = "Angaben zur Verarbeitung personenbezogener Daten gemäß Art. 13-14 EU-Verordnung 2016/679 (DSGVO).";

            // string.Format(NewReportMaxBagsError, 5) gives "Sie können bis zu 5 Taschen".
            NewReportMaxBagsError = "Sie können bis zu {0} Taschen";
            NewReportMaxBundlesError = "Sie können bis zu {0} Bündel";
            // string.Format(NewReportPruningDisclaimer, 5, 3) gives "Maximal 5 Taschen und 3
            // Bündel".
            NewReportPruningDisclaimer = "Maximal {0} Taschen und {1} Bündel";
            NewReportMaxBundlesDisclaimer = "Maximal {0} Bündel";
            NewReportMaxBagsDisclaimer = "Maximal {0} Taschen";

            Bundles = "Anzahl der Bündel";
            Bags = "Anzahl der Taschen";

            BundlesAndBagsPageTitle = "Menge";

            TermsAndConditionCheckError = "Sie müssen die Datenschutzbestimmungen akzeptieren und der Verarbeitung personenbezogener Daten zustimmen.";

            NewReportImageDescriptionRequiredPlaceholder = "Abfallbeschreibung (Obligatorisch)";
            NewReportImageDescriptionNotRequiredPlaceholder = "Abfallbeschreibung (Optional)";
            NewReportImageDescriptionError = "Geben Sie mindestens eine Beschreibung ein";

            NewReportSingleImageTitle = "Wählen Sie ein Bild aus";

            TermsAndConditionsPageTitle = "Geschäftsbedingungen";

            OpenWallAlertTitle = "Probieren Sie das Bulletin Board von Riciclario";
            OpenWallAlertMessage = "Möglicherweise benötigt jemand den Gegenstand, den Sie wegwerfen möchten. Möchten Sie einen Beitrag an del Wand veröffentlichen?";
            OpenWallAlertCancelButton = "Anfrage absenden";
            OpenWallAlertConfirmButton = "öffne die Tafel";

            SettingsPushNotificationsPageTitle = "Benachrichtigungen erhalten push";
            SettingsPushNotificationsGeneralHeader = "ALLGEMEINE MITTEILUNGEN";
            SettingsPushNotificationsGarbageTypeHeader = "MITTEILUNGEN FUR EINZELNE SAMMLUNGEN";
            SettingsPushNotificationsReminderText = "Erinnerung";
            SettingsPushNotificationsNewsText = "Nachrichten";


            MRTrahHeader = "Tonnen Abfall produziert";
            MRTrahPieDiagramTitle = "Abfallmenge nach Art";
            MRTrahPointDiagramTitle = "Monatlicher Trend";

            MRGarbageHeader = "Recycling";
            MRGarbagePieDiagramTitle = "Prozentsatz del Abfälle nach Art";
            MRGarbagePointDiagramTitle = "Monatlicher Trend";

            MRCo2Header = "Co2-Emissionen vermieden";
            MRCo2PieDiagramTitle = "Menge an Co2m die durch die Art del Abfalls vermieden wird";
            MRCo2PointDiagramTitle = "Monatlicher Trend";

            MRWasteDestination = "Bestimmungsord del Abfälle";

            MRPageTitle = "Ergebnisse recycling";

            MRGarbagesQuantityHeader = "An die Anlage geliferte Abfälle";
            MRCO2QuantityHeader = "Co2-Emissionen vermieden";
            MRPlantDescriptionHeader = "Art der Behandlung";

            MRNotFound = "Für das ausgewählte Jahr liegen keine Daten vor";
            
        }

        /// <summary>
        /// Writes the French texts over the shared fields in one pass. Several of its format
        /// strings reorder words around the slots, which is safe as long as each slot keeps the
        /// same index meaning as in the other sets.
        /// </summary>
        private static void ChooseFrenchLanguage()
        {
            OkButton = "D'accord";
            Send = "SOUMETTRE";
            NextButton = "PROCÉDER";
            BackButton = "EN ARRIÈRE";
            CloseButton = "PROCHE";
            Cancell = "Annuler";
            Close = "Fermer";
            Loading = "Chargement...";
            EmptyList = "Aucun élément trouvé";
            And = "est";
            Exit = "Sortir";

            DayOfWeek0 = "Lundi";
            DayOfWeek1 = "Mardi";
            DayOfWeek2 = "Mercredi";
            DayOfWeek3 = "Jeudi";
            DayOfWeek4 = "Vendredi";
            DayOfWeek5 = "Samedi";
            DayOfWeek6 = "Dimanche";
            Today = "AUJOURD'HUI";

            Search = "Rechercher";
            DeleteButton = "Supprimer";
            EditButton = "Éditer";

            Name = "Prénom";
            LastName = "Nom";
            AddressLine1 = "Nom de rue ligne 1";
            AddressLine2 = "Nom de rue ligne 2";
            PhoneNumber = "Téléphone";
            Email = "Email";
            NameValidationError = "Nom incorrect";
            LastNameValidationError = "Nom de famille invalide";
            AddressLineValidationError = "Adresse invalide";
            PhoneNumberValidationError = "Numéro invalide";
            EmailValidationError = "Email invalide";

            LaunchMaps = "Commencez à naviguer";

            Confirm = "Confirmation";
            Day = "journée";
            Days = "journées";
            Hour = "maintenant";
            Hours = "heures";
            Minute = "minute";
            Minutes = "minutes";

            GenericErrorTitle = "Oups! Nous avons un problème.";
            // string.Format(GenericErrorMessage, 42) gives "Code de service: 42".
            GenericErrorMessage = "Code de service: {0}";
            ConnectionErrorTitle = "Problème de réseau";
            ConnectionErrorMessage = "Connexion limitée ou inexistante!";

            SurveyTitle = "Sondage";
            SurveyQuestionAnsweredPageTitle = "Résumé du questionnaire";
            // string.Format(ExipiryDate, "30 " + Days) gives "Date limite: 30 journées" under
            // French.
            ExipiryDate = "Date limite: {0}";
            Expired = "Le questionnaire a expiré!";
            SurveySended = "Vous avez déjà envoyé le questionnaire.";
            SurveySendSuccessMessage = "Vos réponses au questionnaire ont été envoyées. Merci pour la contribution.";
            PrevQuestion = "En arrière";
            SurveyShowAnswerButton = "VOIR LES RÉPONSES";

            MySegnalationsPageTitle = "Rapports d'état";
            MySegnalationsDetailPageTitle = "Détails du rapport";
            WarningsTitle = "Rapports";
            BulkyTitle = "Demandes de récupération volumineuses";
            PruningTitle = "Demandes de récupération de tonte";
            ExtraordinaryTitle = "Demandes de récupération extraordinaires";
            BookingSegnalationTitle = "Réservation collectée";
            // ToUpper maps é to É, giving "RÉSERVATION EFFECTUÉE POUR LA COLLECTE:".
            BookingSegnalationMessage = "Réservation effectuée pour la collecte:".ToUpper();

            SegnalationStateID0 = "Nouvelle";
            SegnalationStateID1 = "Reçu par le personnel";
            SegnalationStateID2 = "Utilisateur contacté";
            SegnalationStateID3 = "Temps de récupération convenu";
            SegnalationStateID4 = "La récupération a échoué";
            SegnalationStateID5 = "Récupération effectuée";
            SegnalationStateID6 = "Fermé";
            SegnalationStateID7 = "Erreur de décodage";

            RecoveryCode = "Information additionnelle: {0}";
            // Without \n, the French RecoveryTime stays on one line.
            RecoveryTime = "Date de récupération: {0}";

            SegnalationsAddFeedbackButtonText = "Entrez un commentaire";
            SegnalationsShowFeedbackButtonText = "Lisez les commentaires";
            SegnalationsSenderDataTitle = "DONNÉES PERSONNELLES";
            SegnalationsTypeTitle = "TYPE";
            SegnalationsPlaceAndDateTitle = "LIEU ET DATE";

            AddFeedbackTitle = "Comment évaluez-vous le service?";
            AddFeedbackPlaceholder = "Comment amélioreriez-vous le service?";
            AddFeedbackValidationError = "Sélectionnez une note";
            AddFeedbackCommentValidationError = "Merci de saisir un commentaire";
            FeedbackSended = "Votre commentaire a été envoyé";

            // ToUpper gives "VOS RÉACTIONS".
            FeedbackDetailTitle = "Vos réactions".ToUpper();
            SegnalationFeedbackNotPossible = "Vous pouvez fournir des commentaires une fois le processus de rapport terminé";
            SegnalationSendFeedbackError = "Une erreur est survenue. Essayer plus tard";

            GarbagesCenterDetailPageTitle = "Centre de collecte";
            GarbagesListPageTitle = "Centres de collecte";
            GarbagesContainersMapPageTitle = "Points d'interêts";
            GarbageCenterNearest = "( Le plus proche )";

            GarbageTypeModeBoxTitle = "Méthode d'attribution";
            GarbageTypeModeHoursTitle = "Exposez le conteneur";
            // string.Format(GarbageTypeModeHoursMessage, 20, 6) gives "entre 20 et 6".
            GarbageTypeModeHoursMessage = "entre {0} et {1}";
            GarbageTypeModeDaysTitle = "Collecte réalisée";
            GarbageTypeModeDaysMessage = "{0} du mois";
            GarbageTypeModeRetractTitle = "Collecte effectuée à partir de";
            // string.Format(GarbageTypeModeRetractMessage, 7) gives "heures 7".
            GarbageTypeModeRetractMessage = "heures {0}";
            GarbageTypeModeEveryDays = "Tous les jours";
            GarbageTypeModeHowTitle = "Comment fonctionne la collecte";

            GarbageTypeYesListTitle = "OUI";
            GarbageTypeNoListTitle = "NON";

            GarbageTypeWarningBoxTitle = "ATTENTION!";

            GarbageTypeStreetBinsBoxTitle = "Points d'intérêt les plus proches";
            GarbageTypeShowAllStreetBinsButton = "Afficher tout";

            StreetBinsListTitle = "Liste des conteneurs dans la rue";
            PointsOfInterestTitle = "Points d'interêts";
            DateListTitle = "Calendrier des collectes";
            OpenInMaps = "Démarrez le navigateur";
            GarbageTypeDatePlaceBoxTitle = "Collection suivante";
            GarbagesDatePlaceTitle = "Collections à venir";

            BookingGarbageTypeTitle = "Réservation des contributions";
            GarbageCalendarDayEmpty = "Aucune collecte n'est prévue ce jour-là";
            AlternateWeeksTitle = "Récolte toutes les deux semaines";
            ActiveNextWeek = "Activer la semaine prochaine";
            ActiveThisWeek = "Activez cette semaine";

            PoiOnMapFiltersPageTitle = "Sélectionnez un filtre";
            PoiOnMapFiltersAllFiltersActive = "Filtrer les points d'intérêt";
            PoiOnMapFiltersRemoveFilter = "Retirez le filtre";

            BookingGarbageBoxTitle = "Réservez la conférence";
            // string.Format(BookingGarbageBoxDate, "lundi") gives "Prévu le lundi".
            BookingGarbageBoxDate = "Prévu le {0}";
            BookingAvailableNowButtonText = "Réservez la prochaine collection";
            BookingAvailableSoonButtonText = "Il n'est pas possible de réserver maintenant";
            BookingAvailableNowButtonSubtitleText = "Dans {0}";
            // string.Format(BookingAvailableSoonButtonSubtitleText, "3 " + Days) gives "Réservez à
            // 3 journées" in this set.
            BookingAvailableSoonButtonSubtitleText = "Réservez à {0}";
            BookingNotAvailableButtonText = "Collection non réservable";
            BookingAlreadyRequiredButtonText = "Vous avez déjà réservé cette collection";
            BookingDateText = "Contribution attendue le {0}";
            BookingAvailableGroupHeder = "Collections réservables";
            BookingNotAvailableGroupHeder = "Collections non réservables";
            GarbageBookingNotAvailableMessage = "Cette collection n'est pas réservable";

            GarbageTypesCalendarTitle = "Collections de calendriers";
            GarbagesSchedulerTitle = "Programmation de la collection";
            SweepingPageTitle = "Avertissement de balayage";
            DisinfestationPageTitle = "Avis de désinfestation";
            DocumentsPageTitle = "Documents utiles";

            GarbageTypeIsReserved = "Vidage réservé";
            GarbageBookSubmitButtonText = "Livre";
            GarbageBookingSuccess = "La réservation de vidage a réussi.";
            GarbageBookingPageTitle = "Soumettre une réservation";
            GarbageBookingConfirmMessage = "Voulez-vous procéder à l'envoi de la réservation?";
            GarbageBookingAlreadyReservedMessage = "Vous avez déjà demandé le vidage de cette collection.";

            BarCodeScanningPageHeaderText = "Pour ne pas se tromper de différencier";
            BarCodeScanningPageFooterText = "Découvrez comment différencier l'emballage des produits";
            BarCodeScanningButton = "Scanner un code-barres";
            BarCodeScanningNotFoundAlertTitle = "Le code-barres n'a pas été trouvé";
            BarCodeScanningNotFoundAlertMessage = "Notre base de données est constamment mise à jour, suggérez le nouveau produit.";
            BarCodeScanningAllergens = "ALLERGÈNES";
            BarCodeScanningFree = "LA NOURRITURE GRATUITE";
            BarCodeEcoReatingTitle = "Dans quelle mesure cet emballage est-il éco-durable?";
            BarCodeProductNotFoundMessage = "Le produit que vous recherchiez n'existe pas ou a été supprimé par l'administrateur";
            BarCodeProductBuy = "Vous pouvez acheter ce produit sur ";

            BarCodeManualEnterButtonTitle = "Entrez un code-barres";
            BarCodeManualEnterPageHeaderText = "Entrez les chiffres sous le code-barres sans espaces.";
            BarCodeManualFormatError = "Le code peut contenir de 8 à 13 chiffres";

            ConfigCityListPageTitle = "Rechercher votre commune";
            ConfigCityEntryPlaceholder = "Saisissez le nom de votre commune pour lancer la recherche";
            ConfigCityNotFoundAlertTitle = "BIENVENUE À RICICLARIO!";
            ConfigCityNotFoundAlertMessage = "Vous pourrez utiliser presque toutes les fonctions, mais vous ne pourrez pas utiliser les fonctions personnalisées car votre municipalité ne l'a pas encore rejoint. Découvrez les fonctionnalités que vous pouvez utiliser!";

            CalendarPageTitle = "Calendrier";

            ReportsPageTitle = "Détail du rapport";
            ReportAddressPageTitle = "Adresse";
            ReportsPagePersonalDataTitle = "Données personnelles";
            ReportImagePageTitle = "Images";

            ReportTypePlaceholder = "Typologie";
            ReportDescription = "Ajouter des détails...";
            ReportTypeHeader = "Sélectionnez un type";
            ReportDescriptionHeader = "Description";
            ReportTypeError = "Sélectionnez un type.";
            ReportDescriptionError = "Entrez une description plus détaillée";
            ReportAddressPlaceholder = "Sélectionnez l'emplacement sur la carte";
            ReportAddressError = "Sélectionnez une adresse";

            ReportSelectAddressHeader = "Où est-ce";
            ReportSelectImagesHeader = "Aggiungi almeno un'immagine";
            ReportImageError = "Vous devez ajouter au moins une image";

            ReportExitConfirmTitle = "Sortir";
            ReportExitConfirmMessage = "À la sortie, le signal sera supprimé.";

            ReportSubmitConfirmTitle = "Soumettre le rapport";
            ReportSubmitConfirmMessage = "Voulez-vous envoyer le rapport?";

            SelectAddressFromMapPlaceholder = "Sélectionnez l'adresse sur la carte";

            LocationNotEnabledTitle = "Localisation non active";
            LocationNotEnabledMessage = "Accédez aux paramètres de votre téléphone et activez la localisation";
            Settings = "Réglages";

            MapNotReadyMessage = "Déplacez la carte ou zoomez pour augmenter la précision.";
            ReportSendedSuccessAlertTitle = "Rapport envoyé";
            ReportSendedSuccessAlertMessage = "Votre rapport sera traité par l'un de nos collaborateurs. Merci pour la contribution.";
            GetLocationTimeoutError = "Votre téléphone met trop de temps à récupérer sa position. Ouvrez les paramètres, sélectionnez Mode et choisissez Haute précision.";

            CallServiceSubmitConfirmTitle = "Envoyez la demande";
            CallServiceSubmitConfirmMessage = "Voulez-vous envoyer la demande?";
            CallServiceSendedSuccessAlertTitle = "Demande envoyée";
            CallServiceSendedSuccessAlertMessage = "Votre demande sera traitée par l'un de nos collaborateurs. Merci pour la contribution.";

            AddPhotoButtonText = "Ajouter une photo";
            AddPhotoFromGalleyButtonText = "Choisissez dans la galerie de photos";
            AddPhotoFromCameraButtonText = "Prendre une photo";

            TakePhotoCameraUnsupportedTitle = "Je ne peux pas utiliser la caméra";
            TakePhotoCameraUnsupportedMessage = "Assurez-vous que vous avez accepté d'utiliser la caméra.";

            TakePhotoGalleryUnsupportedTitle = "Je ne peux pas accéder à la galerie";
            TakePhotoGalleryUnsupportedMessage = "Accédez aux paramètres et assurez-vous que Recycle a l'autorisation d'accéder à la galerie.";

            CarsParkingListPageTitle = "Arrêt mémo";
            AddCarParkingPageTitle = "Nouvelle voiture";
            PoiSelectionButtonText = "Utilisez cet emplacement";
            SelectPositionPlaceholder = "Sélectionnez un emplacement";
            AddCarParkingNamePlaceholder = "Nom de la voiture";
            AddCarParkingButtonText = "Ajouter une voiture";
            AddressNotFound = "Adresse introuvable";

            SweepingServicePageTitle = "Services de balayage";
            SweepingServiceListGroupMyHome = "Maison";
            SweepingServiceListGroupOtherAdress = "Autres adresses à surveiller";
            AddSweepingServicePageTitle = "Nouvelle adresse";
            AddSweepingServiceNamePlaceholder = "Prénom";
            AddSweepingServiceButtonText = "Ajoutez l'adresse";
            DeletePoiMessage = "Voulez-vous supprimer cette position?";

            SweepingServicePopupTitle = "Sélectionnez une action";
            SweepingServicePopupOpenDetails = "Changer de lieu";
            SweepingServicePopupOpenNews = "Plus d'informations sur l'interdiction";

            BarCodeNotValidTitle = "Code-barres invalide!";
            BarCodeNotValidMessage = "Assurez-vous que le code-barres saisi est valide.";

            SelectAPhotoErrorTitle = "Sélectionnez une photo!";
            SelectAPhotoErrorMessage = "Assurez-vous d'avoir sélectionné au moins une photo.";

            DescriptionTooShortTitle = "Description invalide!";
            DescriptionTooShortMessage = "Ajoutez d'autres informations à la description du produit.";

            DescriptionEmptyMessage = "Ajouter une description de produit.";

            BarcodeSuggestionPageTitle = "Suggérer un nouveau produit";
            BarcodeSuggestionHeader = "Entrez une description de produit";
            BarcodeSuggestionPlaceholder = "Description";
            BarcodeSuggestionPhoto = "Prendre une photo";
            BarcodeSuggestionFooter = "Nous vous enverrons une notification lorsque le produit sera disponible";
            BarcodeSuggestionSuccessTitle = "Astuce envoyée";
            BarcodeSuggestionSuccessMessage = "Nous vous enverrons une notification lorsque le produit sera disponible";
            BarcodeSuggestionButton = "Suggérer un produit";
            BarcodeSuggestionImagePlaceholder = "Appuyez pour ajouter une image de produit";

            // The French tutorial texts have no \n, so each renders as one line unless the label
            // wraps it.
            TutorialPage1Text = "Outil d'information et de communication";
            TutorialPage2Text = "L'application qui interagit avec les utilisateurs";
            TutorialPage3Text = "Prise en charge des services de collecte séparée";
            TutorialPage4Text = "Chèque TARI et paiement";


            LocationPermissionsDeniedMessage = "Riciclario ne peut pas accéder à votre position. Ouvrez les paramètres et modifiez les autorisations de localisation";
            LocationPermissionsOpenSettingsText = "Réglages";
            CameraPermissionsDeniedMessage = "Le recycleur ne peut pas accéder à la caméra. Ouvrir les paramètres et modifier les autorisations";
            CameraPermissionsOpenSettingsText = "Réglages";

            DictonarySymbolsPageTitle = "Symboles";
            GarbageTypeListPageTitle = "Collections disponibles";

            UserCode = "Code d'utilisateur";

            RequiredEntryError = "Champs requis";

            CallServiceTitle = "Services sur appel";
            BulkyFormTitle = "Collection volumineuse";
            PruningFormTitle = "Tonte et élagage";
            OthersFormTitle = "Autres retraits";

            NewReportSendButtonDisclaimer = "Les données personnelles saisies via ce formulaire ne seront pas rendues publiques.";
            NewReportPrivacyPolicyButtonTextA = "Je déclare avoir lu le ";
            NewReportPrivacyPolicyButtonTextB = "Informations sur le traitement des données personnelles conformément à l'art. 13-14 Règlement UE 2016/679 (GDPR).";

            NewReportMaxBagsError = "Vous pouvez sélectionner jusqu'à {0} sacs";
            NewReportMaxBundlesError = "Vous pouvez sélectionner un maximum de {0} groupes";
            // The slots sit at the start here, but indices, not positions, decide the values:
            // string.Format(NewReportPruningDisclaimer, 5, 3) still puts bags first and gives "5
            // sacs et 3 lots maximum".
            NewReportPruningDisclaimer = "{0} sacs et {1} lots maximum";
            NewReportMaxBundlesDisclaimer = "{0} lots maximum";
            // string.Format(NewReportMaxBagsDisclaimer, 5) gives "5 bagages maximum".
            NewReportMaxBagsDisclaimer = "{0} bagages maximum";

            Bundles = "Nombre de lots";
            Bags = "Nombre de sacs";

            BundlesAndBagsPageTitle = "Quantité";

            TermsAndConditionCheckError = "Vous devez accepter la politique de confidentialité et consentir au traitement des données personnelles.";

            NewReportImageDescriptionRequiredPlaceholder = "Description des déchets (obligatoire)";
            NewReportImageDescriptionNotRequiredPlaceholder = "Description du rejet (facultatif)";
            NewReportImageDescriptionError = "Saisissez au moins une description";

            NewReportSingleImageTitle = "Sélectionnez une image";

            TermsAndConditionsPageTitle = "Termes et conditions";

            OpenWallAlertTitle = "Essayez le babillard de Riciclario";
            OpenWallAlertMessage = "Quelqu'un peut avoir besoin de l'article que vous souhaitez jeter. Voulez-vous publier un article sur le mur?";
            OpenWallAlertCancelButton = "Envoyer une demande";
            OpenWallAlertConfirmButton = "Ouvrez le tableau de bord";

            SettingsPushNotificationsPageTitle = "Réception des notifications push";
            SettingsPushNotificationsGeneralHeader = "NOTIFICATIONS GÉNÉRALES";
            SettingsPushNotificationsGarbageTypeHeader = "NOTIFICATIONS POUR LES COLLECTIONS INDIVIDUELLES";
            SettingsPushNotificationsReminderText = "Rappel";
            SettingsPushNotificationsNewsText = "Nouvelles";


            MRTrahHeader = "Des tonnes de déchets produits";
            MRTrahPieDiagramTitle = "Quantité de déchets par type";
            MRTrahPointDiagramTitle = "Tendance mensuelle";

            MRGarbageHeader = "Recyclage";
            MRGarbagePieDiagramTitle = "Pourcentage de déchets par type";
            MRGarbagePointDiagramTitle = "Tendance mensuelle";

            MRCo2Header = "Émissions de CO2 évitées";
            MRCo2PieDiagramTitle = "Quantité de CO2 évitée par type de déchets";
            MRCo2PointDiagramTitle = "Tendance mensuelle";

            MRWasteDestination = "Destination des déchets";

            MRPageTitle = "Résultats RD";

            MRGarbagesQuantityHeader = "Déchets livrés à l'usine";
            MRCO2QuantityHeader = "Émissions de Co2 évitées";
            MRPlantDescriptionHeader = "Type de traitement";

            MRNotFound = "Il n'y a pas de données pour l'année sélectionnée";
            
        }

        /// <summary>
        /// Writes the Spanish texts over the shared fields in one pass, reached through the "es"
        /// and "es_ES" codes.
        /// </summary>
        private static void ChooseSpanishLanguage()
        {
            OkButton = "Okay";
            Send = "ENVIAR";
            NextButton = "CONTINUAR";
            BackButton = "ATRAS";
            CloseButton = "SIERRA";
            Cancell = "CANCELA";
            Close = "SIERRA";
            Loading = "Cargando...";
            EmptyList = "No se encontraron artículos";
            And = "e";
            Exit = "Fuera";

            DayOfWeek0 = "Lunes";
            DayOfWeek1 = "Martes";
            DayOfWeek2 = "Miércoles";
            DayOfWeek3 = "Jueves";
            DayOfWeek4 = "Viernes";
            DayOfWeek5 = "Sábado";
            DayOfWeek6 = "Domingo";
            Today = "HOY";

            Search = "Buscar";
            DeleteButton = "Eliminar";
            EditButton = "Cambiar";

            Name = "Nombre";
            LastName = "Apellido";
            AddressLine1 = "Dirección Línea 1";
            AddressLine2 = "Dirección Línea 2";
            PhoneNumber = "Teléfono";
            Email = "Correo electrónico";
            NameValidationError = "Nombre inválido";
            LastNameValidationError = "Apellido inválido";
            AddressLineValidationError = "Dirección inválida";
            PhoneNumberValidationError = "Número invalido";
            EmailValidationError = "Email inválido";

            LaunchMaps = "Empezar a navegar";

            Confirm = "Confirmación";
            Day = "día";
            Days = "dias";
            Hour = "Hora";
            Hours = "horas";
            Minute = "minuto";
            Minutes = "minutos";

            GenericErrorTitle = "¡Ups! Tenemos un problema.";
            // string.Format(GenericErrorMessage, 42) gives "Código de asistencia: 42".
            GenericErrorMessage = "Código de asistencia: {0}";
            ConnectionErrorTitle = "Problemas de red";
            ConnectionErrorMessage = "¡Conexión limitada o sin conexión!";

            SurveyTitle = "Encuesta";
            SurveyQuestionAnsweredPageTitle = "resumen del cuestionario";
            // string.Format(ExipiryDate, "30 " + Days) gives "Fecha límite: 30 dias" under
            // Spanish.
            ExipiryDate = "Fecha límite: {0}";
            Expired = "El cuestionario ha caducado!";
            SurveySended = "Ya enviaste el cuestionario.";
            SurveySendSuccessMessage = "Se han enviado sus respuestas al cuestionario. Gracias por la contribución.";
            PrevQuestion = "Atràs";
            SurveyShowAnswerButton = "VER RESPUESTAS";

            MySegnalationsPageTitle = "Seguimento de Reportes";
            MySegnalationsDetailPageTitle = "Detalle del informe";
            WarningsTitle = "Reportes";
            BulkyTitle = "Solicitudes de recuperación voluminosas";
            PruningTitle = "Cortar solicitudes de recuperación";
            ExtraordinaryTitle = "Solicitudes de recuperación extraordinarias";
            BookingSegnalationTitle = "Reserva recogida";
            // ToUpper gives "RESERVA HECHA PARA RECOGIDA:".
            BookingSegnalationMessage = "Reserva hecha para recogida:".ToUpper();

            SegnalationStateID0 = "Nuevo";
            SegnalationStateID1 = "Recibido por el personal";
            SegnalationStateID2 = "Usuario contactado";
            SegnalationStateID3 = "Tiempo de recuperación acordado";
            SegnalationStateID4 = "Recuperación fallida";
            SegnalationStateID5 = "Recuperación realizada";
            SegnalationStateID6 = "Cerrado";
            SegnalationStateID7 = "Error de decodificación";

            RecoveryCode = "información adicional: {0}";
            // The \n puts the date on a second line after "Fecha de recuperación:".
            RecoveryTime = "Fecha de recuperación:\n {0}";

            SegnalationsAddFeedbackButtonText = "Ingrese un comentario";
            SegnalationsShowFeedbackButtonText = "Leer los comentarios";
            SegnalationsSenderDataTitle = "INFORMACION PERSONAL";
            SegnalationsTypeTitle = "TIPO";
            SegnalationsPlaceAndDateTitle = "LUGAR Y FECHA";

            AddFeedbackTitle = "¿Cómo valora el servicio?";
            AddFeedbackPlaceholder = "¿Cómo mejoraría el servicio?";
            AddFeedbackValidationError = "Seleccione una calificación";
            AddFeedbackCommentValidationError = "Por favor ingrese un comentario";
            FeedbackSended = "Su respuesta ha sido enviada";

            // ToUpper maps ó to Ó, giving "TU RETROALIMENTACIÓN".
            FeedbackDetailTitle = "Tu retroalimentación".ToUpper();
            SegnalationFeedbackNotPossible = "Puede proporcionar comentarios después de que se complete el proceso de presentación de informes";
            SegnalationSendFeedbackError = "Se ha producido un error. Intenta más tarde";

            GarbagesCenterDetailPageTitle = "centro de acopio";
            GarbagesListPageTitle = "centro de acopio";
            GarbagesContainersMapPageTitle = "Puntos de interés";
            GarbageCenterNearest = "( El más cercano )";

            GarbageTypeModeBoxTitle = "Método de otorgamiento";
            GarbageTypeModeHoursTitle = "Sacar el contenedor";
            // string.Format(GarbageTypeModeHoursMessage, 20, 6) gives "desde 20 a 6 horas".
            GarbageTypeModeHoursMessage = "desde {0} a {1} horas";
            GarbageTypeModeDaysTitle = "Recogida realizada";
            GarbageTypeModeDaysMessage = "{0} del mes";
            GarbageTypeModeRetractTitle = "Recogida realizada a partir de";
            GarbageTypeModeRetractMessage = "horas {0}";
            GarbageTypeModeEveryDays = "todos los días";
            GarbageTypeModeHowTitle = "Cómo funciona la recogida";

            GarbageTypeYesListTitle = "SI";
            GarbageTypeNoListTitle = "NO";

            GarbageTypeWarningBoxTitle = "ATENCIÓN!";

            GarbageTypeStreetBinsBoxTitle = "Puntos de interés más cercanos";
            GarbageTypeShowAllStreetBinsButton = "Mostrar todo";

            StreetBinsListTitle = "Lista de contenedores en la calle";
            PointsOfInterestTitle = "Puntos de interés";
            DateListTitle = "Calendario de cobros";
            OpenInMaps = "Iniciar el navegador";
            GarbageTypeDatePlaceBoxTitle = "Siguiente recogida";
            GarbagesDatePlaceTitle = "próximo recogido";

            BookingGarbageTypeTitle = "Reserva de contribuciones";
            GarbageCalendarDayEmpty = "No hay recogidas programadas para este día";
            AlternateWeeksTitle = "Cosecha cada dos semanas";
            ActiveNextWeek = "Attiva la prossima settimana";
            ActiveThisWeek = "Activar esta semana";

            PoiOnMapFiltersPageTitle = "Seleccionar un filtro";
            PoiOnMapFiltersAllFiltersActive = "Filtrar puntos de interés";
            PoiOnMapFiltersRemoveFilter = "Quitar el filtro";

            BookingGarbageBoxTitle = "Reserve la concesión";
            // string.Format(BookingGarbageBoxDate, "lunes") gives "Esperado el lunes".
            BookingGarbageBoxDate = "Esperado el {0}";
            BookingAvailableNowButtonText = "Reserva la próxima recogida";
            BookingAvailableSoonButtonText = "No es posible reservar ahora";
            // string.Format(BookingAvailableNowButtonSubtitleText, "2 " + Days) gives "Dentro 2
            // dias".
            BookingAvailableNowButtonSubtitleText = "Dentro {0}";
            BookingAvailableSoonButtonSubtitleText = "Reserva entre {0}";
            BookingNotAvailableButtonText = "Recogida no reservable";
            BookingAlreadyRequiredButtonText = "Ya has reservado esta recogida";
            BookingDateText = "Tarea esperada el {0}";
            BookingAvailableGroupHeder = "Recogidas reservables";
            BookingNotAvailableGroupHeder = "Recogidas no reservables";
            GarbageBookingNotAvailableMessage = "Esta recogida no se puede reservar";

            GarbageTypesCalendarTitle = "Calendario recogidas";
            GarbagesSchedulerTitle = "Programación de recogidas";
            SweepingPageTitle = "Advertencia de barrido";
            DisinfestationPageTitle = "Aviso de desinfestación";
            DocumentsPageTitle = "Documentos útiles";

            GarbageTypeIsReserved = "Vaciado reservado";
            GarbageBookSubmitButtonText = "Libro";
            GarbageBookingSuccess = "La reserva de vaciado fue exitosa.";
            GarbageBookingPageTitle = "Enviar una reserva";
            GarbageBookingConfirmMessage = "¿Quieres continuar con el envío de la reserva?";
            GarbageBookingAlreadyReservedMessage = "Ya solicitó el vaciado de esta colección.";

            BarCodeScanningPageHeaderText = "Para no equivocarse en diferenciar";
            BarCodeScanningPageFooterText = "Descubra cómo diferenciar los envases de productos";
            BarCodeScanningButton = "Escanear un código de barras";
            BarCodeScanningNotFoundAlertTitle = "No se encontró el código de barras";
            BarCodeScanningNotFoundAlertMessage = "Nuestra base de datos se actualiza constantemente, sugiera el nuevo producto.";
            BarCodeScanningAllergens = "ALÉRGENOS";
            BarCodeScanningFree = "COMIDA GRATIS";
            BarCodeEcoReatingTitle = "¿Qué tan eco-sostenible es este envase?";
            BarCodeProductNotFoundMessage = "El producto que estaba buscando no existe o ha sido eliminado por el administrador";
            BarCodeProductBuy = "Puedes comprar este producto en ";

            BarCodeManualEnterButtonTitle = "Ingrese un código de barras";
            BarCodeManualEnterPageHeaderText = "Ingrese los números debajo del código de barras sin espacios.";
            BarCodeManualFormatError = "El código puede contener de 8 a 13 números";

            ConfigCityListPageTitle = "Busca tu municipio";
            ConfigCityEntryPlaceholder = "Ingrese el nombre de su municipio para iniciar la búsqueda";
            ConfigCityNotFoundAlertTitle = "BIENVENIDO A RICICLARIO!";
            ConfigCityNotFoundAlertMessage = "Podrá utilizar casi todas las funciones, pero no podrá utilizar las funciones personalizadas porque su municipio aún no se ha unido. ¡Descubra qué funciones puede utilizar!";

            CalendarPageTitle = "Calendario";

            ReportsPageTitle = "Detalle del informe";
            ReportAddressPageTitle = "Dirección";
            ReportsPagePersonalDataTitle = "Información personal";
            ReportImagePageTitle = "Imagenes";

            ReportTypePlaceholder = "Tipología";
            ReportDescription = "Agregar detalles...";
            ReportTypeHeader = "Seleccione un tipo";
            ReportDescriptionHeader = "Descripción";
            ReportTypeError = "Seleccione una tipologìa.";
            ReportDescriptionError = "Ingrese una descripción más detallada";
            ReportAddressPlaceholder = "Seleccione la ubicación en el mapa";
            ReportAddressError = "Seleccione una dirección";

            ReportSelectAddressHeader = "Dónde está";
            ReportSelectImagesHeader = "Agrega al menos una imagen";
            ReportImageError = "Necesitas agregar al menos una imagen";

            ReportExitConfirmTitle = "Fuera";
            ReportExitConfirmMessage = "Al salir, la señal se borrará.";

            ReportSubmitConfirmTitle = "Envíe el informe";
            ReportSubmitConfirmMessage = "¿Quieres enviar el informe??";

            SelectAddressFromMapPlaceholder = "Seleccione la dirección del mapa";

            LocationNotEnabledTitle = "Localización inactiva";
            LocationNotEnabledMessage = "Ve a la configuración de tu teléfono y activa Ubicación";
            Settings = "Configuraciones";
            MapNotReadyMessage = "Mueva el mapa o amplíe para aumentar la precisión.";
            ReportSendedSuccessAlertTitle = "Reporte enviado";
            ReportSendedSuccessAlertMessage = "Su informe será manejado por uno de nuestros colaboradores. Gracias por la contribución.";
            GetLocationTimeoutError = "Tu teléfono está tardando demasiado en recuperar su ubicación. Abra la configuración, seleccione Modo y elija Alta precisión.";

            CallServiceSubmitConfirmTitle = "Enviar la solicitud";
            CallServiceSubmitConfirmMessage = "¿Quieres enviar la solicitud?";
            CallServiceSendedSuccessAlertTitle = "Solicitud enviada";
            CallServiceSendedSuccessAlertMessage = "Su solicitud será atendida por uno de nuestros colaboradores. Gracias por el aporte.";

            AddPhotoButtonText = "Agregar una foto";
            AddPhotoFromGalleyButtonText = "Elija de la galería de fotos";
            AddPhotoFromCameraButtonText = "Toma una foto";
            
            TakePhotoCameraUnsupportedTitle = "No puedo usar la camara";
            TakePhotoCameraUnsupportedMessage = "Asegúrese de haber aceptado usar la cámara.";

            TakePhotoGalleryUnsupportedTitle = "No puedo acceder a la galería";
            TakePhotoGalleryUnsupportedMessage = "Vaya a la configuración y asegúrese de que Reciclar tenga permiso para acceder a la Galería.";

            CarsParkingListPageTitle = "Parada de notas";
            AddCarParkingPageTitle = "Carro nuevo";
            PoiSelectionButtonText = "Utilice esta ubicación";
            SelectPositionPlaceholder = "Selecciona una ubicación";
            AddCarParkingNamePlaceholder = "Nombre del coche";
            AddCarParkingButtonText = "Agregar coche";
            AddressNotFound = "Dirección no encontrada";

            SweepingServicePageTitle = "Servicios de barrido";
            SweepingServiceListGroupMyHome = "Hogar";
            SweepingServiceListGroupOtherAdress = "Otras direcciones para monitorear";
            AddSweepingServicePageTitle = "Nueva direccion";
            AddSweepingServiceNamePlaceholder = "Nombre de pila";
            AddSweepingServiceButtonText = "Añadir dirección";
            DeletePoiMessage = "¿Quieres eliminar esta posición?";

            SweepingServicePopupTitle = "Seleccione una acción";
            SweepingServicePopupOpenDetails = "Cambiar locación";
            SweepingServicePopupOpenNews = "Más información sobre la prohibición";

            BarCodeNotValidTitle = "¡Código de barras inválido!";
            BarCodeNotValidMessage = "Asegúrese de que el código de barras introducido sea válido.";

            SelectAPhotoErrorTitle = "¡Selecciona una foto!";
            SelectAPhotoErrorMessage = "Asegúrese de haber seleccionado al menos una foto.";

            DescriptionTooShortTitle = "¡Descripción no válida!";
            DescriptionTooShortMessage = "Agregue alguna otra información a la descripción del producto.";

            DescriptionEmptyMessage = "Agregar una descripción del producto.";

            BarcodeSuggestionPageTitle = "Sugerir un nuevo producto";
            BarcodeSuggestionHeader = "Ingrese una descripción del producto";
            BarcodeSuggestionPlaceholder = "Descripción";
            BarcodeSuggestionPhoto = "Toma una foto";
            BarcodeSuggestionFooter = "Le enviaremos una notificación cuando el producto esté disponible.";
            BarcodeSuggestionSuccessTitle = "Sugerencia enviada";
            BarcodeSuggestionSuccessMessage = "Te enviaré una notificación cuando el producto esté disponible";
            BarcodeSuggestionButton = "Sugerir un producto";
            BarcodeSuggestionImagePlaceholder = "Toque para agregar una imagen de producto";

            // Like the French set, the Spanish tutorial texts are single lines without \n.
            TutorialPage1Text = "Herramienta de información y comunicación";
            TutorialPage2Text = "La aplicación que interactúa con los usuarios.";
            TutorialPage3Text = "Soporte para servicios de recogida selectiva";
            TutorialPage4Text = "Cheque TARI y pago";


            LocationPermissionsDeniedMessage = "Riciclario no puede acceder a su ubicación. Abra la configuración y cambie los permisos de ubicación";
            LocationPermissionsOpenSettingsText = "Configuraciones";
            CameraPermissionsDeniedMessage = "El reciclador no puede acceder a la cámara. Abra la configuración y cambie los permisos";
            CameraPermissionsOpenSettingsText = "Configuraciones";
            DictonarySymbolsPageTitle = "Simbolos";
            GarbageTypeListPageTitle = "Recogidas disponibles";

            UserCode = "Codigo de usuario";

            RequiredEntryError = "Campo requerido";

            CallServiceTitle = "Servicios a llamada directa";
            BulkyFormTitle = "Retiro voluminoso";
            PruningFormTitle = "Recortes de césped y podar";
            OthersFormTitle = "Otros retiros";

            NewReportSendButtonDisclaimer = "Los datos personales ingresados \u200B\u200Ba través de este formulario no se harán públicos.";
            NewReportPrivacyPolicyButtonTextA = "Declaro que he leído el ";
            NewReportPrivacyPolicyButtonTextB = "Información sobre el procesamiento de datos personales de conformidad con el art. 13-14 Reglamento de la UE 2016/679 (GDPR).";

            NewReportMaxBagsError = "Puede seleccionar hasta {0} bolsas";
            NewReportMaxBundlesError = "Puede seleccionar un máximo de {0} manojos";
            // string.Format(NewReportPruningDisclaimer, 5, 3) gives "Máximo 5 bolsas y 3 manojos".
            NewReportPruningDisclaimer = "Máximo {0} bolsas y {1} manojos";
            NewReportMaxBundlesDisclaimer = "Máximo {0} manojos";
            NewReportMaxBagsDisclaimer = "Máximo {0} bolsas";

            Bundles = "Número de manojos";
            Bags = "Número de bolsas";

            BundlesAndBagsPageTitle = "Cantidad";

            TermsAndConditionCheckError = "Debe aceptar la política de privacidad y consentir el procesamiento de datos personales.";

            NewReportImageDescriptionRequiredPlaceholder = "Descripción del desecho (obligatorio)";
            NewReportImageDescriptionNotRequiredPlaceholder = "Descripción del desecho (opcional)";
            NewReportImageDescriptionError = "Por favor ingrese al menos una descripción";

            NewReportSingleImageTitle = "Seleccionar una imagen";

            TermsAndConditionsPageTitle = "Términos y Condiciones";

            OpenWallAlertTitle = "Prueba el tablón de anuncios de Riciclario";
            OpenWallAlertMessage = "Alguien podría necesitar el artículo que desea tirar. ¿Quieres publicar una publicación en el muro?";
            OpenWallAlertCancelButton = "Enviar Consulta";
            OpenWallAlertConfirmButton = "Abra el tablero";

            SettingsPushNotificationsPageTitle = "Recepción de notificaciones push";
            SettingsPushNotificationsGeneralHeader = "NOTIFICACIONES GENERALES";
            SettingsPushNotificationsGarbageTypeHeader = "NOTIFICACIONES PARA COLECCIONES INDIVIDUALES";
            SettingsPushNotificationsReminderText = "Recordatorio";
            SettingsPushNotificationsNewsText = "Noticias";


            MRTrahHeader = "Toneladas de residuos producidas";
            MRTrahPieDiagramTitle = "Toneladas de residuos producidas";
            MRTrahPointDiagramTitle = "Tendencia mensual";

            MRGarbageHeader = "Reciclaje";
            MRGarbagePieDiagramTitle = "Porcentaje de residuos por tipo";
            MRGarbagePointDiagramTitle = "Tendencia mensual";

            MRCo2Header = "Emisiones de CO2 evitadas";
            MRCo2PieDiagramTitle = "Cantidad de CO2 evitada por tipo de residuo";
            MRCo2PointDiagramTitle = "Tendencia mensual";

            MRWasteDestination = "Destino de los residuos";

            MRPageTitle = "Resultados de RD";

            MRGarbagesQuantityHeader = "Residuos entregados a planta";
            MRCO2QuantityHeader = "Emisiones de co2 evitadas";
            MRPlantDescriptionHeader = "Tipo de tratamiento";

            MRNotFound = "No hay datos para el año seleccionado";
        }

        /// <summary>
        /// Writes the texts of the set reached through the "ne" and "ne_NP" codes, in one pass over
        /// the shared fields.
        /// </summary>
        private static void ChooseSardoLanguage()
        {
            OkButton = "Ok";
            Send = "MANDA";
            NextButton = "BAI AINNANTIS";
            BackButton = "TORRA ASEGUS";
            CloseButton = "SERRA";
            Cancell = "Annudda";
            Close = "Serra";
            Loading = "Carrigamentu...";
            EmptyList = "Nessun elemento trovato";
            And = "e";
            Exit = "Bessi";

            DayOfWeek0 = "Lunis";
            DayOfWeek1 = "Martis";
            DayOfWeek2 = "Mèrcuris";
            DayOfWeek3 = "Giòbia";
            DayOfWeek4 = "Cenàbura";
            DayOfWeek5 = "Sàbudu";
            DayOfWeek6 = "Domìnigu";
            Today = "OI";

            Search = "Circa";
            DeleteButton = "Fùlia";
            EditButton = "Muda";

            Name = "Nòmini";
            LastName = "Sangunau";
            AddressLine1 = "Indiritzu lìnia 1";
            AddressLine2 = "Indiritzu lìnia 2";
            PhoneNumber = "Telèfunu";
            Email = "Email";
            NameValidationError = "Nòmini chi non balit";
            LastNameValidationError = "Sangunau chi non balit";
            AddressLineValidationError = "Indiritzu chi non balit";
            PhoneNumberValidationError = "Nùmeru chi non balit";
            EmailValidationError = "Email chi non balit";

            LaunchMaps = "Incarrera sa navigatzioni";

            Confirm = "Cunfirma";
            Day = "dii";
            Days = "diis";
            Hour = "ora";
            Hours = "oras";
            Minute = "minutu";
            Minutes = "minutus";

            GenericErrorTitle = "Eh! Nci at unu problema.";
            GenericErrorMessage = "Còdixi de agiudu: {0} ";
            ConnectionErrorTitle = "Problema de arretza";
            ConnectionErrorMessage = "Nci at pagu o nudda connessioni!!";

            SurveyTitle = "Pregontàriu";
            SurveyQuestionAnsweredPageTitle = "Arresùmini de su pregontàriu";
            // string.Format(ExipiryDate, "30 " + Days) gives "Scadèntzia: 30 diis" in this set.
            ExipiryDate = "Scadèntzia: {0}";
            Expired = "Su pregontàriu est scadiu!";
            SurveySended = "Su pregontàriu, dd’as giai mandau.";
            SurveySendSuccessMessage = "Is arrespustas tuas a su pregontàriu funt mandadas. Gràtzias po s’agiudu.";
            PrevQuestion = "Asegus";
            SurveyShowAnswerButton = "AMOSTA IS ARRESPUSTAS";

            MySegnalationsPageTitle = "Satus sinnalatzionis";
            MySegnalationsDetailPageTitle = "Detàlliu sinnalatzionis";
            WarningsTitle = "Sinnalatzionis";
            BulkyTitle = "Domandas de recuberamentu ingombrantis";
            PruningTitle = "Domandas de recuberamentu messaduras e pudaduras";
            ExtraordinaryTitle = "Domandas de recuberamentu straordinàrius";
            BookingSegnalationTitle = "Prenotatzioni de is arregortas";
            // ToUpper gives "PRENOTATZIONI FATA PO S ARREGORTA:".
            BookingSegnalationMessage = "Prenotatzioni fata po s arregorta:".ToUpper();

            SegnalationStateID0 = "Noa";
            SegnalationStateID1 = "Arricida de su staff";
            SegnalationStateID2 = "Utenti tzerriau";
            SegnalationStateID3 = "Ora de recuberamentu stabilèssia";
            SegnalationStateID4 = "Recuberamentu faddiu";
            SegnalationStateID5 = "Recuberamentu fatu";
            SegnalationStateID6 = "Serrada";
            SegnalationStateID7 = "Faddina de decodificatzioni";

            RecoveryCode = "Informus in aciunta: {0}";
            // The space before \n stays at the end of the first line, and the space after it
            // starts the second, as " " plus the value.
            RecoveryTime = "Data de su recuberamentu: \n {0}";

            SegnalationsAddFeedbackButtonText = "Poni un’arrespusta";
            SegnalationsShowFeedbackButtonText = "Ligi s’arrespusta";
            SegnalationsSenderDataTitle = "DATUS PERSONALIS";
            SegnalationsTypeTitle = "CALIDADI";
            SegnalationsPlaceAndDateTitle = "LOGU E DATA";

            AddFeedbackTitle = "Ita ti parit su servìtziu?";
            AddFeedbackPlaceholder = "Comenti totu dd’iast a ammelliorai su servìtziu?";
            AddFeedbackValidationError = "Scebera unu giudìtziu";
            AddFeedbackCommentValidationError = "Poni unu cummentu";
            FeedbackSended = "S’arrespusta tua est mandada";

            // ToUpper gives "S’ARRESPUSTA TUA"; the typographic apostrophe has no case and is left
            // unchanged.
            FeedbackDetailTitle = "S’arrespusta tua".ToUpper();
            SegnalationFeedbackNotPossible = "Podis lassai un’arrespusta apustis de ai acabau sa sinnalatzioni";
            SegnalationSendFeedbackError = "Est acontèssia una faddina. Torra a provai prus a tardu";

            GarbagesCenterDetailPageTitle = "Logu de arregorta";
            GarbagesListPageTitle = "Logus de arregorta";
            GarbagesContainersMapPageTitle = "Logus de interessu";
            GarbageCenterNearest = "(Su prus acanta)";

            GarbageTypeModeBoxTitle = "Manera po nci bogai s’àliga";
            GarbageTypeModeHoursTitle = "Amostai su bòtulu";
            // string.Format(GarbageTypeModeHoursMessage, 20, 6) gives "inta de 20 e 6".
            GarbageTypeModeHoursMessage = "inta de {0} e {1}";
            GarbageTypeModeDaysTitle = "Arregorta fata";
            GarbageTypeModeDaysMessage = "{0} de su mesi";
            GarbageTypeModeRetractTitle = "Arregorta fata cumentzendi de";
            // string.Format(GarbageTypeModeRetractMessage, 7) gives "ora 7".
            GarbageTypeModeRetractMessage = "ora {0}";
            GarbageTypeModeEveryDays = "Dònnia dii";
            GarbageTypeModeHowTitle = "Comenti funtzionat s’arregorta";

            GarbageTypeYesListTitle = "EJA";
            GarbageTypeNoListTitle = "NO";

            GarbageTypeWarningBoxTitle = "DONA ATENTU!";

            GarbageTypeStreetBinsBoxTitle = "Logus de interessu prus acanta";
            GarbageTypeShowAllStreetBinsButton = "Amosta totus";

            StreetBinsListTitle = "Logus de interessu prus acanta";
            PointsOfInterestTitle = "Logus de interessu";
            DateListTitle = "Programmatzioni de is arregortas";
            OpenInMaps = "Allui su navigadori";
            GarbageTypeDatePlaceBoxTitle = "Arregorta imbenienti";
            GarbagesDatePlaceTitle = "Arregortas imbenientis";

            BookingGarbageTypeTitle = "Prenotatzioni de s’arregorta";
            GarbageCalendarDayEmpty = "In custa dii non si fait arregorta peruna";
            AlternateWeeksTitle = "Arregorta a cidas intreveradas";
            ActiveNextWeek = "Ativa cida chi benita";
            ActiveThisWeek = "Ativa custa cida";

            PoiOnMapFiltersPageTitle = "Scebera unu filtru";
            PoiOnMapFiltersAllFiltersActive = "Filtra is logus de interessu";
            PoiOnMapFiltersRemoveFilter = "Boga-nci su filtru";

            BookingGarbageBoxTitle = "Prenota s’arregorta";
            // string.Format(BookingGarbageBoxDate, "lunis") gives "previdiu su lunis".
            BookingGarbageBoxDate = "previdiu su {0}";
            BookingAvailableNowButtonText = "Prenota s’arregorta imbenienti";
            BookingAvailableSoonButtonText = "Non fait a prenotai immoi";
            // string.Format(BookingAvailableNowButtonSubtitleText, "2 " + Days) gives "Aintru de 2
            // diis".
            BookingAvailableNowButtonSubtitleText = "Aintru de {0}";
            // string.Format(BookingAvailableSoonButtonSubtitleText, "3 " + Days) gives "Prenota de
            // immoi a 3 diis".
            BookingAvailableSoonButtonSubtitleText = "Prenota de immoi a {0}";
            BookingNotAvailableButtonText = "Arregorta chi non fait a prenotai";
            BookingAlreadyRequiredButtonText = "As giai prenotau custa arregorta";
            BookingDateText = "Arregorta previdida su {0}";
            BookingAvailableGroupHeder = "Arregortas chi fait a prenotai";
            BookingNotAvailableGroupHeder = "Arregortas chi non fait a prenotai";
            GarbageBookingNotAvailableMessage = "Custa arregorta non fait a dda prenotai";

            GarbageTypesCalendarTitle = "Calendàriu de is arregortas";
            GarbagesSchedulerTitle = "Programmatzioni de is arregortas";
            SweepingPageTitle = "Avisu de mundadura";
            DisinfestationPageTitle = "Avisu de disinfestatzioni";
            DocumentsPageTitle = "Documentus utilosus";

            GarbageTypeIsReserved = "Arretiru prenotau";
            GarbageBookSubmitButtonText = "Prenota";
            GarbageBookingSuccess = "Sa prenotatzioni de s’arregorta est andada beni.";
            GarbageBookingPageTitle = "Manda una prenotatzioni";
            GarbageBookingConfirmMessage = "Bolis andai ainnantis cun sa prenotatzioni?";
            GarbageBookingAlreadyReservedMessage = "S’arretiru po custa arregorta dd’as giai domandau.";

            BarCodeScanningPageHeaderText = "Po non si faddiri sceberendi";
            BarCodeScanningPageFooterText = "Scoberi comenti totu sceberai is imboddicàminis de is prodùsius";
            BarCodeScanningButton = "Scansiona unu còdixi a lìnias";
            BarCodeScanningNotFoundAlertTitle = "Su còdixi a lìnias non s’agatat";
            BarCodeScanningNotFoundAlertMessage = "Su database nostu est sèmpiri in agiornamentu, consilla unu prodùsiu nou.";
            BarCodeScanningAllergens = "ALLERGENIS";
            BarCodeScanningFree = "ALIMENTUS LÌBERUS";
            BarCodeEcoReatingTitle = "Cantu est eco-suportàbili custu imboddicàmini?";
            BarCodeProductNotFoundMessage = "Su prodùsiu chi circàst non s’agatat o ndi dd’at bogau s’amministradori";
            BarCodeProductBuy = "Podis comporai custu prodùsiu in ";

            BarCodeManualEnterButtonTitle = "Scrii unu còdixi a lìnias";
            BarCodeManualEnterPageHeaderText = "Scrii is nùmerus chi s’agatant asuta de su còdixi a lìnias sena de bùidus.";
            BarCodeManualFormatError = "Su còdixi podit tenni de 8 a 13 nùmerus";

            ConfigCityListPageTitle = "Circa su comunu tuu";
            ConfigCityEntryPlaceholder = "Scrii su nòmini de su comunu tuu po incarrerai sa circa";
            ConfigCityNotFoundAlertTitle = "BENI BENIUS IN RICICLARIO!";
            ConfigCityNotFoundAlertMessage = "As a podi impreai agiumai totu is funtzionis, ma no as a podi impreai is funtzionis personalizadas poita ca su Comunu tuu ancoras no at pigau parti a su serbìtziu. Scoberi cali funt is funtzionis chi podis impreai!";

            CalendarPageTitle = "Calendàriu";

            ReportsPageTitle = "Piessignu de sa sinnalatzioni";
            ReportAddressPageTitle = "Indiritzu";
            ReportsPagePersonalDataTitle = "Datus personalis";
            ReportImagePageTitle = "Màginis";

            ReportTypePlaceholder = "Calidadi";
            ReportDescription = "Aciungi piessignus ...";
            ReportTypeHeader = "Scebera una calidadi";
            ReportDescriptionHeader = "Descritzioni";
            ReportTypeError = "Scebera una calidadia.";
            ReportDescriptionError = "Scrii una descritzioni prus a fini";
            ReportAddressPlaceholder = "Scebera su logu in sa mapa";
            ReportAddressError = "Scebera un’indiritzu";

            ReportSelectAddressHeader = "Innui";
            ReportSelectImagesHeader = "Aciungi assumancus una màgini";
            ReportImageError = "Depis aciungi assumancus una màgini";


            ReportExitConfirmTitle = "Bessi";
            ReportExitConfirmMessage = "Bessendi-nci sa sinnalatzioni si perdit.";

            ReportSubmitConfirmTitle = "Manda sa sinnalatzioni";
            ReportSubmitConfirmMessage = "Dda bolis mandai sa sinnalatzioni?";

            SelectAddressFromMapPlaceholder = "Scebera s’indiritzu de sa mapa";

            LocationNotEnabledTitle = "Sa localizatzioni no est ativa";
            LocationNotEnabledMessage = "Bai a is impostatzionis de su telèfunu e ativa sa localizatzioni";
            Settings = "Impostatzionis";

            MapNotReadyMessage = "Transi sa mapa o ammànnia su zoom po essi prus precisu.";
            ReportSendedSuccessAlertTitle = "Sinnalatzioni mandada";
            ReportSendedSuccessAlertMessage = "Sa sinnalatzioni tua est mandada. Gràtzias po s’agiudu.";
            GetLocationTimeoutError = "Su telèfunu tuu est ponendi-nci tropu tempus po agatai su logu. Aberi is impostatzionis, scebera “Manera” e scebera “Precisioni arta”.";

            CallServiceSubmitConfirmTitle = "Manda sa domanda";
            CallServiceSubmitConfirmMessage = "Dda bolis mandai sa domanda?";
            CallServiceSendedSuccessAlertTitle = "Domanda mandada";
            CallServiceSendedSuccessAlertMessage = "Sa domanda tua est mandada. Gràtzias po s’agiudu.";

            AddPhotoButtonText = "Aciungi una fotografia";
            AddPhotoFromGalleyButtonText = "Scebera de s’arregorta de is fotografias";
            AddPhotoFromCameraButtonText = "Tira una fotografia";
            
            TakePhotoCameraUnsupportedTitle = "No fait a impreai sa fotocàmera";
            TakePhotoCameraUnsupportedMessage = "Assegura-tì de ai permìtiu s’impreu de sa fotocàmera.";

            TakePhotoGalleryUnsupportedTitle = "NNo nci arrennèsciu a intrai a s’Arregorta";
            TakePhotoGalleryUnsupportedMessage = "Bai a is impostatzionis e assegura-tì chi Arretziclàriu tèngiat is permissus po intrai a s’Arregorta,";

            CarsParkingListPageTitle = "Arregordu po sa firmada";
            AddCarParkingPageTitle = "Màchina noa";
            PoiSelectionButtonText = "Imprea custa Ponidura";
            SelectPositionPlaceholder = "Scebera una ponidura";
            AddCarParkingNamePlaceholder = "Nòmini de sa màchina";
            AddCarParkingButtonText = "Aciungi sa màchina";
            AddressNotFound = "Indiritzu no agatau";

            SweepingServicePageTitle = "Serbìtzius de mundadura";
            SweepingServiceListGroupMyHome = "Domu";
            SweepingServiceListGroupOtherAdress = "Àterus indiritzus de castiai";
            AddSweepingServicePageTitle = "Indiritzu nou";
            AddSweepingServiceNamePlaceholder = "Nòmini";
            AddSweepingServiceButtonText = "Aciungi indiritzu";
            DeletePoiMessage = "Ndi bolis bogai custa ponidura?";

            SweepingServicePopupTitle = "Scebera un’atzioni";
            SweepingServicePopupOpenDetails = "Muda sa ponidura";
            SweepingServicePopupOpenNews = "Àterus informus in contu de sa proibidura ";

            BarCodeNotValidTitle = "Còdixi a lìnias chi non balit!";
            BarCodeNotValidMessage = "Tocat a s’assegurai chi su còdixi a lìnias postu siat bàlidu.";

            SelectAPhotoErrorTitle = "Scebera una fotografia!";
            SelectAPhotoErrorMessage = "Tocat a s’assegurai de ai sceberau assumancus una fotografia.";

            DescriptionTooShortTitle = "Descritzioni chi no balit!";
            DescriptionTooShortMessage = "Aciungi calincunu àteru informu in sa descritzioni de su prodùsiu.";

            DescriptionEmptyMessage = "Aciungi una descritzioni de su prodùsiu.";

            BarcodeSuggestionPageTitle = "Consilla unu prodùsiu nou";
            BarcodeSuggestionHeader = "Poni una descritzioni de su prodùsiu";
            BarcodeSuggestionPlaceholder = "Descritzioni";
            BarcodeSuggestionPhoto = "Tira una fotografia";
            BarcodeSuggestionFooter = "T’eus a mandai una notìfica candu su prodùsiu est disponìbili";
            BarcodeSuggestionSuccessTitle = "Consillu mandau";
            BarcodeSuggestionSuccessMessage = "T’eus a mandai una notìfica candu su prodùsiu est disponìbili";
            BarcodeSuggestionButton = "Consilla unu prodùsiu";
            BarcodeSuggestionImagePlaceholder = "Toca po aciungi una màgini de su prodùsiu";

            TutorialPage1Text = "Aina de informu de comunicatzioni";
            TutorialPage2Text = "S’app chi fueddat cun is utentis";
            TutorialPage3Text = "Agiudu po is serbìtzius de arregorta sceberada";
            TutorialPage4Text = "Averiguadura e pagamentu TARI";

            LocationPermissionsDeniedMessage = "Riciclario non podit agatai su logu innui ses. Aberi is impostatzionis e muda is permissus de Localizatzioni";
            LocationPermissionsOpenSettingsText = "Impostatzionis";
            CameraPermissionsDeniedMessage = "Riciclario non podit impreai sa fotocàmera. Aberi is impostatzionis e muda is permissus";
            CameraPermissionsOpenSettingsText = "Impostatzionis";
            DictonarySymbolsPageTitle = "Sinnus";
            GarbageTypeListPageTitle = "Arregortas disponìbilis";

            UserCode = "Còdixi de s’utèntzia";

            RequiredEntryError = "Campu chi tocat a cumpilai";

            CallServiceTitle = "Serbìtzius a tzerriada";
            BulkyFormTitle = "Arretiru de carramatzinas ingombrantis";
            PruningFormTitle = "Messaduras e pudaduras";
            OthersFormTitle = "Àteras calidadis de arretiru";

            NewReportSendButtonDisclaimer = "Is datus personalis postus in custa tauledda non s’ant a fai a connosci a manera pùblica";
            NewReportPrivacyPolicyButtonTextA = "Decraru de ai lìgiu su ";
            NewReportPrivacyPolicyButtonTextB = "Informu in contu de su manìgiu de is datus personalis cunforma a is artìculus 13 e 14 de s’Arregulamentu UE 2016/679 (GDPR).";

            NewReportMaxBagsError = "Podis sceberai totu a su prus {0} Sacus";
            NewReportMaxBundlesError = "Podis sceberai totu a su prus {0} fascinas";
            // string.Format(NewReportPruningDisclaimer, 5, 3) gives "Non prus de 5 sacus e 3
            // fascinas".
            NewReportPruningDisclaimer = "Non prus de {0} sacus e {1} fascinas";
            NewReportMaxBundlesDisclaimer = "Massimo {0} fascine";
            NewReportMaxBagsDisclaimer = "Massimo {0} sacchi";

            Bundles = "Nùmeru de fascinas";
            Bags = "Nùmeru de sacus";

            BundlesAndBagsPageTitle = "Cantidadi";

            TermsAndConditionCheckError = "Depis acetai s’informu in contu de sa privacy e permiti su manìgiu de is datus personalis.";

            NewReportImageDescriptionRequiredPlaceholder = "Descritzioni de s’àliga (de òbligu)";
            NewReportImageDescriptionNotRequiredPlaceholder = "Descritzioni de s’àliga (no de òbligu)";
            NewReportImageDescriptionError = "Poni assumancus una descritzioni";

            NewReportSingleImageTitle = "Scebera una màgini";

            TermsAndConditionsPageTitle = "Tèrminis e Cunditzionis";

            OpenWallAlertTitle = "Prova s’Imbirdiera de Riciclario";
            OpenWallAlertMessage = "A calincunu dd’iat a podi serbiri su trastu chi megas de nci fuliai. Ddu bolis publicai un’avisu in s’imbirdiera? ";
            OpenWallAlertCancelButton = "Manda sa domanda";
            OpenWallAlertConfirmButton = "Aberi s’imbirdiera";

            SettingsPushNotificationsPageTitle = "Arricidura de notìficas push";
            SettingsPushNotificationsGeneralHeader = "NOTÌFICAS GENERALIS";
            SettingsPushNotificationsGarbageTypeHeader = "NOTÌFICAS PO DÒNNIA ARREGORTA";
            SettingsPushNotificationsReminderText = "Promemòria";
            SettingsPushNotificationsNewsText = "Novas";


            MRTrahHeader = "Tonnelladas de àliga prodùsia";
            MRTrahPieDiagramTitle = "Cantidadis de àliga segundu sa calidadi";
            MRTrahPointDiagramTitle = "Andamentu mesi cun mesi";

            MRGarbageHeader = "Arregorta sceberada";
            MRGarbagePieDiagramTitle = "Percentuali de àliga segundu sa calidadi";
            MRGarbagePointDiagramTitle = "Andamentu mesi cun mesi";

            MRCo2Header = "Prodisumentu straviau de Co2";
            MRCo2PieDiagramTitle = "Cantidadi de Co2 straviada cunforma a sa calidadi de àliga";
            MRCo2PointDiagramTitle = "Andamentu mesi cun mesi";

            MRWasteDestination = "Destinatzioni de s’àliga";

            MRPageTitle = "Arresurtaus de s’arregorta sceberada";

            MRGarbagesQuantityHeader = "Àliga portada a s’impiantu";
            MRCO2QuantityHeader = "Produsimentu de Co2 straviau";
            MRPlantDescriptionHeader = "Calidadi de manìgiu";

            MRNotFound = "Non nci at datus po s’annu sceberau";

            
        }
    }
}
