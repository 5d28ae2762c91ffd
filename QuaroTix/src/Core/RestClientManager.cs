/*
 * Sends every backend call through one RestSharp client. Each public method puts its payload into
 * the data slot of a shared ToServer envelope, serializes the whole envelope as the single
 * "toServer" parameter, runs the request synchronously and returns the deserialized result. When
 * RestSharp reports no completed response, the method builds an empty result instead, marked
 * CONNECTION_ERROR if the body was empty and INPUT_ERROR otherwise; Login is the exception and
 * always reports CONNECTION_ERROR. Because the envelope is one mutable field, calls on the same
 * instance must not overlap, or a second call could replace data before the first has serialized
 * it. The constructor sets up the client, serializer and envelope that the methods rely on.
 */
using System;
using RestSharp;

namespace Core
{
    public class RestClientManager
    {
		/// <summary>
		/// Form parameter name that carries the entire serialized envelope, so each request holds
		/// one JSON value rather than separate fields.
		/// </summary>
		private const string ToServerParamName = "toServer";
		/// <summary>
		/// Built on REST_SERVICE_URL, so every resource name below is relative to it: "towns"
		/// resolves under BASE_URL + "v9/api/v0/".
		/// </summary>
		private RestClient Client;
		/// <summary>
		/// Shared request envelope: each method overwrites data before serializing, so a payload
		/// stays in it until the next call replaces it.
		/// </summary>
		private ToServer ToServer; 

		/// <summary>
		/// Nothing is sent here; the first request goes out only when a method runs.
		/// </summary>
		public RestClientManager()
        {
			Client = new RestClient(Config.REST_SERVICE_URL);
			// Registers the Newtonsoft-based serializer on the client; the typed Execute<T> calls
			// rely on the client's serializer to turn reply bodies into the result classes.
			Client.UseSerializer(() => new NewtonsoftRestSerializer());
			// Made once and reused: methods change only data, so every other member the factory
			// sets is sent unchanged with each request.
			ToServer = RestRequestFactory.CreateToServer();
        }

        /// <summary>
        /// True when the server can be reached: any answer counts, only a failed connection does not.
        /// </summary>
        public bool ConnectionTest()
        {
			// Uses a request with an empty resource name and adds no toServer parameter, so the
			// shared envelope is neither read nor changed.
			return Client.Execute(RestRequestFactory.CreateRequest("")).ResponseStatus == ResponseStatus.Completed;
        }

        public TownListParsed GetTowns()
        {
			// Resets data to an empty string so a payload left by the previous call is not sent
			// with this one.
			ToServer.data = "";
			RestRequest request = RestRequestFactory.CreateRequest("towns");
			// Serialization must follow the assignment above; swapping them would send the
			// previous call's data.
			request.AddParameter(ToServerParamName, request.JsonSerializer.Serialize(ToServer));
            // Execute<T> is declared to return IRestResponse<T>; the cast to the concrete
            // RestResponse<T> works only while the client returns that class.
            RestResponse<TownListParsed> response = (RestResponse<TownListParsed>)Client.Execute<TownListParsed>(request);
			// Completed means an HTTP reply arrived, whatever its status code, so a server error
			// reply also lands here and its deserialized Data is returned.
			if (response.ResponseStatus == ResponseStatus.Completed)
            {
				// Logs before returning, so every completed reply is written to the console in
				// full, whatever its content.
				LogOnSuccess(response.Content, response.Data.ToString());
                return response.Data;
            }
            else
            {
                // On failure a new result object is returned, with only Status assigned here.
                TownListParsed parsed = new TownListParsed();

                // With no completed response, an empty body is read as the server being
                // unreachable; any body text leads to INPUT_ERROR instead.
                if (response.Content == "")
                {
                    parsed.Status = Parsed.RequestStatus.CONNECTION_ERROR;
                }
                else
                {
                    parsed.Status = Parsed.RequestStatus.INPUT_ERROR;
                }

                // The log label is "GetTown", not the method name, so search failure logs by that
                // string.
                LogOnError(response.ErrorMessage, response.Content, "GetTown");
                return parsed;
            }
        }

