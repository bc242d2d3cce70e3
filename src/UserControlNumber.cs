/*
 * Takes an application number and writes patent data for it into the active Word document. Each
 * button creates an FwAuth and, except the family list button, asks DoAuth with the add-in's name
 * and version before building a Progress on the active document and calling one of its Write
 * methods with the text box value; Progress and FwAuth are disposed when the handler ends.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JpoApi;
using Word = Microsoft.Office.Interop.Word;


namespace FileWrapper
{
    public partial class UserControlNumber : UserControl
    {
        private AccessToken m_at { get; set; }

        private string m_version = "1.0.0.0";
        private string m_appName = "FileWrapper";

        private List<Xml2Word> m_xml2WordList = new List<Xml2Word>();
        /// <summary>
        /// 出願番号入力を行うユーザーコントロール
        /// </summary>
        public UserControlNumber()
        {
            InitializeComponent();

            // The assembly's real version and name replace the field defaults, and these are what
            // DoAuth receives.
            m_version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            m_appName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name.ToString();
        }

        private void buttonAppProgress_Click(object sender, EventArgs e)
        {
            using (FwAuth auth = new FwAuth())
            {
                if (auth.DoAuth(m_appName, m_version))
                {
                    using (Progress progress = new Progress(Globals.ThisAddIn.Application.ActiveDocument))
                    {
                        // When DoAuth returns false nothing is written and no message is shown
                        // here.
                        progress.WriteBlList(textBoxFileNumber.Text);
                    }
                }
                auth.Dispose();
            }

        }

        private void buttonAppDataCont_Click(object sender, EventArgs e)
        {
            // Word gives an empty Path for a document never saved, so this handler stops with a
            // prompt to save first.
            if (Globals.ThisAddIn.Application.ActiveDocument.Path.Length == 0)
            {
                MessageBox.Show("保存されていない文書です。何れかのパスに保存してください。");
                return;
            }
            using (FwAuth auth = new FwAuth())
            {
                if (auth.DoAuth(m_appName, m_version))
                {
                    using (Progress progress = new Progress(Globals.ThisAddIn.Application.ActiveDocument))
                    {
                        progress.WriteFwList(textBoxFileNumber.Text);
                    }
                }
                auth.Dispose();
            }
        }

        private void buttonBibliography_Click(object sender, EventArgs e)
        {
            using (FwAuth auth = new FwAuth())
            {
                if (auth.DoAuth(m_appName, m_version))
                {
                    using (Progress progress = new Progress(Globals.ThisAddIn.Application.ActiveDocument))
                    {
                        progress.WriteBibliography(textBoxFileNumber.Text);
                    }
                }
                auth.Dispose();
            }
        }

        private void buttonOpdFamilyList_Click(object sender, EventArgs e)
        {
            using (FwAuth auth = new FwAuth())
            {
                // No DoAuth call precedes this write; FwAuth is only created and disposed.
                using (Progress progress = new Progress(Globals.ThisAddIn.Application.ActiveDocument))
                {
                    progress.WriteFamilyList(textBoxFileNumber.Text);
                }
                auth.Dispose();
            }
        }
    }
}
