namespace FileSplitter
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.lblSptSourceFile = new System.Windows.Forms.Label();
            this.lblSptSavePath = new System.Windows.Forms.Label();
            this.lblSplitSize = new System.Windows.Forms.Label();
            this.lblMB = new System.Windows.Forms.Label();
            this.txtSptSourceFile = new System.Windows.Forms.TextBox();
            this.txtSptSavePath = new System.Windows.Forms.TextBox();
            this.btnSptSourceFile = new System.Windows.Forms.Button();
            this.cboSplitSize = new System.Windows.Forms.ComboBox();
            this.prgSpt = new System.Windows.Forms.ProgressBar();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabSplitter = new System.Windows.Forms.TabPage();
            this.lblSptReminder = new System.Windows.Forms.Label();
            this.btnSptExecute = new System.Windows.Forms.Button();
            this.btnSavePath = new System.Windows.Forms.Button();
            this.tabCombiner = new System.Windows.Forms.TabPage();
            this.ckbUseOriginalName = new System.Windows.Forms.CheckBox();
            this.lblCbnReminder = new System.Windows.Forms.Label();
            this.btnCbnExecute = new System.Windows.Forms.Button();
            this.txtCbnSourcePath = new System.Windows.Forms.TextBox();
            this.prgCbn = new System.Windows.Forms.ProgressBar();
            this.lblCbnSourcePath = new System.Windows.Forms.Label();
            this.lblCbnFinishedName = new System.Windows.Forms.Label();
            this.btnCbnSourcePath = new System.Windows.Forms.Button();
            this.txtCbnFinishedName = new System.Windows.Forms.TextBox();
            this.tabAbout = new System.Windows.Forms.TabPage();
            this.lblAuthor = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.picFenreRiasBlog = new System.Windows.Forms.PictureBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.tabMain.SuspendLayout();
            this.tabSplitter.SuspendLayout();
            this.tabCombiner.SuspendLayout();
            this.tabAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.picFenreRiasBlog).BeginInit();
            this.SuspendLayout();
            // 
            // lblSptSourceFile
            // 
            this.lblSptSourceFile.AutoSize = true;
            this.lblSptSourceFile.Location = new System.Drawing.Point(5, 20);
            this.lblSptSourceFile.Name = "lblSptSourceFile";
            this.lblSptSourceFile.Size = new System.Drawing.Size(65, 12);
            this.lblSptSourceFile.TabIndex = 0;
            this.lblSptSourceFile.Text = "目标文件：";
            // 
            // lblSptSavePath
            // 
            this.lblSptSavePath.AutoSize = true;
            this.lblSptSavePath.Location = new System.Drawing.Point(5, 52);
            this.lblSptSavePath.Name = "lblSptSavePath";
            this.lblSptSavePath.Size = new System.Drawing.Size(65, 12);
            this.lblSptSavePath.TabIndex = 1;
            this.lblSptSavePath.Text = "存放路径：";
            // 
            // lblSplitSize
            // 
            this.lblSplitSize.AutoSize = true;
            this.lblSplitSize.Location = new System.Drawing.Point(5, 87);
            this.lblSplitSize.Name = "lblSplitSize";
            this.lblSplitSize.Size = new System.Drawing.Size(65, 12);
            this.lblSplitSize.TabIndex = 2;
            this.lblSplitSize.Text = "分割大小：";
            // 
            // lblMB
            // 
            this.lblMB.AutoSize = true;
            this.lblMB.Location = new System.Drawing.Point(213, 87);
            this.lblMB.Name = "lblMB";
            this.lblMB.Size = new System.Drawing.Size(17, 12);
            this.lblMB.TabIndex = 3;
            this.lblMB.Text = "MB";
            // 
            // txtSptSourceFile
            // 
            this.txtSptSourceFile.Location = new System.Drawing.Point(76, 17);
            this.txtSptSourceFile.Name = "txtSptSourceFile";
            this.txtSptSourceFile.Size = new System.Drawing.Size(268, 21);
            this.txtSptSourceFile.TabIndex = 4;
            // 
            // txtSptSavePath
            // 
            this.txtSptSavePath.Location = new System.Drawing.Point(76, 49);
            this.txtSptSavePath.Name = "txtSptSavePath";
            this.txtSptSavePath.Size = new System.Drawing.Size(268, 21);
            this.txtSptSavePath.TabIndex = 5;
            // 
            // btnSptSourceFile
            // 
            this.btnSptSourceFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.btnSptSourceFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.btnSptSourceFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSptSourceFile.Location = new System.Drawing.Point(350, 17);
            this.btnSptSourceFile.Name = "btnSptSourceFile";
            this.btnSptSourceFile.Size = new System.Drawing.Size(34, 21);
            this.btnSptSourceFile.TabIndex = 6;
            this.btnSptSourceFile.Text = "...";
            this.btnSptSourceFile.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnSptSourceFile.UseVisualStyleBackColor = true;
            this.btnSptSourceFile.Click += new System.EventHandler(this.btnSptSourceFile_Click);
            // 
            // cboSplitSize
            // 
            this.cboSplitSize.FormattingEnabled = true;
            this.cboSplitSize.Items.AddRange(new object[] {
            "0.5",
            "1",
            "1.44",
            "2",
            "3"});
            this.cboSplitSize.Location = new System.Drawing.Point(76, 84);
            this.cboSplitSize.Name = "cboSplitSize";
            this.cboSplitSize.Size = new System.Drawing.Size(131, 20);
            this.cboSplitSize.TabIndex = 8;
            // 
            // prgSpt
            // 
            this.prgSpt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.prgSpt.Location = new System.Drawing.Point(3, 186);
            this.prgSpt.Name = "prgSpt";
            this.prgSpt.Size = new System.Drawing.Size(423, 27);
            this.prgSpt.TabIndex = 9;
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabSplitter);
            this.tabMain.Controls.Add(this.tabCombiner);
            this.tabMain.Controls.Add(this.tabAbout);
            this.tabMain.Location = new System.Drawing.Point(12, 12);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(437, 241);
            this.tabMain.TabIndex = 10;
            // 
            // tabSplitter
            // 
            this.tabSplitter.Controls.Add(this.lblSptReminder);
            this.tabSplitter.Controls.Add(this.btnSptExecute);
            this.tabSplitter.Controls.Add(this.btnSavePath);
            this.tabSplitter.Controls.Add(this.txtSptSourceFile);
            this.tabSplitter.Controls.Add(this.prgSpt);
            this.tabSplitter.Controls.Add(this.lblSptSourceFile);
            this.tabSplitter.Controls.Add(this.cboSplitSize);
            this.tabSplitter.Controls.Add(this.lblSptSavePath);
            this.tabSplitter.Controls.Add(this.lblSplitSize);
            this.tabSplitter.Controls.Add(this.btnSptSourceFile);
            this.tabSplitter.Controls.Add(this.lblMB);
            this.tabSplitter.Controls.Add(this.txtSptSavePath);
            this.tabSplitter.Location = new System.Drawing.Point(4, 21);
            this.tabSplitter.Name = "tabSplitter";
            this.tabSplitter.Padding = new System.Windows.Forms.Padding(3);
            this.tabSplitter.Size = new System.Drawing.Size(429, 216);
            this.tabSplitter.TabIndex = 0;
            this.tabSplitter.Text = "分割文件";
            this.tabSplitter.UseVisualStyleBackColor = true;
            // 
            // lblSptReminder
            // 
            this.lblSptReminder.AutoSize = true;
            this.lblSptReminder.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lblSptReminder.Location = new System.Drawing.Point(251, 84);
            this.lblSptReminder.Name = "lblSptReminder";
            this.lblSptReminder.Size = new System.Drawing.Size(0, 12);
            this.lblSptReminder.TabIndex = 12;
            // 
            // btnSptExecute
            // 
            this.btnSptExecute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.btnSptExecute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.btnSptExecute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSptExecute.Location = new System.Drawing.Point(181, 131);
            this.btnSptExecute.Name = "btnSptExecute";
            this.btnSptExecute.Size = new System.Drawing.Size(71, 39);
            this.btnSptExecute.TabIndex = 11;
            this.btnSptExecute.Text = "执行";
            this.btnSptExecute.UseVisualStyleBackColor = true;
            this.btnSptExecute.Click += new System.EventHandler(this.btnSptExecute_Click);

            // btnSavePath
            this.btnSavePath.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.btnSavePath.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.btnSavePath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSavePath.Location = new System.Drawing.Point(350, 49);
            this.btnSavePath.Name = "btnSavePath";
            this.btnSavePath.Size = new System.Drawing.Size(34, 21);
            this.btnSavePath.TabIndex = 10;
            this.btnSavePath.Text = "...";
            this.btnSavePath.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnSavePath.UseVisualStyleBackColor = true;
            this.btnSavePath.Click += new System.EventHandler(this.btnSavePath_Click);
            // 
            // tabCombiner
            // 
            this.tabCombiner.Controls.Add(this.ckbUseOriginalName);
            this.tabCombiner.Controls.Add(this.lblCbnReminder);
            this.tabCombiner.Controls.Add(this.btnCbnExecute);
            this.tabCombiner.Controls.Add(this.txtCbnSourcePath);
            this.tabCombiner.Controls.Add(this.prgCbn);
            this.tabCombiner.Controls.Add(this.lblCbnSourcePath);
            this.tabCombiner.Controls.Add(this.lblCbnFinishedName);
            this.tabCombiner.Controls.Add(this.btnCbnSourcePath);
            this.tabCombiner.Controls.Add(this.txtCbnFinishedName);
            this.tabCombiner.Location = new System.Drawing.Point(4, 21);
            this.tabCombiner.Name = "tabCombiner";
            this.tabCombiner.Padding = new System.Windows.Forms.Padding(3);
            this.tabCombiner.Size = new System.Drawing.Size(429, 216);
            this.tabCombiner.TabIndex = 1;
            this.tabCombiner.Text = "合并文件";
            this.tabCombiner.UseVisualStyleBackColor = true;
            //
            // ckbUseOriginalName
            //
            this.ckbUseOriginalName.AutoSize = true;
            this.ckbUseOriginalName.Location = new System.Drawing.Point(259, 52);
            this.ckbUseOriginalName.Name = "ckbUseOriginalName";
            this.ckbUseOriginalName.Size = new System.Drawing.Size(132, 16);
            this.ckbUseOriginalName.TabIndex = 20;
            this.ckbUseOriginalName.Text = "使用分割前的文件名";
            this.ckbUseOriginalName.UseVisualStyleBackColor = true;
            this.ckbUseOriginalName.CheckedChanged += new System.EventHandler(this.ckbUseOriginalName_CheckedChanged);
            //
            // lblCbnReminder
            //
            this.lblCbnReminder.AutoSize = true;
            this.lblCbnReminder.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lblCbnReminder.Location = new System.Drawing.Point(110, 82);
            this.lblCbnReminder.Name = "lblCbnReminder";
            this.lblCbnReminder.Size = new System.Drawing.Size(0, 12);
            this.lblCbnReminder.TabIndex = 19;
            //
            // btnCbnExecute
            // 
            this.btnCbnExecute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.btnCbnExecute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.btnCbnExecute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCbnExecute.Location = new System.Drawing.Point(181, 131);
            this.btnCbnExecute.Name = "btnCbnExecute";
            this.btnCbnExecute.Size = new System.Drawing.Size(71, 39);
            this.btnCbnExecute.TabIndex = 18;
            this.btnCbnExecute.Text = "执行";
            this.btnCbnExecute.UseVisualStyleBackColor = true;
            this.btnCbnExecute.Click += new System.EventHandler(this.btnCbnExecute_Click);
            // 
            // txtCbnSourcePath
            // 
            this.txtCbnSourcePath.Location = new System.Drawing.Point(76, 17);
            this.txtCbnSourcePath.Name = "txtCbnSourcePath";
            this.txtCbnSourcePath.Size = new System.Drawing.Size(268, 21);
            this.txtCbnSourcePath.TabIndex = 14;
            // 
            // prgCbn
            // 
            this.prgCbn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.prgCbn.Location = new System.Drawing.Point(3, 186);
            this.prgCbn.Name = "prgCbn";
            this.prgCbn.Size = new System.Drawing.Size(423, 27);
            this.prgCbn.TabIndex = 17;
            // 
            // lblCbnSourcePath
            // 
            this.lblCbnSourcePath.AutoSize = true;
            this.lblCbnSourcePath.Location = new System.Drawing.Point(5, 20);
            this.lblCbnSourcePath.Name = "lblCbnSourcePath";
            this.lblCbnSourcePath.Size = new System.Drawing.Size(65, 12);
            this.lblCbnSourcePath.TabIndex = 12;
            this.lblCbnSourcePath.Text = "目标路径：";
            // 
            // lblCbnFinishedName
            // 
            this.lblCbnFinishedName.AutoSize = true;
            this.lblCbnFinishedName.Location = new System.Drawing.Point(5, 52);
            this.lblCbnFinishedName.Name = "lblCbnFinishedName";
            this.lblCbnFinishedName.Size = new System.Drawing.Size(101, 12);
            this.lblCbnFinishedName.TabIndex = 13;
            this.lblCbnFinishedName.Text = "合并后的文件名：";
            // 
            // btnCbnSourcePath
            // 
            this.btnCbnSourcePath.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.btnCbnSourcePath.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.btnCbnSourcePath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCbnSourcePath.Location = new System.Drawing.Point(350, 17);
            this.btnCbnSourcePath.Name = "btnCbnSourcePath";
            this.btnCbnSourcePath.Size = new System.Drawing.Size(34, 21);
            this.btnCbnSourcePath.TabIndex = 16;
            this.btnCbnSourcePath.Text = "...";
            this.btnCbnSourcePath.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnCbnSourcePath.UseVisualStyleBackColor = true;
            this.btnCbnSourcePath.Click += new System.EventHandler(this.btnCbnSourcePath_Click);
            // 
            // txtCbnFinishedName
            // 
            this.txtCbnFinishedName.Location = new System.Drawing.Point(112, 49);
            this.txtCbnFinishedName.Name = "txtCbnFinishedName";
            this.txtCbnFinishedName.Size = new System.Drawing.Size(140, 21);
            this.txtCbnFinishedName.TabIndex = 15;
            // 
            // tabAbout
            // 
            this.tabAbout.Controls.Add(this.lblAuthor);
            this.tabAbout.Controls.Add(this.lblVersion);
            this.tabAbout.Controls.Add(this.picFenreRiasBlog);
            this.tabAbout.Location = new System.Drawing.Point(4, 21);
            this.tabAbout.Name = "tabAbout";
            this.tabAbout.Size = new System.Drawing.Size(429, 216);
            this.tabAbout.TabIndex = 2;
            this.tabAbout.Text = "关于";
            this.tabAbout.UseVisualStyleBackColor = true;
            // 
            // lblAuthor
            // 
            this.lblAuthor.AutoSize = true;
            this.lblAuthor.Location = new System.Drawing.Point(99, 135);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Size = new System.Drawing.Size(77, 12);
            this.lblAuthor.TabIndex = 2;
            this.lblAuthor.Text = "作者：Wren Halden";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(99, 114);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(83, 12);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = "版本：1.0.0.0";
            // 
            // picFenreRiasBlog
            // 
            this.picFenreRiasBlog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picFenreRiasBlog.Image = ((System.Drawing.Image)(resources.GetObject("picFenreRiasBlog.Image")));
            this.picFenreRiasBlog.Location = new System.Drawing.Point(101, 48);
            this.picFenreRiasBlog.Name = "picFenreRiasBlog";
            this.picFenreRiasBlog.Size = new System.Drawing.Size(233, 48);
            this.picFenreRiasBlog.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picFenreRiasBlog.TabIndex = 0;
            this.picFenreRiasBlog.TabStop = false;
            this.picFenreRiasBlog.Click += new System.EventHandler(this.picFenreRiasBlog_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "所有文件(*.*)|*.*";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 265);
            this.Controls.Add(this.tabMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "文件分割与合并";
            this.tabMain.ResumeLayout(false);
            this.tabSplitter.ResumeLayout(false);
            this.tabSplitter.PerformLayout();
            this.tabCombiner.ResumeLayout(false);
            this.tabCombiner.PerformLayout();
            this.tabAbout.ResumeLayout(false);
            this.tabAbout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFenreRiasBlog)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblSptSourceFile;
        private System.Windows.Forms.Label lblSptSavePath;
        private System.Windows.Forms.Label lblSplitSize;
        private System.Windows.Forms.Label lblMB;
        private System.Windows.Forms.TextBox txtSptSourceFile;
        private System.Windows.Forms.TextBox txtSptSavePath;
        private System.Windows.Forms.Button btnSptSourceFile;
        private System.Windows.Forms.ComboBox cboSplitSize;
        private System.Windows.Forms.ProgressBar prgSpt;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabSplitter;
        private System.Windows.Forms.TabPage tabCombiner;
        private System.Windows.Forms.TabPage tabAbout;
        private System.Windows.Forms.PictureBox picFenreRiasBlog;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblAuthor;
        private System.Windows.Forms.Button btnSavePath;
        private System.Windows.Forms.Button btnSptExecute;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Button btnCbnExecute;
        private System.Windows.Forms.TextBox txtCbnSourcePath;
        private System.Windows.Forms.ProgressBar prgCbn;
        private System.Windows.Forms.Label lblCbnSourcePath;
        private System.Windows.Forms.Label lblCbnFinishedName;
        private System.Windows.Forms.Button btnCbnSourcePath;
        private System.Windows.Forms.TextBox txtCbnFinishedName;
        private System.Windows.Forms.Label lblSptReminder;
        private System.Windows.Forms.Label lblCbnReminder;
        private System.Windows.Forms.CheckBox ckbUseOriginalName;
    }
}