        public Parsed SignUp(int iIdTown, int iIdZone, int iIdCategory, string iPushCode, int iPushState)
        {
			// The five arguments travel together as one SignUpData object inside the envelope,
			// sent to "users".
			ToServer.data = new SignUpData(iIdTown, iIdZone, iIdCategory, iPushCode, iPushState);
			RestRequest request = RestRequestFactory.CreateRequest("users");
			request.AddParameter(ToServerParamName, request.JsonSerializer.Serialize(ToServer));
			// Only a completed response yields the server's Parsed; otherwise SignUp returns a
			// fresh Parsed with just Status set.
			RestResponse<Parsed> response = (RestResponse<Parsed>)Client.Execute<Parsed>(request);
			if (response.ResponseStatus == ResponseStatus.Completed)
            {
				LogOnSuccess(response.Content, response.Data.ToString());
                return response.Data;
            }
            else
            {
                Parsed parsed = new Parsed();

                if (response.Content == "")
                {
                    parsed.Status = Parsed.RequestStatus.CONNECTION_ERROR;
                }
                else
                {
                    parsed.Status = Parsed.RequestStatus.INPUT_ERROR;
                }

                LogOnError(response.ErrorMessage, response.Content, "SignUp");
                return parsed;
            }
        }

        public GarbageTypeListParsed GetGarbageTypes()
        {
            // Always routes to the listWithoutPushRegistration endpoint; no other garbage-type
            // path is used.
            return GetGarbageTypesListWithoutPushRegistration();
        }

        private GarbageTypeListParsed GetGarbageTypesListWithoutPushRegistration()
        {
			// Data is a GetGarbageTypeData instance built with no arguments, so the envelope
			// carries whatever that type serializes to rather than an empty string.
			ToServer.data = new GetGarbageTypeData();
			RestRequest request = RestRequestFactory.CreateRequest("garbages/listWithoutPushRegistration");
            // Serialized into a local first; this is the same envelope-to-JSON step the other
            // methods do inline.
            string json = request.JsonSerializer.Serialize(ToServer);
            request.AddParameter(ToServerParamName, json);
            RestResponse<GarbageTypeListParsed> response = (RestResponse<GarbageTypeListParsed>)Client.Execute<GarbageTypeListParsed>(request);
            if (response.ResponseStatus == ResponseStatus.Completed)
            {				
				LogOnSuccess(response.Content, response.Data.ToString());
                return response.Data;
            }
            else
            {
                GarbageTypeListParsed parsed = new GarbageTypeListParsed();

                if (response.Content == "")
                {
                    parsed.Status = Parsed.RequestStatus.CONNECTION_ERROR;
                }
                else
                {
                    parsed.Status = Parsed.RequestStatus.INPUT_ERROR;
                }
				// Logged as "GetGarbageType", which differs from both method names.
				LogOnError(response.ErrorMessage, response.Content, "GetGarbageType");
                return parsed;
            }
        }

        public LoginParsed Login()
        {
			// Login sends an empty data, so the request holds only what the factory put in the
			// envelope.
			ToServer.data = "";
			RestRequest request = RestRequestFactory.CreateRequest("garbages/login");
			request.AddParameter(ToServerParamName, request.JsonSerializer.Serialize(ToServer));
			RestResponse<LoginParsed> response = (RestResponse<LoginParsed>)Client.Execute<LoginParsed>(request);
			if (response.ResponseStatus == ResponseStatus.Completed)
            {
				LogOnSuccess(response.Content, response.Data.ToString());
                return response.Data;
            }
            else
            {
                LoginParsed parsed = new LoginParsed();
                // Every failure is marked CONNECTION_ERROR here, even when a body came back; the
                // other methods split on whether the body is empty.
                parsed.Status = Parsed.RequestStatus.CONNECTION_ERROR;
				LogOnError(response.ErrorMessage, response.Content, "Login");
                return parsed;
            }
        }

