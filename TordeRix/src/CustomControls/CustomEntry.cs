using Xamarin.Forms;
namespace TordeRix.CustomControls
{
    /// <summary>
    /// This is a custom "Entry" control that has the "IsLetterSpacinngEnabled" property
    /// When set to "true" there is a horiztonal space generated beetween the letters in the Entry.
    /// To use this entry, set the namespace to TordeRix.CustomControls xmlns:view="clr-namespace:TordeRix.CustomControls;assembly=TordeRix" attribute in Xaml and
    /// use the element <view:CustomEntry/>
    /// </summary>
    public class CustomEntry : Entry
    {
        /// <summary>
        /// Indicates if the horiztonal space generation at character level is enabled.\
        /// </summary>
        public bool IsLetterSpacinngEnabled
        {
            get { return (bool)GetValue(IsLetterSpacinngEnabledProperty); }
            set { SetValue(IsLetterSpacinngEnabledProperty, value); }
        }

        /// <summary>
        /// Xamarin.Forms finds this backing store by the "IsLetterSpacinngEnabled" name, so
        /// renaming the CLR property without this string breaks XAML binding. Defaults to false.
        /// </summary>
        public static readonly BindableProperty IsLetterSpacinngEnabledProperty =
        BindableProperty.Create(
            propertyName: "IsLetterSpacinngEnabled",
            returnType: typeof(bool),
            declaringType: typeof(CustomEntry),
            defaultValue: false,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: null
        );

        /// <summary>
        /// The value used to render the Horzintal Space in pixels
        /// </summary>
        public int LeftSpacing
        {
            get { return (int)GetValue(LeftSpacingProperty); }
            set { SetValue(LeftSpacingProperty, value); }
        }

        /// <summary>
        /// Defaults to 10 when XAML does not set LeftSpacing. The spacing is only stored here;
        /// applying it is left to whatever renders the entry.
        /// </summary>
        public static readonly BindableProperty LeftSpacingProperty =
        BindableProperty.Create(
            propertyName: "LeftSpacing",
            returnType: typeof(int),
            declaringType: typeof(CustomEntry),
            defaultValue: 10,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: null
        );
        /// <summary>
        /// Indicates if the left spacing is required
        /// </summary>
        public bool IsLeftSpacingEnabled
        {
            get { return (bool)GetValue(IsLeftSpacingEnabledProperty); }
            set { SetValue(IsLeftSpacingEnabledProperty, value); }
        }

        /// <summary>
        /// Two-way by default like the other properties here, so a bound view model sees any change
        /// made to the control.
        /// </summary>
        public static readonly BindableProperty IsLeftSpacingEnabledProperty =
        BindableProperty.Create(
            propertyName: "IsLeftSpacingEnabled",
            returnType: typeof(bool),
            declaringType: typeof(CustomEntry),
            defaultValue: false,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: null
        );
    }
}
