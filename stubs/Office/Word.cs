// Stand-in for Microsoft Word's object model (Microsoft.Office.Interop.Word), which can't be had here.
// The document is a plain text model: text typed at the selection, "\r" for a paragraph mark,
// hyperlinks kept as ranges with an address, so that what the add-in writes can be read back.
using System.Collections.Generic;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSelectionType
    {
        wdNoSelection = 0,
        wdSelectionIP = 1,
        wdSelectionNormal = 2,
    }

    public enum WdCollapseDirection
    {
        wdCollapseEnd = 0,
        wdCollapseStart = 1,
    }

    public class Application
    {
        private Document m_activeDocument;

        public Application(Document document)
        {
            ActiveDocument = document;
        }

        public Document ActiveDocument
        {
            get { return m_activeDocument; }
            set
            {
                m_activeDocument = value;
                value.Application = this;
            }
        }
        public Selection Selection { get { return ActiveDocument.Selection; } }
        public Options Options { get; } = new Options();
    }

    public class Options
    {
        public bool Overtype { get; set; }
        public bool ReplaceSelection { get; set; } = true;
    }

    public class Document
    {
        private readonly StringBuilder m_text = new StringBuilder();

        /// <summary>path is the document's full file name; an empty one is a new, unsaved document.</summary>
        public Document(string path)
        {
            Path = path.Length == 0 ? "" : System.IO.Path.GetDirectoryName(path);
            Name = path.Length == 0 ? "文書1" : System.IO.Path.GetFileName(path);
            Selection = new Selection(this);
        }

        public Application Application { get; internal set; }
        public string Path { get; set; }
        public string Name { get; set; }
        public Selection Selection { get; }
        public Hyperlinks Hyperlinks { get; } = new Hyperlinks();
        public Range Content { get { return Range(0, m_text.Length); } }

        public Range Range(int Start, int End)
        {
            return new Range(this, Start, End);
        }

        internal string GetText(int start, int end)
        {
            return m_text.ToString(start, end - start);
        }

        /// <summary>Puts text in place of start..end and shifts the hyperlinks behind it.</summary>
        internal void Replace(int start, int end, string text)
        {
            m_text.Remove(start, end - start).Insert(start, text);
            int shift = text.Length - (end - start);
            foreach (Hyperlink link in Hyperlinks)
            {
                if (link.Range.Start >= end)
                {
                    link.Range.Start += shift;
                    link.Range.End += shift;
                }
                else if (link.Range.End > end)
                {
                    link.Range.End += shift;
                }
            }
        }
    }

    public class Range
    {
        private readonly Document m_document;

        internal Range(Document document, int start, int end)
        {
            m_document = document;
            Start = start;
            End = end;
        }

        public int Start { get; set; }
        public int End { get; set; }
        public string Text { get { return m_document.GetText(Start, End); } }
    }

    public class Selection
    {
        private readonly Document m_document;

        internal Selection(Document document)
        {
            m_document = document;
        }

        public int Start { get; set; }
        public int End { get; set; }

        public WdSelectionType Type
        {
            get { return Start == End ? WdSelectionType.wdSelectionIP : WdSelectionType.wdSelectionNormal; }
        }

        /// <summary>
        /// Types at the selection as Word does: a selected span is replaced when ReplaceSelection is
        /// on and typed in front of otherwise; in overtype mode the text overwrites what follows on
        /// its line. The selection ends up collapsed behind the new text.
        /// </summary>
        public void TypeText(string Text)
        {
            Options options = m_document.Application.Options;
            int end = End;
            if (Start == End && options.Overtype)
            {
                string rest = m_document.GetText(Start, m_document.Content.End);
                int line = rest.IndexOf('\r');
                end = Start + System.Math.Min(Text.Length, line < 0 ? rest.Length : line);
            }
            else if (Start != End && !options.ReplaceSelection)
            {
                end = Start;
            }
            m_document.Replace(Start, end, Text);
            Start = End = Start + Text.Length;
        }

        public void TypeParagraph()
        {
            m_document.Replace(Start, End, "\r");
            Start = End = Start + 1;
        }

        public void Collapse(ref object Direction)
        {
            if ((WdCollapseDirection)Direction == WdCollapseDirection.wdCollapseStart)
            {
                End = Start;
            }
            else
            {
                Start = End;
            }
        }
    }

    public class Hyperlink
    {
        public Range Range { get; set; }
        public string Address { get; set; }
    }

    public class Hyperlinks : List<Hyperlink>
    {
        public Hyperlink Add(object Anchor, object Address)
        {
            Hyperlink link = new Hyperlink { Range = (Range)Anchor, Address = (string)Address };
            Add(link);
            return link;
        }
    }
}
