using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace PrinoTor.NorteVik.Model
{
    /// <summary>
    /// Class that controls the response of the errors from the API
    /// </summary>
    public class CErrorsResponse
    {
        /// <summary>
        /// Lowercase property names line up with the fields of an API problem-details error body.
        /// </summary>
        public string type { get; set; }
        public string title { get; set; }
        public string traceId { get; set; }
        public int? status { get; set; }
        public Dictionary<string, List<string>> errors { get; set; }
        public string? code { get; set; }
        public string? description { get; set; }
        /// <summary>
        /// Errors and errors differ only in case, so Errors is kept out of JSON: the body's "errors"
        /// always fills the map above, also with case-insensitive or camel-case options.
        /// </summary>
        [JsonIgnore]
        public List<string> Errors { get; set; }
    }
}
