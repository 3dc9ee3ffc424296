using TordeRix.CustomControls;
using Xamarin.Forms;

namespace TordeRix.Views
{
    /// <summary>
    /// The row templates that HomePage.InitializeComponent builds the list with, written from the pieces that stand
    /// under other names: the patient card of HomePage.PatientCard (PatientCard.LoadDataTemplate), the "-" row of
    /// HomePage.ThemeChange (CreateRemovePatientTemplate) and the "+" row of HomePage.xaml (listTemplate).
    /// </summary>
    public partial class HomePage : ContentPage, ICanHideBackButton
    {
        private sealed partial class PatientCard
        {
            /// <summary>
            /// The elements whose resources the card looks up first (the page).
            /// </summary>
            internal object[] parentValues;
        }

        private object CreatePatientItemTemplate()
        {
            return new PatientCard { parentValues = new object[] { this } }.LoadDataTemplate();
        }

        private object CreateDeletePatientTemplate()
        {
            return CreateSwipeTemplate("BindingContext.RemovePatientFromListCommand", "#EB008B", "-", 40);
        }

        private object CreateAddPatientTemplate()
        {
            return CreateSwipeTemplate("BindingContext.AddPatientToListCommand", "#009EDA", "+", 35);
        }

        /// <summary>
        /// The swipe area of a row: a coloured cell with one sign; a click or tap runs the page view
        /// model's command (read through listView) with the row's patient as parameter.
        /// </summary>
        private object CreateSwipeTemplate(string commandPath, string color, string sign, double fontSize)
        {
            var click = new ClickGestureRecognizer();
            click.SetBinding(ClickGestureRecognizer.CommandProperty, new Binding(commandPath, source: listView));
            click.SetBinding(ClickGestureRecognizer.CommandParameterProperty, new Binding("."));

            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath, source: listView));
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

            var swipeGrid = new Grid
            {
                BackgroundColor = Color.FromHex(color),
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };
            swipeGrid.GestureRecognizers.Add(click);
            swipeGrid.GestureRecognizers.Add(tap);
            swipeGrid.Children.Add(new Grid
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Children =
                {
                    new Label
                    {
                        BackgroundColor = Color.Transparent,
                        FontSize = fontSize,
                        TextColor = Color.White,
                        Text = sign,
                        VerticalTextAlignment = TextAlignment.Center
                    }
                }
            });

            return new ViewCell { View = swipeGrid };
        }
    }
}
