namespace RhinoDemo
{
    partial class LoginForm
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
            this.usernameLabel = new System.Windows.Forms.Label();
            this._usernameField = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this._passwordField = new System.Windows.Forms.TextBox();
            this._registerButton = new System.Windows.Forms.Button();
            this._loginButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // usernameLabel
            // 
            this.usernameLabel.AutoSize = true;
            this.usernameLabel.Location = new System.Drawing.Point(12, 12);
            this.usernameLabel.Name = "usernameLabel";
            this.usernameLabel.TabIndex = 0;
            this.usernameLabel.Text = "Username";
            // 
            // _usernameField
            // 
            this._usernameField.Location = new System.Drawing.Point(15, 28);
            this._usernameField.Name = "_usernameField";
            this._usernameField.Size = new System.Drawing.Size(260, 20);
            this._usernameField.TabIndex = 1;
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(12, 58);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.TabIndex = 2;
            this.passwordLabel.Text = "Password";
            // 
            // _passwordField
            // 
            this._passwordField.Location = new System.Drawing.Point(15, 74);
            this._passwordField.Name = "_passwordField";
            this._passwordField.Size = new System.Drawing.Size(260, 20);
            this._passwordField.TabIndex = 3;
            this._passwordField.UseSystemPasswordChar = true;
            // 
            // _registerButton
            // 
            this._registerButton.Location = new System.Drawing.Point(119, 108);
            this._registerButton.Name = "_registerButton";
            this._registerButton.Size = new System.Drawing.Size(75, 23);
            this._registerButton.TabIndex = 4;
            this._registerButton.Text = "Register";
            this._registerButton.UseVisualStyleBackColor = true;
            this._registerButton.Click += new System.EventHandler(this._registerButton_Click);
            // 
            // _loginButton
            // 
            this._loginButton.Location = new System.Drawing.Point(200, 108);
            this._loginButton.Name = "_loginButton";
            this._loginButton.Size = new System.Drawing.Size(75, 23);
            this._loginButton.TabIndex = 5;
            this._loginButton.Text = "Login";
            this._loginButton.UseVisualStyleBackColor = true;
            this._loginButton.Click += new System.EventHandler(this._loginButton_Click);
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 144);
            this.Controls.Add(this.usernameLabel);
            this.Controls.Add(this._usernameField);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this._passwordField);
            this.Controls.Add(this._registerButton);
            this.Controls.Add(this._loginButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "LOG IN TO LANVIRIO";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label usernameLabel;
        private System.Windows.Forms.TextBox _usernameField;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.TextBox _passwordField;
        private System.Windows.Forms.Button _registerButton;
        private System.Windows.Forms.Button _loginButton;
    }
}
