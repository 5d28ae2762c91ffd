/*
 * Builds the reply for a segnalation-detail request. The constructor stores a shared REST client
 * and prepares one request for the configured endpoint. Execute serialises the caller's arguments
 * and then assembles a SegnalationDetailResponseResult in memory from constant values: text fields
 * plus a list of two images. The three other classes make up the shape of that reply.
 * SegnalationDetailResponseResult wraps SegnalationDetailResponseData, which holds the text fields
 * and a list of SegnalationDetailImage entries.
 */
namespace Core_2 {
    public class GetSegnalationDetailRequestCommand : INetworkRequestCommand {
        private ResponseResult m_rrResponseResult;

        /// <summary>
        /// The client is passed in rather than created here, so several commands can share it. The
        /// request is built once per instance, which means every Execute call on this object reuses
        /// the same request.
        /// </summary>
        public GetSegnalationDetailRequestCommand (RestSharp.RestClient iRestClient) {
            m_cRestClient = iRestClient;

            m_rRequest = CreateRequest (NetworkRequestStaticConfig.REST_URL_GETSEGNALATIONDETAIL);
        }

        /// <summary>
        /// The arguments are serialised first, as in the other commands. The value returned is the
        /// result built below, whatever the arguments held. iUserInfoModel is not read or changed.
        /// </summary>
        public override ResponseResult Execute (InformationData iArgs, ref UserInfoModel iUserInfoModel) {
            SerializeArguments (iArgs);
            
            // Fake
            SegnalationDetailResponseResult l_PasswordRecoveryResponseResult = new SegnalationDetailResponseResult ();
            l_PasswordRecoveryResponseResult.data = new SegnalationDetailResponseData ();
            // The list has to exist before the two images are added further down. Otherwise the
            // Add calls would hit a null list.
            l_PasswordRecoveryResponseResult.data.list = new System.Collections.Generic.List<SegnalationDetailImage>();
            
            l_PasswordRecoveryResponseResult.data.Address = "Via Esempio 1 - Borgonuovo 00000 XX";
            l_PasswordRecoveryResponseResult.data.Code = "123456";
            l_PasswordRecoveryResponseResult.data.Description = "From Feb 27 to March 3, we’re making GDC the epicenter of all things Unity. It’s your chance to discover what’s new, learn what’s next, and connect with us, our partners, and the ever-growing Unity community. See you there.";
            l_PasswordRecoveryResponseResult.data.Name = "Segnalazione Fantastica";
            l_PasswordRecoveryResponseResult.data.RecoveryDate = "10 Ottobre 2020";
            l_PasswordRecoveryResponseResult.data.SegnalationDate = "20 Novembre 2021";
            l_PasswordRecoveryResponseResult.data.Type = "Ritiro ingombrante";
            
            // Each image entry pairs an image address with its caption text. The entries are added
            // to the list in this order, so the list keeps that order.
            SegnalationDetailImage first = new SegnalationDetailImage();
            first.ImgUrl = "http://www.dailymobile.net/wp-content/uploads/wallpapers/android-640x480-wallpapers/Horizon.jpg";
            first.Description = "Attending #GDC17? Come stop by our booth to hear the news from the partners we have joining us! Microsoft, Sony, Vuforia, Samsung, CloudMoolah, Intel and more will all be talking about their latest Made with Unity news -- South Hall #1402";
            
             SegnalationDetailImage second = new SegnalationDetailImage();
             second.ImgUrl = "http://www.achewood.com/rsrc/img/phs_640x480.gif";
             second.Description = "Attending #GDC17? Come stop by our booth to hear the news from the partners we have joining us! Microsoft, Sony, Vuforia, Samsung, CloudMoolah, Intel and more will all be talking about their latest Made with Unity news -- South Hall #1402";
             
            l_PasswordRecoveryResponseResult.data.list.Add(first);
            l_PasswordRecoveryResponseResult.data.list.Add(second);
            return l_PasswordRecoveryResponseResult;
        }
        
    }
    
    /// <summary>
    /// One image of a segnalation: where to load it from and the caption shown with it.
    /// </summary>
    public class SegnalationDetailImage {
        public string ImgUrl {
            get;
            set;
        }

        public string Description {
            get;
            set;
        }

    }
    
     /// <summary>
     /// The detail fields of one segnalation. The dates are kept as display text, not as date
     /// values, so they are never parsed.
     /// </summary>
     public class SegnalationDetailResponseData {
     

        public string Name {
            get;
            set;
        }

        public string Code {
            get;
            set;
        }
        
         public string RecoveryDate {
            get;
            set;
        }

        public string Type {
            get;
            set;
        }

        public string Address {
            get;
            set;
        }
         public string SegnalationDate {
            get;
            set;
        }

        public string Description {
            get;
            set;
        }

        /// <summary>
        /// The images attached to the segnalation, in the order they were added.
        /// </summary>
        public System.Collections.Generic.List<SegnalationDetailImage> list {
            get;
            set;
        }
    }

    /// <summary>
    /// Adds the detail payload under data to the common response fields inherited from
    /// ResponseResult.
    /// </summary>
    public class SegnalationDetailResponseResult :ResponseResult {
        public SegnalationDetailResponseData data {
            get;
            set;
        }
    }

}
