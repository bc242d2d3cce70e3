/*
 * Runs a two-stage network check behind a modal progress dialog. DoAuth and DoStatus store the
 * application name and version, clear the error, and show a ProgressForm whose background worker
 * does the network work. The worker starts an asynchronous GET on the Bipv4 object and polls it
 * every 100 ms while reporting elapsed time. When the GET completes, the worker deserializes the
 * reply and hands its body to the nAuth object, whose exec2 or status call produces the results.
 * Those results are copied into this object's public properties, so callers should read m_id,
 * m_name, m_error and the rest only after the Do method returns. The worker's Result of 0 or 1
 * becomes that method's true or false.
 */
using System;
using System.Threading;
using System.Net;
using System.Windows.Forms;
using System.ComponentModel;
using BibliographicLint;
using Microsoft.Office.Interop.Word;
using Word = Microsoft.Office.Interop.Word;
using static JpoApi.OpdFamily;
using NetworkAuth;


namespace FileWrapper
{
    /// <summary>
    /// Holds the inputs and results of a check. Each Do call overwrites the same properties, so a
    /// value from an earlier call stays until a later call replaces it.
    /// </summary>
    public class FwAuth:IDisposable
    {

        /// <summary>
        /// Set by Dispose(bool) so its body runs once; nothing else reads it.
        /// </summary>
        private bool disposedValue;

        public string m_appName
        {
            get;
            set;
        }
        public string m_version
        {
            get;
            set;
        }
        public string m_rex
        {
            get;
            set;
        }
        public string m_id
        {
            get;
            set;
        }
        public string m_policy
        {
            get;
            set;
        }
        public string m_name
        {
            get;
            set;
        }
        public string m_cnt
        {
            get;
            set;
        }
        /// <summary>
        /// Not set in the constructor, so it keeps DateTime's default value until a worker copies
        /// it from nAuth.
        /// </summary>
        public System.DateTime m_EffectiveDate
        {
        get;
        set;
        }
        /// <summary>
        /// Records the construction time; the shown code never updates it afterwards.
        /// </summary>
        public System.DateTime m_now
        {
            get;
            set;
        }
        public string m_errorMessage
        {
            get;
            set;
        }        
        /// <summary>
        /// Codes stored in m_error. The setter compares against them one at a time, so a combined
        /// value such as 3 falls to its default branch.
        /// </summary>
        public const int e_NONE = 0;
        public const int e_NETWORK = 1;
        public const int e_SERVER = 2;
        public const int e_TIMEOVER = 4;

