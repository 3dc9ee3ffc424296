// Resource parts the generated designer files use but no file of the first commit holds: the two drawables the
// code names (Resource.Drawable) and the Styleable arrays that Resource.Styleable.Designer.cs assigns in its static constructor.
#pragma warning disable 1591

namespace TordeRix.Droid {
	
	public partial class Resource {
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f080000
			public const int AppIcon = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int qiiqicon = 2131230721;
			
			/// <summary>
			/// A static constructor runs once, before the first static member other than a constant
			/// is read. It calls Xamarin.Android's ResourceIdManager.UpdateIdValues, which brings
			/// the resource ids held by referenced libraries into line with the app's ids. Reading
			/// AppIcon or qiiqicon does not run it, because C# copies constant values into the code
			/// that reads them.
			/// </summary>
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// The private constructor stops the class from being created outside itself, since it
			/// serves only as a holder of drawable ids.
			/// </summary>
			private Drawable() {
			}
		}
		
		public partial class Styleable {
			
			/// <summary>
			/// None of the Styleable arrays has an initializer, so each one is null until code
			/// assigns it, and reading an element before then throws a NullReferenceException. By
			/// Android's convention, an array like this lists the attribute ids of one styleable,
			/// in the order its index constants count. Obtaining styled attributes with it returns
			/// the values in that same order.
			/// </summary>
			public static int[] ActionBar;
			
			public static int[] ActionBarLayout;
			
			public static int[] ActionMenuItemView;
			
			public static int[] ActionMenuView;
			
			public static int[] ActionMode;
			
			public static int[] ActivityChooserView;
			
			public static int[] AlertDialog;
			
			public static int[] AnimatedStateListDrawableCompat;
			
			public static int[] AnimatedStateListDrawableItem;
			
			public static int[] AnimatedStateListDrawableTransition;
			
			public static int[] AppBarLayout;
			
			public static int[] AppBarLayoutStates;
			
			/// <summary>
			/// By Android's naming, an array ending in _Layout holds the layout attributes that a
			/// parent layout reads from its children. They are kept apart from the attributes of
			/// the view itself, which are in the array without the suffix.
			/// </summary>
			public static int[] AppBarLayout_Layout;
			
			public static int[] AppCompatImageView;
			
			public static int[] AppCompatSeekBar;
			
			public static int[] AppCompatTextHelper;
			
			public static int[] AppCompatTextView;
			
			public static int[] AppCompatTheme;
			
			public static int[] Badge;
			
			public static int[] BottomAppBar;
			
			public static int[] BottomNavigationView;
			
			public static int[] BottomSheetBehavior_Layout;
			
			public static int[] ButtonBarLayout;
			
			public static int[] CardView;
			
			public static int[] Chip;
			
			public static int[] ChipGroup;
			
			public static int[] CircleImageView;
			
			public static int[] CollapsingToolbarLayout;
			
			public static int[] CollapsingToolbarLayout_Layout;
			
			public static int[] ColorPickerPopUpView;
			
			public static int[] ColorStateListItem;
			
			public static int[] CompoundButton;
			
			public static int[] CoordinatorLayout;
			
			/// <summary>
			/// Holds the child layout attributes of CoordinatorLayout, and CoordinatorLayout above
			/// holds those of the layout itself. Code that reads a child's settings must pass this
			/// array, not that one, or the index constants will point at the wrong attributes.
			/// </summary>
			public static int[] CoordinatorLayout_Layout;
			
			public static int[] CorneredImageView;
			
			public static int[] DrawableStates;
			
			public static int[] DrawerArrowToggle;
			
			public static int[] DrawerLayout;
			
			public static int[] ExtendedFloatingActionButton;
			
			public static int[] ExtendedFloatingActionButton_Behavior_Layout;
			
			public static int[] FloatingActionButton;
			
			public static int[] FloatingActionButton_Behavior_Layout;
			
			public static int[] FlowLayout;
			
			public static int[] FontFamily;
			
			public static int[] FontFamilyFont;
			
			public static int[] ForegroundLinearLayout;
			
			/// <summary>
			/// Inside Styleable, the simple name Fragment means this field. Code written in this
			/// class that needs a type of the same name has to qualify it with its namespace.
			/// </summary>
			public static int[] Fragment;
			
			public static int[] FragmentContainerView;
			
			public static int[] GradientColor;
			
			public static int[] GradientColorItem;
			
			public static int[] IBDot;
			
			public static int[] IBDotIndicator;
			
			public static int[] IbFrRippleView;
			
			public static int[] IBPercentageRelativeLayout;
			
			public static int[] IconView;
			
			public static int[] Insets;
			
			public static int[] ItemsViewRendererTheme;
			
			public static int[] LinearLayoutCompat;
			
			public static int[] LinearLayoutCompat_Layout;
			
			public static int[] ListPopupWindow;
			
			public static int[] LoadingImageView;
			
			public static int[] MaterialAlertDialog;
			
			public static int[] MaterialAlertDialogTheme;
			
			public static int[] MaterialAutoCompleteTextView;
			
			public static int[] MaterialButton;
			
			public static int[] MaterialButtonToggleGroup;
			
			public static int[] MaterialCalendar;
			
			public static int[] MaterialCalendarItem;
			
			public static int[] MaterialCardView;
			
			public static int[] MaterialCheckBox;
			
			public static int[] MaterialRadioButton;
			
			public static int[] MaterialShape;
			
			public static int[] MaterialTextAppearance;
			
			public static int[] MaterialTextView;
			
			public static int[] MenuGroup;
			
			public static int[] MenuItem;
			
			public static int[] MenuView;
			
			public static int[] NavigationView;
			
			public static int[] NpsView;
			
			public static int[] PopupWindow;
			
			public static int[] PopupWindowBackgroundState;
			
			public static int[] ProgressWheel;
			
			public static int[] RangeSlider;
			
			public static int[] RecycleListView;
			
			public static int[] RecyclerView;
			
			public static int[] ScrimInsetsFrameLayout;
			
			public static int[] ScrollingViewBehavior_Layout;
			
			public static int[] ScrollViewRendererTheme;
			
			public static int[] SearchView;
			
			public static int[] SfCheckBox;
			
			public static int[] SfSegmentedControl;
			
			public static int[] ShapeableImageView;
			
			public static int[] ShapeAppearance;
			
			public static int[] SignInButton;
			
			public static int[] Slider;
			
			public static int[] Snackbar;
			
			public static int[] SnackbarLayout;
			
			public static int[] Spinner;
			
			public static int[] StateListDrawable;
			
			public static int[] StateListDrawableItem;
			
			public static int[] SwipeRefreshLayout;
			
			public static int[] SwitchCompat;
			
			public static int[] SwitchMaterial;
			
			public static int[] TabItem;
			
			public static int[] TabLayout;
			
			public static int[] TextAppearance;
			
			public static int[] TextInputEditText;
			
			public static int[] TextInputLayout;
			
			public static int[] ThemeEnforcement;
			
			public static int[] Toolbar;
			
			public static int[] Tooltip;
			
			/// <summary>
			/// Inside Styleable, the simple name View refers to this array rather than to
			/// Android.Views.View. A type reference to View written inside this class must
			/// therefore be fully qualified.
			/// </summary>
			public static int[] View;
			
			public static int[] ViewBackgroundHelper;
			
			public static int[] ViewPager2;
			
			/// <summary>
			/// The fields are public, static and not readonly. Whatever array is assigned to one is
			/// shared by every reader, and any code can replace it.
			/// </summary>
			public static int[] ViewStubCompat;
		}
	}
}
#pragma warning restore 1591
