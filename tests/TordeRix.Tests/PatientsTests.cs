/*
 * Drives the app through the test driver to check the patient screens: search, the patient detail
 * page and its tabs, the triage summary, the more menu and patient orders. Most tests start the
 * app, sign in the full-access user and open patient 1001 through OpenMariaAsync. Tab data loads
 * asynchronously, so the tests wait on view-model properties before asserting. Changes to bindings
 * and selections go through OnMain so they run on the main thread. Popups are closed with
 * ClosePopupText so the next step starts with an empty popup stack. Static state such as
 * Constant.currentPatient, Constant.SelectedTabIndex and PopupNavigation is read to confirm where
 * navigation ended up.
 */
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Rg.Plugins.Popup.Services;
using Syncfusion.ListView.XForms;
using TordeRix.Global;
using TordeRix.Models;
using TordeRix.Popups;
using TordeRix.ViewModels;
using TordeRix.Views;
using TordeRix.Views.DetailContentView;
using Xamarin.Forms;
using Xunit;
using static TordeRix.Tests.Driver;
using Fhir = TordeRix.Models.Fhir;

namespace TordeRix.Tests
{
    /// <summary>The patient jobs, the triage summary and the patient orders.</summary>
    public class PatientsTests
    {
        /// <summary>Alice logged in, Maria Lopez (1001) opened from the home list.</summary>
        static async Task<PatientDetailPage> OpenMariaAsync()
        {
            await StartAsync();
            await LoginAsync(Alice);
            // The last page in the chain after login must hold exactly one SfListView; Single
            // throws if the home layout gains or loses one.
            var list = All<SfListView>(Chain().Last()).Single();
            // The home list fills asynchronously, so the wait checks both that ItemsSource is set
            // and that it already contains patient 1001; without it the First call on the next
            // line could throw.
            await Until(() => list.ItemsSource is IEnumerable rows && rows.Cast<Patient>().Any(p => p.PatientId == "1001"));
            // The Patient item itself is handed to the list's Tap, on the main thread, because the
            // tap drives navigation to the detail page.
            await OnMain(() => list.Tap(((IEnumerable)list.ItemsSource).Cast<Patient>().First(p => p.PatientId == "1001")));
            return await WaitForPage<PatientDetailPage>();
        }

        /// <summary>
        /// A plain cast of BindingContext; an InvalidCastException here means the view is bound to
        /// a different view model than the test expects.
        /// </summary>
        static T Vm<T>(View view) => (T)view.BindingContext;

        /// <summary>The view of a ListView row, built from its template as the list would.</summary>
        static Task<View> Row(ListView list, int index) => OnMain(() => ((ViewCell)list.TemplatedItems[index]).View);

        /// <summary>Taps the title bar's ⋮ and then the menu entry with that text.</summary>
        static async Task MenuAsync(Page page, string entry)
        {
            // The ⋮ icon is found as the only image in the title view that has a gesture
            // recognizer; Single fails if another tappable image is added there.
            await Tap(All<Image>(NavigationPage.GetTitleView(page)).Single(i => i.GestureRecognizers.Count > 0));
            // The test waits for the menu popup to be pushed before it looks for the entry label
            // inside it.
            var menu = await WaitForPage<PatientMoreInfoPopup>();
            await Tap(LabelWith(entry, menu));
        }

        /// <summary>
        /// The body text is returned only for NoteDetailPopup, read from its txtEditor label before
        /// the popup is popped. For any other popup type the result is null, and the chart callers
        /// ignore it.
        /// </summary>
        static async Task<string> ClosePopupText<T>() where T : Page
        {
            var popup = await WaitForPage<T>();
            var text = popup is NoteDetailPopup ? Named<Label>("txtEditor", popup).Text : null;
            await OnMain(() => PopupNavigation.Instance.PopAsync());
            // The wait makes sure the next step begins with no popup left on the stack.
            await Until(() => !PopupNavigation.Instance.PopupStack.Any());
            return text;
        }

