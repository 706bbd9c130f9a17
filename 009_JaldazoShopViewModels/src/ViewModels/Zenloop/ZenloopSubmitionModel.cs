namespace Jaldazo.Shop.ViewModels.ViewModels.Zenloop
{
    /// <summary>
    /// An answer to the satisfaction survey, with the field names the survey service expects.
    /// </summary>
    public class ZenloopSubmitionModel
    {
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string identity { get; set; }
        public string identity_type { get; set; }
        public string response { get; set; }
    }
}
