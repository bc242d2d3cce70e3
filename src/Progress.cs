/*
 * Types patent application information into the active Word document at the cursor, using data
 * fetched through FwReadProgress for one application number. Each public Write* method follows the
 * same path: it normalizes the typed number with 出願番号取得, stops with a message unless ten digits
 * remain, sets FwReadProgress flags, and calls DoFwReadProgress. It then checks the error field of
 * the result it reads and emits lines through WriteText, WriteLine and WriteParagraph. All text
 * goes in at the application's current Selection, while hyperlink ranges are built on m_Document
 * from selection positions, so the selection has to be inside that document. Numbers are widened
 * to full-width before slicing, and yyyyMMdd dates become full-width Japanese-era or Western
 * dates.
 */
using JpoApi;
using Microsoft.Office.Interop.Word;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;


namespace FileWrapper
{
    /// <summary>
    /// Holds the target Word document and paths derived from its name. The Write* methods do not
    /// depend on each other and can be called in any order; each one types its block where the
    /// cursor is.
    /// </summary>
    public class Progress : IDisposable
    {
        /// <summary>
        /// Set once by Dispose(bool); nothing else in the class reads it.
        /// </summary>
        private bool disposedValue;

        /// <summary>
        /// Supplies the Range and Hyperlinks collections for links; the text itself is typed
        /// through the application's Selection, not through this object.
        /// </summary>
        private Word.Document m_Document { get; set; }
        /// <summary>
        /// Folder path plus the document's base name, passed through
        /// OneDrivePathConverter.ToLocalPath; for a document "a.docx" in folder F the input is
        /// "F\\a".
        /// </summary>
        private string m_outPath { get; set; }
        /// <summary>
        /// Relative prefix used in hyperlink addresses by WriteFwList, so a document "a.docx"
        /// yields ".\\a" and links point into a sibling folder named after the document.
        /// </summary>
        private string m_relativePath { get; set; }

        /// <summary>
        /// Overwritten at the start of every Write* call with the normalized number, so it only
        /// reflects the most recent call.
        /// </summary>
        private string m_fileNumber { get; set; }

        /// <summary>
        /// Plain record of one document's name, number, date attribute, date and URL; this class
        /// only creates lists of it.
        /// </summary>
        internal class bibliographyInformation
        {
            public string m_DocumentName { get; set; }
            public string m_DocumentNumber { get;set; }
            public string m_DateAttribute { get; set; }
            public string m_Date { get; set; }
            public string m_url { get; set; }
        }

        /// <summary>
        /// Replaced with a new empty list each time WriteBlList runs.
        /// </summary>
        List<bibliographyInformation> m_blInfoList = new List<bibliographyInformation>();

        /// <summary>
        /// Captures the document and derives both paths from its Path and Name at construction, so
        /// renaming or moving the document later does not update them.
        /// </summary>
        public Progress(Word.Document aDocument)
        {
            disposedValue = false;
            m_Document = aDocument;
            // Path.GetFileNameWithoutExtension strips only the last extension, so "x.v1.docx"
            // gives "x.v1".
            m_outPath = OneDrivePathConverter.ToLocalPath(m_Document.Path + "\\" + Path.GetFileNameWithoutExtension(m_Document.Name));
            m_relativePath = ".\\" + Path.GetFileNameWithoutExtension(m_Document.Name);
        }