        public GarbageListParsed GetAllGarbage(int iUpdateCode)
        {
			// The caller's update code is the only input and is sent wrapped in GetAllGarbageData.
			ToServer.data = new GetAllGarbageData(iUpdateCode);
			RestRequest request = RestRequestFactory.CreateRequest("garbages/dictionary2");
            request.AddParameter(ToServerParamName, request.JsonSerializer.Serialize(ToServer));
            RestResponse<GarbageListParsed> response = (RestResponse<GarbageListParsed>)Client.Execute<GarbageListParsed>(request);
			if (response.ResponseStatus == ResponseStatus.Completed)
            {
				LogOnSuccess(response.Content, response.Data.ToString());
                return response.Data;
            }
            else
            {
                GarbageListParsed parsed = new GarbageListParsed();

                if (response.Content == "")
                {
                    parsed.Status = Parsed.RequestStatus.CONNECTION_ERROR;
                }
                else
                {
                    parsed.Status = Parsed.RequestStatus.INPUT_ERROR;
                }

                LogOnError(response.ErrorMessage, response.Content, "GetAllGarbage");
                return parsed;
            }
        }

		public Parsed SendGarbageReportMissing(string iName)
		{
			// The reported name is wrapped in SendGarbageReportMissingData. This method keeps its
			// own copy of the send logic rather than using SendData, so its failures log as
			// "SendGarbageReportMissing".
			ToServer.data = new SendGarbageReportMissingData(iName);
			RestRequest request = RestRequestFactory.CreateRequest("garbages/suggest");
            string json = request.JsonSerializer.Serialize(ToServer);
            request.AddParameter(ToServerParamName, json);
			RestResponse<Parsed> response = (RestResponse<Parsed>)Client.Execute<Parsed>(request);
			if (response.ResponseStatus == ResponseStatus.Completed)
            {
				LogOnSuccess(response.Content, response.Data.ToString());
				return response.Data;
            }
            else
            {
                Parsed parsed = new Parsed();

                if (response.Content == "")
                {
                    parsed.Status = Parsed.RequestStatus.CONNECTION_ERROR;
                }
                else
                {
                    parsed.Status = Parsed.RequestStatus.INPUT_ERROR;
                }

                LogOnError(response.ErrorMessage, response.Content, "SendGarbageReportMissing");
                return parsed;
            }
		}

        public CalendarParsed GetCalendar()
        {
            // Empty data: the calendar request carries nothing beyond what the envelope itself
            // holds.
            ToServer.data = "";
            RestRequest request = RestRequestFactory.CreateRequest("garbages/calendar");
            request.AddParameter(ToServerParamName, request.JsonSerializer.Serialize(ToServer));
			RestResponse<CalendarParsed> response = (RestResponse<CalendarParsed>)Client.Execute<CalendarParsed>(request);
			if (response.ResponseStatus == ResponseStatus.Completed)
            {
				LogOnSuccess(response.Content, response.Data.ToString());
				return response.Data;
            }
            else
            {
				CalendarParsed parsed = new CalendarParsed();

                if (response.Content == "")
                {
                    parsed.Status = Parsed.RequestStatus.CONNECTION_ERROR;
                }
                else
                {
                    parsed.Status = Parsed.RequestStatus.INPUT_ERROR;
                }

                LogOnError(response.ErrorMessage, response.Content, "GetCalendar");
                return parsed;
            }
        }

