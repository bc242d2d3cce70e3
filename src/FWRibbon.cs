/*
 * Handles the add-in's ribbon buttons: two buttons toggle the patent and account task panes held
 * by ThisAddIn, each hiding the other pane so that at most one of them is shown, and a third opens
 * the version dialog.
 */
namespace FileWrapper
{
    using Office = Microsoft.Office.Core;
    
    
    public partial class FWRibbon
    {
        private void FWRibbon_Load(object sender, Microsoft.Office.Tools.Ribbon.RibbonUIEventArgs e)
        {

        }

        private void buttonPatent_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            // Nothing happens until the add-in has created this pane.
            if (Globals.ThisAddIn.taskPaneFW != null)
            {
                Globals.ThisAddIn.taskPaneFW.Visible = !Globals.ThisAddIn.taskPaneFW.Visible;
                // Showing or hiding the patent pane always closes the account pane.
                if (Globals.ThisAddIn.taskPaneAC.Visible)
                {
                    Globals.ThisAddIn.taskPaneAC.Visible = false;                                                                
                }
            }
        }

        private void buttonAccount_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            if (Globals.ThisAddIn.taskPaneAC != null)
            {
                Globals.ThisAddIn.taskPaneAC.Visible = !Globals.ThisAddIn.taskPaneAC.Visible;
            }
            if (Globals.ThisAddIn.taskPaneFW.Visible)
            {
                Globals.ThisAddIn.taskPaneFW.Visible = false;
            }
        }
        private void buttonVersion_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            // ShowDialog blocks until the form closes, and the using block then disposes it.
            using (SolneRio01.VersionForm versionForm = new SolneRio01.VersionForm())
            {
                versionForm.ShowDialog();
            }
        }
    }
}
