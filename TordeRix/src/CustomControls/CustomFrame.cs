using Xamarin.Forms;

namespace TordeRix.CustomControls
{
    /// <summary>
    /// A Frame whose corners can each have their own radius ("0,0,20,20"). The radius is set through
    /// CornerRadiusProperty alone: a CLR property of that name would hide Frame's float CornerRadius and
    /// make the XAML lookup of the name ambiguous.
    /// </summary>
    public class CustomFrame : Frame
    {
        public static new readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create("CornerRadius", typeof(CornerRadius), typeof(CustomFrame), new CornerRadius(0));
    }
}
