/*
 * Builds a reusable item template for a dark details panel: a centered "Details" heading, a bound
 * date, a thin white divider, and a row showing an observation's type, a ": " separator and its
 * value. Each panel takes its text from the item's binding context through three property paths.
 */
using Xamarin.Forms;

namespace TordeRix.Views
{
	public partial class TriagaSummaryPage : ContentPage
	{
		private static readonly Color PanelColor = Color.FromHex("#404041");

		private static DataTemplate CreateObservationDetailsTemplate()
		{
			// The lambda runs once per created item, so each item gets its own view tree; a view
			// can have only one parent, so these views must stay inside the lambda.
			return new DataTemplate(() =>
			{
				var container = new StackLayout
				{
					BackgroundColor = PanelColor,
					Padding = new Thickness(3)
				};

				var headerLabel = CreateTemplateLabel(Color.White, FontAttributes.Bold, LayoutOptions.Fill);
				headerLabel.Text = "Details";
				headerLabel.HorizontalTextAlignment = TextAlignment.Center;
				Grid.SetRow(headerLabel, 0);
				container.Children.Add(headerLabel);

				var dateLabel = new Label
				{
					VerticalTextAlignment = TextAlignment.Center,
					HorizontalOptions = LayoutOptions.StartAndExpand,
					TextColor = Color.FromRgb(204, 204, 204),
					FontAttributes = FontAttributes.Bold,
					FontFamily = "Helvetica",
					FontSize = 12
				};
				// Binding paths are case-sensitive and must match the item's property names
				// exactly; a missing property leaves the label empty instead of throwing.
				dateLabel.SetBinding(Label.TextProperty, "dateTime");
				container.Children.Add(dateLabel);

				var divider = new BoxView
				{
					Color = Color.White,
					HeightRequest = 0.75,
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand
				};
				Grid.SetRow(divider, 1);
				container.Children.Add(divider);

				var observationRow = new StackLayout
				{
					Orientation = StackOrientation.Horizontal,
					VerticalOptions = LayoutOptions.FillAndExpand,
					BackgroundColor = PanelColor,
					Spacing = 0,
					Padding = new Thickness(3),
					Margin = new Thickness(0)
				};

				// All three row labels use EndAndExpand, so each gets a share of the row's spare
				// width and sits at the end of its own share.
				var typeLabel = CreateTemplateLabel(Color.White, FontAttributes.Bold, LayoutOptions.EndAndExpand);
				typeLabel.SetBinding(Label.TextProperty, "observationType");
				observationRow.Children.Add(typeLabel);

				var separatorLabel = CreateTemplateLabel(Color.White, FontAttributes.Bold, LayoutOptions.EndAndExpand);
				separatorLabel.Text = ": ";
				observationRow.Children.Add(separatorLabel);

				var valueLabel = CreateTemplateLabel(Color.White, FontAttributes.None, LayoutOptions.EndAndExpand);
				valueLabel.SetBinding(Label.TextProperty, "observationValue");
				observationRow.Children.Add(valueLabel);

				container.Children.Add(observationRow);
				return container;
			});
		}

		/// <summary>
		/// Shared label factory that keeps font, size, vertical centering and zero margin
		/// consistent; the date label is built inline because it needs a grey color and
		/// StartAndExpand.
		/// </summary>
		private static Label CreateTemplateLabel(Color textColor, FontAttributes fontAttributes, LayoutOptions horizontalOptions)
		{
			return new Label
			{
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalOptions = horizontalOptions,
				TextColor = textColor,
				FontAttributes = fontAttributes,
				FontFamily = "Helvetica",
				Margin = new Thickness(0),
				FontSize = 12
			};
		}
	}
}
