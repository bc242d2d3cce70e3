/*
 * Fetches patent information for one application number, placing converted files in a folder
 * beside the active Word document, behind a modal progress dialog. DoFwReadProgress stores the
 * number and shows a ProgressForm whose background worker signs in with a JpoApi account. The
 * worker then runs the optional fetch steps selected by the public m_is flags, refreshing the
 * access token before each step. The progress step has to run first, because the refusal and
 * opinion steps look up each downloaded file's legal date in its document list. Those two steps
 * turn every downloaded file into an Xml2Word entry, and the list is sorted by date at the end.
 * Callers read the fetched objects and m_xml2WordList after a true return.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using BibliographicLint;
using Microsoft.Office.Interop.Word;
using Word = Microsoft.Office.Interop.Word;
using static JpoApi.OpdFamily;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using JpoApi;

namespace FileWrapper
{
    /// <summary>
    /// Holds one run's inputs, step flags and results. Each flag is cleared as its step runs, so a
    /// second call on the same instance repeats only the steps whose flags were set again.
    /// </summary>
    public class FwReadProgress:IDisposable
    {
        private bool disposedValue;
        /// <summary>
        /// Captured in the constructor; the output folder is derived from its path and name.
        /// </summary>
        private Document m_Document
        {
            get;
            set;
        }

        /// <summary>
        /// The application number set by DoFwReadProgress. It is passed to every API call, and
        /// wrapped as JP.&lt;number&gt;.A it forms the family lookup id.
        /// </summary>
        public string m_FileNumber
        {
            get;
            private set;
        }


        public JpoApi.AppProgress m_appProgress
        {
            get;
            set;
        }
        /// <summary>
        /// Only this flag starts true. Unless a caller sets other flags before DoFwReadProgress,
        /// the worker fetches the progress data and then ends on the next pass.
        /// </summary>
        public bool m_isAppProgress
        {
            get;
            set;
        }
        public JpoApi.AppDocContRefusalReasonDecision m_appDocContRefusalReasonDesision
        {
            get;
            set;
        }
        public bool m_isAppDocContRefusalReasonDecision
        {
            get;
            set;
        }
        public JpoApi.AppDocContOpinionAmendment m_appDocContOpinionAmendment
        {
            get;
            set;
        }
        public bool m_isAppDocContOpinionAmendment
        {
            get;
            set;
        }
        public JpoApi.CiteDocInfo m_citeDocInfo
        {
            get;
            set;
        }
        public bool m_isCiteDocInfo
        {
            get;
            set;
        }
        public JpoApi.OpdFamily m_opdFamily
        {
            get;
            set;
        }
        public bool m_isOpdFamily
        {
            get;
            set;
        }
        public JpoApi.OpdFamilyList m_opdFamilyList
        {
            get;
            set;
        }
        public bool m_isOpdFamilyList
        {
            get;
            set;
        }
        private string m_outPath
        {
            get;
            set;
        }
        private string m_relativePath
        {
            get;
            set;
        }

        /// <summary>
        /// Filled by the refusal and opinion steps and not cleared in this class, so entries from
        /// an earlier call on the same instance stay in the list.
        /// </summary>
        public List<JpoApi.Xml2Word> m_xml2WordList = new List<JpoApi.Xml2Word>();

        /// <summary>
        /// Requires an active document. Output goes to a folder named after the document without
        /// its extension, inside the document's own folder, and the path is passed through
        /// OneDrivePathConverter.ToLocalPath. For C:\work\case.docx the path before conversion is
        /// C:\work\case.
        /// </summary>
        public FwReadProgress()
        {

            m_Document = Globals.ThisAddIn.Application.ActiveDocument;
            m_outPath = OneDrivePathConverter.ToLocalPath(m_Document.Path + "\\" + System.IO.Path.GetFileNameWithoutExtension(m_Document.Name));
            m_relativePath = ".\\" + System.IO.Path.GetFileNameWithoutExtension(m_Document.Name);

            m_isAppProgress = true;
            m_isAppDocContRefusalReasonDecision = false;
            m_isAppDocContOpinionAmendment = false;
            m_isCiteDocInfo = false;
            m_isOpdFamily = false;
            m_isOpdFamilyList = false;
        }

        /// <summary>
        /// Returns true when the dialog closes with OK and the worker's Result is 0; false on
        /// cancel, an exception, or a step that stopped with a message.
        /// </summary>
        public bool DoFwReadProgress(string aFileNumber)
        {
            bool bResult = true;
            m_FileNumber = aFileNumber;

            using (ProgressForm dialog = new ProgressForm
            (
                "特許情報取得",
                ProgressDialog_Support_DoFwReadProgress,
                0
            )) {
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
                    // 処理完了時の処理
                    bResult = (iResult == 0);
                }
            }
            return bResult;
        }

        /// <summary>
        /// Runs up to six passes, one for each possible step. Each pass takes the first flag still
        /// set in a fixed order, clears it and performs that step; a pass that finds no flag set
        /// ends the loop. A server or network error, or an empty token, shows a message and stops
        /// with Result -1. Other error codes are passed over silently, and the next step still
        /// runs.
        /// </summary>
        private void ProgressDialog_Support_DoFwReadProgress(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            int iArg = (int)e.Argument;

            DateTime nowDateTime;
            int i = 0;
            nowDateTime = DateTime.Now;
            // Starts the report clock 1,200 ticks before now. On the first pass the gap is about
            // 16 ms plus those 1,200 ticks, well under the 0.6 s threshold, so no report is made
            // unless that pass is delayed.
            long beginTicks = nowDateTime.Ticks - 20 * 60;
            int iResult = 0;
            // The account and token are disposed when the worker leaves these blocks, including
            // after a cancel or a break.
            using (JpoApi.Account account = new JpoApi.Account())
            {
                using (JpoApi.AccessToken accessToken = new JpoApi.AccessToken(account.m_id, account.m_password, account.m_path))
                {
                    for (i = 0; i < 6; i++)
                    {
                        Thread.Sleep(16);

                        // キャンセルされているか調べる
                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            break;
                        }

                        nowDateTime = DateTime.Now;
                        long currentTicks = nowDateTime.Ticks;

                        // 0.60*10*1000*1000 is 6,000,000 ticks, that is 0.6 s. Progress is
                        // reported at most that often, with the file number as its state.
                        if ((currentTicks - beginTicks) > (0.60 * 10 * 1000 * 1000))
                        {
                            Thread.Sleep(16);
                            // The share of six passes already done. On pass i = 3 this is 3*100/6
                            // = 50.
                            int percentComplete = i * 100 / 6;
                            worker.ReportProgress(percentComplete, m_FileNumber);

                            beginTicks = currentTicks;
                        }

                        // The token is refreshed before every step, so each call gets a current
                        // one. An empty token ends the run with a message saying the account is
                        // not correctly entered.
                        accessToken.refresh();
                        if (accessToken.m_access_token.access_token.Length == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("アカウントが正しく入力されていません。");
                            iResult = -1;
                            break;
                        }
                        if (m_isAppProgress)
                        {
                            m_isAppProgress = false;
                            // Unlike the later steps, this call is given an empty string rather
                            // than the access token.
                            m_appProgress = new JpoApi.AppProgress(m_FileNumber, "");
                            // Only e_SERVER and e_NETWORK stop the run here. e_NONE and any other
                            // code fall into the empty branch and continue.
                            if ((m_appProgress.m_error == m_appProgress.e_NONE) || ((m_appProgress.m_error != m_appProgress.e_SERVER) && (m_appProgress.m_error != m_appProgress.e_NETWORK)))
                            {

                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(m_appProgress.m_result.errorMessage);
                                iResult = -1;
                                break;
                            }
                        }
                        else if (m_isAppDocContRefusalReasonDecision)
                        {
                            m_isAppDocContRefusalReasonDecision = false;
                            // Relies on m_appProgress from the first step. Each downloaded file's
                            // number is looked up in its document list to get the legal date
                            // passed to Xml2Word.
                            m_appDocContRefusalReasonDesision = new AppDocContRefusalReasonDecision(m_FileNumber, accessToken.m_access_token.access_token);
                            if (m_appDocContRefusalReasonDesision.m_error == m_appDocContRefusalReasonDesision.e_NONE)
                            {
                                if (m_appDocContRefusalReasonDesision.m_files != null)
                                {
                                    foreach (string path in m_appDocContRefusalReasonDesision.m_files)
                                    {
                                        // The number is taken from the file or folder name, as
                                        // ExtractDocumentNumber describes, and is used as the key
                                        // into the progress data.
                                        string documentNumber = ExtractDocumentNumber(path);
                                        JpoApi.AppProgress.CDocumentList cDocumentList = m_appProgress.cDocumentList(documentNumber);
                                        JpoApi.Xml2Word xml2Word = new JpoApi.Xml2Word(path, m_FileNumber, m_outPath, cDocumentList.legalDate, 20.0, 15.0, 20.0, 15.0);
                                        if (xml2Word != null)
                                        {
                                            this.m_xml2WordList.Add(xml2Word);
                                        }

                                    }
                                }
                            }
                            else if ((m_appDocContRefusalReasonDesision.m_error == m_appDocContRefusalReasonDesision.e_SERVER) || (m_appDocContRefusalReasonDesision.m_error == m_appDocContRefusalReasonDesision.e_NETWORK))
                            {
                                // Only server and network errors stop the run here. Other non-zero
                                // codes skip the file conversion and move on to the next step.
                                System.Windows.Forms.MessageBox.Show(m_appDocContRefusalReasonDesision.m_result.errorMessage);
                                iResult = -1;
                                break;
                            }
                        }
                        else if (m_isAppDocContOpinionAmendment)
                        {
                            m_isAppDocContOpinionAmendment = false;
                            // Same flow as the refusal step, for opinion and amendment documents;
                            // its Xml2Word entries join the same list.
                            m_appDocContOpinionAmendment = new AppDocContOpinionAmendment(m_FileNumber, accessToken.m_access_token.access_token);
                            if (m_appDocContOpinionAmendment.m_error == m_appDocContOpinionAmendment.e_NONE)
                            {
                                if (m_appDocContOpinionAmendment.m_files != null)
                                {
                                    foreach (string path in m_appDocContOpinionAmendment.m_files)
                                    {
                                        string documentNumber = ExtractDocumentNumber(path);
                                        JpoApi.AppProgress.CDocumentList cDocumentList = m_appProgress.cDocumentList(documentNumber);
                                        JpoApi.Xml2Word xml2Word = new JpoApi.Xml2Word(path, m_FileNumber, m_outPath, cDocumentList.legalDate, 20.0, 15.0, 20.0, 15.0);
                                        if (xml2Word != null)
                                        {
                                            this.m_xml2WordList.Add(xml2Word);
                                        }

                                    }
                                }
                            }
                            else if ((m_appDocContOpinionAmendment.m_error == m_appDocContOpinionAmendment.e_SERVER) || (m_appDocContOpinionAmendment.m_error == m_appDocContOpinionAmendment.e_NETWORK))
                            {
                                System.Windows.Forms.MessageBox.Show(m_appDocContOpinionAmendment.m_result.errorMessage);
                                iResult = -1;
                                break;
                            }
                        }
                        else if (m_isCiteDocInfo)
                        {
                            m_isCiteDocInfo = false;
                            // The result is kept in m_citeDocInfo for the caller; nothing from it
                            // enters m_xml2WordList.
                            m_citeDocInfo = new CiteDocInfo(m_FileNumber, accessToken.m_access_token.access_token);
                            if ((m_citeDocInfo != null) && (m_citeDocInfo.m_error == m_citeDocInfo.e_NONE))
                            {

                            }
                            else if ((m_citeDocInfo.m_error == m_citeDocInfo.e_SERVER) || (m_citeDocInfo.m_error == m_citeDocInfo.e_NETWORK))
                            {
                                System.Windows.Forms.MessageBox.Show(m_citeDocInfo.m_result.errorMessage);
                                iResult = -1;
                                break;
                            }
                        }
                        else if (m_isOpdFamily)
                        {
                            m_isOpdFamily = false;

                            // The lookup uses the kind "application" and the id JP.<number>.A. For
                            // example, the number 2020123456 gives JP.2020123456.A.
                            m_opdFamily = new JpoApi.OpdFamily("application", "JP." + m_FileNumber + ".A", accessToken.m_access_token.access_token);
                            if ((m_opdFamily != null) && (m_opdFamily.m_error == m_opdFamily.e_NONE))
                            {

                            }
                            else if ((m_opdFamily.m_error == m_opdFamily.e_SERVER) || (m_opdFamily.m_error == m_opdFamily.e_NETWORK))
                            {
                                System.Windows.Forms.MessageBox.Show(m_opdFamily.m_result.errorMessage);
                                iResult = -1;
                                break;
                            }
                        }
                        else if (m_isOpdFamilyList)
                        {
                            m_isOpdFamilyList = false;

                            // Uses the same kind and id as the family step, fetched as a list
                            // instead.
                            m_opdFamilyList = new JpoApi.OpdFamilyList("application", "JP." + m_FileNumber + ".A", accessToken.m_access_token.access_token);
                            if ((m_opdFamilyList != null) && (m_opdFamilyList.m_error == m_opdFamilyList.e_NONE))
                            {

                            }
                            else if ((m_opdFamilyList.m_error == m_opdFamilyList.e_SERVER) || (m_opdFamilyList.m_error == m_opdFamilyList.e_NETWORK))
                            {
                                System.Windows.Forms.MessageBox.Show(m_opdFamilyList.m_result.errorMessage);
                                iResult = -1;
                                break;
                            }
                        }
                        else
                        {
                            //なにもしない
                            break;
                        }

                    }

                    // Sorts all converted files by their m_Date strings using string.Compare, in
                    // ascending order. This runs after any break, including a cancel or an error.
                    m_xml2WordList.Sort((a, b) => string.Compare(a.m_Date, b.m_Date));
                }

                // Result is -1 after an error break or the empty-token break, else 0.
                e.Result = iResult;
            }

        }

        /// <summary>
        /// Returns an 11-digit number taken first from the file name, then from the parent folder
        /// name, or an empty string if neither holds one. A file named 12345678901-a1b2.xml gives
        /// 12345678901 from the part before the first dash. Otherwise a folder named
        /// X_12345678901_Y gives 12345678901 from its underscore-separated parts, with the first
        /// 11-digit part winning.
        /// </summary>
        public static string ExtractDocumentNumber(string path)
        {

            // ① ファイル名重複時（11桁番号-ハッシュ.pdf）
            string fileName = Path.GetFileNameWithoutExtension(path);
            // dash > 0 excludes a name that starts with a dash. A head of any length other than
            // 11, or one containing a non-digit, falls through to the folder test.
            int dash = fileName.IndexOf('-');
            if (dash > 0)
            {
                string head = fileName.Substring(0, dash);
                // char.IsDigit accepts any Unicode decimal digit, not only ASCII 0-9.
                if (head.Length == 11 && head.All(char.IsDigit))
                    return head;
            }

            // ② フォルダ名の _ 分割部 "11桁番号" を探す
            string parentDir = Path.GetFileName(Path.GetDirectoryName(path));
            // Only the immediate parent folder is examined, not folders further up the path.
            var parts = parentDir.Split('_');
            foreach (var p in parts)
            {
                if (p.Length == 11 && p.All(char.IsDigit))
                    return p; // ← ゼロ埋めや短縮はしない
            }

            // ③ フォルダ _ 分割に見つからなかった → 空文字
            return "";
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
