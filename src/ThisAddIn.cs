/*
 * Gives the add-in its two task panes. When the add-in starts, it adds a patent-information pane
 * and an account pane to CustomTaskPanes and hides both; on shutdown it does nothing. In the
 * generated half, FinishInitialization calls InternalStartup, which wires both handlers, before it
 * calls OnStartup.
 */
using System;
using Microsoft.Office.Tools;

namespace FileWrapper
{
    public partial class ThisAddIn
    {
        /// <summary>
        /// 特許情報ペイン(UserControlNumber)とアカウントペイン(UserControlAccount)。
        /// どちらもリボンのボタンで表示されるまで非表示です。
        /// </summary>
        internal CustomTaskPane taskPaneFW;
        internal CustomTaskPane taskPaneAC;

        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            taskPaneFW = this.CustomTaskPanes.Add(new UserControlNumber(), "特許情報");
            taskPaneFW.Visible = false;
            taskPaneAC = this.CustomTaskPanes.Add(new UserControlAccount(), "アカウント");
            taskPaneAC.Visible = false;
        }

        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
        }

        #region アドインで生成されたコード

        /// <summary>
        /// デザイナーのサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }

        #endregion
    }
}
