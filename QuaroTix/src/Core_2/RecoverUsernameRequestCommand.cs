/*
 * Asks the server to recover a username from an email address and a city id. Execute validates
 * both inputs locally through CheckConsistency and returns at once with RS_INPUT_ERROR if either
 * fails. Otherwise it serialises the arguments and sends the request that the constructor prepared
 * through the shared client. It then passes the reply to FillResponseCodeStatus for status
 * handling.
 */
namespace Core_2 {
    public class RecoverUsernameRequestCommand : INetworkRequestCommand {

        private ResponseResult m_rrResponseResult;

        public RecoverUsernameRequestCommand (RestSharp.RestClient iRestClient) {
            m_cRestClient = iRestClient;

            m_rRequest = CreateRequest (NetworkRequestStaticConfig.REST_URL_RECOVERUSERNAME);
        }

        public override ResponseResult Execute (InformationData iArgs, ref UserInfoModel iUserInfoModel) {

            // Check for consistency //
            string l_strEmail = (string) iArgs.GetParam (ParamsInfo.PK_EMAIL);
            string l_strCityId = (string) iArgs.GetParam (ParamsInfo.PK_USERCITYID);
            PasswordRecoveryResponseResult l_PasswordRecoveryResponseResult = CheckConsistency (l_strEmail, l_strCityId);

            // Returning here means invalid input never reaches the network. The caller gets the
            // per-field flags set by CheckConsistency.
            if (!l_PasswordRecoveryResponseResult.success)
                return l_PasswordRecoveryResponseResult;

            // Writes the values just read back into the arguments under the same keys, before they
            // are serialised into the request.
            iArgs.AddParam (ParamsInfo.PK_EMAIL, l_strEmail);
            iArgs.AddParam (ParamsInfo.PK_USERCITYID, l_strCityId);

            SerializeArguments (iArgs);

            RestSharp.RestResponse<PasswordRecoveryResponseResult> restResponse = (RestSharp.RestResponse<PasswordRecoveryResponseResult>) m_cRestClient.Execute <PasswordRecoveryResponseResult> (m_rRequest);
            ResponseResult l_oResult = restResponse.Data;

            // Data is null when the body could not be deserialised into the expected type. An
            // empty result is made so that FillResponseCodeStatus always gets an object to fill.
            if (l_oResult == null) {
                l_oResult = new PasswordRecoveryResponseResult ();
            }

            FillResponseCodeStatus (restResponse, ref l_oResult);

            m_rrResponseResult = (l_oResult) as ResponseResult;

            return l_oResult;

        }

        /// <summary>
        /// success starts true and is cleared by each failing check; it is never set back to true.
        /// The status is set to RS_INPUT_ERROR only when at least one check failed. For example, a
        /// valid email with an empty city id gives success false and RS_INPUT_ERROR.
        /// </summary>
        private PasswordRecoveryResponseResult CheckConsistency (string iEmail, string iCityId) {

            PasswordRecoveryResponseResult l_PasswordRecoveryResponseResult = new PasswordRecoveryResponseResult ();
            l_PasswordRecoveryResponseResult.success = true;

            // Check Email
            if (!string.IsNullOrEmpty (iEmail)) {
                l_PasswordRecoveryResponseResult.allfields_ok = true;
            } else {
                l_PasswordRecoveryResponseResult.allfields_ok = false;
                l_PasswordRecoveryResponseResult.success = false;
            }

            // Check Email
            if (InputChecker.CheckEmail (iEmail) == InputChecker.EMAIL.OK) {
                l_PasswordRecoveryResponseResult.email_ok = true;
            } else {
                l_PasswordRecoveryResponseResult.email_ok = false;
                l_PasswordRecoveryResponseResult.success = false;
            }
            
            // Check CityId
            if (!string.IsNullOrEmpty(iCityId)) {
                l_PasswordRecoveryResponseResult.allfields_ok = true;
            } else {
                l_PasswordRecoveryResponseResult.allfields_ok = false;
                l_PasswordRecoveryResponseResult.success = false;
            }

            if (!l_PasswordRecoveryResponseResult.success)
                l_PasswordRecoveryResponseResult.Status = ResponseResult.RESPONDSTATUS.RS_INPUT_ERROR;

            return l_PasswordRecoveryResponseResult;
        }
    }
}
