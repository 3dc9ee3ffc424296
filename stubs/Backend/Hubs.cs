// Stands in for the TordeRix SignalR hubs: the chat hub at {server}chatHub and the web-login hub at {server}webHub.
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR;

namespace Backend
{
    public class ChatHub : Hub
    {
        readonly Store s;
        public ChatHub(Store store) => s = store;

        /// <summary>Joins the caller to its user (groupId empty) or to the chat group, and returns a token for the user.</summary>
        public async Task<string> Connect(string userId, string groupId)
        {
            await s.Gate.WaitAsync();
            try
            {
                var user = s.Users.FirstOrDefault(u => u.userId.ToString() == userId) ?? throw new HubException("Unknown user.");
                if (string.IsNullOrEmpty(groupId))
                    await Groups.AddToGroupAsync(Context.ConnectionId, "user:" + userId);
                else if (s.Members.Any(m => m.groupId.ToString() == groupId && m.userId == user.userId))
                    await Groups.AddToGroupAsync(Context.ConnectionId, "group:" + groupId);
                else
                    throw new HubException("Not a member of this group.");
                return s.IssueToken(user);
            }
            finally
            {
                s.Gate.Release();
            }
        }

        /// <summary>Stores the message (Chat/ChatHistory returns it) and sends sendToUser(message) to the receiving user,
        /// or sendToGroup(message, senderId) to the group.</summary>
        public async Task SendMessageToUser(string senderId, string receiverId, bool isGroup, string message)
        {
            await s.Gate.WaitAsync();
            try
            {
                if (!int.TryParse(senderId, out var sender) || !int.TryParse(receiverId, out var receiver) || !s.Users.Any(u => u.userId == sender)
                    || (isGroup ? !s.Members.Any(m => m.groupId == receiver && m.userId == sender) : !s.Users.Any(u => u.userId == receiver)))
                    throw new HubException("Unknown sender or receiver.");
                s.Messages.Add(new ChatMessage { senderId = sender, receiverId = receiver, isGroup = isGroup, message = message, createdDate = DateTime.UtcNow });
            }
            finally
            {
                s.Gate.Release();
            }
            if (isGroup)
                await Clients.Group("group:" + receiverId).SendAsync("sendToGroup", message, senderId);
            else
                await Clients.Group("user:" + receiverId).SendAsync("sendToUser", message);
        }
    }

    public class WebHub : Hub
    {
        readonly Store s;
        public WebHub(Store store) => s = store;

        /// <summary>Signs the token's user in to the web session named by the scanned code; false when the token is
        /// missing, invalid or expired, or belongs to another user.</summary>
        public async Task<bool> SendMessage(string token, string userId, string code)
        {
            await s.Gate.WaitAsync();
            try
            {
                var user = s.UserFromToken(token);
                if (user == null || user.userId.ToString() != userId || string.IsNullOrWhiteSpace(code))
                    return false;
                s.WebSignIns.Add(new WebSignIn(code, user.userId, user.email, DateTime.UtcNow));
                Console.WriteLine($"[web sign-in] {user.email} signed in to web session {code}");
                return true;
            }
            finally
            {
                s.Gate.Release();
            }
        }
    }
}
