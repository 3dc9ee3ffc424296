// Stands in for Syncfusion's chat package: Syncfusion.XForms.Chat (TextMessage, Author) and the namespaces
// Syncfusion.SfChat.XForms and Syncfusion.XForms.Buttons, which the app only imports.
using System;

namespace Syncfusion.XForms.Chat
{
    public class TextMessage
    {
        public Author Author { get; set; }
        public string Text { get; set; }
        public DateTime DateTime { get; set; }
    }

    public class Author
    {
        public string Name { get; set; }
    }
}

namespace Syncfusion.SfChat.XForms { static class NamespaceMarker { } }
namespace Syncfusion.XForms.Buttons { static class NamespaceMarker { } }
