namespace FileWrapper
{
    partial class UserControlNumber
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.textBoxFileNumber = new System.Windows.Forms.TextBox();
            this.labelFileNumber = new System.Windows.Forms.Label();
            this.buttonAppProgress = new System.Windows.Forms.Button();
            this.buttonAppDataCont = new System.Windows.Forms.Button();
            this.buttonBibliography = new System.Windows.Forms.Button();
            this.buttonOpdFamilyList = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxFileNumber
            // 
            this.textBoxFileNumber.Location = new System.Drawing.Point(14, 41);
            this.textBoxFileNumber.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxFileNumber.Name = "textBoxFileNumber";
            this.textBoxFileNumber.Size = new System.Drawing.Size(158, 19);
            this.textBoxFileNumber.TabIndex = 0;
            // 
            // labelFileNumber
            // 
            this.labelFileNumber.AutoSize = true;
            this.labelFileNumber.Location = new System.Drawing.Point(14, 17);
            this.labelFileNumber.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelFileNumber.Name = "labelFileNumber";
            this.labelFileNumber.Size = new System.Drawing.Size(53, 12);
            this.labelFileNumber.TabIndex = 2;
            this.labelFileNumber.Text = "出願番号";
            // 
            // buttonAppProgress
            // 
            this.buttonAppProgress.Location = new System.Drawing.Point(18, 163);
            this.buttonAppProgress.Margin = new System.Windows.Forms.Padding(2);
            this.buttonAppProgress.Name = "buttonAppProgress";
            this.buttonAppProgress.Size = new System.Drawing.Size(154, 24);
            this.buttonAppProgress.TabIndex = 6;
            this.buttonAppProgress.Text = "経過情報";
            this.buttonAppProgress.UseVisualStyleBackColor = true;
            this.buttonAppProgress.Click += new System.EventHandler(this.buttonAppProgress_Click);
            // 
            // buttonAppDataCont
            // 
            this.buttonAppDataCont.Location = new System.Drawing.Point(18, 205);
            this.buttonAppDataCont.Margin = new System.Windows.Forms.Padding(2);
            this.buttonAppDataCont.Name = "buttonAppDataCont";
            this.buttonAppDataCont.Size = new System.Drawing.Size(154, 25);
            this.buttonAppDataCont.TabIndex = 7;
            this.buttonAppDataCont.Text = "包袋取得";
            this.buttonAppDataCont.UseVisualStyleBackColor = true;
            this.buttonAppDataCont.Click += new System.EventHandler(this.buttonAppDataCont_Click);
            // 
            // buttonBibliography
            // 
            this.buttonBibliography.Location = new System.Drawing.Point(16, 84);
            this.buttonBibliography.Margin = new System.Windows.Forms.Padding(2);
            this.buttonBibliography.Name = "buttonBibliography";
            this.buttonBibliography.Size = new System.Drawing.Size(154, 24);
            this.buttonBibliography.TabIndex = 8;
            this.buttonBibliography.Text = "出願の書誌事項";
            this.buttonBibliography.UseVisualStyleBackColor = true;
            this.buttonBibliography.Click += new System.EventHandler(this.buttonBibliography_Click);
            // 
            // buttonOpdFamilyList
            // 
            this.buttonOpdFamilyList.Location = new System.Drawing.Point(14, 125);
            this.buttonOpdFamilyList.Name = "buttonOpdFamilyList";
            this.buttonOpdFamilyList.Size = new System.Drawing.Size(156, 22);
            this.buttonOpdFamilyList.TabIndex = 9;
            this.buttonOpdFamilyList.Text = "OPDファミリーリスト";
            this.buttonOpdFamilyList.UseVisualStyleBackColor = true;
            this.buttonOpdFamilyList.Click += new System.EventHandler(this.buttonOpdFamilyList_Click);
            // 
            // UserControlNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonOpdFamilyList);
            this.Controls.Add(this.buttonBibliography);
            this.Controls.Add(this.buttonAppDataCont);
            this.Controls.Add(this.buttonAppProgress);
            this.Controls.Add(this.labelFileNumber);
            this.Controls.Add(this.textBoxFileNumber);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UserControlNumber";
            this.Size = new System.Drawing.Size(187, 748);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxFileNumber;
        private System.Windows.Forms.Label labelFileNumber;
        private System.Windows.Forms.Button buttonAppProgress;
        private System.Windows.Forms.Button buttonAppDataCont;
        private System.Windows.Forms.Button buttonBibliography;
        private System.Windows.Forms.Button buttonOpdFamilyList;
    }
}
