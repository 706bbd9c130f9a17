namespace Jaldazo.XamarinApp.Enums
{
    /// <summary>
    /// Default is 0, so a field with no type set behaves as Default. Members carry no explicit
    /// numbers, so adding one in the middle renumbers every member after it. Going by their
    /// summaries, the last three members pick a choice view rather than a keyboard, so code that
    /// maps members to keyboards has to treat them apart.
    /// </summary>
    public enum TextFieldInputType
    {
        /// <summary>
        ///   <para>Specifies that the TextField should not have any input type hints and to default to WPF and UWP normal text boxes with Android and iOS plain text types. ex: normal text, symbols</para>
        /// </summary>
        Default,
        /// <summary>
        ///   <para>Specifies that the TextField should have plain text keyboard. ex: normal text, symbols</para>
        /// </summary>
        Plain,
        /// <summary>
        ///   <para>Specifies that the TextField should have a QWERTY keyboard type and autocompletion. ex: normal text, symbols</para>
        /// </summary>
        Chat,
        /// <summary>
        ///   <para>Specifies that the TextField should have a keyboard with symbols added for email address entry. ex: example@domain.ending</para>
        /// </summary>
        Email,
        /// <summary>
        ///   <para>Specifies that the TextField should show a numeric keyboard layout. ex: 12345</para>
        /// </summary>
        Numeric,
        /// <summary>
        ///   <para>Specifies that the TextField should show a phone-pad keyboard layout. ex: 12345</para>
        /// </summary>
        Telephone,
        /// <summary>
        ///   <para>Specifies that the TextField should have a QWERTY keyboard type. ex: normal text, symbols</para>
        /// </summary>
        Text,
        /// <summary>
        ///   <para>Specifies that the TextField should have a keyboard with '/' added for URL entry. ex: domain.ending/aaa/bbb</para>
        /// </summary>
        Url,
        /// <summary>
        ///   <para> Specifies that the TextField should be of "Password" input type. ex: 1234 or qwerty</para>
        /// </summary>
        Password,
        /// <summary>
        ///   <para>Specifies that the TextField should show a numeric "Password" input field. ex: 1234</para>
        /// </summary>
        NumericPassword,

        /// <summary>
        ///   <para>Specifies that the TextField should show a choice picker fior single or multiselection </para>
        /// </summary>
        Choice,

        /// <summary>
        ///   <para>Specifies that the TextField should show a choice picker immediate for single selection </para>
        /// </summary>
        SingleImmediateChoice,

        /// <summary>
        ///   <para>Specifies that the TextField should show a CommandPicker view for single selection </para>
        /// </summary>
        CommandChoice
    }
}
