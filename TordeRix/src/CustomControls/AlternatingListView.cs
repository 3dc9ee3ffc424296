/*
 * A ListView that shades rows as each cell is set up: even indexes white, odd indexes a pale tint.
 */
using Xamarin.Forms;
namespace TordeRix.CustomControls
{
    public class AlternatingListView : ListView
    {
        public AlternatingListView()
        {
        }

        protected override void SetupContent(Cell content, int index)
        {
            base.SetupContent(content, index);
            // Content that isn't a ViewCell makes this throw.
            var viewCell = (content as ViewCell).View;
            viewCell.BackgroundColor = (index % 2 == 0) ? Color.White : Color.FromHex("#F1F8F9");
        }
    }
}