        /// <summary>
        /// Types a bibliographic summary: application number, title and dates, then publication and
        /// registration numbers, priority claims, the parent application and any divisional
        /// applications, each section only when its source field is non-empty.
        /// </summary>
        public void WriteBibliography(string szFileNumber)
        {
            // Accepts forms such as "特願2020-12345", "特願平10-1234", "2020-12345" or "2020012345";
            // see 出願番号取得 for the conversions.
            m_fileNumber = 出願番号取得(szFileNumber);

            // Exactly ten ASCII digits are required; anything 出願番号取得 could not convert fails here
            // and nothing is typed.
            Regex reg = new Regex(@"^[0-9]{10,10}$");
            if (!reg.Match(m_fileNumber).Success)
            {
                MessageBox.Show("出願番号が正しく入力されていません。");
                return;
            }
            // All optional fetch flags are turned off, and this method reads only m_appProgress.
            FwReadProgress fwR = new FwReadProgress();
            fwR.m_isAppDocContRefusalReasonDecision = false;
            fwR.m_isAppDocContOpinionAmendment = false;
            fwR.m_isCiteDocInfo = false;
            fwR.m_isOpdFamily = false;
            // A false return ends the method silently; no text has been typed yet at this point.
            if (!fwR.DoFwReadProgress(m_fileNumber))
            {
                return;
            }
            // A fetch error is reported once and the document is left untouched.
            if (fwR.m_appProgress.m_error!= fwR.m_appProgress.e_NONE)
            {
                MessageBox.Show("通信エラーです。");
                return;
            }
            AppProgress appProgress = fwR.m_appProgress;
            string sz数字 = appProgress.m_data.applicationNumber;
            // Widening keeps one character per digit, so Substring(0, 4) still takes the year;
            // "2020012345" is typed as 特願２０２０－０１２３４５.
            sz数字 = Microsoft.VisualBasic.Strings.StrConv(sz数字, Microsoft.VisualBasic.VbStrConv.Wide, 0);
            // Starts a new paragraph so the block never joins text already at the cursor.
            WriteParagraph();
            WriteLine("書誌事項：特願" + sz数字.Substring(0, 4) + "－" + sz数字.Substring(4));
            WriteLine("　発明の名称：" + appProgress.m_data.inventionTitle);
            // Each optional line is guarded by a Length test, so an empty string suppresses it;
            // the fields are assumed non-null here.
            if (appProgress.m_data.applicationNumber.Length > 0)
            {
                WriteLine("　出願日：" + Get和暦(appProgress.m_data.filingDate));
            }
            if (appProgress.m_data.internationalApplicationNumber.Length > 0)
            {
                string string2 = Microsoft.VisualBasic.Strings.StrConv(appProgress.m_data.internationalApplicationNumber, Microsoft.VisualBasic.VbStrConv.Wide, 0);
                // The widened international number is split after its sixth character, with
                // full-width slashes inserted around the remainder.
                WriteLine("　国際出願番号：ＰＣＴ／"+ string2.Substring(0,6)+"／"+ string2.Substring(6));
                WriteLine("　国際出願日：" + Get和暦(appProgress.m_data.filingDate));
            }
            if (appProgress.m_data.ADPublicationNumber.Length > 0)
            {
                string string2 = Microsoft.VisualBasic.Strings.StrConv(appProgress.m_data.ADPublicationNumber, Microsoft.VisualBasic.VbStrConv.Wide, 0);
                WriteLine("　公開番号：特開" + string2.Substring(0, 4) + "－" + string2.Substring(4));
                WriteLine("　公開日：" + Get和暦(appProgress.m_data.publicationDate));
            }
            if (appProgress.m_data.internationalPublicationNumber.Length > 0)
            {
                string string2 = Microsoft.VisualBasic.Strings.StrConv(appProgress.m_data.internationalPublicationNumber, Microsoft.VisualBasic.VbStrConv.Wide, 0);
                // Characters 0–1 are dropped; characters 2–5 and the rest form the two parts of
                // the 国際公開第…／…号 string.
                WriteLine("　国際公開番号：国際公開第"+string2.Substring(2,4)+"／"+ string2.Substring(6)+"号");
                WriteLine("　国際公開日：" + Get和暦(appProgress.m_data.internationalPublicationDate));
            }
            if (appProgress.m_data.nationalPublicationNumber.Length > 0)
            {
                string string2 = Microsoft.VisualBasic.Strings.StrConv(appProgress.m_data.nationalPublicationNumber, Microsoft.VisualBasic.VbStrConv.Wide, 0);
                WriteLine("　公表番号：特表" + string2.Substring(0,4)+"－"+ string2.Substring(4));
                WriteLine("　公表日：" + Get和暦(appProgress.m_data.publicationDate));
            }
            if (appProgress.m_data.registrationNumber.Length > 0)
            {
                string string2 = Microsoft.VisualBasic.Strings.StrConv(appProgress.m_data.registrationNumber, Microsoft.VisualBasic.VbStrConv.Wide, 0);
                // The registration number is widened but not split.
                WriteLine("　登録番号：特許第"+ string2 + "号");
                WriteLine("　登録日：" + Get和暦(appProgress.m_data.registrationDate));
                WriteLine("　存続期間満了年月日：" + Get和暦(appProgress.m_data.expireDate));
            }
            // Priority entries are optional; a null array skips the whole section, and each entry
            // can contribute a Paris-convention block, a domestic-priority block, or both.
            if (appProgress.m_data.priorityRightInformation != null)
            {
                for (int loop = 0; loop < appProgress.m_data.priorityRightInformation.Length; loop++)
                {
                    // Paris-priority numbers and country codes are typed as received, not widened,
                    // and the date uses the Western calendar.
                    if (appProgress.m_data.priorityRightInformation[loop].parisPriorityApplicationNumber.Length > 0)
                    {
                        WriteParagraph();
                        WriteLine("　パリ条約に基づく優先権出願番号：" + appProgress.m_data.priorityRightInformation[loop].parisPriorityApplicationNumber);
                        WriteLine("　国コード：" + appProgress.m_data.priorityRightInformation[loop].parisPriorityCountryCd);
                        WriteLine("　優先権主張日：" + Get西暦(appProgress.m_data.priorityRightInformation[loop].parisPriorityDate));
                    }
                    // The domestic-priority block is keyed on the law code, not on the number, so
                    // a code with empty numbers still prints the priority-date line.
                    if (appProgress.m_data.priorityRightInformation[loop].nationalPriorityLawCd.Length > 0)
                    {
                        string sz国内優先番号 = Microsoft.VisualBasic.Strings.StrConv(appProgress.m_data.priorityRightInformation[loop].nationalPriorityApplicationNumber, Microsoft.VisualBasic.VbStrConv.Wide, 0);
                        if (sz国内優先番号.Length > 0)
                        {
                            // WriteText leaves the cursor on the same line so the switch below can
                            // finish it with a number.
                            WriteText("　国内優先権出願番号：");
                            // Law codes 1–4 choose the prefix 特願, 実願, 意願 or 商願 before the
                            // year–serial split; for "2" and 2019000123 the line ends with
                            // 実願２０１９－０００１２３.
                            switch (appProgress.m_data.priorityRightInformation[loop].nationalPriorityLawCd)
                            {
                                case "1":
                                    WriteLine("特願" + sz国内優先番号.Substring(0, 4) + "－" + sz国内優先番号.Substring(4));
                                    break;
                                case "2":
                                    WriteLine("実願" + sz国内優先番号.Substring(0, 4) + "－" + sz国内優先番号.Substring(4));
                                    break;
                                case "3":
                                    WriteLine("意願" + sz国内優先番号.Substring(0, 4) + "－" + sz国内優先番号.Substring(4));
                                    break;
                                case "4":
                                    WriteLine("商願" + sz国内優先番号.Substring(0, 4) + "－" + sz国内優先番号.Substring(4));
                                    break;
                                // For an unknown law code the label is still typed and only a
                                // paragraph mark closes it, leaving the label without a number.
                                default:
                                    WriteParagraph();
                                    break;
                            }
                        }
                        // Only law codes 1 and 2 get the PCT-formatted number; any other code
                        // leaves the label alone on its line.
                        string sz国際優先番号 = Microsoft.VisualBasic.Strings.StrConv(appProgress.m_data.priorityRightInformation[loop].nationalPriorityInternationalApplicationNumber, Microsoft.VisualBasic.VbStrConv.Wide, 0);
                        if (sz国際優先番号.Length > 0)
                        {
                            WriteText("　国内優先権国際出願番号：");
                            switch (appProgress.m_data.priorityRightInformation[loop].nationalPriorityLawCd)
                            {
                                case "1":
                                case "2":
                                    WriteLine("ＰＣＴ／" + sz国際優先番号.Substring(0, 6) + "／" + sz国際優先番号.Substring(6));
                                    break;
                                default:
                                    WriteParagraph();
                                    break;
                            }
                        }
                        WriteLine("　国内優先権主張日：" + Get西暦(appProgress.m_data.priorityRightInformation[loop].nationalPriorityDate));
                    }
                }
            }
            // Both the container and its number are null-checked before the length test, since
            // either can be missing.
            if (appProgress.m_data.parentApplicationInformation != null)
            {
                if (appProgress.m_data.parentApplicationInformation.parentApplicationNumber != null)
                {
                    if (appProgress.m_data.parentApplicationInformation.parentApplicationNumber.Length > 0)
                    {
                        string sz原出願番号 = Microsoft.VisualBasic.Strings.StrConv(appProgress.m_data.parentApplicationInformation.parentApplicationNumber, Microsoft.VisualBasic.VbStrConv.Wide, 0);
                        WriteParagraph();
                        WriteText("　原出願番号：");
                        // The parent number gets the same year–serial split as the main
                        // application number.
                        WriteLine("特願" + sz原出願番号.Substring(0, 4) + "－" + sz原出願番号.Substring(4));
                        WriteLine("　出願日：" + Get西暦(appProgress.m_data.parentApplicationInformation.filingDate));
                    }
                }
            }
            if (appProgress.m_data.divisionalApplicationInformation != null)
            {
                // Each divisional entry opens with its own heading line, and its fields are typed
                // only when non-empty.
                for (int loop = 0; loop < appProgress.m_data.divisionalApplicationInformation.Length; loop++)
                {
                    WriteLine("分割出願情報");
                    if (appProgress.m_data.divisionalApplicationInformation[loop].applicationNumber.Length > 0)
                    {
                        string szApp番号 = Microsoft.VisualBasic.Strings.StrConv(appProgress.m_data.divisionalApplicationInformation[loop].applicationNumber, Microsoft.VisualBasic.VbStrConv.Wide, 0);
                        WriteText("　出願番号：");
                        WriteLine("特願" + szApp番号.Substring(0, 4) + "－" + szApp番号.Substring(4));
                    }
                    if (appProgress.m_data.divisionalApplicationInformation[loop].ADPublicationNumber.Length > 0)
                    {
                        string sz公開番号 = Microsoft.VisualBasic.Strings.StrConv(appProgress.m_data.divisionalApplicationInformation[loop].ADPublicationNumber, Microsoft.VisualBasic.VbStrConv.Wide, 0);
                        WriteLine("　公開番号：特開" + sz公開番号.Substring(0, 4) + "－" + sz公開番号.Substring(4));
                    }
                    if (appProgress.m_data.divisionalApplicationInformation[loop].ADNationalPublicationNumber.Length > 0)
                    {
                        string sz公表番号 = Microsoft.VisualBasic.Strings.StrConv(appProgress.m_data.divisionalApplicationInformation[loop].ADNationalPublicationNumber, Microsoft.VisualBasic.VbStrConv.Wide, 0);
                        WriteLine("　公表番号：特表" + sz公表番号.Substring(0, 4) + "－" + sz公表番号.Substring(4));
                    }
                    if (appProgress.m_data.divisionalApplicationInformation[loop].registrationNumber.Length > 0)
                    {
                        string sz登録番号 = Microsoft.VisualBasic.Strings.StrConv(appProgress.m_data.divisionalApplicationInformation[loop].registrationNumber, Microsoft.VisualBasic.VbStrConv.Wide, 0);
                        WriteLine("　登録番号：特許第" + sz登録番号 + "号");
                    }
                    if (appProgress.m_data.divisionalApplicationInformation[loop].internationalApplicationNumber.Length > 0)
                    {
                        string sz国際出願番号 = Microsoft.VisualBasic.Strings.StrConv(appProgress.m_data.divisionalApplicationInformation[loop].internationalApplicationNumber, Microsoft.VisualBasic.VbStrConv.Wide, 0);
                        WriteLine("　国際出願番号：ＰＣＴ／" + sz国際出願番号.Substring(0, 6) + "／" + sz国際出願番号.Substring(6));
                    }
                    if (appProgress.m_data.divisionalApplicationInformation[loop].internationalPublicationNumber.Length > 0)
                    {
                        string sz国際公開番号 = Microsoft.VisualBasic.Strings.StrConv(appProgress.m_data.divisionalApplicationInformation[loop].internationalPublicationNumber, Microsoft.VisualBasic.VbStrConv.Wide, 0);
                        WriteLine("　国際公開番号：国際公開第" + sz国際公開番号.Substring(2, 4) + "／" + sz国際公開番号.Substring(6));
                    }
                    // The erasure identifier and the divisional generation are typed as received,
                    // without widening.
                    if (appProgress.m_data.divisionalApplicationInformation[loop].erasureIdentifier.Length > 0)
                    {
                        WriteLine("　抹消識別：" + appProgress.m_data.divisionalApplicationInformation[loop].erasureIdentifier);
                    }
                    if (appProgress.m_data.divisionalApplicationInformation[loop].expireDate.Length > 0)
                    {
                        WriteLine("　存続期間満了年月日：" + Get西暦(appProgress.m_data.divisionalApplicationInformation[loop].expireDate));
                    }
                    if (appProgress.m_data.divisionalApplicationInformation[loop].disappearanceDate.Length > 0)
                    {
                        WriteLine("　本権利消滅日：" + Get西暦(appProgress.m_data.divisionalApplicationInformation[loop].disappearanceDate));
                    }
                    // Printed for every entry, even when all of the fields above were empty.
                    WriteLine("　分割出願の世代：" + appProgress.m_data.divisionalApplicationInformation[loop].divisionalGeneration);
                }
            }
        }

