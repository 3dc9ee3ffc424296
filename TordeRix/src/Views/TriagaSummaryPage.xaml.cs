/*
 * Shows a collapsible summary of the current patient's clinical sections: notes, allergies,
 * encounters, labs, vitals, radiology, conditions and medications. Each section header flips its
 * list's visibility and restyles its label and arrow icon to match. Each "open in detail" handler
 * writes a tab index into the shared Constant.SelectedTabIndex and then pushes a PatientDetailPage
 * for Constant.currentPatient, so the index must be written before the push. Row taps flip the
 * Expanded and IsBusy flags on the bound model. Note and radiology taps pick an attachment, fetch
 * it through FHIRTools on a background task, wrap plain text as HTML, and show it in a
 * NoteDetailPopup while a loading dialog is up.
 */
using Acr.UserDialogs;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using TordeRix.Converters;
using TordeRix.Global;
using TordeRix.Models;
using TordeRix.Models.Fhir;
using TordeRix.Popups;
using TordeRix.Service;
using TordeRix.ViewModels;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Entry = TordeRix.Models.Fhir.Entry;

namespace TordeRix.Views
{
    public partial class TriagaSummaryPage : ContentPage
    {
        /// <summary>
        /// View model set as the BindingContext; the vitals-trend and lab-selection handlers call
        /// into it, so it must be assigned before any tap can arrive.
        /// </summary>
        TriageViewModel v_model;

        public TriagaSummaryPage()
        {
            InitializeComponent();
            // The medications list and its box start hidden, so the first header tap in
            // medicationslist_Tapped makes them visible.
            medicationslist.IsVisible = false;
            boxViewMedication.IsVisible = false;
            // The handler ignores sender and e, so passing nulls is fine. It flips the notes list
            // once from the visibility the XAML gave it, and brings the label colour, icon and
            // NotesView in line with the new state.
            ListNotes_Tapped(null, null);
            // The page creates its own view model here; the overloaded constructor replaces it
            // after this runs.
            this.BindingContext = v_model = new TriageViewModel();
            // Constant.currentPatient must already be set before the page is built, or reading
            // FullName throws.
            lblTitle.Text = Constant.currentPatient.FullName;
            bottomTab.SetBothTabNavigatable();
            // Removing the handler before adding it keeps it attached only once.
            bottomTab.OnTapped -= BottomTap_OnTapped;
            bottomTab.OnTapped += BottomTap_OnTapped;

        }


        

