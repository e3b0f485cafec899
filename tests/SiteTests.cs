using System.Net;
using System.Text.Json;
using System.Text.RegularExpressions;
using Npgsql;
using Xunit;

namespace TheMvcChat.Tests
{
    public class SiteTests
    {
        private static readonly string ConnectionString = Regex.Match(
            File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "../../../../src/Web.config")),
            "provider connection string=&quot;(.*?)&quot;").Groups[1].Value;

        private static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N")[..10];

        private static HttpClient Client() => new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() })
        {
            BaseAddress = new Uri("http://127.0.0.1:8080/")
        };

        private static Task<HttpResponseMessage> Send(HttpClient client, HttpMethod method, string path, params string[] form)
        {
            var fields = form.Select((value, i) => (value, i)).GroupBy(x => x.i / 2)
                .Select(g => new KeyValuePair<string, string>(g.First().value, g.Last().value));
            return client.SendAsync(new HttpRequestMessage(method, path) { Content = new FormUrlEncodedContent(fields) });
        }

        private static object Scalar(string sql, params object[] values)
        {
            using var connection = new NpgsqlConnection(ConnectionString);
            connection.Open();
            using var command = new NpgsqlCommand(sql, connection);
            for (var i = 0; i < values.Length; i++) { command.Parameters.AddWithValue("p" + i, values[i]); }
            return command.ExecuteScalar();
        }

        private static long RoomCount(string room) => (long)Scalar("SELECT count(*) FROM \"ChatRoom\" WHERE \"Name\" = @p0", room);

        private static async Task<HttpClient> Registered(string user, string password = "secret1")
        {
            var client = Client();
            var response = await Send(client, HttpMethod.Post, "Account/Register", "UserName", user, "Email", user + "@example.org", "Password", password);
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            return client;
        }

        private static Task<HttpResponseMessage> LogOn(HttpClient client, string user, string password, string returnUrl = "") =>
            Send(client, HttpMethod.Post, "Account/LogOn" + returnUrl, "UserName", user, "Password", password);

        [Fact]
        public async Task FrontPageShowsTitleRoomsAndUsers()
        {
            string room = Unique("room"), user = Unique("user");
            Scalar("INSERT INTO \"ChatRoom\" VALUES (gen_random_uuid(), @p0, 'from psql')", room);
            Scalar("INSERT INTO \"aspnet_Applications\" VALUES (@p0, @p1, @p1, NULL)", Guid.NewGuid(), Unique("app"));
            Scalar("INSERT INTO \"aspnet_Users\" SELECT \"ApplicationId\", gen_random_uuid(), @p0, @p0, NULL, false, now() "
                + "FROM \"aspnet_Applications\" LIMIT 1", user);

            var page = await Client().GetStringAsync("/");

            Assert.Contains("<title>Front Page</title>", page);
            Assert.Contains("<li>" + room + "</li>", page);
            Assert.Contains("<li>" + user + "</li>", page);
        }

        [Fact]
        public async Task RoomListIsJsonOfRoomNames()
        {
            var room = Unique("room");
            Scalar("INSERT INTO \"ChatRoom\" VALUES (gen_random_uuid(), @p0, 'from psql')", room);

            var names = JsonSerializer.Deserialize<string[]>(await Client().GetStringAsync("Chat/Room"));

            Assert.Contains(room, names);
        }

        [Fact]
        public async Task PutRoomCreatesItOnceWith201()
        {
            var client = Client();
            var room = Unique("room");

            var first = await Send(client, HttpMethod.Put, "Chat/Room", "room", room, "beskrivelse", "talk");
            var second = await Send(client, HttpMethod.Put, "Chat/Room", "room", room, "beskrivelse", "again");

            Assert.Equal(HttpStatusCode.Created, first.StatusCode);
            Assert.Equal(HttpStatusCode.OK, second.StatusCode);
            Assert.Equal(1, RoomCount(room));
            Assert.Equal("talk", Scalar("SELECT \"Beskrivelse\" FROM \"ChatRoom\" WHERE \"Name\" = @p0", room));
        }

        [Fact]
        public async Task CreateChatFormCreatesRoomThroughPut()
        {
            var client = Client();
            var room = Unique("room");

            var page = await client.GetStringAsync("Page/CreateChat");
            var response = await Send(client, HttpMethod.Post, "Chat/Room", "X-HTTP-Method-Override", "PUT", "room", room, "beskrivelse", "talk");

            Assert.Contains("<form action=\"/Chat/Room\" method=\"post\">", page);
            Assert.Contains("name=\"X-HTTP-Method-Override\" type=\"hidden\" value=\"PUT\"", page);
            Assert.Equal(HttpStatusCode.Created, response.StatusCode);
            Assert.Contains("<li>" + room + "</li>", await client.GetStringAsync("Page/CreateChat"));
        }

    }
}
