/*
 * Tests the home page and the voice features end to end through Driver. Each test starts the
 * program on a fresh device against fresh backend data, logs in, and then works the controls the
 * user sees. Results are checked in three places: what is shown, the backend Store, and the device
 * database. HomeAsync is the usual starting point, with Alice on her own list. Ben's tab test
 * instead works out its expected lists from Store. The voice tests queue text on the speech
 * recognizer and then tap the bottom bar's microphone. Tests run one at a time because of the
 * collection setting in Driver.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Android.App;
using Firebase.Messaging;
using Microsoft.CognitiveServices.Speech;
using Syncfusion.ListView.XForms;
using TordeRix.CustomControls;
using TordeRix.Global;
using TordeRix.Models;
using TordeRix.Popups;
using TordeRix.ViewModels;
using TordeRix.Views;
using TordeRix.Views.DetailContentView;
using Xamarin.Forms;
using Xunit;
using static TordeRix.Tests.Driver;

namespace TordeRix.Tests
{
    /// <summary>The home jobs and the voice jobs.</summary>
    public class HomeTests
    {
        /// <summary>Alice logged in: the home page, its patient list, once My patients (Lopez, Whitfield) is loaded.</summary>
        static async Task<(HomePage, SfListView)> HomeAsync()
        {
            // StartAsync restarts the backend and resets the device data, dialogs and popups, so
            // no state carries over from an earlier test.
            await StartAsync();
            await LoginAsync(Alice);
            var home = Assert.IsType<HomePage>(Chain().Last());
            var list = All<SfListView>(home).Single();
            // Until polls on the main thread every 50 ms for up to 15 s. Waiting for the exact ids
            // means the list has loaded before a test reads its rows or counts.
            await Until(() => Ids(list) == "1001 1002");
            return (home, list);
        }

        /// <summary>
        /// ItemsSource is cast item by item to Patient. Ids joins the PatientId values with single
        /// spaces, so a comparison such as "1001 1002" checks the order as well as the members.
        /// </summary>
        static List<Patient> Rows(SfListView list) => ((IEnumerable)list.ItemsSource).Cast<Patient>().ToList();
        static string Ids(SfListView list) => string.Join(" ", Rows(list).Select(p => p.PatientId));
        static View TitleView(Page page) => NavigationPage.GetTitleView(page);
        /// <summary>Waits, off the main thread, until the app's device database answers true.</summary>
        static async Task UntilStored(Func<Task<bool>> condition)
        {
            // Unlike Driver.Until, the condition is awaited here and not run on the main thread.
            // After each false answer the deadline is asserted, then the loop waits 50 ms and asks
            // again.
            for (var end = DateTime.UtcNow.AddSeconds(15); !await condition(); await Task.Delay(50))
                Assert.True(DateTime.UtcNow < end, "the device database never got there");
        }

        /// <summary>
        /// Enqueues the text on SpeechRecognizer.Utterances. The transcription test relies on an
        /// utterance that nobody reads staying in this queue.
        /// </summary>
        static void Speak(string text) => SpeechRecognizer.Utterances.Enqueue(text);

        /// <summary>Says the text into the bottom bar's microphone (the bar shown on the page).</summary>
        static async Task SpeakToBottomBar(string text)
        {
            // The text is queued before the tap so that it is already waiting when the microphone
            // starts.
            Speak(text);
            // Permission is granted only around this tap and is cleared afterwards. StartAsync
            // does not reset this flag.
            Activity.UserGrantsPermissions = true;
            var bar = All<BottomControlView>(Shown).Single();
            // Of the four named transcript layouts, the first whose grandparent view is visible is
            // picked, which is the microphone of the tab set this bar shows. First throws if none
            // is visible.
            var mic = new[] { "patientTabTranscript", "messageTabTranscript", "searchTabTranscript", "NotesTabTranscript" }
                .Select(n => Named<StackLayout>(n, bar)).First(s => ((View)s.Parent.Parent).IsVisible);
            await Tap(mic);
            Activity.UserGrantsPermissions = false;
        }

        [Fact]
        public async Task HomeListsMyPatientsAndWaitingListWithCounts()
        {
            var (home, list) = await HomeAsync();

            // This only proves that some label reads 7 and some reads 2. It does not show which
            // control the label belongs to.
            Assert.Contains(All<Label>(home), l => l.Text == "7");
            Assert.Contains(All<Label>(home), l => l.Text == "2");
            // The tap gestures sit on the label's parent, and Tap fires only the recognizers of
            // the view it is given.
            await Tap((View)LabelWith("Waiting List", home).Parent);
            await Until(() => Ids(list) == "1003 1005");
        }

        /// <summary>Ben's list of that name as the backend holds it now (his own: 1004; waiting room: 1003, 1005).</summary>
        static string[] BenList(string name) => Store.Patients.Where(p => name == "All Patients"
            || p.status == "Active" && (name == "My Patients" ? p.userId == 4 : p.roomId == "WR" && p.userId != 4))
            .Select(p => p.patientId).ToArray();

        [Fact]
        public async Task TabsSwapWithTheTitleAndShowTheListsAndCountsTheyName()
        {
            await StartAsync();
            await LoginAsync(Ben);
            var home = Assert.IsType<HomePage>(Chain().Last());
            var list = All<SfListView>(home).Single();
            var vm = (HomeViewModel)home.BindingContext;
            // Each tab is found as the one StackLayout whose tap recognizer is bound to that
            // command. Single throws if there is no such layout, or more than one.
            var tabs = new[] { vm.TogglePatientCommand, vm.ToggleWatingPatientCommand }.Select(command => All<StackLayout>(home)
                .Single(s => s.GestureRecognizers.OfType<TapGestureRecognizer>().Any(g => g.Command == command))).ToArray();
            var title = All<Label>(TitleView(home)).First();
            var state = new[] { "My Patients", "All Patients", "Waiting List" };
            // The title names the list shown; each tab's label names a list, its count is that list's size.
            Task Shows() => Until(() => title.Text == state[0] && Ids(list) == string.Join(" ", BenList(state[0]))
                && tabs.Select((tab, i) => ((Label)tab.Children[0]).Text == state[i + 1]
                    && ((Label)((CustomFrame)tab.Children[1]).Content).Text == BenList(state[i + 1]).Length.ToString()).All(ok => ok));
            // state[0] is the title and state[1], state[2] are the two tab labels. Shows waits
            // until the title and list match state[0], and each tab's label and count badge match
            // its own entry.
            await Shows();

            // Second tab first through all six label states, then the first tab first; "+" on a waiting patient twice.
            // The last five taps walk all six states again while Ben holds waiting-room patients.
            var taps = new[] { 1, 0, 1, 0, 1, 0, 0, 1, 0, 1, 0, 1, 1, 0, 1, 0, 1 };
            for (int step = 0; step < taps.Length; step++)
            {
                // Tapping tab i swaps the title with state[i+1]. For example, from [My, All,
                // Waiting], tapping tab 1 gives [Waiting, All, My].
                await Tap(tabs[taps[step]]);
                (state[0], state[taps[step] + 1]) = (state[taps[step] + 1], state[0]);
                await Shows();
                // Tracing the swaps, the title reads Waiting List after steps 7 and 10. The first
                // row's swipe action then moves that patient to Ben, so the waiting list shrinks
                // from 2 to 1 and then to 0.
                if (step == 7 || step == 10)
                {
                    // Swipe returns the action view for the row, computed on the main thread, and
                    // Tap fires that view's gesture.
                    await Tap(await OnMain(() => list.Swipe(Rows(list)[0])));
                    await Until(() => BenList("Waiting List").Length == (step == 7 ? 1 : 0));
                    await Shows();
                }
            }
        }

        [Fact]
        public async Task SwipeRemovesMyPatientAndAddsWaitingPatient()
        {
            var (home, list) = await HomeAsync();

            // The single label on the swipe action tells the two kinds of row apart: "-" on a row
            // of my patients, "+" on a row of the waiting list.
            var minus = await OnMain(() => list.Swipe(Rows(list).Single(p => p.PatientId == "1002")));
            Assert.Equal("-", All<Label>(minus).Single().Text);
            await Tap(minus);
            await Until(() => Ids(list) == "1001");
            // Removal is checked in the backend as userId 0. Adding a patient sets userId to 1.
            Assert.Equal(0, Store.Patients.Single(p => p.patientId == "1002").userId);

            await Tap((View)LabelWith("Waiting List", home).Parent);
            await Until(() => Ids(list) == "1003 1005");
            var plus = await OnMain(() => list.Swipe(Rows(list).Single(p => p.PatientId == "1003")));
            Assert.Equal("+", All<Label>(plus).Single().Text);
            await Tap(plus);
            await Until(() => Ids(list) == "1005");
            Assert.Equal(1, Store.Patients.Single(p => p.patientId == "1003").userId);
        }

        [Fact]
        public async Task FilterSortsByLengthOfStayNameAndSeverity()
        {
            var (home, list) = await HomeAsync();
            // The filter icon is the only image on home that carries a gesture. Single fails if
            // another image gains one.
            var filterIcon = All<Image>(home).Single(i => i.GestureRecognizers.Count > 0);

            await Tap(filterIcon);
            await WaitForPage<FilterPage>();
            await Click(ButtonWith("Length of Stay"));
            // Sorting by length of stay puts 1002 ahead of 1001. Sorting by Name restores the
            // loaded order.
            await Until(() => Ids(list) == "1002 1001");

            await Tap(filterIcon);
            await WaitForPage<FilterPage>();
            await Click(ButtonWith("Name"));
            await Until(() => Ids(list) == "1001 1002");

            await Tap((View)LabelWith("All Patients", home).Parent);
            // Severity is tested on All Patients, so that the sort order covers all seven rows.
            await Until(() => Rows(list).Count == 7);
            await Tap(filterIcon);
            await WaitForPage<FilterPage>();
            await Click(ButtonWith("Severity"));
            await Until(() => Ids(list) == "1004 1002 1001 1003 1005 1007 1006");
        }

        [Fact]
        public async Task TappingRowOpensPatientDetail()
        {
            var (_, list) = await HomeAsync();

            // Tapping a row opens the detail page and also sets Constant.currentPatient to that
            // row.
            await OnMain(() => list.Tap(Rows(list)[0]));
            var detail = await WaitForPage<PatientDetailPage>();

            Assert.Equal("Maria Lopez", Named<Label>("lblTitle", detail).Text);
            Assert.Equal("1001", Constant.currentPatient.PatientId);
        }

        [Fact]
        public async Task PushIsSavedBadgeShowsAndNotificationPageListsIt()
        {
            var (home, _) = await HomeAsync();
            var badge = All<Frame>(TitleView(home)).Single();
            Assert.False(badge.IsVisible);

            // The service handler is called directly with a data payload. The notification text is
            // the part after the semicolon, as the check at 353 expects.
            new TordeRix.Droid.MyFirebaseMessagingService().OnMessageReceived(
                new RemoteMessage(new Dictionary<string, string> { ["message"] = "1;New lab results for room 5" }));
            await Until(() => badge.IsVisible);

            await Tap(All<Grid>(TitleView(home)).Single(g => g.GestureRecognizers.Count > 0));
            var page = await WaitForPage<NotificationPage>();
            // Opening the notification page hides the badge again.
            Assert.False(badge.IsVisible);
            await Until(() => page.m_viewmodel.notificationList.Any(n => n.Notification == "New lab results for room 5"));
            Assert.True(page.m_viewmodel.IsShowNotificationList);
        }

        [Fact]
        public async Task BottomBarMovesToMessagesAndBackToRooms()
        {
            var (home, _) = await HomeAsync();

            // Going to messages starts from the home bar's patientTabMsg. Coming back uses the
            // first tappable layout inside the messages page's messageTab frame.
            await Tap(Named<StackLayout>("patientTabMsg", All<BottomControlView>(home).Single()));
            var messages = await WaitForPage<MessagePage>();
            var messageTab = Named<CustomFrame>("messageTab", All<BottomControlView>(messages).Single());
            await Tap(All<StackLayout>(messageTab).First(s => s.GestureRecognizers.Count > 0));
            await WaitForPage<HomePage>();
        }

        [Fact]
        public async Task BackOnHomeAsksAndClosesTheAppOnlyOnYes()
        {
            var (home, _) = await HomeAsync();
            var activity = Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity;

            // True means the page handled the back press. The confirm answer is false, as
            // StartAsync set it, so the activity keeps running.
            Assert.True(await OnMain(() => home.SendBackButtonPressed()));
            Assert.Equal("Are you sure you want to exit the application?", UserDialogs.Shown.Last().Message);
            Assert.False(activity.IsFinishing);

            UserDialogs.ConfirmAnswer = true;
            await OnMain(() => home.SendBackButtonPressed());
            // Only after the answer is switched to yes does the same back press finish the
            // activity.
            Assert.True(activity.IsFinishing);
        }

        [Fact]
        public async Task VoiceCommandShowsLabsOfPatientInRoomThenVitalsOfCurrent()
        {
            await HomeAsync();
            // Speaking waits until all seven patients are stored in the device database.
            await UntilStored(async () => (await App.Database.GetPatientsAsync()).Count == 7);

            await SpeakToBottomBar("Show me the labs for the patient in room 5");
            var detail = await WaitForPage<PatientDetailPage>();

            Assert.Equal("Maria Lopez", Named<Label>("lblTitle", detail).Text);
            // Labs open as tab index 2. The later vitals command opens tab index 1.
            Assert.Equal(2, Constant.SelectedTabIndex);
            var labsView = All<LabsView>(detail).Single();
            await Until(() => ((LabsViewModel)labsView.BindingContext).LabgroupDates?.Count == 3);

            await SpeakToBottomBar("and her vitals");
            // The vitals command shows a new PatientDetailPage rather than reusing the one already
            // shown, hence the check that Shown differs from detail.
            await Until(() => Shown != detail && Shown is PatientDetailPage);
            Assert.Equal(1, Constant.SelectedTabIndex);
            var vitals = (VitalViewModel)All<VitalView>(Shown).Single().BindingContext;
            await Until(() => vitals.VitalsgroupDates?.Count == 3);
        }

        [Fact]
        public async Task VoiceSearchesByNameAndOrdersForCurrentPatient()
        {
            var (_, list) = await HomeAsync();
            await OnMain(() => list.Tap(Rows(list)[0]));
            await WaitForPage<PatientDetailPage>();

            await SpeakToBottomBar("Order a CBC for this patient");
            await WaitForPage<PatientOrderPage>();
            // The spoken order is checked in the device database as "CBC with Diff" under patient
            // 1001.
            await UntilStored(async () => (await App.Database.GetAllPatientOrderAsync("1001")).Any(o => o.OrderName == "CBC with Diff"));

            await SpeakToBottomBar("Find patient Ruth Okafor");
            var search = await WaitForPage<PatientSearchPage>();
            // The spoken name search yields exactly one result, patient 1003.
            Assert.Equal("1003", search.m_viewmodel.SearchResults.Entry.Single().Resource.Id);
        }

        [Fact]
        public async Task VoiceTextWithoutIntentChangesNothing()
        {
            var (home, _) = await HomeAsync();
            var bar = (BottomControlViewModel)All<BottomControlView>(home).Single().BindingContext;

            await SpeakToBottomBar("what a lovely day");
            // Waiting for both the recorded text and the end of recording makes sure the command
            // has been handled before the page is compared.
            await Until(() => bar.FinalRecordedText == "what a lovely day" && !bar.IsRecording);

            Assert.Same(home, Shown);
        }

        [Fact]
        public async Task TranscribeShowsRecognizedTextUntilStopped()
        {
            var (_, list) = await HomeAsync();
            await OnMain(() => list.Tap(Rows(list)[0]));
            var detail = await WaitForPage<PatientDetailPage>();
            await Tap(All<Image>(TitleView(detail)).Single(i => i.GestureRecognizers.Count > 0));
            var menu = await WaitForPage<PatientMoreInfoPopup>();
            await Tap(Named<Label>("Transcription", menu));
            var page = await WaitForPage<Transcribe>();
            var editor = All<Editor>(page).Single();

            // Clicking Start Transcription a second time, while transcribing, ends transcription.
            // The test waits until isTranscribing turns false.
            await Click(ButtonWith("Start Transcription"));
            Speak("patient reports chest pain");
            await Until(() => editor.Text?.Trim() == "patient reports chest pain");

            await Click(ButtonWith("Start Transcription"));
            await Until(() => !App.TordeRixSpeechService.isTranscribing);
            Speak("not heard");
            await Task.Delay(300);
            // TryDequeue both proves that the utterance was never read and removes it from the
            // queue. It must be removed because the queue is static and would otherwise be heard
            // later.
            Assert.True(SpeechRecognizer.Utterances.TryDequeue(out var unheard) && unheard == "not heard");
            Assert.Equal("patient reports chest pain", editor.Text.Trim());

            await Click(ButtonWith("Start Transcription"));
            Speak("patient denies nausea");
            // A new run appends to the earlier text with a space, and does not replace it.
            await Until(() => editor.Text?.Trim() == "patient reports chest pain patient denies nausea");
            await Click(ButtonWith("Stop Transcription"));
            await Until(() => !App.TordeRixSpeechService.isTranscribing);
            Speak("should not be written");
            await Task.Delay(300);
            Assert.True(SpeechRecognizer.Utterances.TryDequeue(out unheard) && unheard == "should not be written");
        }

        [Fact]
        public async Task AssistantPageShowsVersionAndOpensWebSite()
        {
            await HomeAsync();
            var main = Chain().OfType<MainPage>().Single();

            // The assistant entry is found by name on MainPage itself, not on the home page.
            await Tap(Named<StackLayout>("menuAssistant", main));
            var page = await WaitForPage<QuickAssistantPage>();
            var vm = (QuickAssistantViewModel)page.BindingContext;
            Assert.False(string.IsNullOrEmpty(vm.AppVersion));
            Assert.Contains(All<Label>(page), l => l.FormattedText?.Spans.Any(s => s.Text == vm.AppVersion) ?? false);

            await Click(ButtonWith("Learn more about TordeRix"));
            // Headless.OpenedUris records every URI the app asks to open, and only the host is
            // checked here.
            Assert.Contains(Headless.OpenedUris, u => u.Host == "www.product-site.example");
        }
    }
}
