/*
 * Plain structs carry account registration fields and model upload fields, including an open file
 * stream.
 */
using System.IO;

namespace RhinoDemo.LanviRio
{
    struct RegisterRequest
    {
        public string Name;
        public string Email;
        public string Username;
        public string Password;
    }

    struct UploadModelRequest
    {
        public string Title;
        public string Description;
        public string AuthToken;
        public Stream FileStream;
    }
}
