using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RhinoDemo.LanviRio;
using Xunit;

namespace UploadToPelsanor.Tests
{
    public class LanviRioApiTests
    {
        private readonly LanviRioServer.Server server = TestServer.Current;
        private readonly LanviRioApi api = new LanviRioApi();

        private RegisterRequest NewUser()
        {
            var name = Guid.NewGuid().ToString("N");
            return new RegisterRequest { Name = "Ann", Email = name + "@example.com", Username = name, Password = "secret" };
        }

        [Fact]
        public void RegistersLogsInAndUploadsWithCumulativeProgress()
        {
            var user = NewUser();
            api.RegisterUser(user);
            var token = api.Login(user.Username, user.Password);
            Assert.False(string.IsNullOrEmpty(token));

            // 3 × 10240 + 500 gives 31220 bytes. The expected progress list reports cumulative
            // byte counts, once after each 10240-byte block and once after the final 500 bytes:
            // 10240, 20480, 30720, 31220. Seed 1 makes the content the same on every run.
            var bytes = new byte[3 * 10240 + 500];
            new Random(1).NextBytes(bytes);
            var progress = new List<long>();
            api.UploadModel(new UploadModelRequest { Title = "Bracket", Description = "A bracket", AuthToken = token, FileStream = new MemoryStream(bytes) },
                progress.Add);

            Assert.Equal(new long[] { 10240, 20480, 30720, 31220 }, progress);
            // The stored model's "threedfiles" value names the file the server kept, and its bytes
            // must match the upload exactly.
            var model = server.Models.Single(m => m["title"] == "Bracket" && m["user"] == user.Username);
            Assert.Equal(bytes, server.Files[model["threedfiles"]]);
        }

        [Fact]
        public void RegisteringATakenUsernameFails()
        {
            var user = NewUser();
            api.RegisterUser(user);
            // Only the email changes, so the failure can come only from the username.
            user.Email = "other-" + user.Email;
            var e = Assert.Throws<LanviRioException>(() => api.RegisterUser(user));
            Assert.Contains("taken", e.Message);
        }

        [Fact]
        public void LoggingInWithAWrongPasswordFails()
        {
            var user = NewUser();
            api.RegisterUser(user);
            var e = Assert.Throws<LanviRioException>(() => api.Login(user.Username, "wrong"));
            Assert.Equal("Invalid credentials", e.Message);
        }

        [Fact]
        public void UploadingWithATokenNeverIssuedFails()
        {
            // Assert.Throws requires the exact type, so the upload failure must be a plain
            // Exception and not a LanviRioException.
            var e = Assert.Throws<Exception>(() => api.UploadModel(
                new UploadModelRequest { Title = "T", Description = "D", AuthToken = "never-issued", FileStream = new MemoryStream(new byte[100]) },
                bytes => { }));
            Assert.StartsWith("Error upload model: ", e.Message);
        }
    }
}
