// Stand-in for the Office add-in runtime (Microsoft.Office.Tools), which can't be had here: the
// add-in base class that a host starts, and the custom task panes it shows beside the document.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using Word = Microsoft.Office.Interop.Word;

namespace Microsoft.Office.Tools
{
    public class ApplicationFactory
    {
        private readonly RibbonFactory m_ribbonFactory = new RibbonFactory();

        public RibbonFactory GetRibbonFactory()
        {
            return m_ribbonFactory;
        }
    }

    public class CustomTaskPane
    {
        internal CustomTaskPane(UserControl control, string title)
        {
            Control = control;
            Title = title;
        }

        public UserControl Control { get; }
        public string Title { get; }
        public bool Visible { get; set; }
    }

    public class CustomTaskPaneCollection : List<CustomTaskPane>
    {
        public CustomTaskPane Add(UserControl control, string title)
        {
            CustomTaskPane pane = new CustomTaskPane(control, title);
            Add(pane);
            return pane;
        }
    }

    /// <summary>
    /// The base of an add-in's ThisAddIn. A host makes the add-in with its factory and the running
    /// application, then calls Start, which initialises it, raises Startup and hands back its ribbons.
    /// </summary>
    public abstract class AddInBase
    {
        private readonly Word.Application m_hostApplication;

        protected AddInBase(ApplicationFactory factory, Word.Application hostApplication)
        {
            m_hostApplication = hostApplication;
        }

        public CustomTaskPaneCollection CustomTaskPanes { get; } = new CustomTaskPaneCollection();
        public event EventHandler Startup;
        public event EventHandler Shutdown;

        protected Word.Application GetHostItem()
        {
            return m_hostApplication;
        }

        protected virtual void Initialize() { }
        protected virtual void FinishInitialization() { }
        protected virtual RibbonBase[] CreateRibbonObjects() { return new RibbonBase[0]; }

        protected void OnStartup()
        {
            Startup?.Invoke(this, EventArgs.Empty);
        }

        public RibbonBase[] Start()
        {
            Initialize();
            FinishInitialization();
            RibbonBase[] ribbons = CreateRibbonObjects();
            foreach (RibbonBase ribbon in ribbons)
            {
                ribbon.OnLoad();
            }
            return ribbons;
        }

        public void Stop()
        {
            Shutdown?.Invoke(this, EventArgs.Empty);
        }
    }
}
