/*
 * Works through the clinical notes feature end to end. Each test starts a fresh backend and
 * device, logs in as a seeded user and drives the notes list (a Syncfusion SfListView), the
 * section editor pages reached through the sections popup, the preview, dictation, the QR scanner
 * and the quick patient note kept on the device. dialogsBefore records how many dialogs had been
 * shown once login finished, so Dialogs returns only the ones the test itself raised. Results are
 * checked on screen and in Store. In the seed, Noah's list reads "2 1" and Olivia's reads "3".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.CognitiveServices.Speech;
using Syncfusion.ListView.XForms;
using TordeRix.Models;
using TordeRix.Popups;
using TordeRix.Popups.Notes;
using TordeRix.ViewModels;
using TordeRix.ViewModels.Notes;
using TordeRix.Views;
using TordeRix.Views.Notes;
using Xamarin.Forms;
using Xunit;
using ZXing.Net.Mobile.Forms;
using static TordeRix.Tests.Driver;
using NotesListModel = TordeRix.Models.Notes.NotesListModel;

namespace TordeRix.Tests
{
    /// <summary>The clinical notes jobs.</summary>
    public class NotesTests
    {
        /// <summary>
        /// Static, so it would carry over between tests. LoginAsync sets it again for every test.
        /// </summary>
        static int dialogsBefore;

        /// <summary>The dialogs shown since the user logged in.</summary>
        static IEnumerable<ShownDialog> Dialogs => UserDialogs.Shown.Skip(dialogsBefore);

        static async Task LoginAsync((string, string) user)
        {
            await StartAsync();
            await Driver.LoginAsync(user);
            // Dialogs raised during start and sign-in are counted here and skipped by Dialogs.
            dialogsBefore = UserDialogs.Shown.Length;
        }

        /// <summary>The user logged in: the notes page and its list once it shows these note ids.</summary>
        static async Task<(NotesPage, SfListView)> NotesAsync((string, string) user, string ids)
        {
            await LoginAsync(user);
            // For these accounts the page reached after login is the notes page, and IsType fails
            // the test otherwise.
            var page = Assert.IsType<NotesPage>(Chain().Last());
            var list = Named<SfListView>("listView", page);
            // Ids joins note ids in list order, so "2 1" means note 2 is listed above note 1.
            await Until(() => Ids(list) == ids);
            return (page, list);
        }

        /// <summary>Noah opens his note from the list: its HPI page, loaded.</summary>
        static async Task<BaseNotesViewModel> OpenNoteAsync(int noteId)
        {
            var (_, list) = await NotesAsync(Noah, "2 1");
            // Tapping a row opens that note on its HPI page, CreateNotesPage.
            await OnMain(() => list.Tap(Rows(list).Single(n => n.noteId == noteId)));
            // The note counts as loaded when its editor shows the stored HPI description.
            return await SectionAsync<CreateNotesPage>(Stored(noteId).description);
        }

        /// <summary>Waits for the section page, its note loaded and its editor holding the stored text.</summary>
        static async Task<BaseNotesViewModel> SectionAsync<T>(string text) where T : Page
        {
            var page = await WaitForPage<T>();
            var vm = (BaseNotesViewModel)page.BindingContext;
            // All three must hold: the editor holds the stored text, the popup model and the page
            // agree on the note id, and no loading dialog is open.
            await Until(() => vm.EditorText == text && vm.CreateNotePopModel.noteId == vm.noteId && !UserDialogs.IsLoading);
            return vm;
        }

        /// <summary>Opens the sections popup with the note button and taps an option.</summary>
        static async Task ToSection(string option)
        {
            // The note button is found by its image file. Tapping it opens CreateNotePagePopup.
            await Tap(All<Image>().First(i => (i.Source as FileImageSource)?.File == "NoteButton.png"));
            await Until(() => Shown is CreateNotePagePopup);
            // The gesture sits on the option label's parent, not on the label.
            await Tap((View)LabelWith(option).Parent);
        }

        /// <summary>
        /// A null ItemsSource gives an empty array, so Ids returns "" instead of throwing.
        /// </summary>
        static NotesListModel[] Rows(SfListView list) => ((IEnumerable)list.ItemsSource)?.Cast<NotesListModel>().ToArray() ?? new NotesListModel[0];
        static string Ids(SfListView list) => string.Join(" ", Rows(list).Select(n => n.noteId));
        /// <summary>
        /// Returns null once a note is deleted, which the delete tests assert.
        /// </summary>
        static Backend.Note Stored(int noteId) => Store.Notes.FirstOrDefault(n => n.noteId == noteId);
        /// <summary>
        /// The mic image's parent carries the tap that starts or stops recording.
        /// </summary>
        static View Mic() => (View)All<Image>().First(i => (i.Source as FileImageSource)?.File == "mike_icon.png").Parent;
        static Task AddNote() => OnMain(() => ((IButtonController)Named<ImageButton>("AddNotesBtn")).SendClicked());
        /// <summary>
        /// The back press goes to the main page, which passes it down to the page shown.
        /// </summary>
        static Task Back() => OnMain(() => Application.Current.MainPage.SendBackButtonPressed());

        /// <summary>The user leaves the field: it gets and then loses the focus, as a platform reports it.</summary>
        static Task Leave(VisualElement field) => OnMain(() =>
        {
            // IsFocusedPropertyKey is not public, so it is read by reflection. Setting focus true
            // and then false the way a renderer reports it is what makes a field save when the
            // user leaves it.
            var key = (BindablePropertyKey)typeof(VisualElement).GetField("IsFocusedPropertyKey", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            ((IElementController)field).SetValueFromRenderer(key, true);
            ((IElementController)field).SetValueFromRenderer(key, false);
        });

        [Fact]
        public async Task ListShowsMyNotesNewestFirstAndRefreshes()
        {
            var (page, list) = await NotesAsync(Noah, "2 1");

            // Dated now, so it sorts above the seeded notes. A refresh should list it first,
            // giving "9 2 1".
            Store.Notes.Add(new Backend.Note { noteId = 9, userId = 2, roomNo = "6", title = "Cough", updatedDate = DateTime.UtcNow });
            // Runs the RefreshView's command, as a pull-to-refresh would.
            await OnMain(() => All<RefreshView>(page).Single().Command.Execute(null));
            await Until(() => Ids(list) == "9 2 1", 10);
        }

        [Fact]
        public async Task OpenNoteShowsItsHpiPage()
        {
            await OpenNoteAsync(1);

            // Seeded header values of note 1.
            Assert.Equal("12", Named<Entry>("RoomNo").Text);
            Assert.Equal("Abdominal pain", Named<Entry>("Title").Text);
            Assert.Equal("Edit Notes", Named<Label>("PageTitle").Text);
        }

        [Fact]
        public async Task AddResumesTheLastDraft()
        {
            await NotesAsync(Noah, "2 1");

            // With note 2 still a draft, Add reopens it instead of creating a note, and says so in
            // a toast.
            await AddNote();
            await SectionAsync<CreateNotesPage>(Stored(2).description);
            Assert.Equal("4", Named<Entry>("RoomNo").Text);
            Assert.Contains(Dialogs, d => d.Kind == "Toast" && d.Message == "This is last drafted note.");
        }

        [Fact]
        public async Task WriteHpiOfANewNoteSavesOnLeavingFieldAndOnBack()
        {
            await NotesAsync(Noah, "2 1");
            // With note 2's status set to 0, Add no longer resumes it (compare
            // AddResumesTheLastDraft). It creates a new note, which the backend stores with status
            // 3.
            Stored(2).status = 0;

            await AddNote();
            var vm = (CreateNotesViewModel)(await WaitForPage<CreateNotesPage>()).BindingContext;
            // A positive noteId means the backend has assigned the new note.
            await Until(() => vm.noteId > 0 && !vm.IsBusy);
            Assert.Equal(3, Stored(vm.noteId).status);

            await Type(Named<Entry>("RoomNo"), "7");
            await Type(Named<Entry>("Title"), "Fever");
            // Leaving the Title field saves both header fields, room number included.
            await Leave(Named<Entry>("Title"));
            await Until(() => Stored(vm.noteId).title == "Fever" && Stored(vm.noteId).roomNo == "7");

            await Type(Named<Editor>("NotesEditor"), "Fever since yesterday.");
            // Back saves the editor text before returning to the list.
            await Back();
            await Until(() => Stored(vm.noteId).description == "Fever since yesterday.");
            var list = Named<SfListView>("listView", await WaitForPage<NotesPage>());
            // The new note sorts first, for example "10 2 1" if it got id 10.
            await Until(() => Ids(list) == $"{vm.noteId} 2 1");
        }

        [Fact]
        public async Task MoveThroughSectionsLoadsAndSavesEach()
        {
            await OpenNoteAsync(1);

            // Each section switch saves the editor text of the section being left and loads the
            // next section's stored text.
            await ToSection("Past History");
            await SectionAsync<PastHistoryCreateNotesPage>(Stored(1).PastHistory.Description);
            await Type(Named<Editor>("NotesEditor"), "Appendectomy denied.");
            await ToSection("ROS");
            await SectionAsync<ROSCreateNotesPage>(Stored(1).ReviewOfSystem.Description);
            await Type(Named<Editor>("NotesEditor"), "No vomiting.");
            await ToSection("Physical");
            await SectionAsync<PysicalCreateNotesPage>(Stored(1).PhysicalExam.Description);
            await Type(Named<Editor>("NotesEditor"), "Soft abdomen.");
            await ToSection("Assessment/Plan");
            await SectionAsync<AssessmentCreateNotesPage>(Stored(1).AP.Description);
            await Type(Named<Editor>("NotesEditor"), "Observe.");
            await ToSection("HPI");

            await WaitForPage<CreateNotesPage>();
            // AP is saved by the last switch, back to HPI, so its arrival means every earlier save
            // has landed.
            await Until(() => Stored(1).AP.Description == "Observe.");
            var note = Stored(1);
            Assert.Equal(new[] { "Appendectomy denied.", "No vomiting.", "Soft abdomen." },
                new[] { note.PastHistory.Description, note.ReviewOfSystem.Description, note.PhysicalExam.Description });
        }

        [Fact]
        public async Task NormalTemplateAsksBeforeAddingToText()
        {
            await OpenNoteAsync(1);
            await ToSection("ROS");
            var vm = await SectionAsync<ROSCreateNotesPage>("Negative except as in HPI.");

            // The button text starts with a space.
            await Click(ButtonWith(" Normal ROS"));
            // ConfirmAnswer is false from StartAsync, so the first click is declined and the text
            // is unchanged.
            await Until(() => Dialogs.Any(d => d.Kind == "Confirm"));
            Assert.Equal("Negative except as in HPI.", vm.EditorText);

            UserDialogs.ConfirmAnswer = true;
            await Click(ButtonWith(" Normal ROS"));
            // Once accepted, the template is added after a newline, following the existing text.
            await Until(() => vm.EditorText.StartsWith("Negative except as in HPI.\nReview of Systems Normal ROS:"));
        }

        [Fact]
        public async Task DictationLandsInEditorIsSavedOnStopAndIsPunctuatedAsTheProfileSays()
        {
            var vm = await OpenNoteAsync(1);
            // Queues the words the recognizer will hear on the next recording.
            SpeechRecognizer.Utterances.Enqueue("pain worse on walking comma better at rest");
            await Tap(Mic());
            // Without auto-punctuation the spoken "comma" becomes "," and the text is added after
            // a space: " pain worse on walking, better at rest".
            await Until(() => vm.EditorText?.EndsWith(" pain worse on walking, better at rest") == true);
            await Tap(Mic());
            // Stopping saves the editor text as the stored description.
            await Until(() => Stored(1).description == vm.EditorText && !vm.IsRecording);

            // Auto-punctuation ticked on the profile page (the menu header's edit icon): the same words come as a sentence.
            var edit = All<Image>(Chain().OfType<MainPage>().Single()).Single(i => (i.Source as FileImageSource)?.File == "edit_icon.png");
            // The edit icon in the main page's menu header opens the settings page.
            await Tap(edit);
            var settings = await WaitForPage<SettingPage>();
            // Kept so the test can tell when the setting change has replaced the recognizer.
            var recognizer = App.TordeRixSpeechService.Recognizer;
            await OnMain(() => Named<CheckBox>("autopunctuation", settings).IsChecked = true);
            await Until(() => App.TordeRixSpeechService.Recognizer != recognizer);
            await Back();

            vm = (BaseNotesViewModel)(await WaitForPage<CreateNotesPage>()).BindingContext;
            SpeechRecognizer.Utterances.Enqueue("pain worse on walking comma better at rest");
            await Tap(Mic());
            // With auto-punctuation on, the same words come back capitalised and ending in a
            // period.
            await Until(() => vm.EditorText?.EndsWith(" Pain worse on walking, better at rest.") == true);
            await Tap(Mic());
            await Until(() => !vm.IsRecording);
        }

        [Fact]
        public async Task PreviewShowsWholeNoteAndDiscardDeletesDraft()
        {
            await NotesAsync(Noah, "2 1");
            await AddNote();
            // Add resumes draft note 2, so the preview below shows that note.
            await SectionAsync<CreateNotesPage>(Stored(2).description);

            await ToSection("Preview");
            var preview = await WaitForPage<NotePreviewCreateNotesPage>();
            var vm = (PreviewCreateNotesViewModel)preview.BindingContext;
            // toShowDiscardDraft is the flag for the discard option, set for a draft note.
            await Until(() => vm.toShowDiscardDraft && vm.CreateNotePopModel.noteId == 2 && !UserDialogs.IsLoading);
            Assert.Contains(All<Label>(), l => l.Text == "Swelling over the lateral malleolus.");
            // Note 2 has no assessment and plan text, so that part of the preview stays null.
            Assert.Null(vm.AssessmentAndPlanDescription);

            UserDialogs.ConfirmAnswer = true;
            // The confirmation is accepted, so note 2 is deleted and the list is shown again.
            await Tap((View)LabelWith(" Discard ").Parent);
            var list = Named<SfListView>("listView", await WaitForPage<NotesPage>());
            await Until(() => Ids(list) == "1");
            Assert.Null(Stored(2));
        }

        [Fact]
        public async Task SwipeDeletesNoteAfterConfirm()
        {
            var (_, list) = await NotesAsync(Noah, "2 1");

            // Swipe returns the view revealed behind the row, here the delete action.
            var swipe = await OnMain(() => list.Swipe(Rows(list).Single(n => n.noteId == 1)));
            // Set before the tap so the delete confirmation is accepted.
            UserDialogs.ConfirmAnswer = true;
            await Tap(swipe);
            await Until(() => Ids(list) == "2");
            Assert.Null(Stored(1));
        }

        [Fact]
        public async Task PatientQuickNoteIsKeptOnTheDevice()
        {
            // This account lands on the home page's patient list instead of the notes list.
            await LoginAsync(Alice);
            var home = Assert.IsType<HomePage>(Chain().Last());
            var patients = All<SfListView>(home).Single();
            await Until(() => ((IEnumerable)patients.ItemsSource)?.Cast<Patient>().Any() == true);
            var maria = ((IEnumerable)patients.ItemsSource).Cast<Patient>().First(p => p.PatientId == "1001");

            // Runs the row's command directly with patient 1001, which opens PatientMoreInfoPopup.
            await OnMain(() => ((HomeViewModel)home.BindingContext).AddTappedCommand.Execute(maria));
            await Until(() => Shown is PatientMoreInfoPopup);
            await Tap(LabelWith("Create Notes"));
            await WaitForPage<CreateNotePage>();
            await Tap((View)Named<Image>("EditNote").Parent);
            await Type(Named<Editor>("NotesEditor"), "Call family at 5 pm.");
            // Read from the device's local database, not Store. Task.Run keeps that async read off
            // the main thread, where Until evaluates the condition.
            await Until(() => Task.Run(() => App.Database.GetCreatedNotesAsync(maria.Id)).Result.SingleOrDefault()?.createdNotes == "Call family at 5 pm.");

            await Back();
            await WaitForPage<HomePage>();
            await OnMain(() => ((HomeViewModel)home.BindingContext).AddTappedCommand.Execute(maria));
            await Until(() => Shown is PatientMoreInfoPopup);
            await Tap(LabelWith("Create Notes"));
            await WaitForPage<CreateNotePage>();
            await Until(() => Named<Editor>("NotesEditor").Text == "Call family at 5 pm.");
            // The quick note page is titled with the patient's name.
            Assert.Equal("Maria Lopez", ((CreateNoteViewModel)Shown.BindingContext).PageTitle);
        }

        [Fact]
        public async Task ScanQrSignsInToTheWebApp()
        {
            await NotesAsync(Noah, "2 1");

            await Tap((View)LabelWith("Scan QR").Parent);
            var page = await WaitForPage<QRScannerPage>();
            // Waits for the scanner page's hub connection before showing a frame.
            await Until(() => page.hubConnection?.State == HubConnectionState.Connected);
            // Renders the code as 200 by 200 pixels, 4 bytes each, which ShowFrame is told to read
            // as BGRA32.
            var pixels = new ZXing.BarcodeWriterPixelData { Format = ZXing.BarcodeFormat.QR_CODE, Options = new ZXing.Common.EncodingOptions { Width = 200, Height = 200 } }
                .Write("web-session-42");
            await OnMain(() => Named<ZXingScannerView>("Scanner").ShowFrame(pixels.Pixels, pixels.Width, pixels.Height, ZXing.RGBLuminanceSource.BitmapFormat.BGRA32));

            // The decoded code reaches the backend as a web sign-in for user 2, and the page
            // closes.
            await Until(() => Store.WebSignIns.Any(w => w.Code == "web-session-42" && w.UserId == 2));
            await WaitForPage<NotesPage>();

            // The connection drops between the scan and the send: the page still closes, and the app does not crash.
            await Tap((View)LabelWith("Scan QR").Parent);
            page = await WaitForPage<QRScannerPage>();
            await Until(() => page.hubConnection?.State == HubConnectionState.Connected);
            await OnMain(() =>
            {
                Named<ZXingScannerView>("Scanner").ShowFrame(pixels.Pixels, pixels.Width, pixels.Height, ZXing.RGBLuminanceSource.BitmapFormat.BGRA32);
                // Stopping is started without awaiting it, right after the scan, so the page's
                // send meets a connection that is closing.
                _ = page.hubConnection.StopAsync();
            });
            await WaitForPage<NotesPage>();
            // Any unhandled exception raised from QRScannerPage code fails the test.
            Assert.DoesNotContain(Headless.UnhandledExceptions, e => e.StackTrace.Contains(nameof(QRScannerPage)));
            // Only the first, successful scan left a sign-in.
            Assert.Single(Store.WebSignIns);
        }

        [Fact]
        public async Task ReadOnlyUserReadsNoteInAlertAndCannotAddOrDelete()
        {
            var (page, list) = await NotesAsync(Olivia, "3");

            // This account has no add button.
            Assert.False(Named<ImageButton>("AddNotesBtn", page).IsVisible);
            // Swipe returns null because no delete action is offered.
            Assert.Null(await OnMain(() => list.Swipe(Rows(list).Single())));
            await OnMain(() => list.Tap(Rows(list).Single()));
            await Until(() => Dialogs.Any(d => d.Kind == "Alert"));
            // The alert text is the note title in upper case, a blank line, then the stored
            // description.
            Assert.Equal("HEADACHE\n\n" + Stored(3).description, Dialogs.Single(d => d.Kind == "Alert").Message);
            Assert.Same(page, Shown);
        }

        [Fact]
        public async Task DeleteNotConfirmedKeepsNoteAndClosesSwipe()
        {
            var (_, list) = await NotesAsync(Noah, "2 1");

            // ConfirmAnswer is false, so the tapped delete is declined and the swipe closes.
            await Tap(await OnMain(() => list.Swipe(Rows(list).Single(n => n.noteId == 1))));
            await Until(() => list.SwipedItem == null);
            Assert.Equal("2 1", Ids(list));
            Assert.NotNull(Stored(1));
        }
        [Fact]
        public async Task OfflineAddShowsNoInternetAndOpensNothing()
        {
            await NotesAsync(Noah, "2 1");
            // Set after login so only the Add action sees no connection.
            Plugin.Connectivity.CrossConnectivity.Current.IsConnected = false;

            await AddNote();
            await Until(() => Dialogs.Any(d => d.Kind == "Alert" && d.Message == "Internet not available"));
            Assert.IsType<NotesPage>(Shown);
        }
    }
}
