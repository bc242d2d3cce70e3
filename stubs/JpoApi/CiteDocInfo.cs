// Replacement for the patent office API client library (namespace JpoApi): an application's cited
// documents (cite_doc_info).
using Newtonsoft.Json.Linq;

namespace JpoApi
{
    public class CiteDocInfo : ApiResponse
    {
        public JToken m_data { get; private set; }

        public CiteDocInfo(string number, string token)
        {
            m_data = GetData("/api/patent/v1/cite_doc_info/" + number, token);
        }
    }
}
