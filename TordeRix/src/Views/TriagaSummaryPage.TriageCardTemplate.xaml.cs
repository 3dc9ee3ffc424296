/*
 * Builds in code the look of one triage detail card. The card is a dark vertical stack with a
 * fixed heading, a bound timestamp line, a thin white rule, and a horizontal row showing an
 * observation name and value. LoadDataTemplate hands back a DataTemplate, and the framework runs
 * its factory for each item it shows. Every card therefore gets its own controls, whose bindings
 * read from that item's binding context.
 */
using TordeRix.CustomControls;
using TordeRix.Models;
using Xamarin.Forms;

namespace TordeRix.Views
{
    public partial class TriagaSummaryPage : ContentPage
    {
        /// <summary>
        /// Returns a template rather than a view so the owning list can create one card per item;
        /// nothing is built until the factory delegate runs.
        /// </summary>
        public DataTemplate LoadDataTemplate()
		{
			return new DataTemplate(() =>
			{
				// Children of this outer stack appear top to bottom in the order they are added,
				// so reordering the Add calls reorders the card.
				StackLayout stack = new StackLayout
				{
                    BackgroundColor = Color.FromHex("#404041"),
                    Padding = 3,
                };

                // Create labels programmatically.
                Label headingLabel = new Label
                {
                    Text = "Details",
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    TextColor = Color.White,
                    FontAttributes = FontAttributes.Bold,
                    FontFamily = "Helvetica",
                    FontSize = 12,
                    Margin = new Thickness(0,0)
                };
                Grid.SetRow(headingLabel, 0);
                stack.Children.Add(headingLabel);
                Label messageLabel = new Label
                {
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    TextColor = Color.FromHex("#CCCCCC"),
                    FontAttributes = FontAttributes.Bold,
                    FontFamily = "Helvetica",
                    FontSize = 12,
                };
                // No fixed text is set, so the label shows only what the item's dateTime property
                // holds, and stays blank if the item has no such property.
                messageLabel.SetBinding(Label.TextProperty, new Binding("dateTime"));
                stack.Children.Add(messageLabel);
                // With HeightRequest 0.75 the white box draws as a hairline between the timestamp
                // and the observation row.
                BoxView colorView = new BoxView
                {
                    Color = Color.White,
                    HeightRequest = 0.75,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                Grid.SetRow(colorView, 1);
                stack.Children.Add(colorView);

                // Inner horizontal row, added last to the outer stack; Spacing 0 keeps name, colon
                // and value flush.
                StackLayout template = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Color.FromHex("#404041"),
                    Spacing = 0,
                    Padding = 3,
                    Margin = 0
                };
                Label observationTypeLable = new Label
                {
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    TextColor = Color.White,
                    FontAttributes = FontAttributes.Bold,
                    FontFamily = "Helvetica",
                    FontSize = 12,
                    Margin = new Thickness(0, 0)
                };
                observationTypeLable.SetBinding(Label.TextProperty, new Binding("observationType"));
                template.Children.Add(observationTypeLable);

                // Static separator between the bound name and value: an item with observationType
                // A and observationValue 5 reads "A: 5".
                Label columnLabel = new Label
                {
                    Text = ": ",
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    TextColor = Color.White,
                    FontAttributes = FontAttributes.Bold,
                    FontFamily = "Helvetica",
                    FontSize = 12,
                    Margin = new Thickness(0, 0)
                };
                template.Children.Add(columnLabel);

                Label observationValueLable = new Label
                {
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    TextColor = Color.White,
                    FontFamily = "Helvetica",
                    FontSize = 12,
                    Margin = new Thickness(0, 0)
                };
                // Unlike the name label this one is not bold, so the value reads lighter than its
                // name.
                observationValueLable.SetBinding(Label.TextProperty, new Binding("observationValue"));
                template.Children.Add(observationValueLable);
                stack.Children.Add(template);
                return stack;
			});
		}
	}
}
