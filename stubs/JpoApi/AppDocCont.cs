// Replacement for the patent office API client library (namespace JpoApi): an application's papers,
// answered as a ZIP of XML files that is extracted into a folder of its own for that application.
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace JpoApi
{
    public abstract class AppDocCont : ApiResponse
    {
        /// <summary>The extracted XML papers.</summary>
        public string[] m_files { get; private set; }

        protected AppDocCont(string api, string number, string token)
        {
            byte[] body = Request("/api/patent/v1/" + api + "/" + number, token);
            if (body == null)
            {
                return;
            }
            if (body.Length < 2 || body[0] != 'P' || body[1] != 'K')
            {
                ReadEnvelope(body);
                return;
            }
            string folder = Path.Combine(Path.GetTempPath(), "JpoApi", api, number);
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            using (ZipArchive zip = new ZipArchive(new MemoryStream(body)))
            {
                zip.ExtractToDirectory(folder);
            }
            m_error = e_NONE;
            m_result = new Result { statusCode = "100" };
            m_files = Directory.GetFiles(folder, "*.xml", SearchOption.AllDirectories).OrderBy(f => f).ToArray();
        }
    }

    /// <summary>Notices of reasons for refusal and decisions.</summary>
    public class AppDocContRefusalReasonDecision : AppDocCont
    {
        public AppDocContRefusalReasonDecision(string number, string token)
            : base("app_doc_cont_refusal_reason_decision", number, token)
        {
        }
    }

    /// <summary>Written opinions and amendments.</summary>
    public class AppDocContOpinionAmendment : AppDocCont
    {
        public AppDocContOpinionAmendment(string number, string token)
            : base("app_doc_cont_opinion_amendment", number, token)
        {
        }
    }
}
