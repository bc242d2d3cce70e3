// Stand-in for the patent office's API server, listening on 127.0.0.1 only. The token endpoint
// (/auth/token) gives a fresh random token for the right ID and password; every other request needs a
// token it gave, and is answered from the data folder by its path: a JSON or XML file as it stands, a
// folder of XML papers as a ZIP, and anything missing with the "107" no-data envelope.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace JpoApiServer
{
    public class Server : IDisposable
    {
        private readonly HttpListener m_listener = new HttpListener();
        private readonly HashSet<string> m_tokens = new HashSet<string>();
        private readonly string m_id;
        private readonly string m_password;
        private readonly string m_dataPath;

        public Server(int port, string id, string password, string dataPath)
        {
            m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            m_id = id;
            m_password = password;
            m_dataPath = dataPath;
        }

        public void Start()
        {
            m_listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = m_listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                using (HttpListenerResponse response = context.Response)
                {
                    try
                    {
                        Answer(context.Request, response);
                    }
                    catch (Exception ex)
                    {
                        Send(response, 500, "text/plain", Encoding.UTF8.GetBytes(ex.Message));
                    }
                }
            }
        }

        private void Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            string path = Uri.UnescapeDataString(request.Url.AbsolutePath);
            if (path == "/auth/token")
            {
                AnswerToken(request, response);
                return;
            }
            string authorization = request.Headers["Authorization"] ?? "";
            bool known;
            lock (m_tokens)
            {
                known = authorization.StartsWith("Bearer ") && m_tokens.Contains(authorization.Substring(7));
            }
            if (!known)
            {
                SendEnvelope(response, 401, "401", "アクセストークンが正しくありません。");
                return;
            }
            string local = Path.Combine(m_dataPath, path.TrimStart('/'));
            if (File.Exists(local + ".json"))
            {
                Send(response, 200, "application/json; charset=utf-8", File.ReadAllBytes(local + ".json"));
            }
            else if (File.Exists(local + ".xml"))
            {
                Send(response, 200, "application/xml; charset=utf-8", File.ReadAllBytes(local + ".xml"));
            }
            else if (Directory.Exists(local))
            {
                Send(response, 200, "application/zip", Zip(local));
            }
            else
            {
                SendEnvelope(response, 200, "107", "該当するデータがありません。");
            }
        }

        private void AnswerToken(HttpListenerRequest request, HttpListenerResponse response)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                foreach (string pair in reader.ReadToEnd().Split('&'))
                {
                    string[] parts = pair.Split(new[] { '=' }, 2);
                    form[WebUtility.UrlDecode(parts[0])] = parts.Length > 1 ? WebUtility.UrlDecode(parts[1]) : "";
                }
            }
            if (request.HttpMethod != "POST" || Field(form, "grant_type") != "password" || Field(form, "username") != m_id || Field(form, "password") != m_password)
            {
                Send(response, 401, "application/json", Encoding.UTF8.GetBytes("{\"error\":\"invalid_grant\"}"));
                return;
            }
            string token = NewToken();
            lock (m_tokens)
            {
                m_tokens.Add(token);
            }
            // The reply says the token lasts 3600 seconds, as an OAuth 2.0 token reply does, but
            // this stub never removes a token from m_tokens, so it stays valid until the server
            // stops. The refresh token is not kept, and any grant other than password gets
            // invalid_grant, whereas OAuth 2.0 lets a refresh token be exchanged for a new access
            // token.
            string json = "{\"access_token\":\"" + token + "\",\"token_type\":\"Bearer\",\"expires_in\":3600,\"refresh_token\":\"" + NewToken() + "\"}";
            Send(response, 200, "application/json", Encoding.UTF8.GetBytes(json));
        }

        private static string Field(Dictionary<string, string> form, string name)
        {
            return form.TryGetValue(name, out string value) ? value : null;
        }

        private static string NewToken()
        {
            byte[] bytes = new byte[24];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }
            return BitConverter.ToString(bytes).Replace("-", "").ToLowerInvariant();
        }

        private static byte[] Zip(string folder)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
                {
                    foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                    {
                        string name = file.Substring(folder.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/');
                        using (Stream entry = zip.CreateEntry(name).Open())
                        using (FileStream source = File.OpenRead(file))
                        {
                            source.CopyTo(entry);
                        }
                    }
                }
                return stream.ToArray();
            }
        }

        private static void SendEnvelope(HttpListenerResponse response, int status, string statusCode, string message)
        {
            string json = "{\"result\":{\"statusCode\":\"" + statusCode + "\",\"errorMessage\":\"" + message + "\",\"remainAccessCount\":\"\"}}";
            Send(response, status, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(json));
        }

        private static void Send(HttpListenerResponse response, int status, string contentType, byte[] body)
        {
            response.StatusCode = status;
            response.KeepAlive = false;
            response.ContentType = contentType;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
        }

        public void Dispose()
        {
            m_listener.Close();
        }
    }

    public static class Program
    {
        /// <summary>Arguments: port, ID, password, and optionally the data folder (by default "data" beside the program).</summary>
        public static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: JpoApiServer PORT ID PASSWORD [DATA-FOLDER]");
                Environment.Exit(2);
            }
            string data = args.Length > 3 ? args[3] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            Server server = new Server(int.Parse(args[0]), args[1], args[2], data);
            server.Start();
            Console.WriteLine("token path: http://127.0.0.1:" + args[0] + "/auth/token");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