        public GarbageCenterParsed GetGarbageCenter()
        {
            ToServer.data = "";
            RestRequest request = RestRequestFactory.CreateRequest("towns/center");
            request.AddParameter(ToServerParamName, request.JsonSerializer.Serialize(ToServer));
			RestResponse<GarbageCenterParsed> response = (RestResponse<GarbageCenterParsed>)Client.Execute<GarbageCenterParsed>(request);
			if (response.ResponseStatus == ResponseStatus.Completed)
            {
				LogOnSuccess(response.Content, response.Data.ToString());
				return response.Data;
            }
            else
            {
                GarbageCenterParsed parsed = new GarbageCenterParsed();

                if (response.Content == "")
                {
                    parsed.Status = Parsed.RequestStatus.CONNECTION_ERROR;
                }
                else
                {
                    parsed.Status = Parsed.RequestStatus.INPUT_ERROR;
                }

                LogOnError(response.ErrorMessage, response.Content, "GetGarbageCenter");
                return parsed;
            }
        }

		/// <summary>
		/// Shared fetch behind GetUseMode and GetConditions, which differ only in the resource
		/// path. Data is always an empty string, so it suits only paths that need no input.
		/// </summary>
		public HtmlConentParsed GetHtmlContent(string iRestName)
		{
			ToServer.data = "";
			RestRequest request = RestRequestFactory.CreateRequest(iRestName);
			request.AddParameter(ToServerParamName, request.JsonSerializer.Serialize(ToServer));
			RestResponse<HtmlConentParsed> response = (RestResponse<HtmlConentParsed>)Client.Execute<HtmlConentParsed>(request);
			if (response.ResponseStatus == ResponseStatus.Completed)
			{
				LogOnSuccess(response.Content, response.Data.ToString());
				return response.Data;
			}
			else
			{
				HtmlConentParsed parsed = new HtmlConentParsed();

				if (response.Content == "")
				{
					parsed.Status = Parsed.RequestStatus.CONNECTION_ERROR;
				}
				else
				{
					parsed.Status = Parsed.RequestStatus.INPUT_ERROR;
				}

				LogOnError(response.ErrorMessage, response.Content, "GetHtmlContent");
				return parsed;
			}

		}

		public HtmlConentParsed GetUseMode()
		{
			// Failures here log as "GetHtmlContent", not under this method's name.
			return GetHtmlContent("chtmls/usemode");
		}

		public HtmlConentParsed GetConditions()
		{
			// Reuses GetHtmlContent with the "chtmls/infoprivacy" path, so it shares that method's
			// empty data and failure label.
			return GetHtmlContent("chtmls/infoprivacy");
		}

        public EcoAdviceListParsed GetEcoAdvices()
        {
            ToServer.data = "";
            RestRequest request = RestRequestFactory.CreateRequest("ecoadvices");
            request.AddParameter(ToServerParamName, request.JsonSerializer.Serialize(ToServer));
			RestResponse<EcoAdviceListParsed> response = (RestResponse<EcoAdviceListParsed>)Client.Execute<EcoAdviceListParsed>(request);
			if (response.ResponseStatus == ResponseStatus.Completed)
            {
				LogOnSuccess(response.Content, response.Data.ToString());
                return response.Data;
            }
            else
            {
                EcoAdviceListParsed parsed = new EcoAdviceListParsed();

                if (response.Content == "")
                {
                    parsed.Status = Parsed.RequestStatus.CONNECTION_ERROR;
                }
                else
                {
                    parsed.Status = Parsed.RequestStatus.INPUT_ERROR;
                }

                // Logged as "GetEcoAdvice", singular, unlike the method name.
                LogOnError(response.ErrorMessage, response.Content, "GetEcoAdvice");
                return parsed;
            }
        }

        public GameListParsed GetGames()
        {
			// Like the garbage-type call, data is an argument-less GetGamesData object rather than
			// an empty string.
			ToServer.data = new GetGamesData();
			RestRequest request = RestRequestFactory.CreateRequest("games");
            string json = request.JsonSerializer.Serialize(ToServer);
            request.AddParameter(ToServerParamName, json);
            RestResponse<GameListParsed> response = (RestResponse<GameListParsed>)Client.Execute<GameListParsed>(request);
			if (response.ResponseStatus == ResponseStatus.Completed)
            {
				LogOnSuccess(response.Content, response.Data.ToString());
				return response.Data;
            }
            else
            {
                GameListParsed parsed = new GameListParsed();

                if (response.Content == "")
                {
                    parsed.Status = Parsed.RequestStatus.CONNECTION_ERROR;
                }
                else
                {
                    parsed.Status = Parsed.RequestStatus.INPUT_ERROR;
                }

                LogOnError(response.ErrorMessage, response.Content, "GetGames");
                return parsed;
            }
        }

