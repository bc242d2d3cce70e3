// Replacement for the patent office API client library (namespace JpoApi): the access token, got by
// an OAuth2 password grant from the token endpoint that the account names.
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace JpoApi
{
    public class AccessToken : IDisposable
    {
        public class Token
        {
            public string access_token { get; set; } = "";
            public int expires_in { get; set; }
        }

        private readonly string m_id;
        private readonly string m_password;
        private readonly string m_path;
        private DateTime m_expires = DateTime.MinValue;

        /// <summary>access_token is empty when no token came.</summary>
        public Token m_access_token { get; private set; } = new Token();

        public AccessToken(string id, string password, string path)
        {
            m_id = id;
            m_password = password;
            m_path = path;
            refresh();
        }

        /// <summary>Asks for a new token once the current one has expired, or when there is none.</summary>
        public void refresh()
        {
            if (DateTime.Now < m_expires)
            {
                return;
            }
            try
            {
                using (WebClient client = new WebClient())
                {
                    NameValueCollection form = new NameValueCollection
                    {
                        { "grant_type", "password" },
                        { "username", m_id },
                        { "password", m_password },
                    };
                    byte[] answer = client.UploadValues(m_path, "POST", form);
                    m_access_token = JsonConvert.DeserializeObject<Token>(Encoding.UTF8.GetString(answer)) ?? new Token();
                    m_expires = DateTime.Now.AddSeconds(m_access_token.expires_in);
                }
            }
            catch (Exception)
            {
                // wrong account, server down, a path that is no URL, or an answer that is no token
                m_access_token = new Token();
                m_expires = DateTime.MinValue;
            }
        }

        public void Dispose()
        {
        }
    }
}