        /// <summary>
        /// Types the family members returned by the Opd family lookup, one paragraph per member,
        /// with the document number padded to a 40-character column before its filing date.
        /// </summary>
        public void WriteFamily(string szFileNumber)
        {
            m_fileNumber = 出願番号取得(szFileNumber);

            Regex reg = new Regex(@"^[0-9]{10,10}$");
            if (!reg.Match(m_fileNumber).Success)
            {
                MessageBox.Show("出願番号が正しく入力されていません。");
                return;
            }
            FwReadProgress fwR = new FwReadProgress();
            fwR.m_isAppDocContRefusalReasonDecision = false;
            fwR.m_isAppDocContOpinionAmendment = false;
            fwR.m_isCiteDocInfo = false;
            // Only the family fetch is enabled, and only m_opdFamily is read afterwards.
            fwR.m_isOpdFamily = true;
            if (!fwR.DoFwReadProgress(m_fileNumber))
            {
                return;
            }
            if (fwR.m_opdFamily.m_error != fwR.m_opdFamily.e_NONE)
            {
                MessageBox.Show("通信エラーです。");
                return;
            }

            OpdFamily opdFamily = fwR.m_opdFamily;
            WriteParagraph();
            // The heading echoes the number exactly as the user typed it, not the normalized one.
            WriteText("Opdファミリー情報：" + szFileNumber);
            WriteParagraph();
            // A null familyData means no family section was returned, and only the heading is
            // written.
            if (opdFamily.m_resultXML.familyData!=null)
            {
                for(int loopA =0;loopA< opdFamily.m_resultXML.familyData.familyLists.Count;loopA++)
                {
                    for (int loopB = 0; loopB < opdFamily.m_resultXML.familyData.familyLists[loopA].familyItemLists.Count; loopB++)
                    {
                        WriteText(opdFamily.m_resultXML.familyData.familyLists[loopA].familyItemLists[loopB].applicationNumber.documentNumber);
                        // Pads with half-width spaces so "出願日:" starts at column 41 for short
                        // numbers; a 12-character number gets 28 spaces.
                        WriteText(new string(' ', 40 - opdFamily.m_resultXML.familyData.familyLists[loopA].familyItemLists[loopB].applicationNumber.documentNumber.Length));
                        WriteText("出願日:" + opdFamily.m_resultXML.familyData.familyLists[loopA].familyItemLists[loopB].applicationNumber.date);
                        WriteParagraph();
                    }
                }
            }
        }
        /// <summary>
        /// Types the family-list result: for each family entry, the application number and date,
        /// then every publication number and registration number on its own line, followed by a
        /// blank paragraph.
        /// </summary>
        public void WriteFamilyList(string szFileNumber)
        {
            m_fileNumber = 出願番号取得(szFileNumber);

            Regex reg = new Regex(@"^[0-9]{10,10}$");
            if (!reg.Match(m_fileNumber).Success)
            {
                MessageBox.Show("出願番号が正しく入力されていません。");
                return;
            }
            FwReadProgress fwR = new FwReadProgress();
            fwR.m_isAppDocContRefusalReasonDecision = false;
            fwR.m_isAppDocContOpinionAmendment = false;
            fwR.m_isCiteDocInfo = false;
            fwR.m_isOpdFamily = false;
            // Enables only the family-list fetch; the result is read from m_opdFamilyList.
            fwR.m_isOpdFamilyList = true;
            if (!fwR.DoFwReadProgress(m_fileNumber))
            {
                return;
            }
            if (fwR.m_opdFamilyList.m_error != fwR.m_opdFamilyList.e_NONE)
            {
                MessageBox.Show("通信エラーです。");
                return;
            }

            OpdFamilyList opdFamilyL = fwR.m_opdFamilyList;
            WriteParagraph();
            WriteLine("OPDファミリーリスト情報：" + szFileNumber);
            // With a null familyListData only the heading is typed.
            if (opdFamilyL.m_resultXML.familyListData != null)
            {
                for (int loopA = 0; loopA < opdFamilyL.m_resultXML.familyListData.familyLists.Count; loopA++)
                {
                    Inpadoc inpadoc = new Inpadoc();
                    // Number and date share one line because the first part uses WriteText and the
                    // second WriteLine.
                    WriteText("出願番号：" + opdFamilyL.m_resultXML.familyListData.familyLists[loopA].applicationNumber.documentNumber);
                    WriteLine("　出願日：" + opdFamilyL.m_resultXML.familyListData.familyLists[loopA].applicationNumber.date);
                    // Publication and registration numbers are typed as received, without widening
                    // or splitting.
                    for (int i = 0; i < opdFamilyL.m_resultXML.familyListData.familyLists[loopA].publicationNumberList.Count; i++)
                    {
                        WriteLine("公開番号：" + opdFamilyL.m_resultXML.familyListData.familyLists[loopA].publicationNumberList[i].documentNumber);
                    }
                    for (int i = 0; i < opdFamilyL.m_resultXML.familyListData.familyLists[loopA].registrationNumberList.Count; i++)
                    {
                        WriteLine("登録番号：" + opdFamilyL.m_resultXML.familyListData.familyLists[loopA].registrationNumberList[i].documentNumber);
                    }

                    WriteParagraph();
                }
            }
        }

