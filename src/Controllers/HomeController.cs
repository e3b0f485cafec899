using System.Web.Mvc;

namespace TheMvcChat.Controllers
{
    // AccountController sends users to Home/Index after logging on or off: that is the front page.
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return RedirectToAction("FrontPage", "Page");
        }
    }
}
