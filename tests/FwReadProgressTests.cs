/*
 * Runs FwReadProgress.DoFwReadProgress against the local server's sample data. The application
 * progress lookup always runs, and the m_is flags add further lookups, each leaving its result and
 * error code in its own member. A server error stops the run with one message, while a no-data
 * answer lets later steps go on.
 */
using System.Collections.Generic;
using Xunit;

namespace FileWrapper.Tests
{
    public class FwReadProgressTests
    {
        [Fact]
        public void RunsTheStepsItsFlagsAskFor()
        {
            AddIn.Open();
            using (FwReadProgress read = new FwReadProgress())
            {
                read.m_isCiteDocInfo = true;
                read.m_isOpdFamily = true;
                Assert.Empty(Dialogs.Close(() => Assert.True(read.DoFwReadProgress("2020123456"))));
                Assert.Equal("文書作成支援装置", read.m_appProgress.m_data.inventionTitle);
                Assert.Equal(read.m_citeDocInfo.e_NONE, read.m_citeDocInfo.m_error);
                Assert.Equal(3, read.m_opdFamily.m_resultXML.familyData.familyLists[0].familyItemLists.Count);
                // Flags left false leave their members null, so those lookups never ran.
                Assert.Null(read.m_appDocContRefusalReasonDesision);
                Assert.Null(read.m_opdFamilyList);
            }
        }

        [Theory]
        [InlineData("papers/52021000101-ab12.xml", "52021000101")]
        [InlineData("papers/2020123456_52021000101_A131/paper.xml", "52021000101")]
        [InlineData("papers/2020123456_5202100010_A131/5202100010-ab.xml", "")]
        public void ExtractDocumentNumberReadsTheFileNameThenTheFolderName(string path, string number)
        {
            // The digits come from the front of the file name, else from the middle of a folder
            // name split on underscores. The first two cases yield eleven digits. The third has
            // only ten in both places and yields an empty string.
            Assert.Equal(number, FwReadProgress.ExtractDocumentNumber(path));
        }

        [Fact]
        public void AServerErrorStopsWithItsMessage()
        {
            AddIn.Serve("/api/patent/v1/app_progress/2099000001", "{\"result\":{\"statusCode\":\"302\",\"errorMessage\":\"処理中にエラーが発生しました。\",\"remainAccessCount\":\"\"}}");
            AddIn.Open();
            using (FwReadProgress read = new FwReadProgress())
            {
                read.m_isAppDocContRefusalReasonDecision = true;
                // The statusCode 302 answer written by Serve makes the run return false and show
                // its errorMessage once. It also skips the refusal decision step.
                Assert.Equal(new[] { "処理中にエラーが発生しました。" }, Dialogs.Close(() => Assert.False(read.DoFwReadProgress("2099000001"))));
                Assert.Equal(read.m_appProgress.e_SERVER, read.m_appProgress.m_error);
                Assert.Null(read.m_appDocContRefusalReasonDesision);
            }
        }

        [Fact]
        public void NoDataGoesOnToTheNextStep()
        {
            AddIn.Open();
            using (FwReadProgress read = new FwReadProgress())
            {
                read.m_isOpdFamilyList = true;
                // This number gets a no-data answer, yet the family list step still runs and reads
                // status 107.
                Assert.Empty(Dialogs.Close(() => read.DoFwReadProgress("2099000002")));
                Assert.Equal(read.m_appProgress.e_NODATA, read.m_appProgress.m_error);
                Assert.Equal("107", read.m_opdFamilyList.m_result.statusCode);
            }
            // The same number through WriteBlList shows a communication error and types nothing.
            List<string> said = Dialogs.Close(() => new Progress(Globals.ThisAddIn.Application.ActiveDocument).WriteBlList("2099000002"));
            Assert.Equal(new[] { "通信エラーです。" }, said);
            Assert.Equal("", Globals.ThisAddIn.Application.ActiveDocument.Content.Text);
        }
    }
}