        /// <summary>
        /// Types a progress history: the filing line, an optional priority date, then each
        /// bibliographic record with a labelled number followed by its documents, each with a date
        /// aligned in one column.
        /// </summary>
        public void WriteBlList(string szFileNumber)
        {
            m_fileNumber = 出願番号取得(szFileNumber);

            Regex reg = new Regex(@"^[0-9]{10,10}$");
            if (!reg.Match(m_fileNumber).Success)
            {
                MessageBox.Show("出願番号が正しく入力されていません。");
                return;
            }
            FwReadProgress fwR = new FwReadProgress();
            fwR.m_isAppDocContRefusalReasonDecision = false;
            fwR.m_isAppDocContOpinionAmendment = false;
            fwR.m_isCiteDocInfo = false;
            fwR.m_isOpdFamily = false;
            if (!fwR.DoFwReadProgress(m_fileNumber))
            {
                return;
            }
            if (fwR.m_appProgress.m_error != fwR.m_appProgress.e_NONE)
            {
                MessageBox.Show("通信エラーです。");
                return;
            }
            AppProgress appProgress = fwR.m_appProgress;
            string sz数字 = appProgress.m_data.applicationNumber;
            sz数字 = Microsoft.VisualBasic.Strings.StrConv(sz数字, Microsoft.VisualBasic.VbStrConv.Wide, 0);
            WriteParagraph();
            WriteLine("経過情報：特願" + sz数字.Substring(0, 4) + "－" + sz数字.Substring(4));


            // The full-width spaces push the filing date to the same column that the document
            // dates reach after padding below.
            WriteLine("　　　　出願　　　　　　　　　　　　　　　" + Get和暦(appProgress.m_data.filingDate));
            // Only the first priority entry is consulted, and only its domestic-priority date is
            // shown.
            if (appProgress.m_data.priorityRightInformation != null && appProgress.m_data.priorityRightInformation.Length > 0)
            {
                if (appProgress.m_data.priorityRightInformation[0].nationalPriorityDate.Length > 0)
                {
                    WriteLine("　　　　　　　　　　　　　　　　　　　　　　　　（優先日"+Get西暦(appProgress.m_data.priorityRightInformation[0].nationalPriorityDate) +"）");
                }
            }
            m_blInfoList = new List<bibliographyInformation>();

            // bibliographyInformation is assumed non-null here, since its Length is read without a
            // check.
            for (int loopA = 0;loopA< appProgress.m_data.bibliographyInformation.Length;loopA++)
            {
                string sz番号 = Microsoft.VisualBasic.Strings.StrConv(appProgress.m_data.bibliographyInformation[loopA].number, Microsoft.VisualBasic.VbStrConv.Wide, 0);
                // The number-type code picks the label and format; an unlisted code writes no
                // heading, but the record's documents are still listed below it.
                switch (appProgress.m_data.bibliographyInformation[loopA].numberType)
                {
                    case "01":
                        WriteText("審査記録：");
                        WriteLine("特願" + sz番号.Substring(0, 4) + "－" + sz番号.Substring(4));
                        break;
                    // Types 02–05 first pass the raw number through 元号2AdNumber, so era-based
                    // numbers gain a four-digit Western year before the year–serial split.
                    case "02":
                        sz番号 = Microsoft.VisualBasic.Strings.StrConv(元号2AdNumber(appProgress.m_data.bibliographyInformation[loopA].number), Microsoft.VisualBasic.VbStrConv.Wide, 0);
                        WriteText("公開記録：");
                        WriteLine("特開" + sz番号.Substring(0, 4) + "－" + sz番号.Substring(4));
                        break;
                    case "03":
                        sz番号 = Microsoft.VisualBasic.Strings.StrConv(元号2AdNumber(appProgress.m_data.bibliographyInformation[loopA].number), Microsoft.VisualBasic.VbStrConv.Wide, 0);
                        WriteText("公開記録：");
                        WriteLine("特表" + sz番号.Substring(0, 4) + "－" + sz番号.Substring(4));
                        break;
                    case "04":
                        sz番号 = Microsoft.VisualBasic.Strings.StrConv(元号2AdNumber(appProgress.m_data.bibliographyInformation[loopA].number), Microsoft.VisualBasic.VbStrConv.Wide, 0);
                        WriteText("公開記録：");
                        // For type 04 the converted number is typed whole, with no hyphen
                        // inserted.
                        WriteLine("再公表" + sz番号);
                        break;
                    case "05":
                        sz番号 = Microsoft.VisualBasic.Strings.StrConv(元号2AdNumber(appProgress.m_data.bibliographyInformation[loopA].number), Microsoft.VisualBasic.VbStrConv.Wide, 0);
                        WriteText("公開記録：");
                        WriteLine("特公" + sz番号.Substring(0, 4) + "－" + sz番号.Substring(4));
                        break;
                    case "06":
                        WriteText("登録記録：");
                        WriteLine("特許第" + sz番号 + "号");
                        break;
                    case "07":
                        WriteText("審判記録：");
                        WriteLine("査定不服審判" + sz番号.Substring(0, 4) + "－" + sz番号.Substring(4));
                        break;

                    // Types 08, 09 and 12 print the widened number unchanged, with no label prefix
                    // from the preceding switch cases.
                    case "08":
                        WriteLine("出訴事件番号：" + sz番号);
                        break;
                    case "09":
                        WriteLine("優先権主張国・番号：" + sz番号);
                        break;

                    case "10":
                        WriteLine("国際出願番号：ＰＣＴ／" + sz番号.Substring(0, 6) + "／" + sz番号.Substring(6));
                        break;
                    case "11":
                        WriteLine("国際公開番号：国際公開第" + sz番号.Substring(2, 4) + "／" + sz番号.Substring(6));
                        break;
                    case "12":
                        WriteLine("国際登録番号："+sz番号);
                        break;
                }

                // Every document of the record is listed, whatever its number type was.
                for (int loopB = 0;loopB< appProgress.m_data.bibliographyInformation[loopA].documentList.Length; loopB++)
                {
                    WriteText("　　　　" + appProgress.m_data.bibliographyInformation[loopA].documentList[loopB].documentDescription);
                    // Pads to 20 characters with full-width spaces so dates line up; a 6-character
                    // description gets 14 spaces, and longer than 20 gets none.
                    if (appProgress.m_data.bibliographyInformation[loopA].documentList[loopB].documentDescription.Length <= 20)
                    {
                        WriteText(new string('　', 20 - appProgress.m_data.bibliographyInformation[loopA].documentList[loopB].documentDescription.Length));
                    }
                    WriteLine("　" + Get和暦(appProgress.m_data.bibliographyInformation[loopA].documentList[loopB].legalDate));
                }
            }
        }

