/*
 * Full detail of one wall item, as read from the Data of a WallItemParsed response. ImageURL
 * builds the image address by appending Img to Config.WALL_IMG_URL. A null Img concatenates as
 * empty, giving just the base address.
 */
namespace Core
{
    public class WallItem
    {
        public int Id {get; set;}
        public string Title { get; set;}
        public string CategoryName { get; set;}
        public string Description { get; set;}
        public string Img { get; set;}
        public bool IsMine { get; set;}
        public string Advertiser { get; set;}
        public string Email { get; set;}
        public string Town { get; set;}
        public string Address { get; set;}
        public string Phone { get; set;}
        public WallDate InsertTime { get; set;}
        public bool Booked { get; set;}
        
        public string ImageURL()
        {
			return Config.WALL_IMG_URL + Img;
        }
        
        public override string ToString ()
        {
            return string.Format ("[WallItem: Id={0}, Title={1}, CategoryName={2}, Description={3}, Img={4}, IsMine={5}, Advertiser={6}, Email={7}, Town={8}, Address={9}, Phone={10}, InsertTime={11}, Booked={12}]", Id, Title, CategoryName, Description, Img, IsMine, Advertiser, Email, Town, Address, Phone, InsertTime, Booked);
        }
    }
}
