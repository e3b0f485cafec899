namespace TheMvcChat.Models
{
    public partial class ASPNETDBEntities
    {
    }
}
