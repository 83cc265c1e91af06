using System;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace EvroTo.Tests
{
    /// <summary>
    /// The control API of the stand-in server (stubs/standin_server.py) that stubs/run.sh starts.
    /// </summary>
    public static class StandIn
    {
        /// <summary>
        /// The EVROTO_STANDIN environment variable overrides this local default base URL.
        /// </summary>
        private static string Url => Environment.GetEnvironmentVariable("EVROTO_STANDIN") ?? "http://127.0.0.1:8765";

        private static JObject Post(string path, string json)
        {
            using (var wc = new WebClient { Proxy = null, Encoding = Encoding.UTF8 })
                return JObject.Parse(wc.UploadString(Url + path, json));
        }

        public static JObject Reset(string json = "") => Post("/reset", json);

        public static JObject State() => Post("/state", "");

        public static JObject Merge(string json) => Post("/state", json);
    }
}
