/*
 * Placeholder "no value" type with one shared instance that prints as "void".
 */
namespace Jaldazo.XamarinApp.Utils
{
    public sealed class VoidType
    {
        private VoidType()
        {
        }

        public override string ToString()
        {
            return "void";
        }

        public static readonly VoidType Instance = new VoidType();
    }
}
