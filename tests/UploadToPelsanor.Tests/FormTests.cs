using System;
using System.Windows.Forms;
using RhinoDemo;
using RhinoDemo.LanviRio;
using Xunit;

namespace UploadToPelsanor.Tests
{
    public class FormTests
    {
        /// <summary>
        /// Reading TestServer.Current starts the server and sets the environment variables before
        /// any form calls the API.
        /// </summary>
        private readonly LanviRioServer.Server server = TestServer.Current;

        /// <summary>Shows the form, fills in its fields by name and clicks the button, as a user does.</summary>
        private static DialogResult FillAndClick(Form form, string button, params string[] namesAndValues)
        {
            // namesAndValues holds pairs: each even index is a control name and the next entry is
            // its text. Find with false searches only the form's direct children, and [0] throws
            // if the name is missing.
            form.Shown += (sender, e) =>
            {
                for (int i = 0; i < namesAndValues.Length; i += 2)
                    form.Controls.Find(namesAndValues[i], false)[0].Text = namesAndValues[i + 1];
                ((Button)form.Controls.Find(button, false)[0]).PerformClick();
                // If the click left DialogResult at None, for example because a field was
                // rejected, closing the form ends ShowDialog, which then returns Cancel instead of
                // blocking the test.
                if (form.DialogResult == DialogResult.None)
                    form.Close();
            };
            return form.ShowDialog();
        }

        [Fact]
        public void RegisterButtonRegistersTheUser()
        {
            // The "N" format gives 32 hex digits, so every run registers a username the shared
            // server has not seen.
            var username = Guid.NewGuid().ToString("N");
            using (var form = new RegisterForm())
                Assert.Equal(DialogResult.OK, FillAndClick(form, "_registerButton",
                    "_nameField", "Ann", "_emailField", username + "@example.com", "_usernameField", username, "_passwordField", "secret"));
            Assert.Equal("Ann", server.Users[username]["name"]);
        }

        [Fact]
        public void LoginButtonKeepsAUsableToken()
        {
            var username = Guid.NewGuid().ToString("N");
            new LanviRioApi().RegisterUser(new RegisterRequest { Name = "Ann", Email = username + "@example.com", Username = username, Password = "secret" });
            using (var form = new LoginForm())
            {
                Assert.Equal(DialogResult.OK, FillAndClick(form, "_loginButton", "_usernameField", username, "_passwordField", "secret"));
                // The server maps each issued token to its username, so this proves that the token
                // the form kept is the one the server issued.
                Assert.Equal(username, server.Tokens[form.AuthToken]);
            }
        }
    }
}
