/*
 * Holds shadow settings (radius, color and X/Y offsets) for platform code, found through the
 * effect ID passed to RoutingEffect, which must match the platform effect's registered name.
 */
using Xamarin.Forms;

namespace TordeRix.Effects
{
    public class FrameShadowEffect : RoutingEffect
    {
        public float Radius
        {
            get;
            set;
        }
        public Color Color
        {
            get;
            set;
        }
        public float DistanceX
        {
            get;
            set;
        }
        public float DistanceY
        {
            get;
            set;
        }
        public FrameShadowEffect() : base("TordeRix.FrameShadowEffect")
        {
        }

    }
}
