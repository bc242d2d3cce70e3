/*
 * Runs the Progress writers and patent pane buttons against the local server and checks the text
 * they type into a fresh document. Dates come out in era or Western form with full-width digits,
 * and columns are padded with spaces. AddIn.Lines splits the content on paragraph marks, so each
 * expected block starts and ends with an empty element.
 */
using System.IO;
using System.Linq;
using Microsoft.Office.Interop.Word;
using Xunit;

namespace FileWrapper.Tests
{
    public class PatentPaneTests
    {
        /// <summary>
        /// The new Progress is bound to whichever document AddIn.Open made active last.
        /// </summary>
        private static Progress Progress()
        {
            return new Progress(Globals.ThisAddIn.Application.ActiveDocument);
        }

        [Fact]
        public void WriteBlListTypesTheHistoryWithEraDates()
        {
            AddIn.Open();
            Assert.Empty(Dialogs.Close(() => Progress().WriteBlList("2020-123456")));
            string[] lines = AddIn.Lines;
            Assert.Equal("経過情報：特願２０２０－１２３４５６", lines[1]);
            Assert.Equal("　　　　出願　　　　　　　　　　　　　　　令和０２年０７月１５日", lines[2]);
            // The priority date keeps the Western year, while the filing date above uses the era.
            Assert.Equal("　　　　　　　　　　　　　　　　　　　　　　　　（優先日２０１９年０８月０１日）", lines[3]);
            Assert.Equal("審査記録：特願２０２０－１２３４５６", lines[4]);
            Assert.Equal("　　　　拒絶理由通知書" + new string('　', 13) + "　令和０３年０３月１５日", lines[6]);
            Assert.Contains("公開記録：特開２０２２－０１２３４５", lines);
            Assert.Contains("登録記録：特許第７１２３４５６号", lines);

            // With priorityRightInformation null and no further records, only the heading and the
            // filing line are written.
            AddIn.Serve("/api/patent/v1/app_progress/2099000003", "{\"result\":{\"statusCode\":\"100\",\"data\":{\"applicationNumber\":\"2099000003\",\"filingDate\":\"20200715\",\"priorityRightInformation\":null}}}");
            AddIn.Open();
            Assert.Empty(Dialogs.Close(() => Progress().WriteBlList("2099000003")));
            // lines[2] can be reused because this answer has the same filing date, 20200715.
            Assert.Equal(new[] { "", "経過情報：特願２０９９－０００００３", lines[2], "" }, AddIn.Lines);
        }

        [Fact]
        public void WriteBibliographyTypesTheBibliographicBlock()
        {
            AddIn.Open();
            Assert.Empty(Dialogs.Close(() => Progress().WriteBibliography("2020123456")));
            Assert.Equal(new[]
            {
                "",
                "書誌事項：特願２０２０－１２３４５６",
                "　発明の名称：文書作成支援装置",
                "　出願日：令和０２年０７月１５日",
                "　公開番号：特開２０２２－０１２３４５",
                "　公開日：令和０４年０１月２７日",
                "　登録番号：特許第７１２３４５６号",
                "　登録日：令和０５年０３月０１日",
                "　存続期間満了年月日：令和２２年０７月１５日",
                "　国内優先権出願番号：特願２０１９－２３４５６７",
                "　国内優先権主張日：２０１９年０８月０１日",
                "",
            }, AddIn.Lines);
        }

        [Fact]
        public void WriteFwListLinksThePapersToWordFilesBesideTheDocument()
        {
            Document document = AddIn.Open();
            Assert.Empty(Dialogs.Close(() => Progress().WriteFwList("特願2020-123456")));
            Assert.Equal(new[] { "拒絶理由通知書", "意見書" }, document.Hyperlinks.Select(h => h.Range.Text));
            foreach (Hyperlink link in document.Hyperlinks)
            {
                // Each address is relative. It names a folder called after the document's file
                // name, then a folder starting with the application number and the paper's
                // document number.
                Assert.StartsWith(".\\case\\2020123456_5202100", link.Address);
                // Dropping the leading .\ and turning backslashes into slashes lets the file be
                // found beside the document on this file system.
                Assert.True(File.Exists(Path.Combine(document.Path, link.Address.Substring(2).Replace('\\', '/'))), link.Address);
            }
            Assert.Contains("　　　　特許査定" + new string('　', 9) + "　　令和０４年１２月０５日", AddIn.Lines);
        }

        [Fact]
        public void FileWrapperButtonRefusesAnUnsavedDocument()
        {
            // An unsaved document has an empty path, so there is no folder to put paper files
            // beside.
            AddIn.Open(saved: false);
            UserControlNumber pane = (UserControlNumber)Globals.ThisAddIn.taskPaneFW.Control;
            AddIn.Type(pane, "textBoxFileNumber", "2020123456");
            Assert.Equal(new[] { "保存されていない文書です。何れかのパスに保存してください。" },
                Dialogs.Close(() => AddIn.Click(pane, "buttonAppDataCont")));
            Assert.Equal("", Globals.ThisAddIn.Application.ActiveDocument.Content.Text);
        }

        [Fact]
        public void FamilyListButtonTypesTheFamilyList()
        {
            AddIn.Open();
            UserControlNumber pane = (UserControlNumber)Globals.ThisAddIn.taskPaneFW.Control;
            AddIn.Type(pane, "textBoxFileNumber", "2020-123456");
            // The finally block puts the stored password back, because every later test logs in
            // with the same saved account.
            try
            {
                using (JpoApi.Account account = new JpoApi.Account())
                {
                    account.m_password = "wrong";
                }
                // The button reads the wrong password back and reports the account as wrongly
                // entered, typing nothing.
                Assert.Equal(new[] { "アカウントが正しく入力されていません。" }, Dialogs.Close(() => AddIn.Click(pane, "buttonOpdFamilyList")));
                Assert.Equal("", Globals.ThisAddIn.Application.ActiveDocument.Content.Text);
            }
            finally
            {
                using (JpoApi.Account account = new JpoApi.Account())
                {
                    account.m_password = "pass";
                }
            }
            // With the right password restored, the same click types the family list.
            Assert.Empty(Dialogs.Close(() => AddIn.Click(pane, "buttonOpdFamilyList")));
            Assert.Equal(new[]
            {
                "",
                "OPDファミリーリスト情報：2020-123456",
                "出願番号：JP.2020123456.A　出願日：20200715",
                "公開番号：JP.2022012345.A",
                "登録番号：JP.7123456.B2",
                "",
                "出願番号：US.17123456.A　出願日：20210713",
                "公開番号：US.20220012345.A1",
                "",
                "",
            }, AddIn.Lines);
        }

        [Fact]
        public void WriteFamilyTypesEachMemberWithItsFilingDate()
        {
            AddIn.Open();
            // Each member's number is padded with ASCII spaces to 40 characters before its filing
            // date, for example 15 plus 25 for the JP number.
            Assert.Empty(Dialogs.Close(() => Progress().WriteFamily("2020123456")));
            Assert.Equal(new[]
            {
                "",
                "Opdファミリー情報：2020123456",
                "JP.2020123456.A" + new string(' ', 25) + "出願日:20200715",
                "US.17123456.A" + new string(' ', 27) + "出願日:20210713",
                "EP.21184567.A" + new string(' ', 27) + "出願日:20210712",
                "",
            }, AddIn.Lines);
        }
    }
}
