/*
 * Builds a form field from four stacked views: a floating placeholder label, a host for the actual
 * text input, an underline and an error label. The input is an Entry, or a JaldazoEditor when
 * IsMultiLine is set, and is created anew whenever IsMultiLine or AutoFillEffectType changes; its
 * Text is bound two-way to the field's Text. Every other property, and each focus change of the
 * input, leads to UpdateLayout, which recomputes the whole appearance from the current values
 * rather than from what changed. CreateInput must run before UpdateLayout, since UpdateLayout
 * reads and writes the input.
 */
using System;
using Jaldazo.XamarinApp.Effects;
using Jaldazo.XamarinApp.Enums;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    /// <summary>
    /// Text input of the forms: a placeholder that floats above the text once there is text, the
    /// entry (an editor when multi-line), an underline and the field's error text below it. The
    /// underline turns red while there is an error.
    /// </summary>
    public class JaldazoTextField : ContentView
    {
        /// <summary>
        /// Two-way, so text typed into the input flows back to whatever is bound here, and every
        /// change reruns UpdateLayout to float the placeholder.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(JaldazoTextField), null, BindingMode.TwoWay, propertyChanged: OnLayoutChanged);
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(JaldazoTextField), null, propertyChanged: OnLayoutChanged);
        public static readonly BindableProperty ErrorTextProperty = BindableProperty.Create(nameof(ErrorText), typeof(string), typeof(JaldazoTextField), null, propertyChanged: OnLayoutChanged);
        public static readonly BindableProperty InputTypeProperty = BindableProperty.Create(nameof(InputType), typeof(TextFieldInputType), typeof(JaldazoTextField), TextFieldInputType.Default, propertyChanged: OnLayoutChanged);
        public static readonly BindableProperty IsTextPredictionEnabledProperty = BindableProperty.Create(nameof(IsTextPredictionEnabled), typeof(bool), typeof(JaldazoTextField), true, propertyChanged: OnLayoutChanged);
        public static readonly BindableProperty ReturnTypeProperty = BindableProperty.Create(nameof(ReturnType), typeof(ReturnType), typeof(JaldazoTextField), ReturnType.Default, propertyChanged: OnLayoutChanged);
        /// <summary>
        /// int.MaxValue as the default leaves the length in effect unlimited.
        /// </summary>
        public static readonly BindableProperty MaxLengthProperty = BindableProperty.Create(nameof(MaxLength), typeof(int), typeof(JaldazoTextField), int.MaxValue, propertyChanged: OnLayoutChanged);
        /// <summary>
        /// These two rebuild the input instead of only updating it, because the control type and
        /// the autofill effect are fixed when the input is created.
        /// </summary>
        public static readonly BindableProperty IsMultiLineProperty = BindableProperty.Create(nameof(IsMultiLine), typeof(bool), typeof(JaldazoTextField), false, propertyChanged: OnInputChanged);
        public static readonly BindableProperty AutoFillEffectTypeProperty = BindableProperty.Create(nameof(AutoFillEffectType), typeof(AutoFillEffectType), typeof(JaldazoTextField), AutoFillEffectType.None, propertyChanged: OnInputChanged);
        public static readonly BindableProperty AlwaysShowUnderlineProperty = BindableProperty.Create(nameof(AlwaysShowUnderline), typeof(bool), typeof(JaldazoTextField), true, propertyChanged: OnLayoutChanged);
        public static readonly BindableProperty FloatingPlaceholderEnabledProperty = BindableProperty.Create(nameof(FloatingPlaceholderEnabled), typeof(bool), typeof(JaldazoTextField), true, propertyChanged: OnLayoutChanged);
        /// <summary>
        /// Overrides the 12 that the placeholder label starts with, on every UpdateLayout.
        /// </summary>
        public static readonly BindableProperty FloatingPlaceholderFontSizeProperty = BindableProperty.Create(nameof(FloatingPlaceholderFontSize), typeof(double), typeof(JaldazoTextField), 12d, propertyChanged: OnLayoutChanged);
        public static readonly BindableProperty HorizontalPaddingProperty = BindableProperty.Create(nameof(HorizontalPadding), typeof(double), typeof(JaldazoTextField), 0d, propertyChanged: OnLayoutChanged);
        public static readonly BindableProperty TextFontFamilyProperty = BindableProperty.Create(nameof(TextFontFamily), typeof(string), typeof(JaldazoTextField), null, propertyChanged: OnLayoutChanged);
        public static readonly BindableProperty TextFontSizeProperty = BindableProperty.Create(nameof(TextFontSize), typeof(double), typeof(JaldazoTextField), 16d, propertyChanged: OnLayoutChanged);
        public static readonly BindableProperty UnderlineColorProperty = BindableProperty.Create(nameof(UnderlineColor), typeof(Color), typeof(JaldazoTextField), Color.FromHex("#d9d9d9"), propertyChanged: OnLayoutChanged);

        private readonly Label _placeholder = new Label { FontSize = 12, TextColor = Color.Gray };
        private readonly ContentView _inputHost = new ContentView();
        private readonly BoxView _underline = new BoxView { HeightRequest = 1 };
        private readonly Label _error = new Label { FontSize = 12, TextColor = Color.Red };
        /// <summary>
        /// Replaced by CreateInput and set from the constructor on, so UpdateLayout and Focus use
        /// it without a null check.
        /// </summary>
        private InputView _input;

        public JaldazoTextField()
        {
            Content = new StackLayout { Spacing = 2, Children = { _placeholder, _inputHost, _underline, _error } };
            // Handlers run only when a value changes, so the constructor builds the input and
            // applies the defaults itself, in this order because UpdateLayout needs the input.
            CreateInput();
            UpdateLayout();
        }

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public string Placeholder { get => (string)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }
        public string ErrorText { get => (string)GetValue(ErrorTextProperty); set => SetValue(ErrorTextProperty, value); }
        public TextFieldInputType InputType { get => (TextFieldInputType)GetValue(InputTypeProperty); set => SetValue(InputTypeProperty, value); }
        public bool IsTextPredictionEnabled { get => (bool)GetValue(IsTextPredictionEnabledProperty); set => SetValue(IsTextPredictionEnabledProperty, value); }
        public ReturnType ReturnType { get => (ReturnType)GetValue(ReturnTypeProperty); set => SetValue(ReturnTypeProperty, value); }
        public int MaxLength { get => (int)GetValue(MaxLengthProperty); set => SetValue(MaxLengthProperty, value); }
        public bool IsMultiLine { get => (bool)GetValue(IsMultiLineProperty); set => SetValue(IsMultiLineProperty, value); }
        public AutoFillEffectType AutoFillEffectType { get => (AutoFillEffectType)GetValue(AutoFillEffectTypeProperty); set => SetValue(AutoFillEffectTypeProperty, value); }
        public bool AlwaysShowUnderline { get => (bool)GetValue(AlwaysShowUnderlineProperty); set => SetValue(AlwaysShowUnderlineProperty, value); }
        public bool FloatingPlaceholderEnabled { get => (bool)GetValue(FloatingPlaceholderEnabledProperty); set => SetValue(FloatingPlaceholderEnabledProperty, value); }
        public double FloatingPlaceholderFontSize { get => (double)GetValue(FloatingPlaceholderFontSizeProperty); set => SetValue(FloatingPlaceholderFontSizeProperty, value); }
        public double HorizontalPadding { get => (double)GetValue(HorizontalPaddingProperty); set => SetValue(HorizontalPaddingProperty, value); }
        public string TextFontFamily { get => (string)GetValue(TextFontFamilyProperty); set => SetValue(TextFontFamilyProperty, value); }
        public double TextFontSize { get => (double)GetValue(TextFontSizeProperty); set => SetValue(TextFontSizeProperty, value); }
        public Color UnderlineColor { get => (Color)GetValue(UnderlineColorProperty); set => SetValue(UnderlineColorProperty, value); }

        /// <summary>
        /// Raised when the text input itself gains or loses focus.
        /// </summary>
        public new event EventHandler<FocusEventArgs> Focused;
        /// <summary>
        /// Like Focused, it hides the VisualElement event, so only subscribers that see the field
        /// as a JaldazoTextField receive it, with the field as sender.
        /// </summary>
        public new event EventHandler<FocusEventArgs> Unfocused;

        /// <summary>
        /// Moves the focus into the text input.
        /// </summary>
        public new bool Focus() => _input.Focus();

        private static void OnLayoutChanged(BindableObject bindable, object oldValue, object newValue) => ((JaldazoTextField)bindable).UpdateLayout();

        private static void OnInputChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var field = (JaldazoTextField)bindable;
            field.CreateInput();
            // The new input starts with control defaults, so the whole layout is applied to it
            // again.
            field.UpdateLayout();
        }

        private void CreateInput()
        {
            // Unhooks the old input so it neither writes to Text nor raises focus events once it
            // is replaced.
            if (_input != null)
            {
                _input.Focused -= Input_Focused;
                _input.Unfocused -= Input_Unfocused;
                _input.RemoveBinding(InputView.TextProperty);
            }
            // A multi-line field uses JaldazoEditor set to resize as its text changes.
            _input = IsMultiLine ? new JaldazoEditor { AutoSize = EditorAutoSizeOption.TextChanges } : new Entry();
            // Typing therefore sets Text, whose change handler refreshes the layout.
            _input.SetBinding(InputView.TextProperty, new Binding(nameof(Text), BindingMode.TwoWay, source: this));
            _input.Focused += Input_Focused;
            _input.Unfocused += Input_Unfocused;
            // A fresh input carries no effects, so a changed type replaces the effect rather than
            // adding a second one.
            if (AutoFillEffectType != AutoFillEffectType.None)
                _input.Effects.Add(new AutofillEffect { AutoFillEffectType = AutoFillEffectType });
            // Swapping the host's content is what puts the new input on screen.
            _inputHost.Content = _input;
        }

        private void Input_Focused(object sender, FocusEventArgs e)
        {
            // Refreshed on focus changes because the underline's visibility depends on
            // _input.IsFocused.
            UpdateLayout();
            Focused?.Invoke(this, e);
        }

        private void Input_Unfocused(object sender, FocusEventArgs e)
        {
            UpdateLayout();
            Unfocused?.Invoke(this, e);
        }

        private void UpdateLayout()
        {
            // Null and empty text both count as no text, and the same holds for the error.
            bool hasText = !string.IsNullOrEmpty(Text);
            bool hasError = !string.IsNullOrEmpty(ErrorText);

            // The placeholder stands in the entry while it is empty; with a floating placeholder
            // it moves above the text once text is typed.
            _placeholder.Text = Placeholder;
            _placeholder.FontSize = FloatingPlaceholderFontSize;
            _placeholder.IsVisible = FloatingPlaceholderEnabled && hasText;
            _input.Placeholder = Placeholder;

            // Spell checking follows IsTextPredictionEnabled, for the Entry and the editor alike.
            _input.IsSpellCheckEnabled = IsTextPredictionEnabled;
            _input.MaxLength = MaxLength;
            // Only the input is inset; placeholder, underline and error keep the full width. A
            // HorizontalPadding of 8 gives the input 8 on the left and on the right.
            _input.Margin = new Thickness(HorizontalPadding, 0);
            _input.Keyboard = KeyboardFor(InputType, IsTextPredictionEnabled);
            // The editor branch sets only the font; text prediction, return key and password
            // masking are set on an Entry alone, so a multi-line field ignores ReturnType and the
            // password input types.
            if (_input is Editor editor)
            {
                editor.FontSize = TextFontSize;
                editor.FontFamily = TextFontFamily;
            }
            if (_input is Entry entry)
            {
                entry.FontSize = TextFontSize;
                entry.FontFamily = TextFontFamily;
                entry.IsTextPredictionEnabled = IsTextPredictionEnabled;
                entry.ReturnType = ReturnType;
                // NumericPassword also gets the numeric keyboard from KeyboardFor, while Password
                // falls to its default case.
                entry.IsPassword = InputType == TextFieldInputType.Password || InputType == TextFieldInputType.NumericPassword;
            }

            _underline.Color = hasError ? Color.Red : UnderlineColor;
            // With AlwaysShowUnderline off and no error, the underline shows only while the input
            // has focus; the focus handlers rerun this so it appears and disappears.
            _underline.IsVisible = AlwaysShowUnderline || hasError || _input.IsFocused;
            _error.Text = ErrorText;
            _error.IsVisible = hasError;
        }

        /// <summary>
        /// Maps the input type to a keyboard; types without a case, such as Password and Default,
        /// get Keyboard.Default.
        /// </summary>
        private static Keyboard KeyboardFor(TextFieldInputType type, bool prediction)
        {
            switch (type)
            {
                case TextFieldInputType.Email:
                    return Keyboard.Email;
                case TextFieldInputType.Numeric:
                case TextFieldInputType.NumericPassword:
                    return Keyboard.Numeric;
                case TextFieldInputType.Telephone:
                    return Keyboard.Telephone;
                case TextFieldInputType.Url:
                    return Keyboard.Url;
                case TextFieldInputType.Chat:
                    return Keyboard.Chat;
                case TextFieldInputType.Text:
                    // Without prediction the keyboard gets only the sentence capitalisation flag,
                    // so no spell check or suggestions are asked for.
                    return prediction ? Keyboard.Text : Keyboard.Create(KeyboardFlags.CapitalizeSentence);
                case TextFieldInputType.Plain:
                    return Keyboard.Plain;
                default:
                    return Keyboard.Default;
            }
        }
    }
}
