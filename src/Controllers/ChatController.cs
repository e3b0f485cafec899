/*
 * Serves the chat's HTTP endpoints over one entity context per controller, which is disposed with
 * the controller. PUT Message stores a message in a named room, GET Room returns all room names as
 * JSON, and PUT Room adds a room when its name is new.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using TheMvcChat.Models;
using System.Web.Security;

namespace TheMvcChat.Controllers
{
    public class ChatController : Controller
    {
        private ASPNETDBEntities mDb = new ASPNETDBEntities();

        [HttpPut]
        public EmptyResult Message(string room, string message)
        {
            string userName = Membership.GetUser().UserName;
            // Single throws unless exactly one user row matches the signed-in name.
            var userGuid = mDb.aspnet_Users.Where(user => user.UserName == userName).Select(user => user.UserId).Single();
            // SingleOrDefault yields Guid.Empty when no room has this name, which the next check
            // turns into a 404. More than one match throws.
            var roomGuid = mDb.ChatRooms.Where(r => r.Name == room).Select(r=> r.ChatRoomId).SingleOrDefault();
            if (roomGuid == Guid.Empty)
            {
                this.Response.StatusCode = 404;
                return new EmptyResult();
            }
            mDb.AddToMessages(new Message()
            {
                ChatRoomId = roomGuid,
                UserId = userGuid,
                Time = DateTime.Now,
                Message1 = message,
                MessageId = Guid.NewGuid()
            });
            mDb.SaveChanges();
            return new EmptyResult();
        }

        [HttpGet]
        public JsonResult Room()
        {
            var rooms = mDb.ChatRooms.Select(room => room.Name);
            // no-cache keeps browsers from reusing a stale room list.
            this.Response.CacheControl = "no-cache";
            return Json(rooms.ToArray(), JsonRequestBehavior.AllowGet);
        }

        [HttpPut]
        public void Room(string room, string beskrivelse)
        {
            // An existing name adds nothing and leaves the status unchanged; only a new room sets
            // 201.
            if (mDb.ChatRooms.Where(r => r.Name == room).FirstOrDefault() == null)
            {
                this.Response.StatusCode = 201;
                mDb.AddToChatRooms(new ChatRoom()
                {
                    Name = room,
                    ChatRoomId = Guid.NewGuid(),
                    Beskrivelse = beskrivelse
                });
                mDb.SaveChanges();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) mDb.Dispose();
            base.Dispose(disposing);
        }
    }
}
