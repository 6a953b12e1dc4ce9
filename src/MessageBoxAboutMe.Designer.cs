namespace PhotosAnalyzer
{
    partial class MessageBoxAboutMe
    {

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelCopyRight;
        private System.Windows.Forms.Label labelUrl;
        private System.Windows.Forms.Button buttonOK;

        /// <summary>
        /// 必要なデザイナー変数です
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後始末をします
        /// </summary>
        /// <param name="disposing">マネージドリソースが破棄される場合 true、破棄されない場合は false です</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            labelName = new System.Windows.Forms.Label();
            labelCopyRight = new System.Windows.Forms.Label();
            labelUrl = new System.Windows.Forms.Label();
            buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // labelName
            //
            labelName.Location = new System.Drawing.Point(12, 12);
            labelName.Name = "labelName";
            labelName.Size = new System.Drawing.Size(320, 23);
            labelName.TabIndex = 0;
            labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelCopyRight
            //
            labelCopyRight.Location = new System.Drawing.Point(12, 35);
            labelCopyRight.Name = "labelCopyRight";
            labelCopyRight.Size = new System.Drawing.Size(320, 23);
            labelCopyRight.TabIndex = 1;
            labelCopyRight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelUrl
            //
            labelUrl.Location = new System.Drawing.Point(12, 58);
            labelUrl.Name = "labelUrl";
            labelUrl.Size = new System.Drawing.Size(320, 23);
            labelUrl.TabIndex = 2;
            labelUrl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // buttonOK
            //
            buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonOK.Location = new System.Drawing.Point(257, 90);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(75, 23);
            buttonOK.TabIndex = 3;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            //
            // MessageBoxAboutMe
            //
            this.AcceptButton = buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 125);
            this.Controls.Add(buttonOK);
            this.Controls.Add(labelUrl);
            this.Controls.Add(labelCopyRight);
            this.Controls.Add(labelName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoxAboutMe";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "バージョン情報";
            this.ResumeLayout(false);

        }
    }
}
