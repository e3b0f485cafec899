/*
 * Handles sign-in, sign-out, registration and password change through two swappable services.
 * IMembershipService checks and stores credentials, and IFormsAuthenticationService issues or
 * clears the sign-in cookie. Each form has a GET action that renders it and a POST action that
 * validates the bound model and calls the services. On success the POST action redirects; on
 * failure it re-renders the same view with model errors.
 */
using System;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;
using TheMvcChat.Models;

namespace TheMvcChat.Controllers
{
    [HandleError]
    public class AccountController : Controller
    {

        public IFormsAuthenticationService FormsService { get; set; }
        public IMembershipService MembershipService { get; set; }

        protected override void Initialize(RequestContext requestContext)
        {
            // A service is created only when the property is still null, so an implementation
            // assigned before Initialize is kept.
            if (FormsService == null) { FormsService = new FormsAuthenticationService(); }
            if (MembershipService == null) { MembershipService = new AccountMembershipService(); }
            base.Initialize(requestContext);
        }

        [MasterPage]
        public ActionResult LogOn()
        {
            return View();
        }

        [MasterPage]
        [HttpPost]
        public ActionResult LogOn(LogOnModel model, string returnUrl)
        {
            if (ModelState.IsValid)
            {
                // The cookie is issued only after the membership check passes, and RememberMe
                // decides whether it outlives the browser session.
                if (MembershipService.ValidateUser(model.UserName, model.Password))
                {
                    FormsService.SignIn(model.UserName, model.RememberMe);
                    // The redirect goes to returnUrl only when it is local; anything else,
                    // including null or empty, goes to Home's Index.
                    if (IsLocalUrl(returnUrl))
                    {
                        return Redirect(returnUrl);
                    }
                    else
                    {
                        return RedirectToAction("Index", "Home");
                    }
                }
                else
                {
                    ModelState.AddModelError("", "The user name or password provided is incorrect.");
                }
            }

            // If we got this far, something failed, redisplay form
            return View(model);
        }

        private static bool IsLocalUrl(string url)
        {
            if (String.IsNullOrEmpty(url))
            {
                return false;
            }
            if (url[0] == '/')
            {
                return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
            }
            return url.Length > 1 && url[0] == '~' && url[1] == '/';
        }


        [MasterPage]
        public ActionResult LogOff()
        {
            FormsService.SignOut();
            return RedirectToAction("Index", "Home");
        }

        [MasterPage]
        public ActionResult Register()
        {
            ViewData["PasswordLength"] = MembershipService.MinPasswordLength;
            return View();
        }
        [MasterPage]
        [HttpPost]
        public ActionResult Register(RegisterModel model)
        {
            if (ModelState.IsValid)
            {
                // Attempt to register the user
                MembershipCreateStatus createStatus = MembershipService.CreateUser(model.UserName, model.Password, model.Email);
                
                if (createStatus == MembershipCreateStatus.Success)
                {
                    FormsService.SignIn(model.UserName, false /* createPersistentCookie */);
                    // A new user gets a session-only cookie and lands on the Page front page, not
                    // on Home.
                    return RedirectToAction("FrontPage", "Page");
                }
                else
                {
                    // The creation status is turned into readable text and shown as a form-level
                    // error rather than tied to one field.
                    ModelState.AddModelError("", AccountValidation.ErrorCodeToString(createStatus));
                    
                }

            }
            // If we got this far, something failed, redisplay form
            ViewData["PasswordLength"] = MembershipService.MinPasswordLength;
            // PasswordLength is set again here because the failed form is re-rendered and its view
            // reads the value on every render.
            return View(model);
        }

        [Authorize]
        public ActionResult ChangePassword()
        {
            ViewData["PasswordLength"] = MembershipService.MinPasswordLength;
            return View();
        }

        [Authorize]
        [HttpPost]
        public ActionResult ChangePassword(ChangePasswordModel model)
        {
            if (ModelState.IsValid)
            {
                // The user name comes from the current identity, not from the posted model.
                if (MembershipService.ChangePassword(User.Identity.Name, model.OldPassword, model.NewPassword))
                {
                    return RedirectToAction("ChangePasswordSuccess");
                }
                else
                {
                    ModelState.AddModelError("", "The current password is incorrect or the new password is invalid.");
                }
            }

            // If we got this far, something failed, redisplay form
            ViewData["PasswordLength"] = MembershipService.MinPasswordLength;
            return View(model);
        }

        public ActionResult ChangePasswordSuccess()
        {
            return View();
        }
    }
}
