// Stand-in for the LanviRio service (the real one cannot be reached here): an HttpListener on
// 127.0.0.1 that keeps users, access tokens, uploaded files and model records in memory. Every
// outcome is in the body with HTTP 200, as the client reads it; other paths get 404.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;

namespace LanviRioServer
{
    public class Server
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private readonly HttpListener listener = new HttpListener();
        private readonly string latestVersion;
        private readonly JavaScriptSerializer json = new JavaScriptSerializer();

        public readonly Dictionary<string, NameValueCollection> Users = new Dictionary<string, NameValueCollection>();
        /// <summary>The user of each access token issued.</summary>
        public readonly Dictionary<string, string> Tokens = new Dictionary<string, string>();
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public readonly List<NameValueCollection> Models = new List<NameValueCollection>();

        public Server(int port, string latestVersion)
        {
            this.latestVersion = latestVersion;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (true)
                    Handle(listener.GetContext());
            }) { IsBackground = true }.Start();
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath;
            string body, said;
            context.Response.StatusCode = 200;
            try
            {
                if (request.HttpMethod == "POST" && path == "/api/v1/registers")
                    body = Register(Form(request), out said);
                else if (request.HttpMethod == "POST" && path == "/api/v1/logins")
                    body = Login(Form(request), out said);
                else if (request.HttpMethod == "POST" && path == "/upload.php")
                    body = KeepFile(request, out said);
                else if (request.HttpMethod == "POST" && path == "/api/v1/uploads")
                    body = RecordModel(Form(request), out said);
                else if (request.HttpMethod == "GET" && path.StartsWith("/plugins/") && path.EndsWith("/latest.txt"))
                    said = "latest version " + (body = latestVersion);
                else
                {
                    context.Response.StatusCode = 404;
                    said = "not found";
                    body = "Not found";
                }
            }
            catch (Exception e)
            {
                context.Response.StatusCode = 400;
                said = "bad request: " + e.Message;
                body = "Bad request";
            }
            Console.WriteLine("{0} {1}: {2}", request.HttpMethod, path, said);
            var bytes = Encoding.UTF8.GetBytes(body);
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static NameValueCollection Form(HttpListenerRequest request)
        {
            using (var reader = new StreamReader(request.InputStream))
                return HttpUtility.ParseQueryString(reader.ReadToEnd());
        }

        private string Register(NameValueCollection form, out string said)
        {
            var errors = new Dictionary<string, object>();
            foreach (var field in new[] { "name", "email", "username", "password", "source" })
                if (string.IsNullOrEmpty(form[field]))
                    errors[field] = "required";
            if (!errors.ContainsKey("username") && Users.ContainsKey(form["username"]))
                errors["username"] = "taken";
            if (!errors.ContainsKey("email") && Users.Values.Any(user => user["email"] == form["email"]))
                errors["email"] = "taken";
            if (errors.Count > 0)
            {
                said = "refused: " + string.Join(", ", errors.Select(error => error.Key + " " + error.Value));
                return json.Serialize(new { Error = 422, errors });
            }
            Users[form["username"]] = form;
            said = "registered " + form["username"];
            return json.Serialize(new { Error = 200 });
        }

        private string Login(NameValueCollection form, out string said)
        {
            NameValueCollection user;
            if (form["username"] == null || !Users.TryGetValue(form["username"], out user) || user["password"] != form["password"])
            {
                said = "refused login for " + form["username"];
                return json.Serialize(new { error = "invalid username or password" });
            }
            var token = Guid.NewGuid().ToString("N");
            Tokens[token] = form["username"];
            said = "logged in " + form["username"];
            return json.Serialize(new { access_token = token });
        }

        /// <summary>Keeps the multipart part fileToUpload under a new name and answers that name.</summary>
        private string KeepFile(HttpListenerRequest request, out string said)
        {
            string body;
            using (var reader = new StreamReader(request.InputStream, Latin1))
                body = reader.ReadToEnd();
            var boundary = "\r\n--" + request.ContentType.Split(new[] { "boundary=" }, StringSplitOptions.None)[1];
            var part = body.IndexOf("name=\"fileToUpload\"", StringComparison.Ordinal);
            if (part < 0)
                throw new InvalidDataException("no part fileToUpload");
            var start = body.IndexOf("\r\n\r\n", part, StringComparison.Ordinal) + 4;
            var end = body.IndexOf(boundary, start, StringComparison.Ordinal);
            var name = Guid.NewGuid().ToString("N") + ".stl";
            Files[name] = Latin1.GetBytes(body.Substring(start, end - start));
            said = "kept " + Files[name].Length + " bytes as " + name;
            return name;
        }

        private string RecordModel(NameValueCollection form, out string said)
        {
            string user, result;
            if (form["access_token"] == null || !Tokens.TryGetValue(form["access_token"], out user))
                result = "Error: invalid access token";
            else if (form["threedfiles"] == null || !Files.ContainsKey(form["threedfiles"]))
                result = "Error: unknown file " + form["threedfiles"];
            else
            {
                form["user"] = user;
                Models.Add(form);
                result = "Success";
            }
            said = "model \"" + form["title"] + "\": " + result;
            return json.Serialize(new { Result = result });
        }
    }
}
