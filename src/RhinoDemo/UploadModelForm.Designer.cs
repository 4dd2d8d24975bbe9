namespace RhinoDemo
{
    partial class UploadModelForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadModelForm));
            this.label1 = new System.Windows.Forms.Label();
            this._titleField = new System.Windows.Forms.TextBox();
            this._descriptionField = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._uploadCancelButton = new System.Windows.Forms.Button();
            this._progressBar = new System.Windows.Forms.ProgressBar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Title";
            // 
            // _titleField
            // 
            this._titleField.Location = new System.Drawing.Point(15, 84);
            this._titleField.Name = "_titleField";
            this._titleField.Size = new System.Drawing.Size(461, 20);
            this._titleField.TabIndex = 1;
            // 
            // _descriptionField
            // 
            this._descriptionField.Location = new System.Drawing.Point(15, 130);
            this._descriptionField.Multiline = true;
            this._descriptionField.Name = "_descriptionField";
            this._descriptionField.Size = new System.Drawing.Size(461, 105);
            this._descriptionField.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 114);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Description";
            // 
            // _uploadCancelButton
            // 
            this._uploadCancelButton.Location = new System.Drawing.Point(400, 242);
            this._uploadCancelButton.Name = "_uploadCancelButton";
            this._uploadCancelButton.Size = new System.Drawing.Size(75, 23);
            this._uploadCancelButton.TabIndex = 4;
            this._uploadCancelButton.Text = "Upload";
            this._uploadCancelButton.UseVisualStyleBackColor = true;
            this._uploadCancelButton.Click += new System.EventHandler(this._uploadCancelButton_Click);
            // 
            // _progressBar
            // 
            this._progressBar.Location = new System.Drawing.Point(15, 245);
            this._progressBar.Name = "_progressBar";
            this._progressBar.Size = new System.Drawing.Size(366, 20);
            this._progressBar.Step = 1;
            this._progressBar.TabIndex = 5;
            this._progressBar.Value = 30;
            this._progressBar.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(15, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(201, 42);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // UploadModelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(489, 282);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this._progressBar);
            this.Controls.Add(this._uploadCancelButton);
            this.Controls.Add(this._descriptionField);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._titleField);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UploadModelForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "UPLOAD TO LANVIRIO";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _titleField;
        private System.Windows.Forms.TextBox _descriptionField;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button _uploadCancelButton;
        private System.Windows.Forms.ProgressBar _progressBar;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