        /// <summary>
        /// Converts an era-prefixed number to one with a four-digit Western year. The first digit
        /// selects the era base year and the next two digits are the year within that era. For
        /// example, "431234567" becomes 1988 + 31 = 2019 followed by "234567", giving "2019234567".
        /// </summary>
        public string 元号2AdNumber(string szNumber)
        {
            // A ten-character input is treated as already carrying a Western year and is returned
            // unchanged.
            if (szNumber.Length == 10)
            {
                return szNumber;
            }
            int yearOfEra = 0;
            // The era digit is the first character only; the base years are one less than each
            // era's first year, so era year 1 maps to that first year.
            switch (szNumber.Substring(0,1))
            {
                case "1":
                    yearOfEra = 1867; //1867 => 明治
                    break;
                case "2":
                    yearOfEra = 1911; //1911 => 大正
                    break;
                case "3":
                    yearOfEra = 1925; //1925 => 昭和 
                    break;
                case "4":
                    yearOfEra = 1988; //1988 => 平成
                    break;
                case "5":
                    yearOfEra = 2018; //2018 => 令和
                    break;
                default:
                    break;
            }
            // int.Parse throws on a non-numeric year pair, and the exception propagates to the
            // caller.
            yearOfEra += int.Parse(szNumber.Substring(1, 2));
            return yearOfEra.ToString()+szNumber.Substring(3);
        }

