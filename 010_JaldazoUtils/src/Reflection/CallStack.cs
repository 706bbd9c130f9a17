using System.Diagnostics;

namespace Jaldazo.Utils.Reflection
{
    public class CallStack
    {
        /// <summary>
        /// Frame 0 is this method, so frame 1 is its caller. The result is that caller's declaring
        /// type name.
        /// </summary>
        public static string GetCallingTypeName()
        {
            var frame = new StackTrace(); //instantiates StackTrace, which is a collection of stackframes
            var room = frame.GetFrame(1).GetMethod()?.DeclaringType; //method that was called this method
            return room?.Name;
        }
    }
}
