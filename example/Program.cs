// The host's part: a short program that plays Word. It opens a document (the path given, or a new
// unsaved one), loads the add-in as the host does, and shows one window with the ribbon's buttons, the
// visible task panes docked at the side, and the document's text with its hyperlinks.
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Word = Microsoft.Office.Interop.Word;

namespace Host
{
    public static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // GetFullPath resolves a relative argument against the current directory, so the
            // document gets an absolute path.
            Word.Application word = new Word.Application(new Word.Document(args.Length > 0 ? System.IO.Path.GetFullPath(args[0]) : ""));
            FileWrapper.ThisAddIn addIn = new FileWrapper.ThisAddIn(new ApplicationFactory(), word);
            RibbonBase[] ribbons = addIn.Start();

            Form window = new Form { Text = word.ActiveDocument.Name + " - Word", Width = 1000, Height = 700 };
            TextBox text = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
            Panel side = new Panel { Dock = DockStyle.Right, Width = 380, AutoScroll = true };
            FlowLayoutPanel ribbon = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 40 };
            // Rebuilds the whole view on each call. Paragraph marks ("\r") become line breaks, and
            // one "[link] text -> address" line is appended per hyperlink. The side panel is
            // emptied and refilled with only the panes that are visible now, each boxed 20 pixels
            // taller than its control to leave room for the title.
            Action update = () =>
            {
                Word.Document document = word.ActiveDocument;
                text.Text = document.Content.Text.Replace("\r", Environment.NewLine)
                    + string.Concat(document.Hyperlinks.Select(h => Environment.NewLine + "[link] " + h.Range.Text + " -> " + h.Address));
                side.Controls.Clear();
                foreach (CustomTaskPane pane in addIn.CustomTaskPanes.Where(p => p.Visible))
                {
                    GroupBox box = new GroupBox { Text = pane.Title, Dock = DockStyle.Top, Height = pane.Control.Height + 20 };
                    // Adding the control to the new box takes it out of the box it had before,
                    // which Clear has already detached from the side panel.
                    pane.Control.Dock = DockStyle.Fill;
                    box.Controls.Add(pane.Control);
                    side.Controls.Add(box);
                }
            };
            // Flattens tabs, groups and items and keeps only RibbonButtons, so other item kinds
            // get no button. Each click runs the ribbon's handler first and then redraws, so a
            // pane that the handler shows or hides appears at once.
            foreach (RibbonButton button in ribbons.SelectMany(r => r.Tabs).SelectMany(t => t.Groups).SelectMany(g => g.Items).OfType<RibbonButton>())
            {
                Button b = new Button { Text = button.Label, AutoSize = true };
                b.Click += (s, e) => { button.PerformClick(); update(); };
                ribbon.Controls.Add(b);
            }
            foreach (CustomTaskPane pane in addIn.CustomTaskPanes)
            {
                // Finds buttons nested at any depth in a pane, so the view is refreshed after a
                // click inside a pane.
                foreach (Button b in All(pane.Control).OfType<Button>())
                {
                    b.Click += (s, e) => update();
                }
            }
            // Docking lays out the last-added control first: the ribbon takes the top strip, the
            // side panel takes the right of what is left, and the Fill text box takes the rest.
            window.Controls.Add(text);
            window.Controls.Add(side);
            window.Controls.Add(ribbon);
            update();
            Application.Run(window);
            // Runs once the window has closed and Application.Run has returned.
            addIn.Stop();
        }

        /// <summary>
        /// Yields every descendant in pre-order (each control before its children), but not the
        /// control it was given.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> All(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }
    }
}