        /// <summary>
        /// Types the list of all documents in the application's history, turning each description
        /// into a hyperlink when a converted file with the same document number exists.
        /// </summary>
        public void WriteFwList(string szFileNumber)
        {
            m_fileNumber = 出願番号取得(szFileNumber);

            Regex reg = new Regex(@"^[0-9]{10,10}$");
            if (!reg.Match(m_fileNumber).Success)
            {
                MessageBox.Show("出願番号が正しく入力されていません。");
                return;
            }

            FwReadProgress fwR = new FwReadProgress();
            // The two document-content flags are on here, which is what makes fwR.m_xml2WordList
            // available to match against below.
            fwR.m_isAppDocContRefusalReasonDecision = true;
            fwR.m_isAppDocContOpinionAmendment = true;
            fwR.m_isCiteDocInfo = false;
            fwR.m_isOpdFamily = false;
            if (!fwR.DoFwReadProgress(m_fileNumber))
            {
                return;
            }
            if (fwR.m_appProgress.m_error != fwR.m_appProgress.e_NONE)
            {
                MessageBox.Show("通信エラーです。");
                return;
            }
            AppProgress appProgress = fwR.m_appProgress;
            string sz数字 = appProgress.m_data.applicationNumber;
            sz数字 = Microsoft.VisualBasic.Strings.StrConv(sz数字, Microsoft.VisualBasic.VbStrConv.Wide, 0);

            WriteParagraph();
            WriteLine("経過情報：特願" + sz数字.Substring(0, 4) + "－" + sz数字.Substring(4));

            // Unlike WriteBlList, no record headings are typed; records are separated only by the
            // extra paragraph at the end of each pass.
            for (int loopA = 0;loopA< appProgress.m_data.bibliographyInformation.Length;loopA++)
            {
                for (int loopB = 0; loopB < appProgress.m_data.bibliographyInformation[loopA].documentList.Length; loopB++)
                {
                    // The first converted file whose document number matches is used, and a
                    // document without a match gets plain text.
                    Xml2Word xml2Word = fwR.m_xml2WordList.FirstOrDefault(x => x.m_DocumentNumber == appProgress.m_data.bibliographyInformation[loopA].documentList[loopB].documentNumber);
                    if (xml2Word != null)
                    {
                        WriteText("　　　　");
                        // The link address joins the document-named relative folder with the
                        // output file name, for example ".\\a\\name".
                        WriteText(appProgress.m_data.bibliographyInformation[loopA].documentList[loopB].documentDescription,
                            m_relativePath + "\\" + xml2Word.m_outFileName);

                        // Aligns to a 13-character column with full-width spaces, followed by two
                        // more full-width spaces before the date; the same padding is used in the
                        // unlinked branch.
                        if (appProgress.m_data.bibliographyInformation[loopA].documentList[loopB].documentDescription.Length <= 13)
                        {
                            WriteText(new string('　', 13 - appProgress.m_data.bibliographyInformation[loopA].documentList[loopB].documentDescription.Length));
                        }
                        WriteText("　　" + Get和暦(appProgress.m_data.bibliographyInformation[loopA].documentList[loopB].legalDate));
                        WriteParagraph();
                    }
                    else
                    {
                        WriteText("　　　　");
                        WriteText(appProgress.m_data.bibliographyInformation[loopA].documentList[loopB].documentDescription);

                        if (appProgress.m_data.bibliographyInformation[loopA].documentList[loopB].documentDescription.Length <= 13)
                        {
                            WriteText(new string('　', 13 - appProgress.m_data.bibliographyInformation[loopA].documentList[loopB].documentDescription.Length));
                        }
                        WriteText("　　" + Get和暦(appProgress.m_data.bibliographyInformation[loopA].documentList[loopB].legalDate));
                        WriteParagraph();
                    }
                }
                // Adds a blank paragraph after each record's documents.
                WriteParagraph();
            }
        }



