/*
 * Checks that each pane button toggles its own task pane and hides the other one. Also checks that
 * the version button opens the version dialog.
 */
using System.Collections.Generic;
using Xunit;

namespace FileWrapper.Tests
{
    public class RibbonTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with a fresh active
        /// document.
        /// </summary>
        public RibbonTests()
        {
            AddIn.Open();
        }

        [Fact]
        public void PatentButtonTogglesThePatentPaneAndHidesTheAccountPane()
        {
            Globals.ThisAddIn.taskPaneFW.Visible = false;
            Globals.ThisAddIn.taskPaneAC.Visible = true;
            // One click shows the patent pane and hides the account pane, and a second click hides
            // the patent pane again.
            AddIn.Ribbon.buttonPatent.PerformClick();
            Assert.True(Globals.ThisAddIn.taskPaneFW.Visible);
            Assert.False(Globals.ThisAddIn.taskPaneAC.Visible);
            AddIn.Ribbon.buttonPatent.PerformClick();
            Assert.False(Globals.ThisAddIn.taskPaneFW.Visible);
        }

        [Fact]
        public void AccountButtonTogglesTheAccountPaneAndHidesThePatentPane()
        {
            Globals.ThisAddIn.taskPaneFW.Visible = true;
            Globals.ThisAddIn.taskPaneAC.Visible = false;
            AddIn.Ribbon.buttonAccount.PerformClick();
            Assert.True(Globals.ThisAddIn.taskPaneAC.Visible);
            Assert.False(Globals.ThisAddIn.taskPaneFW.Visible);
            AddIn.Ribbon.buttonAccount.PerformClick();
            Assert.False(Globals.ThisAddIn.taskPaneAC.Visible);
        }

        [Fact]
        public void VersionButtonOpensTheVersionDialog()
        {
            List<string> shown = Dialogs.Close(AddIn.Ribbon.buttonVersion.PerformClick);
            // Dialogs.Close reports a form that is not a message box as its title, a colon, then
            // its controls' texts joined by spaces.
            Assert.Equal("バージョン情報: OK バージョン 1.0.0.0 FileWrapper", Assert.Single(shown));
        }
    }
}
