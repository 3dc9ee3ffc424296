/*
 * Drives the app's messaging screens end to end through Driver. Each test starts a fresh backend
 * and device, logs in as Alice and opens the messages tab, then works on the conversation list,
 * the group management page or a chat page. Helpers find a row in the view model's grouped list,
 * resolve the cell the ListView built for it, and tap the one visible view in it that has a
 * gesture. A second account connects straight to the SignalR chat hub, so live delivery can be
 * checked both ways, while Store shows what the backend kept.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json.Linq;
using TordeRix.CustomControls;
using TordeRix.Global;
using TordeRix.Models;
using TordeRix.ViewModels;
using TordeRix.Views;
using Xamarin.Forms;
using Xunit;
using static TordeRix.Tests.Driver;

namespace TordeRix.Tests
{
    /// <summary>The messages jobs. Alice (id 1) uses the app; Ben (id 4) is a second signed-in user on the hub.</summary>
    public class ChatTests
    {
        /// <summary>Alice logged in, on the messages page (bottom bar), once her conversations are listed.</summary>
        static async Task<MessagePage> MessagesAsync()
        {
            // StartAsync restarts the backend with its seed data and clears the device, so each
            // test begins from the same two groups, one other user and known histories.
            await StartAsync();
            await LoginAsync(Alice);
            // The bottom bar sits on the last page of the chain. Single throws unless exactly one
            // BottomControlView is there, and its patientTabMsg tab opens the messages page.
            await Tap(Named<StackLayout>("patientTabMsg", All<BottomControlView>(Chain().Last()).Single()));
            var page = await WaitForPage<MessagePage>();
            // Two sections, groups and users, mean the conversation load has finished. Reading
            // rows earlier could see a partly filled list.
            await Until(() => page.m_viewmodel.GroupedResult.Count == 2);
            return page;
        }

        /// <summary>
        /// Searches rows across every section. Single throws when the name is missing or appears in
        /// more than one section.
        /// </summary>
        static UserAndGroupModel Row(MessagePage page, string name) =>
            page.m_viewmodel.GroupedResult.SelectMany(g => g).Single(r => r.Name == name);

        /// <summary>The view of the cell the list shows for a row.</summary>
        static Task<View> Cell(ListView list, object item) => OnMain(() =>
        {
            // The templated items hold the cells the list has built. This reads UI state, so it
            // runs on the main thread.
            var rows = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            // Returns a (group index, item index) pair. Item1 picks the section and Item2 picks
            // the cell inside it.
            var at = rows.GetGroupAndIndexOfItem(item);
            return ((ViewCell)rows.GetGroup(at.Item1)[at.Item2]).View;
        });

        /// <summary>Taps the visible tappable icon of a row.</summary>
        static async Task TapIcon(ListView list, object item) =>
            await Tap(All<View>(await Cell(list, item)).Single(v => v.GestureRecognizers.Count > 0 && v.IsVisible));

        /// <summary>Opens a conversation from the list and waits for its history.</summary>
        static async Task<ChatMessageDetailPage> OpenAsync(MessagePage page, string name, int history)
        {
            // Setting SelectedItem on the main thread acts like a user picking the row. The page's
            // selection handling then opens the conversation.
            await OnMain(() => Named<ListView>("GroupedView", page).SelectedItem = Row(page, name));
            var chat = await WaitForPage<ChatMessageDetailPage>();
            // history is the number of messages the seed holds for that conversation. Waiting for
            // the loading dialog to close keeps later asserts from racing the load.
            await Until(() => chat.v_model.Messages.Count == history && !UserDialogs.IsLoading);
            return chat;
        }

        /// <summary>Ben signed in through the REST log-in, connected to the chat hub as himself (and to a group).</summary>
        static async Task<HubConnection> BenOnHubAsync(string groupId, List<string> received)
        {
            using var http = new HttpClient();
            // Posts the same JSON credentials the app's sign-in page sends.
            var body = new StringContent($"{{\"email\":\"{Ben.Email}\",\"password\":\"{Ben.Password}\"}}", Encoding.UTF8, "application/json");
            // The login answer's result.userId is the identity this connection registers under on
            // the hub.
            var login = JObject.Parse(await (await http.PostAsync(Server + "api/user/login?IsEMR=False&userRole=LITE", body)).Content.ReadAsStringAsync());
            var benId = (string)login["result"]["userId"];
            var hub = new HubConnectionBuilder().WithUrl(Server + "chatHub").Build();
            // Direct messages are recorded as plain text. Group messages are recorded as
            // "sender:text", so "1:Bed 3 is free" means sender 1 posted to the group. The lock is
            // needed because hub handlers run off the test thread while Until reads the list.
            hub.On<string>("sendToUser", m => { lock (received) received.Add(m); });
            hub.On<string, string>("sendToGroup", (m, sender) => { lock (received) received.Add(sender + ":" + m); });
            await hub.StartAsync();
            // Called with an empty group id for a direct chat and "1" for the ED Team group.
            await hub.InvokeAsync<string>("Connect", benId, groupId);
            return hub;
        }

        /// <summary>
        /// The title view holds the search icon the search test taps.
        /// </summary>
        static View TitleView(Page page) => NavigationPage.GetTitleView(page);
        /// <summary>
        /// Cast throws if the chat list holds any item that is not a CustomTextMessage.
        /// </summary>
        static List<CustomTextMessage> Messages(ChatMessageDetailPage chat) => chat.v_model.Messages.Cast<CustomTextMessage>().ToList();

        /// <summary>The chat list shows the message with the outgoing (own message) template.</summary>
        static bool IsOutgoing(ChatMessageDetailPage chat, CustomTextMessage message) =>
            ((DataTemplateSelector)Named<ListView>("ChatList", chat).ItemTemplate).SelectTemplate(message, null) == chat.Resources["OutgoingDataTemplate"];

        /// <summary>
        /// Seed data: two groups and one user in the list, and two direct messages with that user.
        /// </summary>
        [Fact]
        public async Task ConversationsListGroupsAndUsersAndRowOpensChat()
        {
            var page = await MessagesAsync();

            // The section titles must match exactly, trailing dots included.
            Assert.Equal(new[] { "Groups.....", "Users....." }, page.m_viewmodel.GroupedResult.Select(g => g.Title));
            Assert.Equal(new[] { "ED Team", "Night Shift" }, page.m_viewmodel.GroupedResult[0].Select(r => r.Name));
            Assert.Equal("Ben Carter", page.m_viewmodel.GroupedResult[1].Single().Name);

            var chat = await OpenAsync(page, "Ben Carter", 2);
            Assert.Equal("Ben Carter", Named<Label>("lblTitle", chat).Text);
        }

        [Fact]
        public async Task SearchFindsUserAndOpensChatOrSaysNotFound()
        {
            var page = await MessagesAsync();
            // The first StackLayout in the title view that has a gesture opens the search box.
            await Tap(All<StackLayout>(TitleView(page)).First(s => s.GestureRecognizers.Count > 0));
            var search = Named<Entry>("txtSearchUser", page);
            // Visibility is switched on the label's parent container, so that is what the test
            // watches.
            var notFound = (View)LabelWith("User Not Found", page).Parent;

            await Type(search, "nobody");
            // SendCompleted acts like pressing Return, which starts the search.
            await OnMain(() => search.SendCompleted());
            await Until(() => notFound.IsVisible);

            await Type(search, "ben");
            await OnMain(() => search.SendCompleted());
            var results = Named<ListView>("UserSearchList", page);
            // The type pattern also guards against ItemsSource being null while the search is
            // still running.
            await Until(() => !notFound.IsVisible && results.ItemsSource is IEnumerable<LoginModel> users && users.Any());
            Assert.Equal("Ben Carter", ((IEnumerable<LoginModel>)results.ItemsSource).Single().fullName);

            await OnMain(() => results.SelectedItem = ((IEnumerable<LoginModel>)results.ItemsSource).Single());
            var chat = await WaitForPage<ChatMessageDetailPage>();
            Assert.Equal("Ben Carter", Named<Label>("lblTitle", chat).Text);
        }

        [Fact]
        public async Task CreateGroupAddsItToTheList()
        {
            var page = await MessagesAsync();
            // The add button only shows the inline AddGroupView. Nothing is sent yet.
            await Click(Named<Button>("UserGroupAdd", page));
            Assert.True(Named<ContentView>("AddGroupView", page).IsVisible);

            // Pressing Add with an empty name must stop at the validation dialog.
            await Click(ButtonWith("Add", page));
            Assert.Equal("Please Enter Group Name", UserDialogs.Shown.Last().Message);

            await Type(Named<Entry>("EntreUserName", page), "Cardiology");
            await Click(ButtonWith("Add", page));
            // IsCreated marks the new row as a group the logged-in user created.
            await Until(() => page.m_viewmodel.GroupedResult[0].Any(r => r.Name == "Cardiology" && r.IsCreated));

            Assert.Contains(Store.Groups, g => g.name == "Cardiology" && g.createdBy == 1);
            Assert.False(Named<ContentView>("AddGroupView", page).IsVisible);
            // Uses the last alert, not the last dialog, because other kinds of dialog (a loading
            // one, for example) may come after it.
            Assert.Equal("Group created successfully.", UserDialogs.Shown.Last(d => d.Kind == "Alert").Message);
        }

        [Fact]
        public async Task ManageGroupRemovesAndAddsMemberThenDeletesGroup()
        {
            var page = await MessagesAsync();
            // ED Team is created by the Alice account, so its row shows the manage icon.
            await TapIcon(Named<ListView>("GroupedView", page), Row(page, "ED Team"));
            var manage = await WaitForPage<ChatAssignUserPage>();
            var vm = (ChatAssignUserViewModel)manage.BindingContext;
            var list = Named<ListView>("GroupedView", manage);
            await Until(() => vm.GroupedResult.SelectMany(g => g).Count() == 2);
            Assert.Equal(new[] { "Alice Morgan", "Ben Carter" }, vm.GroupedResult.Single().Select(r => r.Name));

            // Accepts the removal confirmation that the next tap raises.
            UserDialogs.ConfirmAnswer = true;
            await TapIcon(list, vm.GroupedResult.Single().Single(r => r.Name == "Ben Carter"));
            // One row left, with the loading dialog closed, means the removal has finished.
            await Until(() => vm.GroupedResult.SelectMany(g => g).Count() == 1 && !UserDialogs.IsLoading);
            // groupId 1 is ED Team and userId 4 is the second account.
            Assert.DoesNotContain(Store.Members, m => m.groupId == 1 && m.userId == 4);

            await Type(Named<Entry>("txtSearchUser", manage), "Ben");
            await OnMain(() => Named<Entry>("txtSearchUser", manage).SendCompleted());
            // A search adds a "Searched Users" section, and tapping that row's icon adds the user
            // back to the group.
            await Until(() => vm.GroupedResult.Any(g => g.Title == "Searched Users"));
            await TapIcon(list, vm.GroupedResult.First(g => g.Title == "Searched Users").Single());
            await Until(() => Store.Members.Any(m => m.groupId == 1 && m.userId == 4) && !UserDialogs.IsLoading);

            // Deleting the group returns to the messages page, which then reloads its list.
            await Click(Named<Button>("RemoveGroup", manage));
            await WaitForPage<MessagePage>();
            Assert.DoesNotContain(Store.Groups, g => g.id == 1);
            await Until(() => page.m_viewmodel.GroupedResult[0].All(r => r.Name != "ED Team"));
        }

        [Fact]
        public async Task GroupChatShowsHistoryWithSenderNamesAndJoinsHub()
        {
            var page = await MessagesAsync();
            // The group's seed history holds one message, written by the other account.
            var chat = await OpenAsync(page, "ED Team", 1);

            var message = Messages(chat).Single();
            Assert.Equal("Triage is full, two more in the waiting room.", message.Text);
            Assert.Equal("Ben Carter", message.Author.Name);
            // A message from someone else must use the incoming template.
            Assert.False(IsOutgoing(chat, message));
            // Opening a chat must leave a hub token set and the app's shared hub connection
            // connected.
            Assert.False(string.IsNullOrEmpty(Constant.HubToken));
            Assert.Equal(HubConnectionState.Connected, App.hubConnection.State);
        }

        [Fact]
        public async Task SentMessageShowsAsMineIsStoredAndReachesTheOtherUserLive()
        {
            var received = new List<string>();
            var page = await MessagesAsync();
            var chat = await OpenAsync(page, "Ben Carter", 2);
            // await using disposes the second connection when the test ends. The empty group id
            // fits a direct chat.
            await using var ben = await BenOnHubAsync("", received);

            await Type(Named<CustomEntry>("txtMsg", chat), "Room 5 needs a CT");
            // The send button is the only StackLayout on the chat page that has a gesture.
            await Tap(All<StackLayout>(chat).Single(s => s.GestureRecognizers.Count > 0));
            // Delivery is proven on the receiving side, not from the sender's screen.
            await Until(() => { lock (received) return received.Contains("Room 5 needs a CT"); });

            var mine = Messages(chat).Last();
            Assert.Equal("Room 5 needs a CT", mine.Text);
            Assert.True(IsOutgoing(chat, mine));
            // The backend stores it as a direct message from id 1 to id 4.
            Assert.Contains(Store.Messages, m => m.senderId == 1 && m.receiverId == 4 && !m.isGroup && m.message == "Room 5 needs a CT");

            // Arguments are sender id, receiver id, the group flag and the text. With the flag
            // false the message goes to user 1.
            await ben.InvokeAsync("SendMessageToUser", "4", "1", false, "Booked for 10:30");
            await Until(() => Messages(chat).Any(m => m.Text == "Booked for 10:30"));
            Assert.False(IsOutgoing(chat, Messages(chat).Last()));

            // The hub refuses the next message (Ben's account is gone): it is not shown as sent, and the user is told.
            Store.Users.RemoveAll(u => u.userId == 4);
            await Type(Named<CustomEntry>("txtMsg", chat), "Still there?");
            await Tap(All<StackLayout>(chat).Single(s => s.GestureRecognizers.Count > 0));
            // Once the account is gone the send fails, and this alert is the only sign of it on
            // screen.
            await Until(() => UserDialogs.Shown.Any(d => d.Kind == "Alert" && d.Message == "Server was unable to connect"));
            Assert.DoesNotContain(Messages(chat), m => m.Text == "Still there?");
        }

        [Fact]
        public async Task GroupMessagesReachMembersAndOwnEchoIsNotShownTwice()
        {
            var received = new List<string>();
            var page = await MessagesAsync();
            var chat = await OpenAsync(page, "ED Team", 1);
            // Joins group "1" so this connection receives the group's broadcasts.
            await using var ben = await BenOnHubAsync("1", received);

            await Type(Named<CustomEntry>("txtMsg", chat), "Bed 3 is free");
            await Tap(All<StackLayout>(chat).Single(s => s.GestureRecognizers.Count > 0));
            // The group handler records sender 1's message with the "1:" prefix.
            await Until(() => { lock (received) return received.Contains("1:Bed 3 is free"); });
            // The same call with the group flag set posts to group 1 as the second account.
            await ben.InvokeAsync("SendMessageToUser", "4", "1", true, "Taking bed 3");
            await Until(() => Messages(chat).Any(m => m.Text == "Taking bed 3"));

            // Skip(1) passes over the one history message. Exactly two entries after it show that
            // the app's own message, echoed back by the group broadcast, was added once.
            Assert.Equal(new[] { "Bed 3 is free", "Taking bed 3" }, Messages(chat).Skip(1).Select(m => m.Text));
            Assert.Equal("Ben Carter", Messages(chat).Last().Author.Name);
        }

        [Fact]
        public async Task OnlyTheCreatorManagesAGroupAndCancelledRemovalKeepsTheMember()
        {
            var page = await MessagesAsync();
            // Night Shift was not created by the logged-in user, so its manage icon must be
            // hidden.
            var nightShift = await Cell(Named<ListView>("GroupedView", page), Row(page, "Night Shift"));
            Assert.False(All<StackLayout>(nightShift).Single(s => s.GestureRecognizers.Count > 0).IsVisible);
            // Running the command directly, with no tap, must still leave the messages page shown.
            await OnMain(() => page.m_viewmodel.AssignUserTGRCommand.Execute(Row(page, "Night Shift")));
            Assert.IsType<MessagePage>(Shown);

            await TapIcon(Named<ListView>("GroupedView", page), Row(page, "ED Team"));
            var manage = await WaitForPage<ChatAssignUserPage>();
            var vm = (ChatAssignUserViewModel)manage.BindingContext;
            await Until(() => vm.GroupedResult.SelectMany(g => g).Count() == 2);
            var rows = vm.GroupedResult.Single();
            // In the member list, the logged-in user's own row has IsCreated false.
            Assert.False(rows.Single(r => r.Name == "Alice Morgan").IsCreated);

            // ConfirmAnswer is still false from StartAsync, so the confirmation is declined.
            await TapIcon(Named<ListView>("GroupedView", manage), rows.Single(r => r.Name == "Ben Carter"));
            Assert.Equal("Are you sure you want to remove Ben Carter User ?", UserDialogs.Shown.Last().Message);
            // A declined removal leaves the membership stored.
            Assert.Contains(Store.Members, m => m.groupId == 1 && m.userId == 4);
        }
    }
}
