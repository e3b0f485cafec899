/*
 * Carries the account form fields and puts forms authentication and the configured membership
 * provider behind the IFormsAuthenticationService and IMembershipService interfaces. Sign-in and
 * sign-out go straight to FormsAuthentication, which issues or drops the auth cookie. Each
 * membership call goes to the one provider that AccountMembershipService captures when it is
 * built. A failed create comes back as a MembershipCreateStatus, which AccountValidation turns
 * into a message for the user.
 */
using System;
using System.Web.Security;

namespace TheMvcChat.Models
{
    public class LogOnModel
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool RememberMe { get; set; }
    }

    public class RegisterModel
    {
        public string UserName { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
    }

    public class ChangePasswordModel
    {
        public string OldPassword { get; set; }
        public string NewPassword { get; set; }
    }

    public class FormsAuthenticationService : IFormsAuthenticationService
    {
        public void SignIn(string userName, bool createPersistentCookie)
        {
            FormsAuthentication.SetAuthCookie(userName, createPersistentCookie);
        }

        public void SignOut()
        {
            FormsAuthentication.SignOut();
        }
    }

    public class AccountMembershipService : IMembershipService
    {
        /// <summary>
        /// Read once per service instance from Membership.Provider, the default provider named in
        /// configuration; later calls reuse it.
        /// </summary>
        private readonly MembershipProvider mProvider = Membership.Provider;

        public int MinPasswordLength
        {
            // Passed through from the provider, so the length shown to users is the provider's own
            // setting.
            get { return mProvider.MinRequiredPasswordLength; }
        }

        public bool ValidateUser(string userName, string password)
        {
            return mProvider.ValidateUser(userName, password);
        }

        public MembershipCreateStatus CreateUser(string userName, string password, string email)
        {
            MembershipCreateStatus status;
            // The provider reports its result through status rather than an exception. The nulls
            // are the password question, the password answer and the user key, and true marks the
            // user approved. The MembershipUser that CreateUser returns is discarded.
            mProvider.CreateUser(userName, password, email, null, null, true, null, out status);
            return status;
        }

        public bool ChangePassword(string userName, string oldPassword, string newPassword)
        {
            // Providers throw ArgumentException for arguments they reject, such as a new password
            // that is too short. Returning false for it lets callers treat it like a wrong old
            // password.
            try
            {
                return mProvider.ChangePassword(userName, oldPassword, newPassword);
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
    }

    public static class AccountValidation
    {
        /// <summary>
        /// Success has no case, so it falls to the default text like any other value not listed.
        /// </summary>
        public static string ErrorCodeToString(MembershipCreateStatus createStatus)
        {
            switch (createStatus)
            {
                case MembershipCreateStatus.DuplicateUserName:
                    return "That user name is already taken. Please choose another one.";
                case MembershipCreateStatus.DuplicateEmail:
                    return "That e-mail address is already registered. Please give another one.";
                case MembershipCreateStatus.InvalidPassword:
                    return "The password is not valid. Please give a longer one.";
                case MembershipCreateStatus.InvalidEmail:
                    return "The e-mail address is not valid. Please check it and try again.";
                case MembershipCreateStatus.InvalidAnswer:
                    return "The password retrieval answer is not valid. Please check it and try again.";
                case MembershipCreateStatus.InvalidQuestion:
                    return "The password retrieval question is not valid. Please check it and try again.";
                case MembershipCreateStatus.InvalidUserName:
                    return "The user name is not valid. Please check it and try again.";
                case MembershipCreateStatus.ProviderError:
                    return "The membership store could not create the user. Please try again later.";
                case MembershipCreateStatus.UserRejected:
                    return "The user could not be created. Please check what you gave and try again.";
                case MembershipCreateStatus.InvalidProviderUserKey:
                    return "The user key is not valid. Please try again.";
                case MembershipCreateStatus.DuplicateProviderUserKey:
                    return "The user key is already in use. Please try again.";
                default:
                    return "The user could not be created for an unknown reason. Please try again.";
            }
        }
    }
}
