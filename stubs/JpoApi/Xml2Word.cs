// Replacement for the patent office API client library (namespace JpoApi): turns one XML paper into
// a Word file (.docx) with the given page margins, a paragraph for each piece of the paper's text.
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace JpoApi
{
    public class Xml2Word
    {
        /// <summary>The file's name in the folder it was written to.</summary>
        public string m_outFileName { get; private set; }

        /// <summary>The paper's 11-digit document number, from its document-number element.</summary>
        public string m_DocumentNumber { get; private set; }

        /// <summary>The paper's date as yyyyMMdd.</summary>
        public string m_Date { get; private set; }

        /// <summary>The margins are in millimetres.</summary>
        public Xml2Word(string xmlPath, string fileNumber, string outPath, string legalDate, double marginTop, double marginRight, double marginBottom, double marginLeft)
        {
            XDocument paper = XDocument.Load(xmlPath);
            m_DocumentNumber = paper.Descendants("document-number").Select(e => e.Value.Trim()).FirstOrDefault() ?? "";
            m_Date = legalDate;
            m_outFileName = fileNumber + "_" + m_DocumentNumber + ".docx";

            Directory.CreateDirectory(outPath);
            using (WordprocessingDocument document = WordprocessingDocument.Create(Path.Combine(outPath, m_outFileName), WordprocessingDocumentType.Document))
            {
                Body body = new Body();
                foreach (XElement element in paper.Root.DescendantsAndSelf().Where(e => !e.HasElements && e.Value.Trim().Length > 0))
                {
                    body.Append(new Paragraph(new Run(new Text(element.Value.Trim()) { Space = SpaceProcessingModeValues.Preserve })));
                }
                body.Append(new SectionProperties(new PageMargin
                {
                    Top = Twips(marginTop),
                    Right = (uint)Twips(marginRight),
                    Bottom = Twips(marginBottom),
                    Left = (uint)Twips(marginLeft),
                }));
                document.AddMainDocumentPart().Document = new Document(body);
            }
        }

        private static int Twips(double millimetres)
        {
            return (int)System.Math.Round(millimetres * 1440 / 25.4);
        }
    }
}
