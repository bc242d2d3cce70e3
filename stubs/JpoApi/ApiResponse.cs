// Replacement for the patent office API client library (namespace JpoApi): what every data request
// shares. A request goes to the server of the stored account's token path, with the token as a
// bearer; the answer is the envelope {"result":{"statusCode","errorMessage","remainAccessCount","data"}},
// where "100" is success and "107" means that there is no data.
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace JpoApi
{
    public class Result
    {
        public string statusCode { get; set; } = "";
        public string errorMessage { get; set; } = "";
    }

    public abstract class ApiResponse
    {
        public int e_NONE { get { return 0; } }
        public int e_NETWORK { get { return 1; } }
        public int e_SERVER { get { return 2; } }
        public int e_NODATA { get { return 3; } }

        public int m_error { get; protected set; }

        /// <summary>Never null; errorMessage says what went wrong.</summary>
        public Result m_result { get; protected set; } = new Result();

        /// <summary>Sends the request and returns the answer's body, or null with m_error set when none came.</summary>
        protected byte[] Request(string apiPath, string token)
        {
            try
            {
                Uri server;
                using (Account account = new Account())
                {
                    server = new Uri(account.m_path);
                }
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(server, apiPath));
                request.Headers[HttpRequestHeader.Authorization] = "Bearer " + token;
                WebResponse response;
                try
                {
                    response = request.GetResponse();
                }
                catch (WebException ex) when (ex.Response != null)
                {
                    // an error status still carries the envelope that says why
                    response = ex.Response;
                }
                using (response)
                using (Stream stream = response.GetResponseStream())
                using (MemoryStream body = new MemoryStream())
                {
                    stream.CopyTo(body);
                    return body.ToArray();
                }
            }
            catch (Exception ex) when (ex is WebException || ex is IOException || ex is UriFormatException || ex is NotSupportedException)
            {
                m_error = e_NETWORK;
                m_result = new Result { errorMessage = ex.Message };
                return null;
            }
        }

        /// <summary>Reads the envelope: sets m_result and m_error, and returns its data on success.</summary>
        protected JToken ReadEnvelope(byte[] body)
        {
            try
            {
                JToken result = JObject.Parse(Encoding.UTF8.GetString(body))["result"];
                m_result = result.ToObject<Result>();
                switch (m_result.statusCode)
                {
                    case "100":
                        m_error = e_NONE;
                        return result["data"];
                    case "107":
                        m_error = e_NODATA;
                        return null;
                    default:
                        m_error = e_SERVER;
                        return null;
                }
            }
            catch (Exception ex) when (ex is Newtonsoft.Json.JsonException || ex is NullReferenceException)
            {
                m_error = e_SERVER;
                m_result = new Result { errorMessage = "サーバの応答が読めません。" };
                return null;
            }
        }

        protected JToken GetData(string apiPath, string token)
        {
            byte[] body = Request(apiPath, token);
            return body == null ? null : ReadEnvelope(body);
        }
    }
}
