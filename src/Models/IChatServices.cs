/*
 * Contracts AccountController relies on: one signs users in and out, and the other validates,
 * creates and updates accounts and reports the minimum password length.
 */
using System.Web.Security;

namespace TheMvcChat.Models
{
    public interface IFormsAuthenticationService
    {
        void SignIn(string userName, bool createPersistentCookie);
        void SignOut();
    }

    public interface IMembershipService
    {
        int MinPasswordLength { get; }

        bool ValidateUser(string userName, string password);
        MembershipCreateStatus CreateUser(string userName, string password, string email);
        bool ChangePassword(string userName, string oldPassword, string newPassword);
    }
}
