/*
 * Summary entry in a wall item list. ImgURL prefixes Img with Config.WALL_THUMB_URL on every read
 * instead of storing a full address. A null Img yields just the base address. ToString leaves out
 * VoidListItem.
 */
namespace Core
{
    public class WallListItem
    {
        public int Id { get; set;}
        public string Img { get; set;}
        public string Title { get; set;}
        public string CategoryName { get; set;}
        public string Town { get; set;}
        public string Address { get; set;}
        public string InsertTime { get; set;}
        public bool VoidListItem {get; set;}
        public string ImgURL {
        	get 
        	{
				return Config.WALL_THUMB_URL + Img;
			}
		}
        
        public override string ToString ()
        {
            return string.Format ("[WallListItem: Id={0}, Img={1}, Title={2}, CategoryName={3}, Town={4}, Address={5}, InsertTime={6}]", Id, Img, Title, CategoryName, Town, Address, InsertTime);
        }
    }
}
