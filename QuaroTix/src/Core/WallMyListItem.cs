/*
 * Entry for one of the user's own items, extending WallListItem with status, expiry and
 * reservation count. Approved holds only when Status is exactly 1.
 */
namespace Core
{
    public class WallMyListItem : WallListItem
    {
        public int Status { get; set;}
        public string ExpireTime { get; set;}
        public int Reservations { get; set;}
        public bool isExpired { get; set;}
        public bool Approved
        {
            get
            {
                return Status == 1;
            }
        }

        public override string ToString ()
        {
            return base.ToString () + " " + string.Format ("[WallMyListItem: Status={0}, ExpireTime={1}, Reservations={2}]", Status, ExpireTime, Reservations);
        }
    }
}
