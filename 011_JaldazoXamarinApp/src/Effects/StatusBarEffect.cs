namespace Jaldazo.XamarinApp.Effects
{
    /// <summary>
    /// Names of the status bar effect, resolved as "Jaldazo_" + the name and implemented by the
    /// platform projects; where none is registered, Forms resolves it to an effect that does nothing.
    /// </summary>
    public static class StatusBarEffect
    {
        public const string JaldazoStatusBarEffect = nameof(JaldazoStatusBarEffect);
    }
}
