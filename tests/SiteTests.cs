using System.Net;
using System.Text.Json;
using System.Text.RegularExpressions;
using Npgsql;
using Xunit;

namespace TheMvcChat.Tests
{
    public class SiteTests
    {
        /// <summary>
        /// Web.config holds an Entity Framework connection string whose provider part sits between
        /// XML-escaped quotes (&amp;quot;); the lazy group stops at the first closing &amp;quot;.
        /// The path climbs four folders from the test output to reach src.
        /// </summary>
        private static readonly string ConnectionString = Regex.Match(
            File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "../../../../src/Web.config")),
            "provider connection string=&quot;(.*?)&quot;").Groups[1].Value;

        /// <summary>
        /// Appends the first 10 hex digits of a new GUID in N format (no hyphens), so "room" gives
        /// a 14-character name.
        /// </summary>
        private static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N")[..10];

        /// <summary>
        /// Redirects are not followed, so tests can assert the 302 status and Location header. The
        /// cookie container keeps the forms auth cookie across calls on the same client.
        /// </summary>
        private static HttpClient Client() => new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() })
        {
            BaseAddress = new Uri("http://127.0.0.1:8080/")
        };

        private static Task<HttpResponseMessage> Send(HttpClient client, HttpMethod method, string path, params string[] form)
        {
            // Arguments alternate name and value: indexes 0 and 1 form pair 0, indexes 2 and 3
            // form pair 1, so ("room", "r", "message", "hi") sends room=r&message=hi. With an odd
            // count, the last single item becomes both name and value.
            var fields = form.Select((value, i) => (value, i)).GroupBy(x => x.i / 2)
                .Select(g => new KeyValuePair<string, string>(g.First().value, g.Last().value));
            return client.SendAsync(new HttpRequestMessage(method, path) { Content = new FormUrlEncodedContent(fields) });
        }

        /// <summary>
        /// Opens a new connection per call and returns the first column of the first row. It gives
        /// null for statements that return no rows, such as the INSERTs here.
        /// </summary>
        private static object Scalar(string sql, params object[] values)
        {
            using var connection = new NpgsqlConnection(ConnectionString);
            connection.Open();
            using var command = new NpgsqlCommand(sql, connection);
            for (var i = 0; i < values.Length; i++) { command.Parameters.AddWithValue("p" + i, values[i]); }
            return command.ExecuteScalar();
        }

        /// <summary>
        /// PostgreSQL's count(*) is bigint, which Npgsql returns as long, hence the cast.
        /// </summary>
        private static long RoomCount(string room) => (long)Scalar("SELECT count(*) FROM \"ChatRoom\" WHERE \"Name\" = @p0", room);

        /// <summary>
        /// A successful register answers 302 and signs the client in, so the returned client
        /// carries the auth cookie.
        /// </summary>
        private static async Task<HttpClient> Registered(string user, string password = "secret1")
        {
            var client = Client();
            var response = await Send(client, HttpMethod.Post, "Account/Register", "UserName", user, "Email", user + "@example.org", "Password", password);
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            return client;
        }

        /// <summary>
        /// returnUrl is a ready-made query string appended to the path, such as
        /// "?ReturnUrl=%2FPage%2FCreateChat".
        /// </summary>
        private static Task<HttpResponseMessage> LogOn(HttpClient client, string user, string password, string returnUrl = "") =>
            Send(client, HttpMethod.Post, "Account/LogOn" + returnUrl, "UserName", user, "Password", password);

        [Fact]
        public async Task FrontPageShowsTitleRoomsAndUsers()
        {
            string room = Unique("room"), user = Unique("user");
            // Positional VALUES follow each table's column order, so reordering those columns
            // breaks these inserts.
            Scalar("INSERT INTO \"ChatRoom\" VALUES (gen_random_uuid(), @p0, 'from psql')", room);
            var application = Guid.NewGuid();
            Scalar("INSERT INTO \"aspnet_Applications\" VALUES (@p0, @p1, @p1, NULL)", application, Unique("app"));
            Scalar("INSERT INTO \"aspnet_Users\" VALUES (@p0, gen_random_uuid(), @p1, @p1, NULL, false, now())", application, user);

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

            // The second PUT for the same name must answer 200, not 201, and keep the first
            // description, as the last two asserts check.
            var first = await Send(client, HttpMethod.Put, "Chat/Room", "room", room, "beskrivelse", "talk");
            var second = await Send(client, HttpMethod.Put, "Chat/Room", "room", room, "beskrivelse", "again");

            Assert.Equal(HttpStatusCode.Created, first.StatusCode);
            Assert.Equal(HttpStatusCode.OK, second.StatusCode);
            Assert.Equal(1, RoomCount(room));
            Assert.Equal("talk", Scalar("SELECT \"Beskrivelse\" FROM \"ChatRoom\" WHERE \"Name\" = @p0", room));
        }

        [Fact]
        public async Task PutMessageStoresItForTheSignedInUserAndRoom()
        {
            string user = Unique("user"), room = Unique("room");
            var client = await Registered(user);
            await Send(client, HttpMethod.Put, "Chat/Room", "room", room, "beskrivelse", "talk");

            var response = await Send(client, HttpMethod.Put, "Chat/Message", "room", room, "message", "hello there");

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            // The message must belong to this user and room and have a time within the last five
            // minutes. now() is cast to a plain timestamp before the window is applied.
            Assert.Equal(1L, Scalar("SELECT count(*) FROM \"Message\" m JOIN \"aspnet_Users\" u ON u.\"UserId\" = m.\"UserId\" "
                + "JOIN \"ChatRoom\" c ON c.\"ChatRoomId\" = m.\"ChatRoomId\" WHERE u.\"UserName\" = @p0 AND c.\"Name\" = @p1 "
                + "AND m.\"Message\" = 'hello there' AND m.\"Time\" > now()::timestamp - interval '5 minutes'", user, room));
        }

        [Fact]
        public async Task CreateChatFormCreatesRoomThroughPut()
        {
            var client = Client();
            var room = Unique("room");

            var page = await client.GetStringAsync("Page/CreateChat");
            // The form field X-HTTP-Method-Override=PUT must make this POST act as the PUT that
            // creates a room, which is how the HTML form works.
            var response = await Send(client, HttpMethod.Post, "Chat/Room", "X-HTTP-Method-Override", "PUT", "room", room, "beskrivelse", "talk");

            Assert.Contains("<form action=\"/Chat/Room\" method=\"post\">", page);
            Assert.Contains("name=\"X-HTTP-Method-Override\" type=\"hidden\" value=\"PUT\"", page);
            Assert.Equal(HttpStatusCode.Created, response.StatusCode);
            Assert.Contains("<li>" + room + "</li>", await client.GetStringAsync("Page/CreateChat"));
        }

        [Fact]
        public async Task RegisterSignsInAndListsTheNewUser()
        {
            var user = Unique("user");
            var client = Client();

            var response = await Send(client, HttpMethod.Post, "Account/Register", "UserName", user, "Email", "a@example.org", "Password", "secret1");

            // Registering redirects straight to "/", and the signed-in page then shows the name
            // followed by a colon and a Log off link.
            Assert.Equal("/", response.Headers.Location.OriginalString);
            var page = await client.GetStringAsync("/");
            Assert.Contains("<li>" + user + "</li>", page);
            Assert.Contains(user + ":", page);
            Assert.Contains("Log off", page);
        }

        [Fact]
        public async Task RegisterRefusesTakenNameAndShortPassword()
        {
            var user = Unique("user");
            await Registered(user);

            // These clients are not signed in, and a refused register gives back the form with its
            // error text instead of a redirect.
            var taken = await (await Send(Client(), HttpMethod.Post, "Account/Register", "UserName", user, "Email", "", "Password", "secret1")).Content.ReadAsStringAsync();
            var shortPassword = await (await Send(Client(), HttpMethod.Post, "Account/Register", "UserName", Unique("user"), "Email", "", "Password", "abc")).Content.ReadAsStringAsync();

            Assert.Contains("That user name is already taken.", taken);
            Assert.Contains("The password is not valid.", shortPassword);
            Assert.Contains("at least 6 characters", shortPassword);
        }

        [Fact]
        public async Task LogOnFollowsOnlyLocalReturnUrls()
        {
            var user = Unique("user");
            await Registered(user);

            // Only a local return URL is followed. An absolute URL to another host falls back to
            // /Home/Index, as when no URL is given, and that action then redirects to "/".
            var local = await LogOn(Client(), user, "secret1", "?ReturnUrl=%2FPage%2FCreateChat");
            var foreign = await LogOn(Client(), user, "secret1", "?ReturnUrl=http%3A%2F%2Fexample.org%2F");
            var client = Client();
            var plain = await LogOn(client, user, "secret1");
            var wrong = await LogOn(Client(), user, "wrong-password");

            Assert.Equal("/Page/CreateChat", local.Headers.Location.OriginalString);
            Assert.Equal("/Home/Index", foreign.Headers.Location.OriginalString);
            Assert.Equal("/Home/Index", plain.Headers.Location.OriginalString);
            var home = await client.GetAsync("Home/Index");
            Assert.Equal("/", home.Headers.Location.OriginalString);
            Assert.Contains(user + ":", await client.GetStringAsync("/"));
            Assert.Contains("The user name or password provided is incorrect.", await wrong.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task LogOffSignsOutAndGoesToTheFrontPage()
        {
            var user = Unique("user");
            var client = await Registered(user);

            var response = await client.GetAsync("Account/LogOff");

            Assert.Equal("/Home/Index", response.Headers.Location.OriginalString);
            var page = await client.GetStringAsync("/");
            Assert.DoesNotContain(user + ":", page);
            Assert.Contains("Log on", page);
        }

        [Fact]
        public async Task ChangePasswordNeedsSignInAndTheCurrentPassword()
        {
            var user = Unique("user");
            // An anonymous request is sent to the log-on page with a ReturnUrl.
            var anonymous = await Client().GetAsync("Account/ChangePassword");
            var client = await Registered(user);

            var wrong = await Send(client, HttpMethod.Post, "Account/ChangePassword", "OldPassword", "wrong-password", "NewPassword", "secret2");
            var right = await Send(client, HttpMethod.Post, "Account/ChangePassword", "OldPassword", "secret1", "NewPassword", "secret2");

            Assert.StartsWith("/Account/LogOn?ReturnUrl=", anonymous.Headers.Location.OriginalString);
            Assert.Contains("The current password is incorrect or the new password is invalid.", await wrong.Content.ReadAsStringAsync());
            Assert.Equal("/Account/ChangePasswordSuccess", right.Headers.Location.OriginalString);
            Assert.Contains("Your password has been changed.", await client.GetStringAsync("Account/ChangePasswordSuccess"));
            // After the change the new password logs on with a 302, while the old one fails and
            // gets the form back with a 200.
            Assert.Equal(HttpStatusCode.Found, (await LogOn(Client(), user, "secret2")).StatusCode);
            Assert.Equal(HttpStatusCode.OK, (await LogOn(Client(), user, "secret1")).StatusCode);
        }
    }
}