        private async void BottomTap_OnTapped(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Chains to the default constructor, so every section is set up first; the binding
        /// context and v_model are then swapped for the given view model.
        /// </summary>
        public TriagaSummaryPage(TriageViewModel v_model) : this()
        {
            this.BindingContext = this.v_model = v_model;
            lblTitle.Text = Constant.currentPatient.FullName;
        }
        void Notes_Tapped(object sender, EventArgs e)
        {
            // The tab index goes into shared Constant state before the push, since the detail page
            // is built with only the patient. The indexes used on this page are vitals 1, labs 2,
            // encounters 3, radiology 4, notes 5, allergies 6, conditions 7 and medications 8.
            // PushAsync is not awaited, so a quick double tap can push two pages.
            Constant.SelectedTabIndex = 5;
            Navigation.PushAsync(new PatientDetailPage(Constant.currentPatient));
        }
        void Allergies_Tapped(object sender, EventArgs e)
        {
            Constant.SelectedTabIndex = 6;
            Navigation.PushAsync(new PatientDetailPage(Constant.currentPatient));
        }
        void Encounter_Tapped(object sender, EventArgs e)
        {
            Constant.SelectedTabIndex = 3;
            Navigation.PushAsync(new PatientDetailPage(Constant.currentPatient));
            
        }
        void Labs_Tapped(object sender, EventArgs e)
        {
            Constant.SelectedTabIndex = 2;
            Navigation.PushAsync(new PatientDetailPage(Constant.currentPatient));
        }
        void Vitals_Tapped(object sender, EventArgs e)
        {
            Constant.SelectedTabIndex = 1;
            Navigation.PushAsync(new PatientDetailPage(Constant.currentPatient));
        }
        void Radiology_Tapped(object sender, EventArgs e)
        {
            Constant.SelectedTabIndex = 4;
            
            Navigation.PushAsync(new PatientDetailPage(Constant.currentPatient));
        }

        void listLab_Tapped(object sender, EventArgs e)
        {
            // For labs, chartLab's visibility is the state that is toggled; LabsView and listLab
            // are then set to follow it, so the three stay in step only while nothing else changes
            // them.
            chartLab.IsVisible = !chartLab.IsVisible;
            if (chartLab.IsVisible)
            {
                labsLabel.TextColor = Color.FromHex("#EB008B");
                labExpandIcon.Source = "Up_icon.png";
                LabsView.IsVisible = true;
                listLab.IsVisible = true;
            }
            else
            {
                labsLabel.TextColor = Color.FromHex("#333333");
                labExpandIcon.Source = "down_icon.png";
                LabsView.IsVisible = false;
                listLab.IsVisible = false;
            }
        }

        void ListNotes_Tapped(object sender, EventArgs e)
        {
            // Same open and closed pattern as labs: the list's own visibility is the toggled
            // state, and the open and closed colours and icons are the same across every section.
            listNotes.IsVisible = !listNotes.IsVisible;
            if (listNotes.IsVisible)
            {
                notesLabel.TextColor = Color.FromHex("#EB008B");
                notesExpandIcon.Source = "Up_icon.png";
                NotesView.IsVisible = true;
            }
            else
            {
                notesLabel.TextColor = Color.FromHex("#333333");
                notesExpandIcon.Source = "down_icon.png";
                NotesView.IsVisible = false;
            }
        }

        void listAllergy_Tapped(object sender, EventArgs e)
        {
            listAllergy.IsVisible = !listAllergy.IsVisible;
            if (listAllergy.IsVisible)
            {
                allergyLabel.TextColor = Color.FromHex("#EB008B");
                allergyExpandIcon.Source = "Up_icon.png";
                AllergyView.IsVisible = true;
            }
            else
            {
                allergyLabel.TextColor = Color.FromHex("#333333");
                allergyExpandIcon.Source = "down_icon.png";
                AllergyView.IsVisible = false;
            }
        }

        void listEncounter_Tapped(object sender, EventArgs e)
        {
            listEncounter.IsVisible = !listEncounter.IsVisible;
            if (listEncounter.IsVisible)
            {
                encounterLabel.TextColor = Color.FromHex("#EB008B");
                encounterExpandIcon.Source = "Up_icon.png";
                EncounterView.IsVisible = true;
            }
            else
            {
                encounterLabel.TextColor = Color.FromHex("#333333");
                encounterExpandIcon.Source = "down_icon.png";
                EncounterView.IsVisible = false;
            }
        }

        void listVitals_Tapped(object sender, EventArgs e)
        {
            // For vitals, chartVital holds the state, and boxViewVital and listVitals follow it.
            chartVital.IsVisible = !chartVital.IsVisible;
            if (chartVital.IsVisible)
            {
                vitalLabel.TextColor = Color.FromHex("#EB008B");
                vitalExpandIcon.Source = "Up_icon.png";
                boxViewVital.IsVisible = true;
                listVitals.IsVisible = true;
            }
            else
            {
                vitalLabel.TextColor = Color.FromHex("#333333");
                vitalExpandIcon.Source = "down_icon.png";
                boxViewVital.IsVisible = false;
                listVitals.IsVisible = false;
            }
        }

        void listRadiology_Tapped(object sender, EventArgs e)
        {
            listRadiology.IsVisible = !listRadiology.IsVisible;
            if (listRadiology.IsVisible)
            {
                radiologyLabel.TextColor = Color.FromHex("#EB008B");
                radiologyExpandIcon.Source = "Up_icon.png";
                RadiologyView.IsVisible = true;
            }
            else
            {
                radiologyLabel.TextColor = Color.FromHex("#333333");
                radiologyExpandIcon.Source = "down_icon.png";
                RadiologyView.IsVisible = false;
            }
        }
        void Condition_Tapped(object sender, EventArgs e)
        {
            Constant.SelectedTabIndex = 7;
            Navigation.PushAsync(new PatientDetailPage(Constant.currentPatient));
        }

        void conditionlist_Tapped(object sender, EventArgs e)
        {
            // Conditions toggle on conditionlist's own visibility, and ConditionView follows it.
            conditionlist.IsVisible = !conditionlist.IsVisible;
            if (conditionlist.IsVisible)
            {
                conditionLabel.TextColor = Color.FromHex("#EB008B");
                conditionExpandIcon.Source = "Up_icon.png";
                ConditionView.IsVisible = true;
            }
            else
            {
                conditionLabel.TextColor = Color.FromHex("#333333");
                conditionExpandIcon.Source = "down_icon.png";
                ConditionView.IsVisible = false;
            }
        }

        void selectedConditionList_Tapped(object sender, EventArgs e)
        {
            // The gesture's CommandParameter must be a ConditionsModel, or the cast throws
            // InvalidCastException. IsBusy is flipped together with Expanded, so the two stay
            // equal only if they started equal.
            ConditionsModel conditionsModel = (ConditionsModel)((TappedEventArgs)e).Parameter;
            conditionsModel.Expanded = !conditionsModel.Expanded;
            conditionsModel.IsBusy = !conditionsModel.IsBusy;
            if (conditionsModel.Expanded)
            {

                conditionsModel.LabelColor = Color.FromHex("#EB008B");
            }
            else
            {
                conditionsModel.LabelColor = Color.FromHex("#333333");
            }
            // Each tap fills in at most one empty field, the first empty one in the order
            // category, onset, status, verified. For example, with Category and Onset both empty,
            // the first tap sets Category to "--" and the second tap sets Onset.
            if (string.IsNullOrEmpty(conditionsModel.Category))
                conditionsModel.Category = "--";
            else if (string.IsNullOrEmpty(conditionsModel.Onset))
                conditionsModel.Onset = "--";
            else if (string.IsNullOrEmpty(conditionsModel.Status))
                conditionsModel.Status = "--";
            else if (string.IsNullOrEmpty(conditionsModel.Verified))
                conditionsModel.Verified = "--";
        }

        void selectedAllergyList_Tapped(object sender, EventArgs e)
        {
            // Works like the condition row handler, but the parameter must be an Allergy.
            Allergy allergyModel = (Allergy)((TappedEventArgs)e).Parameter;
            allergyModel.Expanded = !allergyModel.Expanded;
            allergyModel.IsBusy = !allergyModel.IsBusy;
            if (allergyModel.Expanded)
            {

                allergyModel.LabelColor = Color.FromHex("#EB008B");
            }
            else
            {
                allergyModel.LabelColor = Color.FromHex("#333333");
            }
            // Only the first empty field in the order category, criticality, onset, substance,
            // status, reaction gets "--" on each tap; a row with three empty fields needs three
            // taps to fill them all.
            if (string.IsNullOrEmpty(allergyModel.Category))
                allergyModel.Category = "--";
            else if (string.IsNullOrEmpty(allergyModel.Criticality))
                allergyModel.Criticality = "--";
            else if (string.IsNullOrEmpty(allergyModel.Onset))
                allergyModel.Onset = "--";
            else if (string.IsNullOrEmpty(allergyModel.Substance))
                allergyModel.Substance = "--";
            else if (string.IsNullOrEmpty(allergyModel.Status))
                allergyModel.Status = "--";
            else if (string.IsNullOrEmpty(allergyModel.Reaction))
                allergyModel.Reaction = "--";
        }
        void Medication_Tapped(object sender, EventArgs e)
        {
            Constant.SelectedTabIndex = 8;
            Navigation.PushAsync(new PatientDetailPage(Constant.currentPatient));
        }

        void medicationslist_Tapped(object sender, EventArgs e)
        {

            // Because the constructor hid this list, the first tap opens it.
            medicationslist.IsVisible = !medicationslist.IsVisible;
            if (medicationslist.IsVisible)
            {
                medicationLabel.TextColor = Color.FromHex("#EB008B");
                medicationExpandIcon.Source = "Up_icon.png";
                boxViewMedication.IsVisible = true;
            }
            else
            {
                medicationLabel.TextColor = Color.FromHex("#333333");
                medicationExpandIcon.Source = "down_icon.png";
                boxViewMedication.IsVisible = false;
            }
        }

        void selectedMedicationList_Tapped(object sender, EventArgs e)
        {
            // Medication rows flip Expanded, IsBusy and the label colour only; no empty fields are
            // replaced with "--".
            MedicationModel medicationsModel = (MedicationModel)((TappedEventArgs)e).Parameter;
            medicationsModel.Expanded = !medicationsModel.Expanded;
            medicationsModel.IsBusy = !medicationsModel.IsBusy;
            if (medicationsModel.Expanded)
            {

                medicationsModel.LabelColor = Color.FromHex("#EB008B");
            }
            else
            {
                medicationsModel.LabelColor = Color.FromHex("#333333");
            }
        }

        async void LatestVitals_Tapped(object sender, EventArgs e)
        {
            TappedEventArgs eventArgs = (TappedEventArgs)e;
            // Convert.ToString turns a null parameter into an empty string rather than null, so
            // the view model always receives a string.
            var selected = Convert.ToString(eventArgs.Parameter);
            // The handler is async void, so an exception from the view model call is not caught
            // here.
            await v_model.VitalsTrendObservationAsync(Constant.currentPatient.PatientId, selected);
        }

        void LABS_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                // The selected lab is passed to the view model, and then the list's selection is
                // cleared so the same row can be tapped again. Clearing it raises ItemSelected
                // again with null, which the check above ignores.
                v_model.SelectedObservations = (LatestLab)e.SelectedItem;
                listLab.SelectedItem = null;
            }
        }