		public CompostInfoParser GetCompostInfo()
		{
			// The result type is CompostInfoParser rather than a Parsed-named class, but failure
			// handling still sets its Status from Parsed.RequestStatus.
			ToServer.data = "";
			RestRequest request = RestRequestFactory.CreateRequest("chtmls/infocompost");
			request.AddParameter(ToServerParamName, request.JsonSerializer.Serialize(ToServer));
			RestResponse<CompostInfoParser> response = (RestResponse<CompostInfoParser>)Client.Execute<CompostInfoParser>(request);
			if (response.ResponseStatus == ResponseStatus.Completed)
			{
				LogOnSuccess(response.Content, response.Data.ToString());
				return response.Data;
			}
			else
			{
				CompostInfoParser parsed = new CompostInfoParser();

				if (response.Content == "")
				{
					parsed.Status = Parsed.RequestStatus.CONNECTION_ERROR;
				}
				else
				{
					parsed.Status = Parsed.RequestStatus.INPUT_ERROR;
				}

				LogOnError(response.ErrorMessage, response.Content, "GetCompostInfo");
				return parsed;
			}
		}

        public HtmlConentParsed GetPushMessage(int iId)
        {
            // Needs the message id in data, which is why it repeats GetHtmlContent's logic instead
            // of calling it, since that method always sends an empty data.
            ToServer.data = new GetPushMessageData(iId);
			RestRequest request = RestRequestFactory.CreateRequest("pushmessages/html");
            string json = request.JsonSerializer.Serialize(ToServer);
            request.AddParameter(ToServerParamName, json);
			RestResponse<HtmlConentParsed> response = (RestResponse<HtmlConentParsed>)Client.Execute<HtmlConentParsed>(request);
			if (response.ResponseStatus == ResponseStatus.Completed)
            {
				LogOnSuccess(response.Content, response.Data.ToString());
				return response.Data;
            }
            else
            {
                HtmlConentParsed parsed = new HtmlConentParsed();

                if (response.Content == "")
                {
                    parsed.Status = Parsed.RequestStatus.CONNECTION_ERROR;
                }
                else
                {
                    parsed.Status = Parsed.RequestStatus.INPUT_ERROR;
                }

				LogOnError(response.ErrorMessage, response.Content, "GetPushMessage");
                return parsed;
            }
        }

        /// <summary>
        /// Delegates to GetFormData, so failures come back as a fresh FormDataListParsed with
        /// CONNECTION_ERROR or INPUT_ERROR like the rest.
        /// </summary>
        public FormDataListParsed GetWarningData()
        {
			return GetFormData("warnings/get/warnings");
        }

        public FormDataListParsed getExtraordinaryWarningData()
        {
            return GetFormData("warnings/get/extraordinary");
        }

		public FormDataListParsed getCompostReportData()
		{
			return GetFormData("composts/get");
		}

        /// <summary>
        /// Common fetch for the warning, extraordinary-warning and compost-report form data. Its
        /// failure log always says "GetFormData", so the log does not show which of the three paths
        /// failed.
        /// </summary>
        private FormDataListParsed GetFormData(string iRestName)
        {
            ToServer.data = "";
			RestRequest request = RestRequestFactory.CreateRequest(iRestName);
			request.AddParameter(ToServerParamName, request.JsonSerializer.Serialize(ToServer));
			RestResponse<FormDataListParsed> response = (RestResponse<FormDataListParsed>)Client.Execute<FormDataListParsed>(request);
			if (response.ResponseStatus == ResponseStatus.Completed)
            {
				LogOnSuccess(response.Content, response.Data.ToString());
				return response.Data;
            }
            else
            {
                FormDataListParsed parsed = new FormDataListParsed();

                if (response.Content == "")
                {
                    parsed.Status = Parsed.RequestStatus.CONNECTION_ERROR;
                }
                else
                {
                    parsed.Status = Parsed.RequestStatus.INPUT_ERROR;
                }

				LogOnError(response.ErrorMessage, response.Content, "GetFormData");
                return parsed;
            }
        }

