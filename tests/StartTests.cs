/*
 * Checks what starting the add-in left behind. Both task panes are created hidden with their
 * controls, the ribbon is registered in Globals, and one tab holds one group with the three
 * buttons in order.
 */
using System.Linq;
using Microsoft.Office.Tools.Ribbon;
using Xunit;

namespace FileWrapper.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartCreatesHiddenPanesAndTheRibbon()
        {
            FWRibbon ribbon = AddIn.Ribbon;
            Assert.IsType<UserControlNumber>(Globals.ThisAddIn.taskPaneFW.Control);
            Assert.IsType<UserControlAccount>(Globals.ThisAddIn.taskPaneAC.Control);
            Assert.False(Globals.ThisAddIn.taskPaneFW.Visible);
            Assert.False(Globals.ThisAddIn.taskPaneAC.Visible);
            Assert.Same(ribbon, Globals.Ribbons.FWRibbon);
            RibbonGroup group = ribbon.Tabs.Single().Groups.Single();
            Assert.Equal(new[] { "特許情報", "アカウント", "バージョン" }, group.Items.Select(i => i.Label));
        }
    }
}
