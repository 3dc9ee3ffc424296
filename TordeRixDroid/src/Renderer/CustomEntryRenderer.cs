/*
 * Android renderer for CustomEntry that replaces the native background with a transparent one.
 * When IsLeftSpacingEnabled is set, it pads the text with LeftSpacing dp on the left and 12 dp on
 * the right.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using TordeRix.CustomControls;
using TordeRix.Droid.Renderer;
using Android.Graphics.Drawables;
using Android.Views;

[assembly: ExportRenderer(typeof(CustomEntry), typeof(CustomEntryRenderer))]
namespace TordeRix.Droid.Renderer
{
    public class CustomEntryRenderer : EntryRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            if (Control != null)
            {
                this.Control.Background = new ColorDrawable(Android.Graphics.Color.Transparent);
                // NewElement is null when the renderer is being detached, so padding is applied
                // only for a live element.
                if (e.NewElement != null)
                {
                    CustomEntry formsEntry = (CustomEntry)this.Element;
                    if (formsEntry.IsLeftSpacingEnabled)
                    {
                        // Example: with LeftSpacing 10 on a display of density 2.0, the left
                        // padding is 20 px and the right padding is 24 px.
                        Control.SetPadding((int)DpToPixels(this.Context, Convert.ToSingle(formsEntry.LeftSpacing)), 0, (int)DpToPixels(this.Context, Convert.ToSingle(12)), 0);
                    }
                }
            }
        }
        /// <summary>
        /// Converts dp to pixels using the display density. Callers cast the result to int, which
        /// truncates the fraction.
        /// </summary>
        public static float DpToPixels(Context context, float valueInDp)
        {
            DisplayMetrics metrics = context.Resources.DisplayMetrics;
            return TypedValue.ApplyDimension(ComplexUnitType.Dip, valueInDp, metrics);
        }
    }
}
