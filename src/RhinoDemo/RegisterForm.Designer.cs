namespace RhinoDemo
{
    partial class RegisterForm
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
            this.nameLabel = new System.Windows.Forms.Label();
            this._nameField = new System.Windows.Forms.TextBox();
            this.emailLabel = new System.Windows.Forms.Label();
            this._emailField = new System.Windows.Forms.TextBox();
            this.usernameLabel = new System.Windows.Forms.Label();
            this._usernameField = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this._passwordField = new System.Windows.Forms.TextBox();
            this._registerButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(12, 12);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "Name";
            // 
            // _nameField
            // 
            this._nameField.Location = new System.Drawing.Point(15, 28);
            this._nameField.Name = "_nameField";
            this._nameField.Size = new System.Drawing.Size(260, 20);
            this._nameField.TabIndex = 1;
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.Location = new System.Drawing.Point(12, 58);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.TabIndex = 2;
            this.emailLabel.Text = "Email";
            // 
            // _emailField
            // 
            this._emailField.Location = new System.Drawing.Point(15, 74);
            this._emailField.Name = "_emailField";
            this._emailField.Size = new System.Drawing.Size(260, 20);
            this._emailField.TabIndex = 3;
            // 
            // usernameLabel
            // 
            this.usernameLabel.AutoSize = true;
            this.usernameLabel.Location = new System.Drawing.Point(12, 104);
            this.usernameLabel.Name = "usernameLabel";
            this.usernameLabel.TabIndex = 4;
            this.usernameLabel.Text = "Username";
            // 
            // _usernameField
            // 
            this._usernameField.Location = new System.Drawing.Point(15, 120);
            this._usernameField.Name = "_usernameField";
            this._usernameField.Size = new System.Drawing.Size(260, 20);
            this._usernameField.TabIndex = 5;
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(12, 150);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.TabIndex = 6;
            this.passwordLabel.Text = "Password";
            // 
            // _passwordField
            // 
            this._passwordField.Location = new System.Drawing.Point(15, 166);
            this._passwordField.Name = "_passwordField";
            this._passwordField.Size = new System.Drawing.Size(260, 20);
            this._passwordField.TabIndex = 7;
            this._passwordField.UseSystemPasswordChar = true;
            // 
            // _registerButton
            // 
            this._registerButton.Location = new System.Drawing.Point(200, 200);
            this._registerButton.Name = "_registerButton";
            this._registerButton.Size = new System.Drawing.Size(75, 23);
            this._registerButton.TabIndex = 8;
            this._registerButton.Text = "Register";
            this._registerButton.UseVisualStyleBackColor = true;
            this._registerButton.Click += new System.EventHandler(this._registerButton_Click);
            // 
            // RegisterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 236);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this._nameField);
            this.Controls.Add(this.emailLabel);
            this.Controls.Add(this._emailField);
            this.Controls.Add(this.usernameLabel);
            this.Controls.Add(this._usernameField);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this._passwordField);
            this.Controls.Add(this._registerButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegisterForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "REGISTER AT LANVIRIO";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox _nameField;
        private System.Windows.Forms.Label emailLabel;
        private System.Windows.Forms.TextBox _emailField;
        private System.Windows.Forms.Label usernameLabel;
        private System.Windows.Forms.TextBox _usernameField;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.TextBox _passwordField;
        private System.Windows.Forms.Button _registerButton;
    }
}
