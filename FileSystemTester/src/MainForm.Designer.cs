namespace FileSystemTester {
    partial class MainForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.label1 = new System.Windows.Forms.Label();
            this.cbxDriveSelection = new System.Windows.Forms.ComboBox();
            this.btnBuildFileList = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnDotNetBrowse = new System.Windows.Forms.Button();
            this.btnDotNetLoad = new System.Windows.Forms.Button();
            this.btnDotNetSave = new System.Windows.Forms.Button();
            this.tbDotNetFileName = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnArchiveBrowse = new System.Windows.Forms.Button();
            this.btnArchiveLoad = new System.Windows.Forms.Button();
            this.btnArchiveSave = new System.Windows.Forms.Button();
            this.tbArchiveFileName = new System.Windows.Forms.TextBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnXmlBrowse = new System.Windows.Forms.Button();
            this.btnXmlLoad = new System.Windows.Forms.Button();
            this.btnXmlSave = new System.Windows.Forms.Button();
            this.tbXmlFileName = new System.Windows.Forms.TextBox();
            this.btnGetCount = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Drive:";
            // 
            // cbxDriveSelection
            // 
            this.cbxDriveSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDriveSelection.FormattingEnabled = true;
            this.cbxDriveSelection.Location = new System.Drawing.Point(98, 70);
            this.cbxDriveSelection.Name = "cbxDriveSelection";
            this.cbxDriveSelection.Size = new System.Drawing.Size(105, 21);
            this.cbxDriveSelection.TabIndex = 1;
            // 
            // btnBuildFileList
            // 
            this.btnBuildFileList.Location = new System.Drawing.Point(211, 70);
            this.btnBuildFileList.Name = "btnBuildFileList";
            this.btnBuildFileList.Size = new System.Drawing.Size(77, 23);
            this.btnBuildFileList.TabIndex = 2;
            this.btnBuildFileList.Text = "Build File List";
            this.btnBuildFileList.UseVisualStyleBackColor = true;
            this.btnBuildFileList.Click += new System.EventHandler(this.btnBuildFileList_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnDotNetBrowse);
            this.groupBox2.Controls.Add(this.btnDotNetLoad);
            this.groupBox2.Controls.Add(this.btnDotNetSave);
            this.groupBox2.Controls.Add(this.tbDotNetFileName);
            this.groupBox2.Location = new System.Drawing.Point(15, 106);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(373, 96);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Standard .NET Serialization";
            // 
            // btnDotNetBrowse
            // 
            this.btnDotNetBrowse.Location = new System.Drawing.Point(292, 54);
            this.btnDotNetBrowse.Name = "btnDotNetBrowse";
            this.btnDotNetBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnDotNetBrowse.TabIndex = 3;
            this.btnDotNetBrowse.Text = "Browse...";
            this.btnDotNetBrowse.UseVisualStyleBackColor = true;
            // 
            // btnDotNetLoad
            // 
            this.btnDotNetLoad.Location = new System.Drawing.Point(97, 54);
            this.btnDotNetLoad.Name = "btnDotNetLoad";
            this.btnDotNetLoad.Size = new System.Drawing.Size(75, 23);
            this.btnDotNetLoad.TabIndex = 2;
            this.btnDotNetLoad.Text = "Load";
            this.btnDotNetLoad.UseVisualStyleBackColor = true;
            this.btnDotNetLoad.Click += new System.EventHandler(this.btnDotNetLoad_Click);
            // 
            // btnDotNetSave
            // 
            this.btnDotNetSave.Location = new System.Drawing.Point(16, 54);
            this.btnDotNetSave.Name = "btnDotNetSave";
            this.btnDotNetSave.Size = new System.Drawing.Size(75, 23);
            this.btnDotNetSave.TabIndex = 1;
            this.btnDotNetSave.Text = "Save";
            this.btnDotNetSave.UseVisualStyleBackColor = true;
            this.btnDotNetSave.Click += new System.EventHandler(this.btnDotNetSave_Click);
            // 
            // tbDotNetFileName
            // 
            this.tbDotNetFileName.Location = new System.Drawing.Point(15, 28);
            this.tbDotNetFileName.Name = "tbDotNetFileName";
            this.tbDotNetFileName.Size = new System.Drawing.Size(352, 20);
            this.tbDotNetFileName.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnArchiveBrowse);
            this.groupBox1.Controls.Add(this.btnArchiveLoad);
            this.groupBox1.Controls.Add(this.btnArchiveSave);
            this.groupBox1.Controls.Add(this.tbArchiveFileName);
            this.groupBox1.Location = new System.Drawing.Point(15, 331);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(373, 82);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "MFC Style Archive Serialization";
            // 
            // btnArchiveBrowse
            // 
            this.btnArchiveBrowse.Location = new System.Drawing.Point(292, 45);
            this.btnArchiveBrowse.Name = "btnArchiveBrowse";
            this.btnArchiveBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnArchiveBrowse.TabIndex = 3;
            this.btnArchiveBrowse.Text = "Browse...";
            this.btnArchiveBrowse.UseVisualStyleBackColor = true;
            // 
            // btnArchiveLoad
            // 
            this.btnArchiveLoad.Location = new System.Drawing.Point(97, 45);
            this.btnArchiveLoad.Name = "btnArchiveLoad";
            this.btnArchiveLoad.Size = new System.Drawing.Size(75, 23);
            this.btnArchiveLoad.TabIndex = 2;
            this.btnArchiveLoad.Text = "Load";
            this.btnArchiveLoad.UseVisualStyleBackColor = true;
            this.btnArchiveLoad.Click += new System.EventHandler(this.btnArchiveLoad_Click);
            // 
            // btnArchiveSave
            // 
            this.btnArchiveSave.Location = new System.Drawing.Point(16, 45);
            this.btnArchiveSave.Name = "btnArchiveSave";
            this.btnArchiveSave.Size = new System.Drawing.Size(75, 23);
            this.btnArchiveSave.TabIndex = 1;
            this.btnArchiveSave.Text = "Save";
            this.btnArchiveSave.UseVisualStyleBackColor = true;
            this.btnArchiveSave.Click += new System.EventHandler(this.btnArchiveSave_Click);
            // 
            // tbArchiveFileName
            // 
            this.tbArchiveFileName.Location = new System.Drawing.Point(16, 19);
            this.tbArchiveFileName.Name = "tbArchiveFileName";
            this.tbArchiveFileName.Size = new System.Drawing.Size(352, 20);
            this.tbArchiveFileName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(370, 56);
            this.label2.TabIndex = 6;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnXmlBrowse);
            this.groupBox3.Controls.Add(this.btnXmlLoad);
            this.groupBox3.Controls.Add(this.btnXmlSave);
            this.groupBox3.Controls.Add(this.tbXmlFileName);
            this.groupBox3.Location = new System.Drawing.Point(15, 218);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(373, 96);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = ".NET XML Serialization";
            // 
            // btnXmlBrowse
            // 
            this.btnXmlBrowse.Location = new System.Drawing.Point(292, 54);
            this.btnXmlBrowse.Name = "btnXmlBrowse";
            this.btnXmlBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnXmlBrowse.TabIndex = 3;
            this.btnXmlBrowse.Text = "Browse...";
            this.btnXmlBrowse.UseVisualStyleBackColor = true;
            // 
            // btnXmlLoad
            // 
            this.btnXmlLoad.Location = new System.Drawing.Point(97, 54);
            this.btnXmlLoad.Name = "btnXmlLoad";
            this.btnXmlLoad.Size = new System.Drawing.Size(75, 23);
            this.btnXmlLoad.TabIndex = 2;
            this.btnXmlLoad.Text = "Load";
            this.btnXmlLoad.UseVisualStyleBackColor = true;
            this.btnXmlLoad.Click += new System.EventHandler(this.btnXmlLoad_Click);
            // 
            // btnXmlSave
            // 
            this.btnXmlSave.Location = new System.Drawing.Point(16, 54);
            this.btnXmlSave.Name = "btnXmlSave";
            this.btnXmlSave.Size = new System.Drawing.Size(75, 23);
            this.btnXmlSave.TabIndex = 1;
            this.btnXmlSave.Text = "Save";
            this.btnXmlSave.UseVisualStyleBackColor = true;
            this.btnXmlSave.Click += new System.EventHandler(this.btnXmlSave_Click);
            // 
            // tbXmlFileName
            // 
            this.tbXmlFileName.Location = new System.Drawing.Point(15, 28);
            this.tbXmlFileName.Name = "tbXmlFileName";
            this.tbXmlFileName.Size = new System.Drawing.Size(352, 20);
            this.tbXmlFileName.TabIndex = 0;
            // 
            // btnGetCount
            // 
            this.btnGetCount.Location = new System.Drawing.Point(294, 70);
            this.btnGetCount.Name = "btnGetCount";
            this.btnGetCount.Size = new System.Drawing.Size(75, 23);
            this.btnGetCount.TabIndex = 4;
            this.btnGetCount.Text = "Get Count";
            this.btnGetCount.UseVisualStyleBackColor = true;
            this.btnGetCount.Click += new System.EventHandler(this.btnGetCount_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 424);
            this.Controls.Add(this.btnGetCount);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnBuildFileList);
            this.Controls.Add(this.cbxDriveSelection);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Text = "MFC Style Archive Test Program";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxDriveSelection;
        private System.Windows.Forms.Button btnBuildFileList;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnDotNetLoad;
        private System.Windows.Forms.Button btnDotNetSave;
        private System.Windows.Forms.TextBox tbDotNetFileName;
        private System.Windows.Forms.Button btnArchiveLoad;
        private System.Windows.Forms.Button btnArchiveSave;
        private System.Windows.Forms.TextBox tbArchiveFileName;
        private System.Windows.Forms.Button btnDotNetBrowse;
        private System.Windows.Forms.Button btnArchiveBrowse;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnXmlBrowse;
        private System.Windows.Forms.Button btnXmlLoad;
        private System.Windows.Forms.Button btnXmlSave;
        private System.Windows.Forms.TextBox tbXmlFileName;
        private System.Windows.Forms.Button btnGetCount;

    }
}
