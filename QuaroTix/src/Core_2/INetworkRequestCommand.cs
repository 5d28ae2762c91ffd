/*
 * Base for commands that POST JSON to a REST endpoint through RestSharp. A subclass must set
 * m_cRestClient and m_rRequest before ExecuteAndFill runs, because both are dereferenced there.
 * ExecuteAndFill serializes the whole argument set into one parameter, runs the request, and
 * deserializes the reply into T. FillResponseCodeStatus then maps the transport outcome, or the
 * body's success flag, onto the result's Status.
 */
using RestSharp;
using RestSharp.Serializers;
using Android.Content.PM;

namespace Core_2
{
	/* Meticciamento della map, adesso il parametro principale del server è toServer
	 * Tutto il resto entrano all'interno del toServer come variabile unica object
	 * */

	public abstract class INetworkRequestCommand : ICommand
	{

		protected RestClient m_cRestClient;
		protected RestRequest m_rRequest;
		protected static bool m_bDebugMode;
		/// <summary>
		/// Every request sends exactly one parameter under this name, so renaming it changes what
		/// each endpoint receives.
		/// </summary>
		protected const string ToServerParamName = "toServer";

		public INetworkRequestCommand ()
		{
			
		}

        /// <summary>
        /// The content type is forced to JSON before deserialization, so the body is parsed as JSON
        /// whatever header the server sends back.
        /// </summary>
        protected RestRequest CreateRequest(string iRestName)
        {
            return new RestRequest(iRestName)
            {
                RequestFormat = DataFormat.Json,
                Method = Method.POST,
                OnBeforeDeserialization = resp => { resp.ContentType = "application/json"; },
                JsonSerializer = new Core.NewtonsoftRestSerializer()
            };
        }

		public void SerializeArguments(InformationData iArgs)
		{
			// A null argument becomes a fresh InformationData, which still carries the device ID,
			// auth key and language filled in by its constructor.
			if (iArgs == null)
			{
				iArgs = new InformationData();
			}

			// Clearing first lets a reused request object carry only the current payload, which is
			// also why the log can read Parameters[0].
			m_rRequest.Parameters.Clear();
			m_rRequest.AddParameter(ToServerParamName, m_rRequest.JsonSerializer.Serialize(iArgs));
			SLDebug.Log("\n -> " + m_rRequest.Parameters[0].Name);
		}

		/// <summary>
		/// Sends the arguments and reads the reply as T. A reply without a body gives an empty T,
		/// and the status is filled as for every command.
		/// </summary>
		protected ResponseResult ExecuteAndFill<T>(InformationData iArgs) where T : ResponseResult, new()
		{
			this.SerializeArguments(iArgs);
			RestResponse<T> rep = (RestResponse<T>)this.m_cRestClient.Execute<T>(this.m_rRequest);
			ResponseResult ret = rep.Data;
			if (ret == null)
				ret = new T();
			// Status is written onto the same object that is returned, so callers read both the
			// parsed body and the transport outcome from it.
			this.FillResponseCodeStatus<T>(rep, ref ret);
			return ret;
		}

		protected void FillResponseCodeStatus <T>(RestResponse<T> iRestResponse, ref ResponseResult iResponseResult)
		{			
			// Completed means a reply arrived, whatever its HTTP code. Only then is the body's
			// success flag checked. When success is true, Status is left as deserialized.
			if (iRestResponse.ResponseStatus == ResponseStatus.Completed)
			{
                SLDebug.Log("------");
                SLDebug.Log(iResponseResult.GetType());
                SLDebug.Log(iRestResponse.Content);
                SLDebug.Log(iResponseResult.ToString());
                SLDebug.Log("------\n");

                if (iResponseResult.success == false)
                {
                    //Effettuo il controllo esclusivametne dell'errore 401
                    iResponseResult.SetAndParseCodeError();
                    return;
				}
			}
			else
			{
				// Failures that are not Completed split three ways. Error with HTTP 404 gives
				// RS_FILE_NOT_FOUND. Error with an empty body gives RS_CONNECTION_ERROR. Every
				// other case, such as a timeout or an Error that has a body, gives
				// RS_GENERIC_ERROR.
				if (iRestResponse.ResponseStatus == ResponseStatus.Error &&
				    iRestResponse.StatusCode == System.Net.HttpStatusCode.NotFound)
				{
                    SLDebug.Log("------");
                    SLDebug.Log("RESPONDSTATUS.RS_FILE_NOT_FOUND");
                    SLDebug.Log("------");
                    iResponseResult.Status = ResponseResult.RESPONDSTATUS.RS_FILE_NOT_FOUND;
                    return;
				}
				//Correzione per errore bianco su AndroidPopupErroreMancanzaDiLinea
				else if ((iRestResponse.ResponseStatus == ResponseStatus.Error) && (string.Compare(iRestResponse.Content, "") == 0))
				{
					iResponseResult.Status = ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR;
					return;
				}
				else
				{
					iResponseResult.Status = ResponseResult.RESPONDSTATUS.RS_GENERIC_ERROR;
                    
                    SLDebug.Log("------");
                    SLDebug.Log("[" + iResponseResult.GetType().ToString() + "]" + iRestResponse.ErrorMessage);
                    SLDebug.Log("[Content] : " + iRestResponse.Content);
                    SLDebug.Log("------");

				}
			}
		}
	}
}
