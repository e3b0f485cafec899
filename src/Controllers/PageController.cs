/*
 * Renders a front page whose model is every registered user's name, plus a create-chat page. Both
 * receive layout data through MasterPage, and the context is disposed with the controller.
 */
using System.Linq;
using System.Web.Mvc;
using TheMvcChat.Models;

namespace TheMvcChat.Controllers
{
    public class PageController : Controller
    {
        private ASPNETDBEntities mDb = new ASPNETDBEntities();

        [MasterPage]
        public ActionResult FrontPage()
        {
            var users = mDb.aspnet_Users.Select(user => user.UserName );
            return View(users.ToList());
        }

        [MasterPage]
        public ActionResult CreateChat()
        {
            return View();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) mDb.Dispose();
            base.Dispose(disposing);
        }
    }
}
