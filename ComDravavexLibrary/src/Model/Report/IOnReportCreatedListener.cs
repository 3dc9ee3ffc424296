// Binding types the first commit uses but holds no file for, written as the binding generator writes them: the listener
// of Java's nested interface Report.OnReportCreatedListener, its event args and implementor. Model.Report is a namespace
// here (SettingsManager.SetAndResetMethods.cs imports it with "using"), so the Java class Report has no managed type and its instances
// come over as Java.Lang.Object.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library.Model.Report {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravavex.library.model']/interface[@name='Report.OnReportCreatedListener']"
	[Register ("com/dravavex/library/model/Report$OnReportCreatedListener", "", "")]
	public partial interface IOnReportCreatedListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.model']/interface[@name='Report.OnReportCreatedListener']/method[@name='onReportCreated']"
		[Register ("onReportCreated", "(Lcom/dravavex/library/model/Report;)V", "")]
		void OnReportCreated (global::Java.Lang.Object report);
	}

	public partial class ReportCreatedEventArgs : global::System.EventArgs {

		public ReportCreatedEventArgs (global::Java.Lang.Object report)
		{
			this.report = report;
		}

		global::Java.Lang.Object report;
		public global::Java.Lang.Object Report {
			get { return report; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/dravavex/library/model/Report_OnReportCreatedListenerImplementor")]
	internal sealed partial class IOnReportCreatedListenerImplementor : global::Java.Lang.Object, IOnReportCreatedListener {

		object sender;

		public IOnReportCreatedListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/dravavex/library/model/Report_OnReportCreatedListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<ReportCreatedEventArgs> Handler;
#pragma warning restore 0649

		public void OnReportCreated (global::Java.Lang.Object report)
		{
			var __h = Handler;
			if (__h != null)
				__h (sender, new ReportCreatedEventArgs (report));
		}

		internal static bool __IsEmpty (IOnReportCreatedListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
