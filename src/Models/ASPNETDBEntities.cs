using System.Data.Objects;

namespace TheMvcChat.Models
{
    public partial class ASPNETDBEntities
    {
    }
}
