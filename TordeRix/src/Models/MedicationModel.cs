/*
 * Holds one medication as a bindable item. Each setter except id goes through
 * BaseViewModel.SetProperty, which stores the value and raises PropertyChanged only when it
 * differs from the old one, so a bound card redraws as its fields change. The dates and status are
 * kept as text.
 */
using TordeRix.ViewModels;
using Xamarin.Forms;

namespace TordeRix.Models
{
    /// <summary>
    /// A medication of the patient (FHIR MedicationStatement).
    /// Its card follows Expanded and LabelColor as the user taps it, so every field notifies.
    /// </summary>
    public class MedicationModel : BaseViewModel
    {
        /// <summary>
        /// Unlike the other fields, id raises no change notification, so changing it after binding
        /// does not update the view.
        /// </summary>
        public int id { get; set; }

        string name;
        public string Name { get => name; set => SetProperty(ref name, value); }

        string dosage;
        public string Dosage { get => dosage; set => SetProperty(ref dosage, value); }

        string source;
        public string Source { get => source; set => SetProperty(ref source, value); }

        string dateAsserted;
        public string DateAsserted { get => dateAsserted; set => SetProperty(ref dateAsserted, value); }

        string status;
        public string Status { get => status; set => SetProperty(ref status, value); }

        string effectiveStart;
        public string EffectiveStart { get => effectiveStart; set => SetProperty(ref effectiveStart, value); }

        string effectiveEnd;
        public string EffectiveEnd { get => effectiveEnd; set => SetProperty(ref effectiveEnd, value); }

        bool expanded;
        public bool Expanded { get => expanded; set => SetProperty(ref expanded, value); }

        /// <summary>
        /// Starts at #333333, so a card has that color before anything sets it; setting the same
        /// color again raises no change.
        /// </summary>
        Color labelColor = Color.FromHex("#333333");
        public Color LabelColor { get => labelColor; set => SetProperty(ref labelColor, value); }

        ImageSource stateIcon;
        public ImageSource StateIcon { get => stateIcon; set => SetProperty(ref stateIcon, value); }
    }
}
