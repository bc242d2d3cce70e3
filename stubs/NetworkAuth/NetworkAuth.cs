// Stand-in for the licence service's client (NetworkAuth). The licence server can't be had here, and
// this stand-in always refuses: no request leaves the machine, the status is never OK, no body comes
// back and every check ends with a non-zero error. No setting, date, key or argument changes that.
using System;
using System.Net;
using System.Threading.Tasks;

namespace NetworkAuth
{
    public class Body
    {
        public string name { get; set; }
        public string policy { get; set; }
    }

    public class Bipv4
    {
        public Bipv4(string url)
        {
        }

        public HttpStatusCode m_status { get; private set; }
        public Body m_getBody { get; private set; }

        /// <summary>Starts the request; here it is over at once, with no answer.</summary>
        public IAsyncResult http_get_async(int timeout, string appName)
        {
            return Task.FromResult(0);
        }

        public void deserialize()
        {
            m_status = HttpStatusCode.Forbidden;
            m_getBody = null;
        }
    }

    public class nAuth
    {
        /// <summary>The code for a refused check, the same as FwAuth's server error.</summary>
        private const int e_REFUSED = 2;

        public nAuth(string url)
        {
        }

        public string m_id { get; private set; } = String.Empty;
        public string m_name { get; private set; } = String.Empty;
        public int m_error { get; private set; }
        public string m_rex { get; private set; } = String.Empty;
        public DateTime m_EffectiveDate { get; private set; }
        public string m_cnt { get; private set; } = String.Empty;

        public void exec2(string appName, string version, Body body)
        {
            m_error = e_REFUSED;
        }

        public void status(string appName, string version, Body body)
        {
            m_error = e_REFUSED;
        }
    }
}
