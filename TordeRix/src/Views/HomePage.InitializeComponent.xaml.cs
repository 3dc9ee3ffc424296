/*
 * Builds the home page in code: toolbar search and notification icons, two tabs bound to toggle
 * commands, a swipeable patient list, a filter icon and a bottom bar, all bound to a new
 * HomeViewModel.
 */
using TordeRix.Converters;
using TordeRix.CustomControls;
using TordeRix.Service;
using TordeRix.ViewModels;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Application = Xamarin.Forms.Application;
using NavigationPage = Xamarin.Forms.NavigationPage;

namespace TordeRix.Views
{
    public partial class HomePage : ContentPage, ICanHideBackButton
    {
        private Frame badgeView;
        private CustomFrame tabFrame;
        /// <summary>
        /// The right-swipe template is read back from Resources, so the resource dictionary must be
        /// filled before the list is created.
        /// </summary>
        private SfListView listView;
        private BottomControlView bottomTab;

        private void InitializeComponent()
        {
            var deletePatientTemplate = new DataTemplate(CreateDeletePatientTemplate);
            var addPatientTemplate = new DataTemplate(CreateAddPatientTemplate);
            var patientDataTemplateSelector = new PatientDataTemplateSelector
            {
                AddPatientTemplate = addPatientTemplate,
                DeletePatientTemplate = deletePatientTemplate
            };

            Resources = new ResourceDictionary
            {
                { "LOSConverter", new LOSConverter() },
                { "PriorityConverter", new PriorityConverter() },
                { "NotificationConverter", new NotificationConverter() },
                { "DeletePatientTemplate", deletePatientTemplate },
                { "AddPatientTemplate", addPatientTemplate },
                { "patientDataTemplateSelector", patientDataTemplateSelector }
            };

            BindingContext = new HomeViewModel();

            NavigationPage.SetHasNavigationBar(this, true);
            NavigationPage.SetHasBackButton(this, false);
            On<iOS>().SetUseSafeArea(true);
            BackgroundColor = Color.FromRgb(240, 239, 246);

            var patientTypeLabel = new Label
            {
                FontFamily = Application.Current.Resources["MontserratMediumFont"] as string,
                FontSize = 20,
                TextColor = Color.White,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            patientTypeLabel.SetBinding(Label.TextProperty, "PatientType");

            var searchGesture = new TapGestureRecognizer();
            searchGesture.Tapped += Search_Tapped;

            var notificationGesture = new TapGestureRecognizer();
            notificationGesture.Tapped += Notification_Tapped;

            badgeView = new Frame
            {
                IsVisible = false,
                CornerRadius = 5,
                HeightRequest = 10,
                WidthRequest = 10,
                Padding = new Thickness(0),
                BackgroundColor = Color.FromRgb(230, 2, 144),
                Margin = new Thickness(0, 3, 0, 0),
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End
            };

            var searchColumn = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 10,
                HorizontalOptions = LayoutOptions.End,
                Children = {
                    new StackLayout {
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        WidthRequest = 30,
                        GestureRecognizers = { searchGesture },
                        Children =
                        {
                            new Image{  Source = ImageSource.FromFile("search_icon.png"), VerticalOptions = LayoutOptions.CenterAndExpand
                            }
                        }
                    },
                    new Grid
                    {
                        GestureRecognizers = { notificationGesture },
                        Children = {
                        new Image
                        {
                            Source = ImageSource.FromFile("notification.png"),
                            VerticalOptions = LayoutOptions.CenterAndExpand
                        },
                        badgeView
                        }
                    }
                }
            };

            var tooBarTitleView = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = { patientTypeLabel, searchColumn }
            };

            NavigationPage.SetTitleView(this, tooBarTitleView);

            var myPatientGesture = new TapGestureRecognizer();
            myPatientGesture.SetBinding(TapGestureRecognizer.CommandProperty, "TogglePatientCommand");

            var myPatientTypeLabel = new Label
            {
                FontSize = 14,
                VerticalOptions = LayoutOptions.Center,
                FontFamily = Application.Current.Resources["MontserratSemiBoldFont"] as string,
                TextColor = Color.FromRgb(51, 51, 51)
            };
            myPatientTypeLabel.SetBinding(Label.TextProperty, "MyPatientType");

