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
    /// <summary>The messages jobs (issue 10). Alice (id 1) uses the app; Ben (id 4) is a second signed-in user on the hub.</summary>
    public class ChatTests
    {
        /// <summary>Alice logged in, on the messages page (bottom bar), once her conversations are listed.</summary>
        static async Task<MessagePage> MessagesAsync()
        {
            await StartAsync();
            await LoginAsync(Alice);
            await Tap(Named<StackLayout>("patientTabMsg", All<BottomControlView>(Chain().Last()).Single()));
            var page = await WaitForPage<MessagePage>();
            await Until(() => page.m_viewmodel.GroupedResult.Count == 2);
            return page;
        }

        static UserAndGroupModel Row(MessagePage page, string name) =>
            page.m_viewmodel.GroupedResult.SelectMany(g => g).Single(r => r.Name == name);

        /// <summary>The cell the list shows for a row of a grouped list.</summary>
        static Task<View> Cell(ListView list, object item) => OnMain(() =>
        {
            var groups = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            for (var g = 0; g < groups.Count; g++)
            {
                var rows = groups.GetGroup(g);
                for (var r = 0; r < rows.Count; r++)
                    if (rows.ListProxy[r] == item)
                        return ((ViewCell)rows[r]).View;
            }
            return null;
        });

        /// <summary>Opens a conversation from the list and waits for its history.</summary>
        static async Task<ChatMessageDetailPage> OpenAsync(MessagePage page, string name, int history)
        {
            await OnMain(() => Named<ListView>("GroupedView", page).SelectedItem = Row(page, name));
            var chat = await WaitForPage<ChatMessageDetailPage>();
            await Until(() => chat.v_model.Messages.Count == history && !UserDialogs.IsLoading);
            return chat;
        }

        /// <summary>Ben signed in through the REST log-in, connected to the chat hub as himself (and to a group).</summary>
        static async Task<HubConnection> BenOnHubAsync(string groupId, List<string> received)
        {
            using var http = new HttpClient();
            var body = new StringContent($"{{\"email\":\"{Ben.Email}\",\"password\":\"{Ben.Password}\"}}", Encoding.UTF8, "application/json");
            var login = JObject.Parse(await (await http.PostAsync(Server + "api/user/login?IsEMR=False&userRole=LITE", body)).Content.ReadAsStringAsync());
            var benId = (string)login["result"]["userId"];
            var hub = new HubConnectionBuilder().WithUrl(Server + "chatHub").Build();
            hub.On<string>("sendToUser", m => { lock (received) received.Add(m); });
            hub.On<string, string>("sendToGroup", (m, sender) => { lock (received) received.Add(sender + ":" + m); });
            await hub.StartAsync();
            await hub.InvokeAsync<string>("Connect", benId, groupId);
            return hub;
        }

        static DataTemplate Template(ChatMessageDetailPage chat, CustomTextMessage message) =>
            ((DataTemplateSelector)Named<ListView>("ChatList", chat).ItemTemplate).SelectTemplate(message, null);

        static bool IsOutgoing(ChatMessageDetailPage chat, CustomTextMessage message) =>
            Template(chat, message) == chat.Resources["OutgoingDataTemplate"];

        [Fact]
        public async Task ConversationsListGroupsAndUsersAndRowOpensChat()
        {
            var page = await MessagesAsync();

            Assert.Equal(new[] { "Groups.....", "Users....." }, page.m_viewmodel.GroupedResult.Select(g => g.Title));
            Assert.Equal(new[] { "ED Team", "Night Shift" }, page.m_viewmodel.GroupedResult[0].Select(r => r.Name));
            Assert.Equal("Ben Carter", page.m_viewmodel.GroupedResult[1].Single().Name);

            var chat = await OpenAsync(page, "Ben Carter", 2);
            Assert.Equal("Ben Carter", Named<Label>("lblTitle", chat).Text);
        }
    }
}
