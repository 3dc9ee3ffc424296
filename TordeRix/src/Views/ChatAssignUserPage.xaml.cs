using TordeRix.Models;
using TordeRix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TordeRix.Views
{
    /// <summary>
    /// Members of a group the user created: search users and add them, remove members, delete the group.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChatAssignUserPage : ContentPage
    {
        ChatAssignUserViewModel m_viewmodel;

        public ChatAssignUserPage(UserAndGroupModel group)
        {
            InitializeComponent();
            BindingContext = m_viewmodel = new ChatAssignUserViewModel(group);
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            m_viewmodel.Navigation = Navigation;
            await m_viewmodel.GetAllAssignedUsers();
        }
    }
}