        public Parsed SendWarning(SendWarningData iRequestData)
        {
            // Warning senders only pick the path; each data class decides which fields reach the
            // server through the envelope.
            return SendData(iRequestData, "warnings/disservice");
        }

        public Parsed SendBulkyWarning(SendBulkyWarningData iRequestData)
        {
			return SendData(iRequestData, "warnings/bulky");
        }

        public Parsed SendPruningWarning(SendPruningWarning iRequestData)
        {
            return SendData(iRequestData, "warnings/pruning");
        }

        public Parsed SendExtraordinaryWarning(SendExtraordinaryWarningData iRequestData)
        {
            return SendData(iRequestData, "warnings/extraordinary");
        }

		public Parsed SendCompostRequest(SendCompostRequestData iRequestData)
		{
			return SendData(iRequestData, "composts/request");
		}

		public Parsed SendCompostReport(SendCompostReportData iRequestData)
		{
			return SendData(iRequestData, "composts/report");
		}

		public Parsed SendPushStatus(bool i_PushState)
		{
			// The bool is wrapped in PushStateData so SendData can place it in the envelope like
			// any other payload.
			return SendData(new PushStateData(i_PushState), "users/notistat");
		}

		#region Wall Methods

		public WallCategoryListParsed GetWallCategoryList()
		{
			// The categories request takes no input, so data is reset to an empty string first.
			ToServer.data = "";
			RestRequest request = RestRequestFactory.CreateRequest("walls/categories");
			request.AddParameter(ToServerParamName, request.JsonSerializer.Serialize(ToServer));
			RestResponse<WallCategoryListParsed> response = (RestResponse<WallCategoryListParsed>)Client.Execute<WallCategoryListParsed>(request);
			if (response.ResponseStatus == ResponseStatus.Completed)
			{
				LogOnSuccess(response.Content, response.Data.ToString());
				return response.Data;
			}
			else
			{
				WallCategoryListParsed parsed = new WallCategoryListParsed();

				if (response.Content == "")
				{
					parsed.Status = Parsed.RequestStatus.CONNECTION_ERROR;
				}
				else
				{
					parsed.Status = Parsed.RequestStatus.INPUT_ERROR;
				}

				LogOnError(response.ErrorMessage, response.Content, "GetWallCategoryList");
				return parsed;
			}
		}

		/// <summary>
		/// The new item's data passes through SendData to "walls/insert", and the reply is a plain
		/// Parsed.
		/// </summary>
		public Parsed SendNewWallItem(SendWallItemData i_Item)
		{
			return SendData(i_Item, "walls/insert");
		}

		public WallItemListParsed GetWallItemList(GetAllWallItemsData i_Data)
		{
			// The caller's GetAllWallItemsData goes straight into the envelope; the search method
			// below has the same handling with a different data type and path.
			ToServer.data = i_Data;
			RestRequest request = RestRequestFactory.CreateRequest("walls/select");
			request.AddParameter(ToServerParamName, request.JsonSerializer.Serialize(ToServer));
			RestResponse<WallItemListParsed> response = (RestResponse<WallItemListParsed>)Client.Execute<WallItemListParsed>(request);
			if (response.ResponseStatus == ResponseStatus.Completed)
			{
				LogOnSuccess(response.Content, response.Data.ToString());
				return response.Data;
			}
			else
			{
				WallItemListParsed parsed = new WallItemListParsed();

				if (response.Content == "")
				{
					parsed.Status = Parsed.RequestStatus.CONNECTION_ERROR;
				}
				else
				{
					parsed.Status = Parsed.RequestStatus.INPUT_ERROR;
				}

				LogOnError(response.ErrorMessage, response.Content, "GetWallItemList");
				return parsed;
			}
		}

