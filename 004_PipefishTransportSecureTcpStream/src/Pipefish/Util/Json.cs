using Newtonsoft.Json;

namespace Pipefish.Util
{
    /// <summary>
    /// JSON reading of server messages.
    /// </summary>
    public static class Json
    {
        public static T Deserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
