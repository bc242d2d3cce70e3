/*
 * Checks that FwAuth's licence check fails against the local API server without showing a dialog.
 * It also checks that the patent pane's data buttons, which sit behind that check, then write
 * nothing into the active document.
 */
using Xunit;

namespace FileWrapper.Tests
{
    public class AuthTests
    {
        [Fact]
        public void TheLicenceCheckRefuses()
        {
            using (FwAuth auth = new FwAuth())
            {
                Assert.Empty(Dialogs.Close(() =>
                {
                    // Each call must fail quietly, because Dialogs.Close returning an empty list
                    // means no message box opened.
                    Assert.False(auth.DoAuth("FileWrapper", "1.0.0.0"));
                    Assert.Equal("サーバのエラー", auth.m_errorMessage);
                    Assert.False(auth.DoStatus("FileWrapper", "1.0.0.0"));
                }));
            }
        }

        [Fact]
        public void DataButtonsBehindTheCheckWriteNothing()
        {
            AddIn.Open();
            UserControlNumber pane = (UserControlNumber)Globals.ThisAddIn.taskPaneFW.Control;
            AddIn.Type(pane, "textBoxFileNumber", "2020123456");
            foreach (string button in new[] { "buttonAppProgress", "buttonBibliography", "buttonAppDataCont" })
            {
                Assert.Empty(Dialogs.Close(() => AddIn.Click(pane, button)));
            }
            Assert.Equal("", Globals.ThisAddIn.Application.ActiveDocument.Content.Text);
        }
    }
}
