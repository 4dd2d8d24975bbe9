/*
 * Wraps an HTTP API for registering users, logging in, uploading a 3D model with title and
 * description, and checking for a newer plugin release. Form posts go through DoPost, which builds
 * a fresh WebClient via GetWebClient and turns common WebExceptions into readable messages. Each
 * public method then parses the JSON reply into a dictionary and checks its own success field.
 * UploadModel must first stream the file as multipart data to a separate upload host, then post
 * metadata that names the path returned by that upload.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace RhinoDemo.LanviRio
{
    class LanviRioApi
    {
        /// <summary>
        /// Sent as the Partner-key header on every WebClient request, and as both the token query
        /// parameter and a form field in the raw file upload.
        /// </summary>
        private const String PartnerKey = "YOUR_PARTNER_KEY_HERE";
        /// <summary>
        /// Read on every access, so setting LANVIRIO_URL changes the API host for later calls
        /// without rebuilding.
        /// </summary>
        private static String BaseUrl
        {
            get { return Environment.GetEnvironmentVariable("LANVIRIO_URL") ?? "https://www.lanvirio.com"; }
        }

        /// <summary>
        /// Also read on every access; only UploadModelFile uses this host, which differs from
        /// BaseUrl.
        /// </summary>
        private static String UploadUrl
        {
            get { return Environment.GetEnvironmentVariable("LANVIRIO_UPLOAD_URL") ?? "https://www.lanvirio.net/upload.php"; }
        }
        /// <summary>
        /// Sent as the "source" field on the register, login and upload-metadata posts.
        /// </summary>
        private const String PluginName = "SOLIDWORKS_PLUGIN";

        public LanviRioApi()
        {

            // ServerCertificateValidationCallback is process-wide static state, so each
            // construction replaces any callback set elsewhere; this one accepts a server
            // certificate only when there were no SSL policy errors.
            ServicePointManager.ServerCertificateValidationCallback =
                delegate (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };
        }

        public void RegisterUser(RegisterRequest req)
        {
            var data = DoPost(BaseUrl + "/api/v1/registers", new System.Collections.Specialized.NameValueCollection()
            {
                {"name", req.Name},
                {"email", req.Email},
                {"username", req.Username},
                {"password", req.Password},
                {"source", PluginName}
            });
            Dictionary<String, Object> resDict;
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            try
            {
                resDict = serializer.Deserialize<Dictionary<String, Object>>(data);
            }
            catch
            {
                throw new Exception("Invalid response format from LanviRio");
            }
            // Success comes from the body's Error field, not the HTTP status: any value other than
            // 200 is treated as a failure.
            var errno = (int)resDict["Error"];
            if (errno != 200)
            {
                String errors = null;
                var fieldErrors = resDict["errors"] as Dictionary<String, Object>;
                if (fieldErrors != null)
                    errors = String.Join(", ", fieldErrors.Values.OfType<String>().ToArray());
                if (String.IsNullOrWhiteSpace(errors))
                    errors = "Unknown API error";
                // API-reported failures raise LanviRioException, while malformed or unreachable
                // responses raise a plain Exception, so callers can tell them apart.
                throw new LanviRioException(errors);
            }
        }

        public String Login(String username, String password)
        {
            var data = DoPost(BaseUrl + "/api/v1/logins", new System.Collections.Specialized.NameValueCollection()
            {
                { "username", username },
                { "password", password },
                { "source", PluginName }
            });
            var serializer = new JavaScriptSerializer();
            Dictionary<String, Object> resDict;
            try
            {
                resDict = serializer.Deserialize<Dictionary<String, Object>>(data);
            }
            catch
            {
                throw new Exception("Invalid response format from LanviRio");
            }
            // For {"access_token":"abc"} this returns "abc"; a non-string token value comes back
            // as null through the as cast.
            if (resDict.ContainsKey("access_token"))
                return resDict["access_token"] as String;
            throw new LanviRioException("Invalid credentials");
        }

        /// <summary>
        /// Posts the fields as a URL-encoded form and decodes the reply bytes as UTF-8.
        /// </summary>
        private String DoPost(String url, System.Collections.Specialized.NameValueCollection data)
        {
            try
            {
                using (var web = GetWebClient())
                {
                    var bresp = web.UploadValues(url, data);
                    return Encoding.UTF8.GetString(bresp);
                }
            }
            catch (WebException e)
            {
                // ProtocolError means the server answered with an error status, so the message
                // carries its code, for example "Response code 404: Not Found".
                if (e.Status == WebExceptionStatus.ProtocolError)
                {
                    var resp = e.Response as HttpWebResponse;
                    throw new Exception("Invalid server response. Response code " + (int)resp.StatusCode + ": " + resp.StatusDescription);
                }
                if (e.Status == WebExceptionStatus.ConnectFailure || e.Status == WebExceptionStatus.ConnectionClosed)
                {
                    throw new Exception("Network error occurred during request to LanviRio. Check Internet connection and try again.");
                }
                // Other statuses, such as timeouts, are rethrown unchanged with their original
                // stack.
                throw;
            }
        }

        /// <summary>
        /// Returns a new client on each call; callers own it and dispose it with using.
        /// </summary>
        private WebClient GetWebClient()
        {
            return new WebClient()
            {
                Headers =
                {
                    {"Partner-key", PartnerKey}
                }
            };
        }

        public void UploadModel(UploadModelRequest req, Action<Int64> onProgress)
        {
            // The upload's response body is passed on unparsed as the threedfiles value, so the
            // file must be uploaded before the metadata post.
            var uploadedPath = UploadModelFile(req, onProgress);
            var data = DoPost(BaseUrl + "/api/v1/uploads", new System.Collections.Specialized.NameValueCollection()
            {
                { "title", req.Title },
                { "description", req.Description },
                { "threedfiles", uploadedPath },
                { "source", PluginName },
                { "access_token", req.AuthToken },
            });
            var serializer = new JavaScriptSerializer();
            Dictionary<String, Object> resDict;
            try
            {
                resDict = serializer.Deserialize<Dictionary<String, Object>>(data);
            }
            catch
            {
                throw new Exception("Invalid response format from LanviRio");
            }
            // Passes when Result contains "success" in any letter case, such as "Success";
            // anything else throws with the raw reply included.
            if (!resDict.ContainsKey("Result") || !resDict["Result"].ToString().ToLower().Contains("success"))
                throw new Exception("Error upload model: " + data);
        }

        private static String UploadModelFile(UploadModelRequest req, Action<Int64> onProgress)
        {
            var request = (HttpWebRequest)WebRequest.Create(UploadUrl + "?path=object-files&token=" + PartnerKey);
            request.Method = "POST";
            request.Headers.Add("Origin", "null");
            // Multipart parts are separated by "--" plus this value; the hex ticks make it vary
            // between uploads.
            var boundary = "------------------------" + DateTime.Now.Ticks.ToString("x");

            request.ContentType = "multipart/form-data; boundary=" + boundary;

            var requestStream = request.GetRequestStream();

            // Disposing the writer also closes requestStream, which completes the request body, so
            // the closing boundary has to be written inside this block, before GetResponse.
            using (var writer = new StreamWriter(requestStream))
            {
                writer.Write("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}\r\n",
                    boundary, "token", PartnerKey);
                writer.Write("--{0}\r\nContent-Disposition: form-data; name=\"fileToUpload\"; filename=\"{1}\"\r\nContent-Type: application/octet-stream\r\n\r\n",
                    boundary, "model.stl");
                // The part headers sit in the writer's buffer, and the file bytes go straight to
                // requestStream, so this flush keeps the headers ahead of the file data.
                writer.Flush();

                var buffer = new byte[10 * 1024];
                long bytesRead = 0;
                int len;
                do
                {
                    len = req.FileStream.Read(buffer, 0, buffer.Length);
                    requestStream.Write(buffer, 0, len);
                    requestStream.Flush();
                    bytesRead += len;

                    // Reports a running total rather than a delta: reads of 10240 and then 3000
                    // bytes give calls with 10240 and then 13240.
                    onProgress(bytesRead);
                } while (len == buffer.Length);

                writer.Write("\r\n--" + boundary + "--\r\n");
            }

            var response = request.GetResponse();
            using (var s = response.GetResponseStream())
            using (var sr = new StreamReader(s))
            {
                return sr.ReadToEnd();
            }
        }


        /// <summary>
        /// pluginName becomes a path segment in the URL of the latest-version text file.
        /// </summary>
        public void CheckForUpdates(String pluginName)
        {
            try
            {
                using (var client = GetWebClient())
                {
                    var onlineVersion = client.DownloadString(BaseUrl + "/plugins/" + pluginName + "/latest.txt").Trim();
                    var currentVersion = "1.0.1";
                    // A plain string comparison, so any difference between the two versions,
                    // including an older online one, triggers the prompt.
                    if (currentVersion != onlineVersion)
                    {
                        var res = MessageBox.Show("New version of LanviRio Plugin is available. Download it now?", "LanviRio Plugin", MessageBoxButtons.YesNo);
                        if (res == DialogResult.Yes)
                        {
                            // Passes the installer URL to Process.Start, leaving the download to
                            // the system's handler for the link.
                            Process.Start(BaseUrl + "/plugins/solidworks/pelsanor.msi");
                        }
                    }
                }
            }
            catch
            {
                // ignore any error during the update check
            }
        }
    }

    /// <summary>
    /// Marks errors that the API reported, as opposed to transport or parsing failures.
    /// </summary>
    class LanviRioException : Exception
    {
        public LanviRioException(String message)
            : base(message)
        {
        }
    }
}
