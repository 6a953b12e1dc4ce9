namespace PhotosAnalyzer
{
    partial class MainForm
    {

        private System.Windows.Forms.ListView listViewFiles;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.GroupBox groupBoxResult;
        private System.Windows.Forms.ListView listViewResult;
        private System.Windows.Forms.ComboBox comboBoxSubject;
        private System.Windows.Forms.Label labelSubject;
        private System.Windows.Forms.Button buttonInitial;
        private System.Windows.Forms.GroupBox groupBoxHowto;
        private System.Windows.Forms.Label labelHowTo;
        private System.Windows.Forms.GroupBox groupBoxPreview;
        private System.Windows.Forms.PictureBox pictureBoxPreview;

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
            listViewFiles = new System.Windows.Forms.ListView();
            labelStatus = new System.Windows.Forms.Label();
            groupBoxResult = new System.Windows.Forms.GroupBox();
            listViewResult = new System.Windows.Forms.ListView();
            comboBoxSubject = new System.Windows.Forms.ComboBox();
            labelSubject = new System.Windows.Forms.Label();
            buttonInitial = new System.Windows.Forms.Button();
            groupBoxHowto = new System.Windows.Forms.GroupBox();
            labelHowTo = new System.Windows.Forms.Label();
            groupBoxPreview = new System.Windows.Forms.GroupBox();
            pictureBoxPreview = new System.Windows.Forms.PictureBox();
            groupBoxResult.SuspendLayout();
            groupBoxHowto.SuspendLayout();
            groupBoxPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxPreview)).BeginInit();
            this.SuspendLayout();
            //
            // listViewFiles
            //
            listViewFiles.Location = new System.Drawing.Point(12, 30);
            listViewFiles.Name = "listViewFiles";
            listViewFiles.Size = new System.Drawing.Size(710, 159);
            listViewFiles.TabIndex = 0;
            listViewFiles.UseCompatibleStateImageBehavior = false;
            //
            // labelStatus
            //
            labelStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            labelStatus.Location = new System.Drawing.Point(541, 195);
            labelStatus.Name = "labelStatus";
            labelStatus.Size = new System.Drawing.Size(100, 23);
            labelStatus.TabIndex = 2;
            labelStatus.Text = "label1";
            labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // groupBoxResult
            //
            groupBoxResult.Controls.Add(listViewResult);
            groupBoxResult.Controls.Add(comboBoxSubject);
            groupBoxResult.Controls.Add(labelSubject);
            groupBoxResult.Location = new System.Drawing.Point(12, 195);
            groupBoxResult.Name = "groupBoxResult";
            groupBoxResult.Size = new System.Drawing.Size(406, 207);
            groupBoxResult.TabIndex = 3;
            groupBoxResult.TabStop = false;
            groupBoxResult.Text = "分析結果";
            //
            // listViewResult
            //
            listViewResult.Location = new System.Drawing.Point(9, 51);
            listViewResult.Name = "listViewResult";
            listViewResult.Size = new System.Drawing.Size(391, 150);
            listViewResult.TabIndex = 2;
            listViewResult.UseCompatibleStateImageBehavior = false;
            //
            // comboBoxSubject
            //
            comboBoxSubject.FormattingEnabled = true;
            comboBoxSubject.Location = new System.Drawing.Point(80, 21);
            comboBoxSubject.Name = "comboBoxSubject";
            comboBoxSubject.Size = new System.Drawing.Size(121, 20);
            comboBoxSubject.TabIndex = 1;
            //
            // labelSubject
            //
            labelSubject.Location = new System.Drawing.Point(7, 19);
            labelSubject.Name = "labelSubject";
            labelSubject.Size = new System.Drawing.Size(67, 23);
            labelSubject.TabIndex = 0;
            labelSubject.Text = "分析対象：";
            labelSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // buttonInitial
            //
            buttonInitial.Location = new System.Drawing.Point(647, 195);
            buttonInitial.Name = "buttonInitial";
            buttonInitial.Size = new System.Drawing.Size(75, 23);
            buttonInitial.TabIndex = 4;
            buttonInitial.Text = "初期化";
            buttonInitial.UseVisualStyleBackColor = true;
            buttonInitial.Click += new System.EventHandler(buttonInitial_Click);
            //
            // groupBoxHowto
            //
            groupBoxHowto.Controls.Add(labelHowTo);
            groupBoxHowto.Location = new System.Drawing.Point(12, 408);
            groupBoxHowto.Name = "groupBoxHowto";
            groupBoxHowto.Size = new System.Drawing.Size(406, 144);
            groupBoxHowto.TabIndex = 5;
            groupBoxHowto.TabStop = false;
            groupBoxHowto.Text = "使い方";
            //
            // labelHowTo
            //
            labelHowTo.Location = new System.Drawing.Point(7, 15);
            labelHowTo.Name = "labelHowTo";
            labelHowTo.Size = new System.Drawing.Size(384, 112);
            labelHowTo.TabIndex = 0;
            labelHowTo.Text = "label2";
            //
            // groupBoxPreview
            //
            groupBoxPreview.Controls.Add(pictureBoxPreview);
            groupBoxPreview.Location = new System.Drawing.Point(424, 231);
            groupBoxPreview.Name = "groupBoxPreview";
            groupBoxPreview.Size = new System.Drawing.Size(298, 319);
            groupBoxPreview.TabIndex = 6;
            groupBoxPreview.TabStop = false;
            groupBoxPreview.Text = "プレビュー";
            //
            // pictureBoxPreview
            //
            pictureBoxPreview.Location = new System.Drawing.Point(7, 19);
            pictureBoxPreview.Name = "pictureBoxPreview";
            pictureBoxPreview.Size = new System.Drawing.Size(285, 285);
            pictureBoxPreview.TabIndex = 0;
            pictureBoxPreview.TabStop = false;
            //
            // MainForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 562);
            this.Controls.Add(groupBoxPreview);
            this.Controls.Add(groupBoxHowto);
            this.Controls.Add(buttonInitial);
            this.Controls.Add(groupBoxResult);
            this.Controls.Add(labelStatus);
            this.Controls.Add(listViewFiles);
            this.Name = "MainForm";
            this.Text = "Form1";
            groupBoxResult.ResumeLayout(false);
            groupBoxHowto.ResumeLayout(false);
            groupBoxPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pictureBoxPreview)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
