using Xamarin.Forms;

namespace TordeRix.CustomControls
{
    /// <summary>
    /// This is a custom "Picker" control that has the "IsLetterSpacinngEnabled" property
    /// When set to "true" there is a horiztonal space generated beetween the letters in the Picker.
    /// To use this picker, set the namespace to TordeRix.CustomControls xmlns:view="clr-namespace:TordeRix.CustomControls;assembly=TordeRix" attribute in Xaml and
    /// use the element <view:CustomPicker/>
    /// </summary>
    public class CustomPicker : Picker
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
        /// declaringType is CustomEntry, not CustomPicker, so this property is registered against
        /// the entry type while being read and written on a picker.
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
        /// Defaults to 10, matching CustomEntry, and is also registered with CustomEntry as its
        /// declaring type.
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
        /// Defaults to false. Shares the CustomEntry declaring type like the other picker
        /// properties.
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
