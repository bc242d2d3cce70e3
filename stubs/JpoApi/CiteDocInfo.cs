// Replacement for the patent office API client library (namespace JpoApi): an application's cited
// documents (cite_doc_info).
namespace JpoApi
{
    public class CiteDocInfo : ApiResponse
    {
        public CiteDocInfo(string number, string token)
        {
            GetData("/api/patent/v1/cite_doc_info/" + number, token);
        }
    }
}
