/*
 * Carries the message, headline, button text and country; ToString returns only Message.
 */
namespace Jaldazo.Shop.Api
{
    public class ApiVersionCheck
    {
        public string Message { get; set; }
        public string Headline { get; set; }
        public string ButtonText { get; set; }
        public string Country { get; set; }

        public override string ToString()
        {
            return Message;
        }
    }
}