        [Fact]
        public async Task SearchByNameListsPatientAndOpensIt()
        {
            await StartAsync();
            await LoginAsync(Alice);
            // The first tappable StackLayout in the home title view is taken as the way into
            // patient search.
            await Tap(All<StackLayout>(NavigationPage.GetTitleView(Chain().Last())).First(s => s.GestureRecognizers.Count > 0));
            var search = await WaitForPage<PatientSearchPage>();

            // The query is typed in lower case while the row shows the capitalised name, so the
            // search must not depend on case.
            await Type(EntryWith("Type patient name..", search), "ruth okafor");
            // Search runs from the entry's ReturnCommand, as pressing Return would, not from a
            // button.
            await OnMain(() => EntryWith("Type patient name..", search).ReturnCommand.Execute(null));
            var list = Named<ListView>("listPatient", search);
            // The null-conditional chain keeps the wait false until the result bundle has arrived
            // and holds exactly one entry.
            await Until(() => search.m_viewmodel.SearchResults?.Entry?.Count == 1);
            // Row builds the cell from the list's template, so its labels can be checked without
            // the list having rendered.
            var row = await Row(list, 0);
            Assert.Contains(All<Label>(row), l => l.Text == "Ruth Okafor");
            Assert.Contains(All<Label>(row), l => l.Text == "79");

            // Setting SelectedItem is what opens the patient, so the page's selection handler is
            // exercised here.
            await OnMain(() => list.SelectedItem = search.m_viewmodel.SearchResults.Entry[0]);
            var detail = await WaitForPage<PatientDetailPage>();
            Assert.Equal("Ruth Okafor", Named<Label>("lblTitle", detail).Text);
            // The selection also stores the chosen patient in the static Constant.currentPatient,
            // which is checked against the searched patient's id 1003.
            Assert.Equal("1003", Constant.currentPatient.PatientId);
        }

        [Fact]
        public async Task PatientPageShowsHeaderAndLoadsItsNineTabs()
        {
            var detail = await OpenMariaAsync();

            // StartsWith leaves room for whatever the label shows after the age and gender.
            Assert.StartsWith("46 years old female", Named<Label>("lblAge", detail).Text);
            var summary = Vm<SummaryViewModel>(All<SummaryView>(detail).Single());
            // Labs and vitals load separately, so the wait needs both six latest labs and latest
            // vitals with HR 108.
            await Until(() => summary.LatestLabsList?.Count == 6 && summary.LatestVitals?.HR == 108);
            // Each remaining tab's view model is awaited on its own collection. The
            // null-conditional access keeps each wait false until that tab has loaded, and the
            // counts are those of patient 1001's data.
            await Until(() => Vm<VitalViewModel>(All<VitalView>(detail).Single()).VitalsgroupDates?.Count == 3);
            await Until(() => Vm<LabsViewModel>(All<LabsView>(detail).Single()).LabgroupDates?.Count == 3);
            await Until(() => Vm<EncounterViewModel>(All<EncounterView>(detail).Single()).Encounters?.Entry.Count == 2);
            await Until(() => Vm<RadiologyViewModel>(All<RadiologyView>(detail).Single()).Reports?.Entry.Count == 2);
            await Until(() => Vm<NotesViewModel>(All<NoteView>(detail).Single()).Notes?.Entry.Count == 2);
            await Until(() => Vm<AllergiesViewModel>(All<AllergyView>(detail).Single()).Allergies?.Count == 2);
            await Until(() => Vm<ConditionsViewModel>(All<ConditionView>(detail).Single()).NewTextResultModel?.Count == 2);
            var medications = Vm<MedicationViewModel>(All<MedicationView>(detail).Single());
            // IsShowList is awaited before NewMedicationtList is read, so the list is complete
            // when the assertion runs.
            await Until(() => medications.IsShowList);
            Assert.Contains(medications.NewMedicationtList, m => m.Name.StartsWith("Lisinopril") && m.Status == "active");
            // The encounter tab is also checked on its rendered labels, not only on its view
            // model.
            Assert.Contains(All<Label>(All<EncounterView>(detail).Single()), l => l.Text == "emergency");
        }

