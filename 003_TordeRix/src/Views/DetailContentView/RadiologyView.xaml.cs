using System;
using System.Globalization;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Rg.Plugins.Popup.Services;
using TordeRix.Converters;
using TordeRix.Models.Fhir;
using TordeRix.Popups;
using TordeRix.Service;
using TordeRix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Entry = TordeRix.Models.Fhir.Entry;

namespace TordeRix.Views.DetailContentView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RadiologyView : ContentView
    {
        public RadiologyView()
        {
            InitializeComponent();
            BindingContext = new RadiologyViewModel();
        }

        void Radiology_Tapped(object sender, EventArgs e)
        {
            // As on the triage summary: the report's text, HTML or PDF form is fetched and shown in
            // NoteDetailPopup.
            Entry entry = (Entry)((TappedEventArgs)e).Parameter;
            var attachments = ((DiagnosticReport)entry.Resource).PresentedForm;
            if (attachments == null)
                return;
            Attachment attachment = attachments.Find(x => x.ContentType == "text/plain") ?? attachments.Find(x => x.ContentType == "text/html") ?? attachments.Find(x => x.ContentType == "application/pdf");
            UserDialogs.Instance.ShowLoading();
            Task.Run(async () =>
            {
                string url = attachment.Url.IsAbsoluteUri ? attachment.Url.AbsolutePath : entry.FullUrl.AbsoluteUri.Replace(entry.FullUrl.PathAndQuery, attachment.Url.OriginalString);
                var documentStr = new FHIRTools().GetDiagnosticReport(url, attachment.ContentType);
                if (attachment.ContentType == "text/plain")
                    documentStr = "<html><body><p>" + new TexttoHTMLConverter().Convert(System.Web.HttpUtility.HtmlEncode(documentStr), typeof(string), null, CultureInfo.CurrentCulture) + "</p></body></html>";
                UserDialogs.Instance.HideLoading();
                await Device.InvokeOnMainThreadAsync(() => PopupNavigation.Instance.PushAsync(new NoteDetailPopup(documentStr), true));
            });
        }
    }
}