        private int _m_error
        {
            get;
            set;
        }
        /// <summary>
        /// Setting the code also rewrites m_errorMessage for the four known codes. Any other value
        /// leaves the previous message in place, so after a Do method resets to e_NONE, an unknown
        /// code copied from nAuth leaves the message empty.
        /// </summary>
        public int m_error
        {
            get
            {
                return _m_error;
            }
            set
            {
                _m_error = value;
                switch (_m_error)
                {
                    case e_NONE:
                        m_errorMessage = String.Empty;
                        break;
                    case e_NETWORK:
                        m_errorMessage = "ネットワークのエラー";
                        break;
                    case e_SERVER:
                        m_errorMessage = "サーバのエラー";
                        break;
                    case e_TIMEOVER:
                        m_errorMessage = "認証サーバのタイムオーバ";
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Performs the asynchronous GET and holds its status and parsed body. Both workers share
        /// this single instance and read its fields after the request completes.
        /// </summary>
        private NetworkAuth.Bipv4 m_Ipv4
        {
            get;
            set;
        }

        /// <summary>
        /// Takes the GET body and produces the id, name, error, rex, effective date and count that
        /// the workers copy out.
        /// </summary>
        private NetworkAuth.nAuth m_Auth
        {
            get;
            set;
        }

        /// <summary>
        /// Starts every string empty and the error at none, so callers reading properties before
        /// any check see empty strings rather than null. Both network objects are created once here
        /// and kept for the life of the instance.
        /// </summary>
        public FwAuth()
        {
            m_name = String.Empty;
            m_appName = String.Empty;
            m_version = String.Empty;
            m_rex = String.Empty;
            m_id = String.Empty;
            m_policy = String.Empty;
            m_error = e_NONE;
            m_now = DateTime.Now;
            m_errorMessage = String.Empty;
            m_cnt = String.Empty;
            m_Ipv4 = new NetworkAuth.Bipv4("https://auth-service.example");
            m_Auth = new nAuth("https://auth-service.example");
        }

        /// <summary>
        /// Blocks on the modal dialog until the worker ends. Returns true when the dialog closes
        /// with OK and the worker set Result to 0. Cancel and Abort each show a message box and
        /// return false, and any other DialogResult keeps the initial true.
        /// </summary>
        public bool DoAuth(String szAppName,String szVersion)
        {
            bool bResult = true;
            m_appName = szAppName;
            m_version = szVersion;
            // Clearing the error here also empties m_errorMessage through the setter, so a message
            // from a previous call does not carry into this one.
            m_error = e_NONE;

            using (ProgressForm dialog = new ProgressForm
            (
                "ネットワーク認証",
                ProgressDialog_Support_DoAuth,
                16
            ))
            {

                DialogResult result = dialog.ShowDialog();

                if (result == DialogResult.Cancel)
                {
                    MessageBox.Show("キャンセルされました");
                    bResult = false;
                }
                else if (result == DialogResult.Abort)
                {
                    // Abort carries the exception the worker threw, and its message is shown to
                    // the user.
                    Exception error = dialog.Error;
                    MessageBox.Show("エラー: " + error.Message);
                    bResult = false;
                }
                else if (result == DialogResult.OK)
                {
                    // The worker sets 0 when nAuth reported no error, and 1 on timeout or any
                    // error.
                    int iResult = (int)dialog.Result;
                    if (iResult == 0)
                    {
                        bResult = true;
                    }
                    else
                    {
                        bResult = false;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread. Each pass checks for cancellation and reports
        /// progress as a share of 30 seconds. It gives up once more than 30 seconds have passed
        /// since polling began. When the GET completes, it deserializes the reply, copies the
        /// results and stops.
        /// </summary>
        [Obsolete]
        private void ProgressDialog_Support_DoAuth(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            int iArg = (int)e.Argument;

            long beginTick = DateTime.Now.Ticks;
            IAsyncResult results = m_Ipv4.http_get_async(30000, m_appName);
            {
                long progressBefore = DateTime.Now.Ticks;
                while (true)
                {
                    // キャンセルされているか調べる
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    long progressAfter = DateTime.Now.Ticks;

                    // Ticks are 100 ns, so dividing by 10,000 gives milliseconds. After 12.5 s the
                    // difference is 125,000,000 ticks, which gives 12,500 ms and a displayed
                    // 12.500 seconds.
                    long milliseconds = (progressAfter - progressBefore) / 10000;
                    double seconds = milliseconds / 1000.0;

                    // Percentage of the 30,000 ms window. For example, 12,500 ms gives
                    // 12,500*100/30,000 = 41.
                    long progress = milliseconds * 100 / (30000);

                    worker.ReportProgress((int)progress, String.Format("{0:F3}秒 終了しました", seconds));

                    // 30*1000*10000 is 300,000,000 ticks, that is 30 seconds. Past that the worker
                    // sets Result 1 and leaves the loop without reading any reply.
                    if ((progressAfter - progressBefore) > (30 * 1000 * 10000))
                    {
                        e.Result = (int)1;
                        break;
                    };

                    // Completion is tested after the timeout check, so a reply that lands on the
                    // same pass as the timeout is not read.
                    if (results.IsCompleted)
                    {
                        Thread.Sleep(100);
                        m_Ipv4.deserialize();
                        // Name and policy are taken from the GET body only for an OK status with a
                        // body; otherwise the earlier values stay.
                        if ((m_Ipv4.m_status == HttpStatusCode.OK) && (m_Ipv4.m_getBody != null))
                        {
                            m_name = m_Ipv4.m_getBody.name;
                            m_policy = m_Ipv4.m_getBody.policy;
                        }

                        {
                            // exec2 receives the body whatever the GET status was, and the error
                            // copied below comes from nAuth. The name just taken from the body is
                            // then replaced by the name nAuth returns.
                            m_Auth.exec2(m_appName, m_version, m_Ipv4.m_getBody);
                            m_id = m_Auth.m_id;
                            m_name = m_Auth.m_name;
                            // Assigning through the setter updates m_errorMessage as well.
                            m_error = m_Auth.m_error;
                            m_rex = m_Auth.m_rex;
                            m_EffectiveDate = m_Auth.m_EffectiveDate;
                            m_cnt = m_Auth.m_cnt;

                            if (m_error == e_NONE)
                            {
                                e.Result = (int)0;
                            }
                            else {
                                //エラー
                                e.Result = (int)1;
                            }
                        }

                        break;
                    }

                    Thread.Sleep(100); // 目に見えてバーが伸びるように調整
                }
            }
        }

        /// <summary>
        /// Same dialog flow and return rule as DoAuth, but its worker ends with nAuth.status
        /// instead of exec2, so the copied results come from that call.
        /// </summary>
        public bool DoStatus(String szAppName, String szVersion)
        {
            bool bResult = true;
            m_appName = szAppName;
            m_version = szVersion;
            m_error = e_NONE;

            using (ProgressForm dialog = new ProgressForm
            (
                "ネットワーク認証",
                ProgressDialog_Support_DoStatus,
                16
            ))
            {

                DialogResult result = dialog.ShowDialog();

                if (result == DialogResult.Cancel)
                {
                    MessageBox.Show("キャンセルされました");
                    bResult = false;
                }
                else if (result == DialogResult.Abort)
                {
                    Exception error = dialog.Error;
                    MessageBox.Show("エラー: " + error.Message);
                    bResult = false;
                }
                else if (result == DialogResult.OK)
                {
                    int iResult = (int)dialog.Result;
                    if (iResult == 0)
                    {
                        bResult = true;
                    }
                    else
                    {
                        bResult = false;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// Matches the DoAuth worker, including the 30-second limit, the 100 ms polling and the
        /// copying of results, except for the final nAuth call. A change to the timing or copying
        /// has to be made in both workers.
        /// </summary>
        [Obsolete]
        private void ProgressDialog_Support_DoStatus(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            int iArg = (int)e.Argument;

            long beginTick = DateTime.Now.Ticks;
            IAsyncResult results = m_Ipv4.http_get_async(30000, m_appName);
            {
                long progressBefore = DateTime.Now.Ticks;
                while (true)
                {
                    // キャンセルされているか調べる
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    long progressAfter = DateTime.Now.Ticks;

                    long milliseconds = (progressAfter - progressBefore) / 10000;
                    double seconds = milliseconds / 1000.0;

                    long progress = milliseconds * 100 / (30000);

                    worker.ReportProgress((int)progress, String.Format("{0:F3}秒 終了しました", seconds));

                    if ((progressAfter - progressBefore) > (30 * 1000 * 10000))
                    {
                        e.Result = (int)1;
                        break;
                    };

                    if (results.IsCompleted)
                    {
                        Thread.Sleep(100);
                        m_Ipv4.deserialize();
                        if ((m_Ipv4.m_status == HttpStatusCode.OK) && (m_Ipv4.m_getBody != null))
                        {
                            m_name = m_Ipv4.m_getBody.name;
                            m_policy = m_Ipv4.m_getBody.policy;
                        }

                        {
                            // status is given the same body exec2 would get, which is null when
                            // the GET produced no body.
                            m_Auth.status(m_appName, m_version, m_Ipv4.m_getBody);
                            m_id = m_Auth.m_id;
                            m_name = m_Auth.m_name;
                            m_error = m_Auth.m_error;
                            m_rex = m_Auth.m_rex;
                            m_EffectiveDate = m_Auth.m_EffectiveDate;
                            m_cnt = m_Auth.m_cnt;

                            if (m_error == e_NONE)
                            {
                                e.Result = (int)0;
                            }
                            else
                            {
                                //エラー
                                e.Result = (int)1;
                            }
                        }

                        break;
                    }

                    Thread.Sleep(100); // 目に見えてバーが伸びるように調整
                }
            }
        }

        #region IDisposable Support
        /// <summary>
        /// Only sets disposedValue; later calls find it set and do nothing more.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        /// <summary>
        /// Lets the class be used in a using block by calling Dispose(true) and suppressing
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

    }
}
