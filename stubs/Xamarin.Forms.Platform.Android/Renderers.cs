// Stand-in for Xamarin.Forms.Platform.Android's renderer surface the head derives from: ExportRendererAttribute,
// ElementChangedEventArgs, ViewRenderer<TView,TNativeView>, EntryRenderer, PickerRenderer. The native control is a plain View.
// Platform gives each element of a page the headless device shows the renderer exported for its type, bound with SetElement.
using System;
using Android.Content;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute (Type handler, Type target) : base (handler, target) { }
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs (TElement oldElement, TElement newElement)
		{
			OldElement = oldElement;
			NewElement = newElement;
		}
		public TElement OldElement { get; }
		public TElement NewElement { get; }
	}

	public interface IVisualElementRenderer : IRegisterable
	{
		void SetElement (VisualElement element);
	}

	public static class Platform
	{
		static readonly BindableProperty RendererProperty =
			BindableProperty.CreateAttached ("Renderer", typeof (IVisualElementRenderer), typeof (Platform), null);

		public static IVisualElementRenderer GetRenderer (VisualElement bindable) => (IVisualElementRenderer) bindable.GetValue (RendererProperty);

		/// <summary>Gives the element and each element under it the renderer registered for its type, once; an element
		/// whose type has none exported gets none.</summary>
		internal static void CreateRenderers (Element element)
		{
			if (element is VisualElement visual && GetRenderer (visual) == null) {
				var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer> (visual, Forms.Context);
				if (renderer != null) {
					visual.SetValue (RendererProperty, renderer);
					renderer.SetElement (visual);
				}
			}
			foreach (var child in ((IElementController) element).LogicalChildren)
				CreateRenderers (child);
		}
	}

	public abstract class ViewRenderer<TView, TNativeView> : global::Android.Views.View, IVisualElementRenderer
		where TView : View where TNativeView : global::Android.Views.View
	{
		[Obsolete ("Use the constructor that takes a Context.")]
		protected ViewRenderer () : this (Forms.Context) { }

		protected ViewRenderer (Context context) : base (context) { }

		public TNativeView Control { get; private set; }

		public TView Element { get; private set; }

		/// <summary>Binds the renderer to its element, as the platform does when the element is shown.</summary>
		public void SetElement (VisualElement element)
		{
			var old = Element;
			Element = (TView) element;
			OnElementChanged (new ElementChangedEventArgs<TView> (old, Element));
		}

		protected void SetNativeControl (TNativeView control) => Control = control;

		protected virtual TNativeView CreateNativeControl () => null;

		protected virtual void OnElementChanged (ElementChangedEventArgs<TView> e) { }
	}

	public class EntryRenderer : ViewRenderer<Entry, global::Android.Views.View>
	{
		[Obsolete ("Use the constructor that takes a Context.")]
		public EntryRenderer () { }

		public EntryRenderer (Context context) : base (context) { }

		protected override global::Android.Views.View CreateNativeControl () => new global::Android.Views.View (Context);

		protected override void OnElementChanged (ElementChangedEventArgs<Entry> e)
		{
			if (e.NewElement != null && Control == null)
				SetNativeControl (CreateNativeControl ());
		}
	}

	public class PickerRenderer : ViewRenderer<Picker, global::Android.Views.View>
	{
		[Obsolete ("Use the constructor that takes a Context.")]
		public PickerRenderer () { }

		public PickerRenderer (Context context) : base (context) { }

		protected override global::Android.Views.View CreateNativeControl () => new global::Android.Views.View (Context);

		protected override void OnElementChanged (ElementChangedEventArgs<Picker> e)
		{
			if (e.NewElement != null && Control == null)
				SetNativeControl (CreateNativeControl ());
		}
	}
}
