/*
 * Login dialog. A blank or whitespace-only username or password is refused with a message box;
 * otherwise LanviRioApi.Login is called and what it returns is kept in AuthToken. Any exception
 * shows its message and keeps the dialog open for another try, while success closes it with
 * DialogResult.OK. The Register button opens RegisterForm modally over this dialog.
 */
using System;
using System.Windows.Forms;
using RhinoDemo.LanviRio;

namespace RhinoDemo
{
    public partial class LoginForm : Form
    {
        public LoginForm()
        {
            InitializeComponent();
        }

        /// <summary>The access token, once Login has succeeded.</summary>
        public string AuthToken { get; private set; }

        private void _loginButton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(_usernameField.Text))
            {
                MessageBox.Show("Username is required");
                return;
            }
            if (string.IsNullOrWhiteSpace(_passwordField.Text))
            {
                MessageBox.Show("Password is required");
                return;
            }

            try
            {
                AuthToken = new LanviRioApi().Login(_usernameField.Text, _passwordField.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // This is reached only after Login returned without throwing, so a caller that sees OK
            // finds AuthToken already set.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void _registerButton_Click(object sender, EventArgs e)
        {
            using (var form = new RegisterForm())
                form.ShowDialog(this);
        }
    }
}
