/*
 * Action filter that runs after each marked action and fills ViewData for the shared layout. It
 * supplies a fixed "Front Page" title and the names of all chat rooms, read through a context
 * opened just for this step.
 */
using System.Linq;
using System.Web.Mvc;
using TheMvcChat.Models;

namespace TheMvcChat.Controllers
{
    class MasterPageData
    {
        public string Title { get; set; }
    }

    class MasterPageAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            using (var db = new ASPNETDBEntities())
            {
                filterContext.Controller.ViewData["Masterpage"] = new MasterPageData()
                {
                    Title = "Front Page"
                };
                var rooms = db.ChatRooms.Select(room => room.Name );
                filterContext.Controller.ViewData["Masterpage.RoomList"] = rooms.ToList();
            }
            base.OnActionExecuted(filterContext);
        }
    }
}
