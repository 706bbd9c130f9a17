
/*
 * Generic id, name and optional image triple for option lists; PersonalDataViewModel.CreateGenders
 * builds these. ToString gives the id's text, or null when Id is null.
 */
namespace Jaldazo.Shop.ViewModels
{
    public class ConfigData<T>
    {
        public ConfigData()
        {
        }

        public ConfigData(T id, string name, string image = null)
        {
            Id = id;
            Name = name;
            Image = image;
        }

        public T Id { get; set; }
        public string Name { get; set; }
        public string Image { get; set; }

        public override string ToString()
        {
            return Id?.ToString();
        }
    }
}
