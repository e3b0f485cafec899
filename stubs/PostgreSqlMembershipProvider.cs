// Stand-in: the ASP.NET membership store over PostgreSQL, in place of SQL Server's SqlMembershipProvider,
// whose stored procedures can't run here (see README.md). It keeps users in the tables aspnet_Applications,
// aspnet_Users and aspnet_Membership that the site's model maps; passwords are salted and hashed (PBKDF2).
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data.EntityClient;
using System.Security.Cryptography;
using System.Web.Security;
using Npgsql;

namespace Stubs
{
    public sealed class PostgreSqlMembershipProvider : MembershipProvider
    {
        private const string UserQuery = "SELECT u.\"UserId\", u.\"UserName\", m.\"Email\", m.\"IsApproved\", m.\"CreateDate\", m.\"LastLoginDate\", "
            + "u.\"LastActivityDate\", m.\"LastPasswordChangedDate\", m.\"Password\", m.\"PasswordSalt\" FROM \"aspnet_Users\" u "
            + "JOIN \"aspnet_Membership\" m ON m.\"UserId\" = u.\"UserId\" JOIN \"aspnet_Applications\" a ON a.\"ApplicationId\" = u.\"ApplicationId\" "
            + "WHERE a.\"LoweredApplicationName\" = @p0 AND u.\"LoweredUserName\" = @p1";

        private string mConnectionString;
        private int mMinRequiredPasswordLength;

        public override string ApplicationName { get; set; }

        public override int MinRequiredPasswordLength { get { return mMinRequiredPasswordLength; } }

        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(name, config);
            ApplicationName = config["applicationName"] ?? "/";
            // With no setting this stub uses 6, where SqlMembershipProvider's default is 7.
            mMinRequiredPasswordLength = int.Parse(config["minRequiredPasswordLength"] ?? "6");
            // The named string is parsed as an Entity Framework connection string and only its
            // provider part is used, where SqlMembershipProvider uses the named string as it is.
            var entityConnectionString = ConfigurationManager.ConnectionStrings[config["connectionStringName"]].ConnectionString;
            mConnectionString = new EntityConnectionStringBuilder(entityConnectionString).ProviderConnectionString;
        }

        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion,
            string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
        {
            if (string.IsNullOrWhiteSpace(username))
            {
                status = MembershipCreateStatus.InvalidUserName;
                return null;
            }
            // Only the length is checked. There is no non-alphanumeric or unique e-mail check,
            // though SqlMembershipProvider makes both under its default settings.
            if (password == null || password.Length < MinRequiredPasswordLength)
            {
                status = MembershipCreateStatus.InvalidPassword;
                return null;
            }
            using (var connection = Open())
            using (var transaction = connection.BeginTransaction())
            {
                if (Find(connection, username) != null)
                {
                    status = MembershipCreateStatus.DuplicateUserName;
                    return null;
                }
                Execute(connection, "INSERT INTO \"aspnet_Applications\" (\"ApplicationId\", \"ApplicationName\", \"LoweredApplicationName\") "
                    + "VALUES (@p0, @p1, @p2) ON CONFLICT (\"LoweredApplicationName\") DO NOTHING", Guid.NewGuid(), ApplicationName, ApplicationName.ToLowerInvariant());
                var applicationId = (Guid)Execute(connection, "SELECT \"ApplicationId\" FROM \"aspnet_Applications\" WHERE \"LoweredApplicationName\" = @p0",
                    ApplicationName.ToLowerInvariant());
                var userId = Guid.NewGuid();
                var now = DateTime.Now;
                var salt = NewSalt();
                Execute(connection, "INSERT INTO \"aspnet_Users\" (\"ApplicationId\", \"UserId\", \"UserName\", \"LoweredUserName\", \"IsAnonymous\", \"LastActivityDate\") "
                    + "VALUES (@p0, @p1, @p2, @p3, false, @p4)", applicationId, userId, username, username.ToLowerInvariant(), now);
                Execute(connection, "INSERT INTO \"aspnet_Membership\" (\"ApplicationId\", \"UserId\", \"Password\", \"PasswordSalt\", \"Email\", \"IsApproved\", "
                    + "\"CreateDate\", \"LastLoginDate\", \"LastPasswordChangedDate\") VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p6, @p6)",
                    applicationId, userId, Hash(password, salt), salt, email, isApproved, now);
                transaction.Commit();
            }
            status = MembershipCreateStatus.Success;
            return GetUser(username, false);
        }

