/*
 * Holds one product category's id, name and entering user.
 */
namespace POS.DLL.BO
{
    public class Category
    {
        public int CategoryID { get; set; }
        public string CategoryName { get; set; }
        public string EntryBy { get; set; }
    }
}