        [Fact]
        public async Task RadiologyReportAndClinicalNoteOpenFromTheirTabs()
        {
            var detail = await OpenMariaAsync();

            var radiology = All<RadiologyView>(detail).Single();
            await Until(() => Vm<RadiologyViewModel>(radiology).IsShowList);
            // Rows are tappable StackLayouts whose BindingContext is a Fhir.Entry, so a report is
            // picked by its resource id rather than by position.
            await Tap(All<StackLayout>(radiology).First(s => s.GestureRecognizers.Count > 0 && ((Fhir.Entry)s.BindingContext).Resource.Id == "dr-1001-xr"));
            // The popup's body must contain text from the report's attachment.
            Assert.Contains("No acute cardiopulmonary process.", await ClosePopupText<NoteDetailPopup>());

            var notes = All<NoteView>(detail).Single();
            await Until(() => Vm<NotesViewModel>(notes).IsShowList);
            await Tap(All<StackLayout>(notes).First(s => s.GestureRecognizers.Count > 0 && ((Fhir.Entry)s.BindingContext).Resource.Id == "doc-1001-ed"));
            Assert.Contains("Serial troponins", await ClosePopupText<NoteDetailPopup>());

            // A report and a note whose only attachment is an image: nothing opens, and the loading dialog goes away.
            var ct = All<StackLayout>(radiology).First(s => s.GestureRecognizers.Count > 0 && ((Fhir.Entry)s.BindingContext).Resource.Id == "dr-1001-ct");
            ((Fhir.DiagnosticReport)((Fhir.Entry)ct.BindingContext).Resource).PresentedForm.ForEach(a => a.ContentType = "image/png");
            // The content types were rewritten on the bound model itself, so the tap handler sees
            // the changed resource without the tab reloading.
            await Tap(ct);
            await Until(() => !UserDialogs.IsLoading);
            var followUp = All<StackLayout>(notes).First(s => s.GestureRecognizers.Count > 0 && ((Fhir.Entry)s.BindingContext).Resource.Id == "doc-1001-fu");
            ((Fhir.DocumentReference)((Fhir.Entry)followUp.BindingContext).Resource).Content.ForEach(c => c.Attachment.ContentType = "image/png");
            await Tap(followUp);
            await Until(() => !UserDialogs.IsLoading);
            // One check at the end covers both taps: neither left a popup on the stack.
            Assert.Empty(PopupNavigation.Instance.PopupStack);
        }

        [Fact]
        public async Task LatestVitalAndLabRowOpenTheirTrendCharts()
        {
            var detail = await OpenMariaAsync();
            var view = All<SummaryView>(detail).Single();
            var summary = Vm<SummaryViewModel>(view);
            // The wait needs both the latest labs and the vitals, since the test taps a vital and
            // then selects a lab.
            await Until(() => summary.LatestLabsList != null && summary.LatestVitals?.HRObservationCode != null);

            // The vital cell is found by the CommandParameter of its TapGestureRecognizer, 8867-4,
            // not by position. The string cast assumes each such parameter is a string or null.
            await Tap(All<View>(view).First(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any(t => (string)t.CommandParameter == "8867-4")));
            await WaitForPage<ChartPopUp>();
            // The first value, 108, equals the latest HR asserted in the header test, so the trend
            // lists the newest value first.
            Assert.Equal(new[] { "108", "92", "84" }, summary.TrendVitals.Select(o => o.observationValue));
            await ClosePopupText<ChartPopUp>();

            // Lab rows open their chart through selection on the LABS list, while vitals use tap
            // gestures.
            await OnMain(() => Named<ListView>("LABS", view).SelectedItem = summary.LatestLabsList.First(o => o.observationCode == "6690-2"));
            await WaitForPage<ChartPopUp>();
            Assert.Equal(new[] { "11.8", "8.4", "7.1" }, summary.TrendLabs.Select(o => o.observationValue));
        }

