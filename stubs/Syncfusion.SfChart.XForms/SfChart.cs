// Stands in for Syncfusion's SfChart (namespace Syncfusion.SfChart.XForms): the chart holds its title, axes and
// series; a series holds its items and settings and gets the chart's BindingContext. Nothing is drawn.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace Syncfusion.SfChart.XForms
{
    /// <summary>
    /// NumericalPadding keeps only Normal, while Syncfusion's also offers Auto, None, Round and
    /// Additional. So RangePadding can hold no other value here.
    /// </summary>
    [ContentProperty(nameof(Series))]
    public class SfChart : View
    {
        public SfChart()
        {
            Series.CollectionChanged += (s, e) =>
            {
                if (e.NewItems == null) return;
                foreach (ChartSeries series in e.NewItems)
                    SetInheritedBindingContext(series, BindingContext);
            };
        }

        public ChartTitle Title { get; set; }
        public ChartAxis PrimaryAxis { get; set; }
        public ChartAxis SecondaryAxis { get; set; }
        public ObservableCollection<ChartSeries> Series { get; } = new ObservableCollection<ChartSeries>();

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (var series in Series)
                SetInheritedBindingContext(series, BindingContext);
        }
    }

    public class ChartTitle
    {
        public string Text { get; set; }
    }

    public class ChartAxis { }

    public class DateTimeAxis : ChartAxis { }

    public enum NumericalPadding { Normal }

    public class NumericalAxis : ChartAxis
    {
        public NumericalPadding RangePadding { get; set; }
    }

    public class ChartDataMarker
    {
        public bool ShowMarker { get; set; }
        public bool ShowLabel { get; set; }
        public Color MarkerColor { get; set; }
        public Color MarkerBorderColor { get; set; }
        public double MarkerHeight { get; set; }
        public double MarkerWidth { get; set; }
        public double MarkerBorderWidth { get; set; }
    }

    public abstract class ChartSeries : BindableObject
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ChartSeries));

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public string XBindingPath { get; set; }
        public string YBindingPath { get; set; }
        public bool EnableTooltip { get; set; }
        public DataTemplate TooltipTemplate { get; set; }
        public ChartDataMarker DataMarker { get; set; }
    }

    public class LineSeries : ChartSeries
    {
        public double StrokeWidth { get; set; }
    }

    public class BarSeries : ChartSeries { }
}
