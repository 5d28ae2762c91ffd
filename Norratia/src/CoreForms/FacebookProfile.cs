using Newtonsoft.Json;

namespace CoreForms
{
    /// <summary>
    /// Profile shape as returned by the Facebook Graph API. Properties without attributes bind by
    /// Newtonsoft's case-insensitive name match.
    /// </summary>
    public class FacebookProfile
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        /// <value>The email.</value>
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets the picture.
        /// </summary>
        /// <value>The picture.</value>
        public Picture Picture { get; set; }

        /// <summary>
        /// The remote field names use snake_case, so these two properties need explicit names.
        /// </summary>
        [JsonProperty("first_name")]
        public string FirstName { get; set; }

        [JsonProperty("last_name")]
        public string LastName { get; set; }
    }

    /// <summary>
    /// Mirrors the nested picture.data object of the same reply.
    /// </summary>
    public class Picture
    {
        public Data Data { get; set; }
    }

    public class Data
    {
        public bool IsSilhouette { get; set; }

        public string Url { get; set; }
    }
}
