using Newtonsoft.Json;

namespace VELRATO.TorvoVio.AndroidApp.Extensions
{
    /// <summary>
    /// Models travel between screens, files and the service as JSON.
    /// </summary>
    public static class JsonExtensions
    {
        public static string ToJSON(this object model)
        {
            return JsonConvert.SerializeObject(model);
        }

        /// <summary>
        /// Empty text gives the type's default, such as null for a file that holds nothing yet.
        /// </summary>
        public static T FromJSON<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