        [Fact]
        public async Task AllergyAndConditionRowsExpandAndCollapseOnTap()
        {
            var detail = await OpenMariaAsync();

            var allergies = All<AllergyView>(detail).Single();
            await Until(() => Vm<AllergiesViewModel>(allergies).IsShowList);
            // The first tappable StackLayout in the allergy tab is the first allergy's header, and
            // its BindingContext is the Allergy model that the tap toggles.
            var header = All<StackLayout>(allergies).First(s => s.GestureRecognizers.Count > 0);
            var penicillin = (Allergy)header.BindingContext;
            await Tap(header);
            Assert.True(penicillin.Expanded);
            // Expanding also switches LabelColor to the highlight colour; the second tap must set
            // Expanded back to false.
            Assert.Equal(Color.FromHex("#EB008B"), penicillin.LabelColor);
            await Tap(header);
            Assert.False(penicillin.Expanded);

            var conditions = All<ConditionView>(detail).Single();
            var vm = Vm<ConditionsViewModel>(conditions);
            await Until(() => vm.IsShowList);
            var list = Named<ListView>("conditionlist", conditions);
            // Conditions toggle through selection. Selecting the same row a second time must
            // collapse it, so the toggle cannot rely on the selected item changing.
            await OnMain(() => list.SelectedItem = vm.NewTextResultModel[0]);
            Assert.True(vm.NewTextResultModel[0].Expanded);
            await OnMain(() => list.SelectedItem = vm.NewTextResultModel[0]);
            Assert.False(vm.NewTextResultModel[0].Expanded);
        }

        [Fact]
        public async Task MoreMenuSwitchesTabAndOpensNotesAndTranscription()
        {
            var detail = await OpenMariaAsync();
            var tabs = Named<Syncfusion.XForms.TabView.SfTabView>("tabView", detail);

            await MenuAsync(detail, "Vitals");
            // The Vitals entry must both select tab index 1 and close the menu popup, so the test
            // waits for both together.
            await Until(() => tabs.SelectedIndex == 1 && !PopupNavigation.Instance.PopupStack.Any());

            await MenuAsync(detail, "Create Notes");
            await WaitForPage<CreateNotePage>();
            // Constant.navigation is the app's shared navigation, used here to go back from the
            // create-notes page.
            await OnMain(() => Constant.navigation.PopAsync());
            await WaitForPage<PatientDetailPage>();

            await MenuAsync(detail, "Transcription");
            await WaitForPage<Transcribe>();
        }

        [Fact]
        public async Task TriageSummaryShowsSectionsThatOpenDocumentsChartsAndTabs()
        {
            var detail = await OpenMariaAsync();
            await MenuAsync(detail, "Triage Summary");
            var triage = await WaitForPage<TriagaSummaryPage>();
            var vm = (TriageViewModel)triage.BindingContext;
            // The triage view model holds separate notes, allergies, summary and medications parts
            // that load independently, so the wait covers all four.
            await Until(() => vm.Notes.IsShowList && vm.Allergies.IsShowList && vm.Summary.LatestLab != null && vm.Medications.IsShowList);

            Assert.True(Named<StackLayout>("listNotes", triage).IsVisible);
            await Tap(All<StackLayout>(Named<StackLayout>("listNotes", triage)).First(s => s.GestureRecognizers.Count > 0 && ((Fhir.Entry)s.BindingContext).Resource.Id == "doc-1001-ed"));
            Assert.Contains("Serial troponins", await ClosePopupText<NoteDetailPopup>());

            // Unlike the notes section, which is visible at once, the allergy list shows only
            // after its expand icon is tapped.
            await Tap(Named<Image>("allergyExpandIcon", triage));
            Assert.True(Named<StackLayout>("listAllergy", triage).IsVisible);
            var penicillin = All<Label>(Named<StackLayout>("listAllergy", triage)).First(l => l.Text == "Penicillin");
            await Tap(penicillin);
            Assert.True(((Allergy)penicillin.BindingContext).Expanded);

            await Tap(Named<Image>("labExpandIcon", triage));
            Assert.True(Named<View>("chartLab", triage).IsVisible);
            // The lab is picked from LatestLab by ObservationCode, a different collection from the
            // tab's LatestLabsList used in the chart test.
            await OnMain(() => Named<ListView>("listLab", triage).SelectedItem = vm.Summary.LatestLab.First(l => l.ObservationCode == "2823-3"));
            await ClosePopupText<ChartPopUp>();
            Assert.Equal(3, vm.Summary.TrendLabs.Count);

            await Tap(Named<Image>("vitalExpandIcon", triage));
            // The vital is found, as on the summary tab, by the CommandParameter of a tap
            // recognizer inside the listVitals grid.
            await Tap(All<View>(Named<Grid>("listVitals", triage)).First(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any(t => (string)t.CommandParameter == "9279-1")));
            await ClosePopupText<ChartPopUp>();
            Assert.Equal(3, vm.Summary.TrendVitals.Count);

            // Tapping the radiology heading must go back to the patient detail page and leave 4 in
            // the static Constant.SelectedTabIndex.
            await Tap(Named<Label>("radiologyLabel", triage));
            await WaitForPage<PatientDetailPage>();
            Assert.Equal(4, Constant.SelectedTabIndex);
        }

