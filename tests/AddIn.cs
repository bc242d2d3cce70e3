// Test helpers: the add-in started once as the host starts it, against the stand-in API server on a
// free port with a copy of the sample data, and an account kept in a folder of the tests' own.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using FileWrapper;
using Microsoft.Office.Tools;
using Word = Microsoft.Office.Interop.Word;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace FileWrapper.Tests
{
    internal static class AddIn
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "FileWrapper.Tests." + Guid.NewGuid().ToString("N"));
        public static readonly string Data = Path.Combine(Folder, "data");
        public static readonly string TokenPath;
        public static readonly FWRibbon Ribbon;

        static AddIn()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Folder, "config"));
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => Directory.Delete(Folder, true);
            string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            foreach (string file in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
            {
                string copy = Data + file.Substring(sample.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            new JpoApiServer.Server(port, "user", "pass", Data).Start();
            TokenPath = "http://127.0.0.1:" + port + "/auth/token";
            using (JpoApi.Account account = new JpoApi.Account())
            {
                account.m_id = "user";
                account.m_password = "pass";
                account.m_path = TokenPath;
            }
            Word.Application word = new Word.Application(new Word.Document(""));
            Ribbon = (FWRibbon)new ThisAddIn(new ApplicationFactory(), word).Start()[0];
        }

        /// <summary>Makes a fresh active document: saved in a folder of its own, or new and unsaved.</summary>
        public static Word.Document Open(bool saved = true)
        {
            string path = saved ? Path.Combine(Folder, Guid.NewGuid().ToString("N"), "case.docx") : "";
            Globals.ThisAddIn.Application.ActiveDocument = new Word.Document(path);
            return Globals.ThisAddIn.Application.ActiveDocument;
        }

        public static string[] Lines
        {
            get { return Globals.ThisAddIn.Application.ActiveDocument.Content.Text.Split('\r'); }
        }

        /// <summary>Writes an answer into the server's data folder, at the request's path.</summary>
        public static void Serve(string apiPath, string json)
        {
            string file = Path.Combine(Data, apiPath.TrimStart('/') + ".json");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, json);
        }

        /// <summary>Clicks a button of a task pane's control, found by its name.</summary>
        public static void Click(Control pane, string name)
        {
            Button button = (Button)pane.Controls.Find(name, true)[0];
            typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
        }

        public static void Type(Control pane, string name, string text)
        {
            pane.Controls.Find(name, true)[0].Text = text;
        }
    }

    /// <summary>
    /// Runs an action as the host's UI thread would, with WinForms' synchronization context, and
    /// closes every message box and version dialog that it opens (under Mono a message box is a form
    /// in Application.OpenForms), returning what they said.
    /// </summary>
    internal static class Dialogs
    {
        public static List<string> Close(Action action)
        {
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            List<string> said = new List<string>();
            HashSet<Form> closed = new HashSet<Form>();
            using (new System.Threading.Timer(_ =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if ((form.GetType().Name == "MessageBoxForm" || form is SolneRio01.VersionForm) && form.Visible && closed.Add(form))
                    {
                        lock (said)
                        {
                            said.Add(Said(form));
                        }
                        form.BeginInvoke((Action)form.Close);
                    }
                }
            }, null, 300, 100))
            {
                action();
            }
            lock (said)
            {
                return said.ToList();
            }
        }

        private static string Said(Form form)
        {
            System.Reflection.FieldInfo text = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return text != null
                ? (string)text.GetValue(form)
                : form.Text + ": " + string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text));
        }
    }
}
