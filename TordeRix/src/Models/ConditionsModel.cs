/*
 * Holds one patient condition as the state of a tappable card, with every setter routed through
 * the inherited SetProperty, so text fields, expansion, label color and icon all update the same
 * way.
 */
using TordeRix.ViewModels;
using Xamarin.Forms;

namespace TordeRix.Models
{
    /// <summary>
    /// A condition of the patient (Patient/Condition).
    /// Its card follows Expanded and LabelColor as the user taps it, so every field notifies.
    /// </summary>
    public class ConditionsModel : BaseViewModel
    {
        string text;
        public string Text { get => text; set => SetProperty(ref text, value); }

        string status;
        public string Status { get => status; set => SetProperty(ref status, value); }

        string category;
        public string Category { get => category; set => SetProperty(ref category, value); }

        string onset;
        public string Onset { get => onset; set => SetProperty(ref onset, value); }

        string verified;
        public string Verified { get => verified; set => SetProperty(ref verified, value); }

        /// <summary>
        /// Starts false, so a new card begins with Expanded off until a tap or code sets it.
        /// </summary>
        bool expanded;
        public bool Expanded { get => expanded; set => SetProperty(ref expanded, value); }

        /// <summary>
        /// Starts as dark grey; it keeps that color until something sets LabelColor.
        /// </summary>
        Color labelColor = Color.FromHex("#333333");
        public Color LabelColor { get => labelColor; set => SetProperty(ref labelColor, value); }

        /// <summary>
        /// Starts null until an icon is assigned.
        /// </summary>
        ImageSource stateIcon;
        public ImageSource StateIcon { get => stateIcon; set => SetProperty(ref stateIcon, value); }
    }
}