        [Fact]
        public async Task OrdersArePickedRemovedAndSubmitted()
        {
            var detail = await OpenMariaAsync();
            await MenuAsync(detail, "Patient Orders");
            var page = await WaitForPage<PatientOrderPage>();
            var vm = (PatientOrderViewModel)page.BindingContext;
            Assert.Equal("Maria Lopez", Named<Label>("lblTitle", page).Text);

            // The Labs heading's tap recognizer sits on the label's parent, so the parent is
            // tapped.
            await Tap((View)Named<Label>("labsLabel", page).Parent);
            // Row index 2 of the lab list is expected to be the CBC with Diff order checked later.
            var cbc = await Row(Named<ListView>("listLab", page), 2);
            await Tap(All<View>(cbc).First(v => v.GestureRecognizers.Count > 0));
            // Radiology orders are added through the auto-complete by setting its SelectedItem to
            // an OrderList entry.
            await OnMain(() => All<Syncfusion.SfAutoComplete.XForms.SfAutoComplete>(page).Single().SelectedItem = vm.OrderList.First(o => o.OrderName == "CT Head"));
            // The wait sums orders across all groups, so it passes only once both picks are
            // grouped; the second argument gives it a longer limit.
            await Until(() => vm.OrderGroupSubmitList?.Sum(g => g.patientOrders.Count) == 2, 10);
            // Groups are listed with labs first, then radiology, under these category captions.
            Assert.Equal(new[] { "Labs :", "Radiology :" }, vm.OrderGroupSubmitList.Select(g => g.Category));

            var ct = vm.OrderGroupSubmitList[1].patientOrders[0];
            var offMain = false;
            // The handler flags any OrderGroupSubmitList change notification raised off the main
            // thread. Because of |=, one off-main event stays flagged even if later ones arrive on
            // the main thread.
            vm.PropertyChanged += (_, e) => offMain |= e.PropertyName == nameof(vm.OrderGroupSubmitList) && !Headless.IsMainThread;
            // RemoveOrder takes the order object itself, which is why the CT order was captured
            // before removal.
            await OnMain(() => vm.RemoveOrder.Execute(ct));
            await Until(() => vm.OrderGroupSubmitList.Sum(g => g.patientOrders.Count) == 1);
            Assert.False(offMain, "the list the page shows changed off the main thread");
            Assert.Equal("CBC with Diff", vm.OrderGroupSubmitList.Single().patientOrders.Single().OrderName);

            await Click(Named<Button>("SubmitOrderBtn", page));
            var popup = await WaitForPage<PatientOrderPopUp>();
            // The popup's confirm button is identified by being bound to the view model's
            // FinalSubmitOrderList command.
            await Click(All<Button>(popup).Single(b => b.Command == vm.FinalSubmitOrderList));
            await Until(() => !PopupNavigation.Instance.PopupStack.Any() && vm.OrderGroupSubmitList.Count == 0);
            // After submitting, no saved orders may remain for patient 1001 in the local database.
            Assert.Empty(await App.Database.GetAllPatientOrderAsync("1001"));
        }

        [Fact]
        public async Task EmptySearchAsksForANameAndUnknownNameListsNobody()
        {
            await StartAsync();
            await LoginAsync(Alice);
            await Tap(All<StackLayout>(NavigationPage.GetTitleView(Chain().Last())).First(s => s.GestureRecognizers.Count > 0));
            var search = await WaitForPage<PatientSearchPage>();
            var entry = EntryWith("Type patient name..", search);

            // With the entry empty, the search command shows an alert asking for a name instead of
            // searching.
            await OnMain(() => entry.ReturnCommand.Execute(null));
            await Until(() => UserDialogs.Shown.Last().Message == "Please Enter Patient Name");
            await Type(entry, "Nobody Known");
            await OnMain(() => entry.ReturnCommand.Execute(null));
            // An unmatched name must give a result bundle with zero entries; a null bundle would
            // keep this wait false.
            await Until(() => search.m_viewmodel.SearchResults?.Entry?.Count == 0);
        }

