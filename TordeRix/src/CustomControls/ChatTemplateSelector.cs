/*
 * Picks a chat bubble template: a message whose sender ID equals the logged-in user's ID gets
 * OutgoingDataTemplate, and any other gets IncomingDataTemplate.
 */
using Xamarin.Forms;
using TordeRix.Global;
using TordeRix.ViewModels;

namespace TordeRix.CustomControls
{
    public class ChatTemplateSelector : DataTemplateSelector
    {
        public DataTemplate IncomingDataTemplate { get; set; }
        public DataTemplate OutgoingDataTemplate { get; set; }
        
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var customItem = (CustomTextMessage)item;
            // The numeric user ID is turned into text to compare with senderID; items that aren't
            // CustomTextMessage fail the cast.
            if (customItem.senderID == Constant.LoginModel.userId.ToString())
            {
                return OutgoingDataTemplate;
            }
            return IncomingDataTemplate;
        }
    }
}