        public override bool ValidateUser(string username, string password)
        {
            using (var connection = Open())
            {
                // Failed attempts are neither counted nor locked out, unlike
                // SqlMembershipProvider, which locks a user out after too many wrong passwords
                // within its attempt window.
                var row = Check(connection, username, password);
                if (row == null)
                {
                    return false;
                }
                Execute(connection, "UPDATE \"aspnet_Membership\" SET \"LastLoginDate\" = @p0 WHERE \"UserId\" = @p1", DateTime.Now, row[0]);
                return true;
            }
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            using (var connection = Open())
            {
                var row = Find(connection, username);
                if (row == null)
                {
                    return null;
                }
                if (userIsOnline)
                {
                    row[6] = DateTime.Now;
                    Execute(connection, "UPDATE \"aspnet_Users\" SET \"LastActivityDate\" = @p0 WHERE \"UserId\" = @p1", row[6], row[0]);
                }
                // Lockout is fixed to not locked out with a last lockout date of
                // DateTime.MinValue, and the comment and password question are null, because the
                // query reads none of them.
                return new MembershipUser(Name, (string)row[1], row[0], row[2] as string, null, null, (bool)row[3], false,
                    (DateTime)row[4], (DateTime)row[5], (DateTime)row[6], (DateTime)row[7], DateTime.MinValue);
            }
        }

        public override bool ChangePassword(string username, string oldPassword, string newPassword)
        {
            using (var connection = Open())
            {
                var row = Check(connection, username, oldPassword);
                if (row == null)
                {
                    return false;
                }
                if (newPassword == null || newPassword.Length < MinRequiredPasswordLength)
                {
                    throw new ArgumentException("The new password is shorter than " + MinRequiredPasswordLength + " characters.", "newPassword");
                }
                var salt = NewSalt();
                Execute(connection, "UPDATE \"aspnet_Membership\" SET \"Password\" = @p0, \"PasswordSalt\" = @p1, \"LastPasswordChangedDate\" = @p2 WHERE \"UserId\" = @p3",
                    Hash(newPassword, salt), salt, DateTime.Now, row[0]);
                return true;
            }
        }

        private NpgsqlConnection Open()
        {
            var connection = new NpgsqlConnection(mConnectionString);
            connection.Open();
            return connection;
        }

        // The user's row when the password is right and the user is approved, else null.
        private object[] Check(NpgsqlConnection connection, string username, string password)
        {
            var row = username == null || password == null ? null : Find(connection, username);
            return row != null && (bool)row[3] && Hash(password, (string)row[9]) == (string)row[8] ? row : null;
        }

        private object[] Find(NpgsqlConnection connection, string username)
        {
            using (var command = Command(connection, UserQuery, ApplicationName.ToLowerInvariant(), username.ToLowerInvariant()))
            using (var reader = command.ExecuteReader())
            {
                if (!reader.Read())
                {
                    return null;
                }
                var row = new object[reader.FieldCount];
                reader.GetValues(row);
                return row;
            }
        }

        private static object Execute(NpgsqlConnection connection, string sql, params object[] values)
        {
            using (var command = Command(connection, sql, values))
            {
                return command.ExecuteScalar();
            }
        }

        private static NpgsqlCommand Command(NpgsqlConnection connection, string sql, params object[] values)
        {
            var command = new NpgsqlCommand(sql, connection);
            for (var i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
            }
            return command;
        }

        private static string NewSalt()
        {
            var salt = new byte[16];
            using (var random = RandomNumberGenerator.Create()) { random.GetBytes(salt); }
            return Convert.ToBase64String(salt);
        }

        private static string Hash(string password, string salt)
        {
            using (var pbkdf2 = new Rfc2898DeriveBytes(password, Convert.FromBase64String(salt), 10000))
            {
                return Convert.ToBase64String(pbkdf2.GetBytes(32));
            }
        }

        // Nothing in the site calls the members below.
        public override bool EnablePasswordRetrieval { get { throw new NotSupportedException(); } }
        /// <summary>
        /// SqlMembershipProvider implements all of these from its configuration and database; this
        /// stub throws for each.
        /// </summary>
        public override bool EnablePasswordReset { get { throw new NotSupportedException(); } }
        public override bool RequiresQuestionAndAnswer { get { throw new NotSupportedException(); } }
        public override int MaxInvalidPasswordAttempts { get { throw new NotSupportedException(); } }
        public override int PasswordAttemptWindow { get { throw new NotSupportedException(); } }
        public override bool RequiresUniqueEmail { get { throw new NotSupportedException(); } }
        public override MembershipPasswordFormat PasswordFormat { get { throw new NotSupportedException(); } }
        public override int MinRequiredNonAlphanumericCharacters { get { throw new NotSupportedException(); } }
        public override string PasswordStrengthRegularExpression { get { throw new NotSupportedException(); } }
        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer) { throw new NotSupportedException(); }
        public override string GetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override string ResetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override void UpdateUser(MembershipUser user) { throw new NotSupportedException(); }
        public override bool UnlockUser(string userName) { throw new NotSupportedException(); }
        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline) { throw new NotSupportedException(); }
        public override string GetUserNameByEmail(string email) { throw new NotSupportedException(); }
        public override bool DeleteUser(string username, bool deleteAllRelatedData) { throw new NotSupportedException(); }
        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override int GetNumberOfUsersOnline() { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
    }
}