        /// <summary>
        /// Returns "" for any input that is not an exact yyyyMMdd date, including null or empty
        /// strings, so callers may type an empty date.
        /// </summary>
        public static string Get西暦(string legalDate)
        {
            try
            {
                string pattern = @"yyyyMMdd";
                return Get西暦(DateTime.ParseExact(legalDate, pattern, null));
            }
            catch (Exception ex)
            {
                return "";
            }
        }
        /// <summary>
        /// Formats with an English culture using the Gregorian calendar, then widens; 20200315
        /// becomes ２０２０年０３月１５日.
        /// </summary>
        public static string Get西暦(DateTime date)
        {
            System.Globalization.CultureInfo cu2 = new System.Globalization.CultureInfo("en");
            cu2.DateTimeFormat.Calendar = new System.Globalization.GregorianCalendar();
            return Microsoft.VisualBasic.Strings.StrConv(date.ToString("yyyy年MM月dd日",cu2), Microsoft.VisualBasic.VbStrConv.Wide, 0);
        }
        /// <summary>
        /// Same parsing rules as Get西暦(string): any failure yields "" rather than an exception.
        /// </summary>
        public static string Get和暦(string legalDate)
        {
            try
            {
                string pattern = @"yyyyMMdd";
                return Get和暦(DateTime.ParseExact(legalDate, pattern, null));
            }
            catch (Exception ex)
            {
                return "";
            }
        }
        /// <summary>
        /// The Japanese calendar makes "gg" the era name and "yy" the two-digit year within that
        /// era; 20190501 becomes 令和０１年０５月０１日 after widening.
        /// </summary>
        public static string Get和暦(DateTime date)
        {
            System.Globalization.CultureInfo cu2 = new System.Globalization.CultureInfo("ja-JP");
            cu2.DateTimeFormat.Calendar = new System.Globalization.JapaneseCalendar();
            return Microsoft.VisualBasic.Strings.StrConv(date.ToString("ggyy年MM月dd日",cu2), Microsoft.VisualBasic.VbStrConv.Wide, 0);
        }

