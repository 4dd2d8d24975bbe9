/*
 * Registration dialog. Name, Email, Username and Password are checked in that order, and the first
 * blank or whitespace-only field stops with "<label> is required". Otherwise the four values go to
 * LanviRioApi.RegisterUser in a RegisterRequest. An exception shows its message and keeps the
 * dialog open, while success closes it with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using RhinoDemo.LanviRio;

namespace RhinoDemo
{
    public partial class RegisterForm : Form
    {
        public RegisterForm()
        {
            InitializeComponent();
        }

        private void _registerButton_Click(object sender, EventArgs e)
        {
            // Only the first empty field is reported: with Email and Password both blank, only
            // "Email is required" appears.
            foreach (var field in new[] { Tuple.Create("Name", _nameField), Tuple.Create("Email", _emailField),
                Tuple.Create("Username", _usernameField), Tuple.Create("Password", _passwordField) })
            {
                if (string.IsNullOrWhiteSpace(field.Item2.Text))
                {
                    MessageBox.Show(field.Item1 + " is required");
                    return;
                }
            }

            try
            {
                new LanviRioApi().RegisterUser(new RegisterRequest
                {
                    Name = _nameField.Text,
                    Email = _emailField.Text,
                    Username = _usernameField.Text,
                    Password = _passwordField.Text
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
