/*
 * Cancels a token source and reports success. Any exception thrown by Cancel, such as after
 * disposal, becomes a false result.
 */
using System;
using System.Threading;

namespace Jaldazo.XamarinApp.Utils
{
    internal static class ThreadingUtils
    {
        public static bool TryCancel(this CancellationTokenSource cts)
        {
            try
            {
                cts.Cancel();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
