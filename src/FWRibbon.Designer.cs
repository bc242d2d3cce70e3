namespace FileWrapper
{
    partial class FWRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        public FWRibbon()
            : base(Globals.Factory.GetRibbonFactory())
        {
            this.InitializeComponent();
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabFW = this.Factory.CreateRibbonTab();
            this.groupFW = this.Factory.CreateRibbonGroup();
            this.buttonPatent = this.Factory.CreateRibbonButton();
            this.buttonAccount = this.Factory.CreateRibbonButton();
            this.buttonVersion = this.Factory.CreateRibbonButton();
            this.tabFW.SuspendLayout();
            this.groupFW.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabFW
            // 
            this.tabFW.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.tabFW.Groups.Add(this.groupFW);
            this.tabFW.Label = "SolneRio";
            this.tabFW.Name = "tabFW";
            // 
            // groupFW
            // 
            this.groupFW.Items.Add(this.buttonPatent);
            this.groupFW.Items.Add(this.buttonAccount);
            this.groupFW.Items.Add(this.buttonVersion);
            this.groupFW.Label = "特許情報取得";
            this.groupFW.Name = "groupFW";
            // 
            // buttonPatent
            // 
            this.buttonPatent.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.buttonPatent.Image = global::FileWrapper.Properties.Resources.simpleDocumentFile;
            this.buttonPatent.Label = "特許情報";
            this.buttonPatent.Name = "buttonPatent";
            this.buttonPatent.ShowImage = true;
            this.buttonPatent.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonPatent_Click);
            // 
            // buttonAccount
            // 
            this.buttonAccount.Image = global::FileWrapper.Properties.Resources.key1;
            this.buttonAccount.Label = "アカウント";
            this.buttonAccount.Name = "buttonAccount";
            this.buttonAccount.ShowImage = true;
            this.buttonAccount.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonAccount_Click);
            // 
            // buttonVersion
            // 
            this.buttonVersion.Image = global::FileWrapper.Properties.Resources.setting_eclips;
            this.buttonVersion.Label = "バージョン";
            this.buttonVersion.Name = "buttonVersion";
            this.buttonVersion.ShowImage = true;
            this.buttonVersion.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonVersion_Click);
            // 
            // FWRibbon
            // 
            this.Name = "FWRibbon";
            this.RibbonType = "Microsoft.Word.Document";
            this.Tabs.Add(this.tabFW);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.FWRibbon_Load);
            this.tabFW.ResumeLayout(false);
            this.tabFW.PerformLayout();
            this.groupFW.ResumeLayout(false);
            this.groupFW.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal Microsoft.Office.Tools.Ribbon.RibbonTab tabFW;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup groupFW;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonPatent;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonAccount;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonVersion;
    }

    partial class ThisRibbonCollection
    {
        internal FWRibbon FWRibbon
        {
            get { return this.GetRibbon<FWRibbon>(); }
        }
    }
}
