/*
 * Display state of one allergy card: seven text fields from the allergy record, plus the card's
 * open flag, label colour and state icon. Each property's setter passes its backing field by
 * reference to SetProperty from BaseViewModel.
 */
using TordeRix.ViewModels;
using Xamarin.Forms;

namespace TordeRix.Models
{
    /// <summary>
    /// An allergy of the patient (Patient/AllergyIntolerance).
    /// Its card follows Expanded and LabelColor as the user taps it, so every field notifies.
    /// </summary>
    public class Allergy : BaseViewModel
    {
        string substance;
        public string Substance { get => substance; set => SetProperty(ref substance, value); }

        string category;
        public string Category { get => category; set => SetProperty(ref category, value); }

        string reaction;
        public string Reaction { get => reaction; set => SetProperty(ref reaction, value); }

        string status;
        public string Status { get => status; set => SetProperty(ref status, value); }

        string criticality;
        public string Criticality { get => criticality; set => SetProperty(ref criticality, value); }

        string onset;
        public string Onset { get => onset; set => SetProperty(ref onset, value); }

        string recordedDate;
        public string RecordedDate { get => recordedDate; set => SetProperty(ref recordedDate, value); }

        /// <summary>
        /// Cards start collapsed; Expanded stays false until something sets it.
        /// </summary>
        bool expanded;
        public bool Expanded { get => expanded; set => SetProperty(ref expanded, value); }

        /// <summary>
        /// The label starts at #333333 rather than Color's default, so a card has a set colour
        /// before any code changes LabelColor.
        /// </summary>
        Color labelColor = Color.FromHex("#333333");
        public Color LabelColor { get => labelColor; set => SetProperty(ref labelColor, value); }

        ImageSource stateIcon;
        public ImageSource StateIcon { get => stateIcon; set => SetProperty(ref stateIcon, value); }
    }
}
