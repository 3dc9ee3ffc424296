/*
 * Android renderer for CustomPicker that makes the native background transparent. When
 * IsLeftSpacingEnabled is set, it adds LeftSpacing dp of left padding and 12 dp of right padding,
 * converted to pixels.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using TordeRix.CustomControls;
using TordeRix.Droid.Renderer;
using Android.Views;
using Android.Graphics.Drawables;

[assembly: ExportRenderer(typeof(CustomPicker), typeof(CustomPickerRenderer))]
namespace TordeRix.Droid.Renderer
{
    public class CustomPickerRenderer : PickerRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);
            if (Control != null)
            {
                this.Control.Background = new ColorDrawable(Android.Graphics.Color.Transparent);
                // Skips the padding when the renderer is detached and no new element is present.
                if (e.NewElement != null)
                {
                    CustomPicker formsEntry = (CustomPicker)this.Element;
                    if (formsEntry.IsLeftSpacingEnabled)
                    {
                        // Example: LeftSpacing 8 at density 3.0 gives 24 px on the left and 36 px
                        // on the right.
                        Control.SetPadding((int)DpToPixels(this.Context, Convert.ToSingle(formsEntry.LeftSpacing)), 0,(int)DpToPixels(this.Context, Convert.ToSingle(12)),0);
                    }
                }
            }
        }
        /// <summary>
        /// Converts dp to pixels using the display density, so for example 5 dp at density 1.5
        /// gives 7.5 px.
        /// </summary>
        public static float DpToPixels(Context context, float valueInDp)
        {
            DisplayMetrics metrics = context.Resources.DisplayMetrics;
            return TypedValue.ApplyDimension(ComplexUnitType.Dip, valueInDp, metrics);
        }
    }
}
