// Stand-in for the Office add-in runtime's ribbon (Microsoft.Office.Tools.Ribbon, Microsoft.Office.Core),
// which can't be had here: just enough for a ribbon made in the ribbon designer to be built, and for a
// host to list its tabs, groups and buttons and raise their Click.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Microsoft.Office.Core
{
    public enum RibbonControlSize
    {
        RibbonControlSizeRegular = 0,
        RibbonControlSizeLarge = 1,
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public enum RibbonControlIdType
    {
        Custom = 0,
        Office = 1,
    }

    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);
    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public class RibbonControlEventArgs : System.EventArgs
    {
        public RibbonControl Control { get; internal set; }
    }

    public class RibbonUIEventArgs : System.EventArgs
    {
    }

    public class RibbonControlId
    {
        public RibbonControlIdType ControlIdType { get; set; }
    }

    public class RibbonFactory
    {
        public RibbonTab CreateRibbonTab() { return new RibbonTab(); }
        public RibbonGroup CreateRibbonGroup() { return new RibbonGroup(); }
        public RibbonButton CreateRibbonButton() { return new RibbonButton(); }
    }

    public abstract class RibbonComponent : Component
    {
        public string Name { get; set; }
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public abstract class RibbonControl : RibbonComponent
    {
        public string Label { get; set; }
    }

    public class RibbonTab : RibbonControl
    {
        public RibbonControlId ControlId { get; } = new RibbonControlId();
        public List<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonControl
    {
        public List<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonButton : RibbonControl
    {
        public Core.RibbonControlSize ControlSize { get; set; }
        public Image Image { get; set; }
        public bool ShowImage { get; set; }
        public event RibbonControlEventHandler Click;

        /// <summary>What the host does when the user clicks the button.</summary>
        public void PerformClick()
        {
            Click?.Invoke(this, new RibbonControlEventArgs { Control = this });
        }
    }

    public class RibbonBase : RibbonComponent
    {
        public RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
        }

        public RibbonFactory Factory { get; }
        public string RibbonType { get; set; }
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public event RibbonUIEventHandler Load;

        /// <summary>Raised by the host once the ribbon is shown.</summary>
        public void OnLoad()
        {
            Load?.Invoke(this, new RibbonUIEventArgs());
        }
    }

    /// <summary>The add-in's collection of ribbons: one instance of each ribbon class, made on first use.</summary>
    public class RibbonCollectionBase
    {
        private readonly Dictionary<System.Type, RibbonBase> m_ribbons = new Dictionary<System.Type, RibbonBase>();

        public RibbonCollectionBase(RibbonFactory factory)
        {
        }

        protected T GetRibbon<T>() where T : RibbonBase, new()
        {
            if (!m_ribbons.TryGetValue(typeof(T), out RibbonBase ribbon))
            {
                ribbon = new T();
                m_ribbons.Add(typeof(T), ribbon);
            }
            return (T)ribbon;
        }
    }
}