        /// <summary>
        /// Normalizes the user's number to a ten-digit year-plus-serial string by trying the
        /// patterns in order and returning on the first match.
        /// </summary>
        private string 出願番号取得(string fileNumber)
        {
            fileNumber = fileNumber.Trim();
            // Narrowing with locale 1041 turns full-width digits and the full-width hyphen into
            // ASCII, so "特願２０２０－１２３４５" matches the first pattern.
            fileNumber = Microsoft.VisualBasic.Strings.StrConv(fileNumber, Microsoft.VisualBasic.VbStrConv.Narrow, 1041);
            Regex reg = new Regex(@"^特願(?<year>[0-9]{4,4})-(?<no>[0-9]+)$");
            Match m = reg.Match(fileNumber);
            if (m.Success)
            {
                // The serial is zero-padded to six digits: "特願2020-12345" gives "2020012345".
                fileNumber = m.Groups["year"].Value + m.Groups["no"].Value.PadLeft(6, '0');
                return fileNumber;
            }

            reg = new Regex(@"^特願平(?<year>[0-9]+)-(?<no>[0-9]+)$");
            m = reg.Match(fileNumber);
            if (m.Success)
            {
                // A 平成 year is mapped by adding 1988: "特願平10-1234" gives "1998001234".
                fileNumber = (int.Parse(m.Groups["year"].Value) + 1988).ToString() + m.Groups["no"].Value.PadLeft(6, '0');
                return fileNumber;
            }

            reg = new Regex(@"^(?<year>[0-9]{4,4})-(?<no>[0-9]+)$");
            m = reg.Match(fileNumber);
            if (m.Success)
            {
                fileNumber = m.Groups["year"].Value + m.Groups["no"].Value.PadLeft(6, '0');
                return fileNumber;
            }

            // A bare ten-digit number matches here and is returned as is.
            reg = new Regex(@"^[0-9]{10,10}$");
            m = reg.Match(fileNumber);
            if (m.Success)
            {
                return fileNumber;
            }

            // Input that matches no pattern comes back trimmed and narrowed but otherwise
            // unchanged, and the caller's ten-digit check rejects it.
            return fileNumber;
        }

        /// <summary>
        /// Writes the text, then ends the paragraph, so the next write starts on a new line.
        /// </summary>
        public void WriteLine(string szText,string szHyperLink="")
        {
            WriteText(szText, szHyperLink);
            WriteParagraph();
        }
        /// <summary>
        /// Types text at the current selection and, when an address is given, turns exactly the
        /// typed span into a hyperlink. Overtype mode is switched off during typing and restored
        /// afterwards.
        /// </summary>
        public void WriteText(string szText, string szHyperLink = "")
        {
            Word.Selection s = Globals.ThisAddIn.Application.Selection;
            // The user's Overtype setting is saved first, because typing in overtype mode would
            // overwrite existing text.
            Boolean blOverType = Globals.ThisAddIn.Application.Options.Overtype;
            if (Globals.ThisAddIn.Application.Options.Overtype == true)
            {
                Globals.ThisAddIn.Application.Options.Overtype = false;
            }
            // Only an insertion point or a normal selection is handled; for any other selection
            // type nothing is typed, but the setting is still restored.
            if (s.Type == Word.WdSelectionType.wdSelectionIP)
            {
                // The start position is recorded before typing so the hyperlink range covers
                // exactly the inserted text.
                int loop = s.Start;

                s.TypeText(szText);
                if (szHyperLink != null && szHyperLink.Length>0)
                {
                    Word.Range range = m_Document.Range(loop, s.End);
                    m_Document.Hyperlinks.Add(range, szHyperLink);
                }
            }
            else if (s.Type == Word.WdSelectionType.wdSelectionNormal)
            {
                // When the option to replace a selection is on, the selection is collapsed to its
                // start first, so the selected text is not replaced by the typed text.
                if (Globals.ThisAddIn.Application.Options.ReplaceSelection == true)
                {
                    object direction = Word.WdCollapseDirection.wdCollapseStart;
                    s.Collapse(ref direction);
                }
                int start = s.Start;
                s.TypeText(szText);

                //リンクを設定
                if (szHyperLink.Length > 0)
                {
                    Word.Range range = m_Document.Range(start, s.End);
                    m_Document.Hyperlinks.Add(range, szHyperLink);
                }
            }
            // Restores the saved Overtype value in every branch.
            Globals.ThisAddIn.Application.Options.Overtype = blOverType;
        }
        /// <summary>
        /// Inserts a paragraph mark at the selection under the same Overtype and collapse rules as
        /// WriteText, so both write at the same place.
        /// </summary>
        public void WriteParagraph()
        {
            Word.Selection s = Globals.ThisAddIn.Application.Selection;
            Boolean blOverType = Globals.ThisAddIn.Application.Options.Overtype;
            if (Globals.ThisAddIn.Application.Options.Overtype == true)
            {
                Globals.ThisAddIn.Application.Options.Overtype = false;
            }
            if (s.Type == Word.WdSelectionType.wdSelectionIP)
            {
                s.TypeParagraph();
            }
            else if (s.Type == Word.WdSelectionType.wdSelectionNormal)
            {
                if (Globals.ThisAddIn.Application.Options.ReplaceSelection == true)
                {
                    object direction = Word.WdCollapseDirection.wdCollapseStart;
                    s.Collapse(ref direction);
                }
                s.TypeParagraph();
            }
            Globals.ThisAddIn.Application.Options.Overtype = blOverType;
        }

        /// <summary>
        /// Only marks the instance as disposed; the Word document is not closed or released here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        /// <summary>
        /// Standard dispose entry point, which delegates to Dispose(bool).
        /// </summary>
        public void Dispose()
        {
            // このコードを変更しないでください。クリーンアップ コードを 'Dispose(bool disposing)' メソッドに記述します
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
