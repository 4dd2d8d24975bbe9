/*
 * Uploads the file at the given path, with a title and description typed by the user, on a
 * background thread while the dialog stays responsive. One button both starts and cancels. Its
 * handler acts first, then flips _isUploading and sets the fields, caption and progress bar to
 * match. The worker marshals progress and the final success step onto the UI thread with Invoke.
 * On failure it replays the click handler to return the form to its idle state.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using RhinoDemo.LanviRio;

namespace RhinoDemo
{
    public partial class UploadModelForm : Form
    {
        bool _isUploading;
        readonly string _token;
        readonly string _filePath;
        Thread _uploadThread;

        public UploadModelForm(string authToken, string filePath)
        {
            InitializeComponent();
            _token = authToken;
            _filePath = filePath;
        }

        private void _uploadCancelButton_Click(object sender, EventArgs e)
        {
            // Both checks also run when the button is pressed to cancel.
            if (string.IsNullOrWhiteSpace(_titleField.Text))
            {
                MessageBox.Show("Title is required");
                return;
            }
            if (string.IsNullOrWhiteSpace(_descriptionField.Text))
            {
                MessageBox.Show("Description is required");
                return;
            }

            if (!_isUploading)
                StartUploading();
            else if (_uploadThread != null)
            {
                _uploadThread.Abort();
            }

            // If StartUploading throws, this flip never runs and the form stays in Upload mode.
            _isUploading = !_isUploading;
            _titleField.Enabled = !_isUploading;
            _descriptionField.Enabled = !_isUploading;
            _uploadCancelButton.Text = _isUploading ? "Cancel" : "Upload";
            _progressBar.Visible = _isUploading;
        }

        void StartUploading()
        {
            var file = new FileInfo(_filePath);
            // Progress is counted in KiB: a 5,000,000-byte file gives a Maximum of 4882, and each
            // callback sets Value to bytes/1024.
            _progressBar.Maximum = (int)(file.Length/1024);
            _progressBar.Value = 0;

            var req = new UploadModelRequest
            {
                Title = _titleField.Text,
                Description = _descriptionField.Text,
                AuthToken = _token,
                FileStream = file.OpenRead()
            };
            // The stream opened above is closed in the worker's finally block however the upload
            // ends.
            _uploadThread = new Thread(() =>
            {
                try
                {
                    var api = new LanviRioApi();
                    api.UploadModel(req, bytes =>
                    {
                        Invoke(new Action(() =>
                        {
                            _progressBar.Value = (int) (bytes/1024);
                        }));
                    });
                    Invoke(new Action(() =>
                    {
                        MessageBox.Show("Upload complete successfully!");
                        DialogResult = DialogResult.OK;
                        Close();
                    }));
                }
                catch (ThreadAbortException){}
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    // Invoke requires a window handle, so the reset is skipped if the form has
                    // none.
                    if (IsHandleCreated)
                        Invoke(new Action(() =>
                        {
                            // No thread is left to abort, so the click only puts the dialog back to Upload.
                            _uploadThread = null;
                            _uploadCancelButton_Click(this, EventArgs.Empty);
                        }));
                }
                finally
                {
                    req.FileStream.Close();
                }
            });
            _uploadThread.Start();
        }
    }
}