		public WallItemListParsed GetWallSearchedItemList(GetSearchedWallItemsData i_Data)
		{
			ToServer.data = i_Data;
			RestRequest request = RestRequestFactory.CreateRequest("walls/search");
			request.AddParameter(ToServerParamName, request.JsonSerializer.Serialize(ToServer));
			// Same envelope and failure handling as the full listing above; only the path
			// "walls/search" and the input type change.
			RestResponse<WallItemListParsed> response = (RestResponse<WallItemListParsed>)Client.Execute<WallItemListParsed>(request);
			if (response.ResponseStatus == ResponseStatus.Completed)
			{
				LogOnSuccess(response.Content, response.Data.ToString());
				return response.Data;
			}
			else
			{
				WallItemListParsed parsed = new WallItemListParsed();

				if (response.Content == "")
				{
					parsed.Status = Parsed.RequestStatus.CONNECTION_ERROR;
				}
				else
				{
					parsed.Status = Parsed.RequestStatus.INPUT_ERROR;
				}

				LogOnError(response.ErrorMessage, response.Content, "GetWallSearchedItemList");
				return parsed;
			}
		}

		public WallItemParsed GetWallItem(IdWallItemData i_Data)
		{
			// Sends only the IdWallItemData given by the caller; RemoveWallItem and CashWallItem
			// send the same type to other paths through SendData.
			ToServer.data = i_Data;
			RestRequest request = RestRequestFactory.CreateRequest("walls/item");
			request.AddParameter(ToServerParamName, request.JsonSerializer.Serialize(ToServer));
			RestResponse<WallItemParsed> response = (RestResponse<WallItemParsed>)Client.Execute<WallItemParsed>(request);


			if (response.ResponseStatus == ResponseStatus.Completed)
			{
				LogOnSuccess(response.Content, response.Data.ToString());
                return response.Data;
            }
            else
            {
				WallItemParsed parsed = new WallItemParsed();

                if (response.Content == "")
                {
                    parsed.Status = Parsed.RequestStatus.CONNECTION_ERROR;
                }
                else
                {
                    parsed.Status = Parsed.RequestStatus.INPUT_ERROR;
                }

				LogOnError(response.ErrorMessage, response.Content, "GetWallItem");
                return parsed;
            }
		}

		/// <summary>
		/// No checks are made on the reservation data before it is sent.
		/// </summary>
		public Parsed SendWallReservation(SendWallReservationData i_Data)
		{
			return SendData(i_Data, "walls/book");
		}

		public WallMyItemListParsed GetWallMyItemList(PagingData i_Data)
		{
			// PagingData goes straight into the envelope for "walls/mine", and the reply is read
			// as WallMyItemListParsed rather than the general wall list type.
			ToServer.data = i_Data;
			RestRequest request = RestRequestFactory.CreateRequest("walls/mine");
			request.AddParameter(ToServerParamName, request.JsonSerializer.Serialize(ToServer));
			RestResponse<WallMyItemListParsed> response = (RestResponse<WallMyItemListParsed>)Client.Execute<WallMyItemListParsed>(request);
			if (response.ResponseStatus == ResponseStatus.Completed)
			{
				LogOnSuccess(response.Content, response.Data.ToString());
				return response.Data;
			}
			else
			{
				WallMyItemListParsed parsed = new WallMyItemListParsed();

				if (response.Content == "")
				{
					parsed.Status = Parsed.RequestStatus.CONNECTION_ERROR;
				}
				else
				{
					parsed.Status = Parsed.RequestStatus.INPUT_ERROR;
				}

                LogOnError(response.ErrorMessage, response.Content, "GetWallMyItemList");
				return parsed;
			}
		}

