namespace FolderIconizer
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.txtFolderPath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtIconPath = new System.Windows.Forms.TextBox();
            this.cbxNextFolderAutomically = new System.Windows.Forms.CheckBox();
            this.btnNextFolder = new System.Windows.Forms.Button();
            this.pbxIconPreview = new System.Windows.Forms.PictureBox();
            this.btnChangeIcon = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIconPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // txtFolderPath
            // 
            this.txtFolderPath.Location = new System.Drawing.Point(62, 14);
            this.txtFolderPath.Name = "txtFolderPath";
            this.txtFolderPath.Size = new System.Drawing.Size(211, 20);
            this.txtFolderPath.TabIndex = 1;
            this.txtFolderPath.Text = "Drag and drop folder here";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Folder";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Icon";
            // 
            // txtIconPath
            // 
            this.txtIconPath.Location = new System.Drawing.Point(62, 69);
            this.txtIconPath.Name = "txtIconPath";
            this.txtIconPath.Size = new System.Drawing.Size(211, 20);
            this.txtIconPath.TabIndex = 3;
            this.txtIconPath.Text = "Drag and drop icon here";
            // 
            // cbxNextFolderAutomically
            // 
            this.cbxNextFolderAutomically.AutoSize = true;
            this.cbxNextFolderAutomically.Location = new System.Drawing.Point(62, 40);
            this.cbxNextFolderAutomically.Name = "cbxNextFolderAutomically";
            this.cbxNextFolderAutomically.Size = new System.Drawing.Size(188, 17);
            this.cbxNextFolderAutomically.TabIndex = 7;
            this.cbxNextFolderAutomically.Text = "Move to next folder after changing";
            this.cbxNextFolderAutomically.UseVisualStyleBackColor = true;
            // 
            // btnNextFolder
            // 
            this.btnNextFolder.Image = global::FolderIconizer.Properties.Resources._1308384298_Next;
            this.btnNextFolder.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnNextFolder.Location = new System.Drawing.Point(160, 124);
            this.btnNextFolder.Name = "btnNextFolder";
            this.btnNextFolder.Size = new System.Drawing.Size(113, 23);
            this.btnNextFolder.TabIndex = 6;
            this.btnNextFolder.Text = "Next Folder";
            this.btnNextFolder.UseVisualStyleBackColor = true;
            this.btnNextFolder.Click += new System.EventHandler(this.btnNextFolder_Click);
            // 
            // pbxIconPreview
            // 
            this.pbxIconPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxIconPreview.Location = new System.Drawing.Point(62, 99);
            this.pbxIconPreview.Name = "pbxIconPreview";
            this.pbxIconPreview.Size = new System.Drawing.Size(48, 48);
            this.pbxIconPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxIconPreview.TabIndex = 5;
            this.pbxIconPreview.TabStop = false;
            // 
            // btnChangeIcon
            // 
            this.btnChangeIcon.Image = global::FolderIconizer.Properties.Resources._1308384249_gtk_refresh;
            this.btnChangeIcon.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnChangeIcon.Location = new System.Drawing.Point(160, 95);
            this.btnChangeIcon.Name = "btnChangeIcon";
            this.btnChangeIcon.Size = new System.Drawing.Size(113, 23);
            this.btnChangeIcon.TabIndex = 0;
            this.btnChangeIcon.Text = "Change Icon";
            this.btnChangeIcon.UseVisualStyleBackColor = true;
            this.btnChangeIcon.Click += new System.EventHandler(this.btnChangeIcon_Click);
            // 
            // FormMain
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 160);
            this.Controls.Add(this.cbxNextFolderAutomically);
            this.Controls.Add(this.btnNextFolder);
            this.Controls.Add(this.pbxIconPreview);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtIconPath);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtFolderPath);
            this.Controls.Add(this.btnChangeIcon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Folder Iconizer";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormMain_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FormMain_DragEnter);
            ((System.ComponentModel.ISupportInitialize)(this.pbxIconPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnChangeIcon;
        private System.Windows.Forms.TextBox txtFolderPath;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtIconPath;
        private System.Windows.Forms.PictureBox pbxIconPreview;
        private System.Windows.Forms.Button btnNextFolder;
        private System.Windows.Forms.CheckBox cbxNextFolderAutomically;


    }
}