        [Fact]
        public async Task SummaryFlagsLabsAndVitalsOutsideTheirRanges()
        {
            var detail = await OpenMariaAsync();
            var summary = Vm<SummaryViewModel>(All<SummaryView>(detail).Single());
            await Until(() => summary.LatestLab != null && summary.LatestVitals != null);

            // Level reads RangeLevel for one code; Single throws if that code is missing or
            // appears twice.
            string Level(string code) => summary.LatestLab.Single(l => l.ObservationCode == code).RangeLevel;
            Assert.Equal("High", Level("6690-2"));
            Assert.Equal("Low", Level("2951-2"));
            Assert.Equal("High", Level("2823-3"));
            // A null RangeLevel is what a lab inside its range gets.
            Assert.Null(Level("718-7"));
            // Vital flags are images: the out-of-range HR gets the high icon file, and SpO2 gets
            // no image at all.
            Assert.Equal("high_icon.png", ((FileImageSource)summary.LatestVitals.HrImageRange).File);
            Assert.Null(summary.LatestVitals.Sp02ImageRange);
            // BP combines the two pressures with a slash.
            Assert.Equal("146/92", summary.LatestVitals.BP);
        }

        [Fact]
        public async Task PatientWithoutRecordsShowsEmptyTabs()
        {
            await StartAsync();
            await LoginAsync(Alice);
            await Tap(All<StackLayout>(NavigationPage.GetTitleView(Chain().Last())).First(s => s.GestureRecognizers.Count > 0));
            var search = await WaitForPage<PatientSearchPage>();
            await Type(EntryWith("Type patient name..", search), "Victor");
            await OnMain(() => EntryWith("Type patient name..", search).ReturnCommand.Execute(null));
            await Until(() => search.m_viewmodel.SearchResults?.Entry?.Count == 1);
            await OnMain(() => Named<ListView>("listPatient", search).SelectedItem = search.m_viewmodel.SearchResults.Entry[0]);
            var detail = await WaitForPage<PatientDetailPage>();

            var summary = Vm<SummaryViewModel>(All<SummaryView>(detail).Single());
            // This patient still has vitals, with HR 70, while the other tabs come back empty.
            await Until(() => summary.LatestVitals?.HR == 70);
            Assert.True(summary.IsShowEmptyMessage);
            var medications = Vm<MedicationViewModel>(All<MedicationView>(detail).Single());
            await Until(() => medications.NewMedicationtList?.Count == 0);
            Assert.True(medications.IsShowEmptyMessage);
            await Until(() => Vm<EncounterViewModel>(All<EncounterView>(detail).Single()).Encounters?.Entry.Count == 0);
            Assert.True(Vm<LabsViewModel>(All<LabsView>(detail).Single()).IsShowEmptyMessage);
        }

        [Fact]
        public async Task MoreMenuHidesWhatTheUserMayNotUse()
        {
            await StartAsync();
            // Permissions are edited on the stored user before login so the session reads them.
            // Orders is set to no access and transcription to read-only.
            var alice = Store.Users.Single(u => u.userId == 1);
            alice.permissions["orders"] = Constant.NoAccess;
            alice.permissions["transcription"] = Constant.ReadOnly;
            await LoginAsync(Alice);
            var list = All<SfListView>(Chain().Last()).Single();
            // Any patient will do here, so the wait only needs the list to be non-empty.
            await Until(() => list.ItemsSource is IEnumerable rows && rows.Cast<Patient>().Any());
            await OnMain(() => list.Tap(((IEnumerable)list.ItemsSource).Cast<Patient>().First()));
            var detail = await WaitForPage<PatientDetailPage>();

            await Tap(All<Image>(NavigationPage.GetTitleView(detail)).Single(i => i.GestureRecognizers.Count > 0));
            var menu = await WaitForPage<PatientMoreInfoPopup>();
            Assert.True(Named<Label>("NotesMenu", menu).IsVisible);
            Assert.False(Named<Label>("PatientOrders", menu).IsVisible);
            // Read-only access is not enough for transcription: its entry must be hidden like the
            // no-access orders entry, while notes stays visible.
            Assert.False(Named<Label>("Transcription", menu).IsVisible);
        }
    }
}