        internal static void TapNoteGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // The cast runs on the calling thread, before the loading dialog is shown, so a wrong
            // parameter type throws straight to the caller.
            Entry entry = (Entry)((TappedEventArgs)e).Parameter;
            // The loading dialog is shown on the calling thread, and the fetch runs on the thread
            // pool.
            UserDialogs.Instance.ShowLoading();
            Task.Run(async () =>
            {
                List<Content> content = ((DocumentReference)entry.Resource).Content;
                Attachment Attachment = null;
                // The preferred content type is plain text, then HTML, then PDF. If no content
                // matches, Attachment stays null, the next line throws, the task faults, and the
                // continuation hides the dialog.
                Attachment = content.Find(x => x.Attachment.ContentType == "text/plain")?.Attachment;
                if (Attachment == null)
                {
                    Attachment = content.Find(x => x.Attachment.ContentType == "text/html")?.Attachment;
                }
                if (Attachment == null)
                {
                    Attachment = content.Find(x => x.Attachment.ContentType == "application/pdf")?.Attachment;
                }
                var contentType = Attachment.ContentType;
                string targetUrl;
                if (Attachment.Url.IsAbsoluteUri == true)
                {
                    targetUrl = Attachment.Url.AbsolutePath;
                }
                else
                {
                    targetUrl = entry.FullUrl.AbsoluteUri.Replace(entry.FullUrl.PathAndQuery, Attachment.Url.OriginalString);
                }
                var _FHIRTools = new FHIRTools();
                if (targetUrl != null)
                {
                    // The fetch runs synchronously inside the background task, so the loading
                    // dialog stays up for its whole duration.
                    var documentStr = _FHIRTools.GetDocumentReference(targetUrl.ToString(), contentType);
                    if (contentType == "text/plain")
                    {
                        TexttoHTMLConverter converter = new TexttoHTMLConverter();
                        // The text is HTML-encoded first so that characters such as < show as
                        // text, then converted and wrapped in a minimal HTML document for the
                        // popup.
                        documentStr = converter.Convert(System.Web.HttpUtility.HtmlEncode(documentStr), typeof(string), null, CultureInfo.CurrentCulture) as string;
                        documentStr = "<html><body><p>" + documentStr + "</p></body></html>";
                    }
                    // The popup push is awaited, so the dialog is hidden only after the popup is
                    // shown.
                    await PopupNavigation.Instance.PushAsync(new NoteDetailPopup(documentStr), true);
                }

                // The loading dialog is hidden after the popup has been pushed, after the URL
                // turns out to be null, or when the task fails.
                UserDialogs.Instance.HideLoading();
            }).ContinueWith(t => UserDialogs.Instance.HideLoading(), TaskContinuationOptions.OnlyOnFaulted);
        }

        internal static void Radiology_itemTapped(object sender, EventArgs e)
        {
            try
            {
                UserDialogs.Instance.ShowLoading();
                // Unlike the note handler, the parameter cast here runs inside the task, so a
                // wrong type faults the task and the continuation hides the dialog.
                Task.Run(async () =>
                {
                    Entry entry = (Entry)((TappedEventArgs)e).Parameter;
                    List<Attachment> Attachments = ((DiagnosticReport)entry.Resource).PresentedForm;
                    // A report with no PresentedForm shows no popup, and the dialog is simply
                    // hidden.
                    if (Attachments != null)
                    {
                        Attachment Attachment = Attachments.Find(x => x.ContentType == "text/plain");
                        if (Attachment == null)
                        {
                            // The same preference as for notes: plain text, then HTML, then PDF.
                            // Here each attachment's ContentType is read directly rather than
                            // through a content wrapper.
                            Attachment = Attachments.Find(x => x.ContentType == "text/html") ?? Attachments.Find(x => x.ContentType == "application/pdf");
                        }
                        var contentType = Attachment.ContentType;
                        string targetUrl;
                        // The URL is built the same way as for notes: an absolute URL keeps only
                        // its path, and a relative one is spliced into the entry's full URL in
                        // place of its path and query.
                        if (Attachment.Url.IsAbsoluteUri == true)
                        {
                            targetUrl = Attachment.Url.AbsolutePath;
                        }
                        else
                        {
                            targetUrl = entry.FullUrl.AbsoluteUri.Replace(entry.FullUrl.PathAndQuery, Attachment.Url.OriginalString);
                        }
                        var _FHIRTools = new FHIRTools();
                        // Unlike the note handler, there is no null check before the fetch, and
                        // the diagnostic-report call is used instead of the document-reference
                        // one.
                        var documentStr = _FHIRTools.GetDiagnosticReport(targetUrl.ToString(), contentType);
                        if (contentType == "text/plain")
                        {
                            TexttoHTMLConverter converter = new TexttoHTMLConverter();
                            documentStr = converter.Convert(System.Web.HttpUtility.HtmlEncode(documentStr), typeof(string), null, CultureInfo.CurrentCulture) as string;
                            documentStr = "<html><body><p>" + documentStr + "</p></body></html>";
                        }

                        await PopupNavigation.Instance.PushAsync(new NoteDetailPopup(documentStr), true);
                    }
                    UserDialogs.Instance.HideLoading();
                }).ContinueWith(t => UserDialogs.Instance.HideLoading(), TaskContinuationOptions.OnlyOnFaulted);
            }
            catch (Exception)
            {
                // This catch covers only exceptions thrown before Task.Run returns; a failure
                // inside the task hides the dialog through the continuation above.
                UserDialogs.Instance.HideLoading();
            }

        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The iOS safe-area insets become the page padding, with the bottom inset set to zero
            // so content reaches the bottom edge.
            var safeInsets = this.On<iOS>().SafeAreaInsets();
            safeInsets.Bottom = 0;
            this.Padding = safeInsets;
        }

        async void ToolbarItem_Clicked(object sender, EventArgs e)
        {

            // A new popup is created on each click, so its OnTapped handler is attached to that
            // one instance only.
            var _PatientMoreInfoPopup = new PatientMoreInfoPopup();
            _PatientMoreInfoPopup.OnTapped += MoreInfo_OnTapped;
            await PopupNavigation.Instance.PushAsync(_PatientMoreInfoPopup, true);
        }

        void MoreInfo_OnTapped(object sender, int e)
        {
            // The popup passes the chosen tab index as the event argument, and it is stored before
            // the detail page is pushed.
            Constant.SelectedTabIndex = e;
            // The push is queued on the main thread, so it runs on the UI thread whichever thread
            // raises the popup's event.
            Device.BeginInvokeOnMainThread(() =>
            {
                Navigation.PushAsync(new PatientDetailPage(Constant.currentPatient));
            });

        }
    }
}