		/// <summary>
		/// Sends the item id through SendData, so the reply is a plain Parsed and failures log as
		/// "SendData".
		/// </summary>
		public Parsed RemoveWallItem(IdWallItemData i_Data)
		{
			return SendData(i_Data, "walls/bulky ");
		}

		public Parsed CashWallItem(IdWallItemData i_Data)
		{
			return SendData(i_Data, "walls/cash");
		}

		public WallReservationListParsed GetWallReservationList(GetWallReservationData i_Data)
		{
			// The request data is passed through unchanged, and reservations come back as their
			// own list type.
			ToServer.data = i_Data;
			RestRequest request = RestRequestFactory.CreateRequest("walls/reservations");
			request.AddParameter(ToServerParamName, request.JsonSerializer.Serialize(ToServer));
			RestResponse<WallReservationListParsed> response = (RestResponse<WallReservationListParsed>)Client.Execute<WallReservationListParsed>(request);
			if (response.ResponseStatus == ResponseStatus.Completed)
			{
				LogOnSuccess(response.Content, response.Data.ToString());
				return response.Data;
			}
			else
			{
				WallReservationListParsed parsed = new WallReservationListParsed();

				if (response.Content == "")
				{
					parsed.Status = Parsed.RequestStatus.CONNECTION_ERROR;
				}
				else
				{
					parsed.Status = Parsed.RequestStatus.INPUT_ERROR;
				}

				LogOnError(response.ErrorMessage, response.Content, "GetWallReservationList");
				return parsed;
			}
		}

		public Parsed SendWallEmail(SendWallEmailData i_Data)
		{
			return SendData(i_Data, "walls/email");
		}

		#endregion

		/// <summary>
		/// Generic sender behind the warning, compost, push-state and wall insert, book, remove,
		/// cash and email calls: any object becomes data and the reply is always read as a plain
		/// Parsed. Its failure log always says "SendData", so the endpoint path does not appear
		/// there.
		/// </summary>
		private Parsed SendData(object iRequestData, string iRestName)
        {
            ToServer.data = iRequestData;
			RestRequest request = RestRequestFactory.CreateRequest(iRestName);
			request.AddParameter(ToServerParamName, request.JsonSerializer.Serialize(ToServer));
			// The reply is read as Parsed whatever the endpoint, using the client's registered
			// serializer.
			RestResponse<Parsed> response = (RestResponse<Parsed>)Client.Execute<Parsed>(request);
			if (response.ResponseStatus == ResponseStatus.Completed)
            {
				LogOnSuccess(response.Content, response.Data.ToString());
				return response.Data;
            }
            else
            {
                Parsed parsed = new Parsed();

                // Failure is classed by the body as elsewhere: an empty body gives
                // CONNECTION_ERROR and any text gives INPUT_ERROR.
                if (response.Content == "")
                {
                    parsed.Status = Parsed.RequestStatus.CONNECTION_ERROR;
                }
                else
                {
                    parsed.Status = Parsed.RequestStatus.INPUT_ERROR;
                }

                LogOnError(response.ErrorMessage, response.Content, "SendData");
                return parsed;
            }
        }

		/// <summary>
		/// Called only after a completed response; prints the raw body and then the result's
		/// ToString between dashed lines.
		/// </summary>
		private void LogOnSuccess(string i_Content, string i_Data)
		{
			System.Console.WriteLine("------");
			System.Console.WriteLine(i_Content);
			System.Console.WriteLine(i_Data);
			System.Console.WriteLine("------");
		}

		/// <summary>
		/// i_Name is the label chosen by each caller and is not always the method's own name;
		/// ErrorMessage is RestSharp's description of why no completed response arrived.
		/// </summary>
		private void LogOnError(string i_ErrorMessage, string i_Content, string i_Name)
		{
			System.Console.WriteLine("------");
			System.Console.WriteLine(" [ Rest Error ] " + i_ErrorMessage);
			System.Console.WriteLine(" [ Name ] : " + i_Name);
			System.Console.WriteLine(" [ Content ] : " + i_Content);
			System.Console.WriteLine("------");
		}
	}
}
