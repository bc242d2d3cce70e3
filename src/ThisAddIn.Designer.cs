namespace FileWrapper
{
    /// <summary>
    /// The add-in's generated half: the host makes ThisAddIn with its factory and its Word
    /// application, and takes the ribbons that CreateRibbonObjects hands back.
    /// </summary>
    public sealed partial class ThisAddIn : Microsoft.Office.Tools.AddInBase
    {
        internal Microsoft.Office.Interop.Word.Application Application;

        public ThisAddIn(Microsoft.Office.Tools.ApplicationFactory factory, Microsoft.Office.Interop.Word.Application application)
            : base(factory, application)
        {
            Globals.Factory = factory;
        }

        protected override void Initialize()
        {
            base.Initialize();
            this.Application = this.GetHostItem();
            Globals.ThisAddIn = this;
        }

        protected override void FinishInitialization()
        {
            this.InternalStartup();
            this.OnStartup();
        }

        protected override Microsoft.Office.Tools.Ribbon.RibbonBase[] CreateRibbonObjects()
        {
            return new Microsoft.Office.Tools.Ribbon.RibbonBase[] { Globals.Ribbons.FWRibbon };
        }
    }

    internal sealed partial class Globals
    {
        private static ThisRibbonCollection _ThisRibbonCollection;

        private Globals()
        {
        }

        internal static ThisAddIn ThisAddIn { get; set; }

        internal static Microsoft.Office.Tools.ApplicationFactory Factory { get; set; }

        internal static ThisRibbonCollection Ribbons
        {
            get
            {
                if (_ThisRibbonCollection == null)
                {
                    _ThisRibbonCollection = new ThisRibbonCollection(Factory.GetRibbonFactory());
                }
                return _ThisRibbonCollection;
            }
        }
    }

    internal sealed partial class ThisRibbonCollection : Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
    {
        internal ThisRibbonCollection(Microsoft.Office.Tools.Ribbon.RibbonFactory factory)
            : base(factory)
        {
        }
    }
}
