/*
 * Adds a survey payload in data to the shared success and error fields.
 */
using Newtonsoft.Json;
using Norratia.Forms;

namespace CoreForms
{
    public class SurveyResponseResult : ResponseResult
    {
        public SurveyModel data { get; set; }
    }
}
