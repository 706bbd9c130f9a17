/*
 * Plain data model holding string Id, Text and Description, all settable.
 */
namespace Jaldazo.XamarinApp.Models
{
    public class Item
    {
        public string Id { get; set; }
        public string Text { get; set; }
        public string Description { get; set; }
    }
}
