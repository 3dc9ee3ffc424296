using System;
using TordeRix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TordeRix.Views.DetailContentView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NoteView : ContentView
    {
        public NoteView()
        {
            InitializeComponent();
            BindingContext = new NotesViewModel();
        }

        /// <summary>
        /// Opens the tapped entry's attachment in NoteDetailPopup, as the triage summary does.
        /// </summary>
        void Note_Tapped(object sender, EventArgs e) => TriagaSummaryPage.TapNoteGestureRecognizer_Tapped(sender, e);
    }
}