            var totalPatientLabel = new Label
            {
                FontSize = 14,
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.Center,
                FontFamily = Application.Current.Resources["MontserratMediumFont"] as string
            };
            totalPatientLabel.SetBinding(Label.TextProperty, "TotalPatient");

            var myPatientLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(10, 0),
                GestureRecognizers = { myPatientGesture },
                Children =
                {
                    myPatientTypeLabel,
                    new CustomFrame
                    {
                        Padding = new Thickness(10, 0),
                        HeightRequest = 25,
                        HasShadow = false,
                        Margin = new Thickness(0, 5),
                        CornerRadius = 10,
                        BackgroundColor = Color.FromRgb(230, 2, 144),
                        Content = totalPatientLabel
                    }
                }
            };
            Grid.SetColumn(myPatientLayout, 0);

            var waitingPatientGesture = new TapGestureRecognizer();
            waitingPatientGesture.SetBinding(TapGestureRecognizer.CommandProperty, "ToggleWatingPatientCommand");

            var waitingPatientTypeLabel = new Label
            {
                FontSize = 14,
                VerticalOptions = LayoutOptions.Center,
                FontFamily = Application.Current.Resources["MontserratSemiBoldFont"] as string,
                TextColor = Color.FromRgb(51, 51, 51)
            };
            waitingPatientTypeLabel.SetBinding(Label.TextProperty, "WaitingPatientType");

            var waitingListCountLabel = new Label
            {
                FontSize = 14,
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.Center,
                FontFamily = Application.Current.Resources["MontserratMediumFont"] as string
            };
            waitingListCountLabel.SetBinding(Label.TextProperty, "WaitingListCount");

            var waitingPatientLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(10, 0),
                GestureRecognizers = { waitingPatientGesture },
                Children =
                {
                    waitingPatientTypeLabel,
                    new CustomFrame
                    {
                        Padding = new Thickness(10, 0),
                        HeightRequest = 25,
                        HasShadow = false,
                        Margin = new Thickness(0, 5),
                        CornerRadius = 10,
                        BackgroundColor = Color.FromRgb(230, 2, 144),
                        Content = waitingListCountLabel
                    }
                }
            };
            Grid.SetColumn(waitingPatientLayout, 1);

            tabFrame = new CustomFrame
            {
                HasShadow = true,
                HeightRequest = 70,
                Padding = new Thickness(0),
                BackgroundColor = Color.White,
                CornerRadius = 10,
                Margin = new Thickness(10),
                Content = new Grid
                {
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) }
                    },
                    Children = { myPatientLayout, waitingPatientLayout }
                }
            };
            Grid.SetRow(tabFrame, 0);

            listView = new SfListView
            {
                Margin = new Thickness(0),
                AllowSwiping = true,
                AutoFitMode = Syncfusion.ListView.XForms.AutoFitMode.Height,
                BackgroundColor = Color.Transparent,
                RightSwipeTemplate = Resources["patientDataTemplateSelector"] as PatientDataTemplateSelector,
                VerticalOptions = LayoutOptions.FillAndExpand,
                ItemTemplate = new DataTemplate(CreatePatientItemTemplate)
            };
            listView.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0));
            listView.SetBinding(SfListView.ItemsSourceProperty, "Patients");
            listView.SetBinding(SfListView.TapCommandProperty, "SelectPatientCommand");

            var tabLayout = new StackLayout
            {
                Spacing = 0,
                Children = { tabFrame, listView }
            };
            Grid.SetRow(tabLayout, 0);
            Grid.SetRowSpan(tabLayout, 2);

            var filterGesture = new TapGestureRecognizer();
            filterGesture.Tapped += FilterGesture_Tapped;

            var filterImage = new Image
            {
                Source = ImageSource.FromFile("filter_icon.png"),
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 0, 0, 0),
                Aspect = Aspect.AspectFit,
                GestureRecognizers = { filterGesture }
            };
            Grid.SetRow(filterImage, 1);

            var grid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
                    new RowDefinition { Height = new GridLength(80) },
                    new RowDefinition { Height = new GridLength(80) }
                },
                Children = { tabLayout, filterImage }
            };

            bottomTab = new BottomControlView
            {
                VerticalOptions = LayoutOptions.End,
                HeightRequest = 80
            };
            grid.Children.Add(bottomTab, 0, 2);
            Content = grid;
        }
    }
}
