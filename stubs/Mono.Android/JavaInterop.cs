// Stand-in for Java.Interop (JniPeerMembers, JniType, JniObjectReference, JniArgumentValue, IJavaPeerable,
// EventHelper, TypeManager): the members the bindings call. Calls go to JniStandIn, which answers Java defaults.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
	public interface IJavaPeerable
	{
		JniPeerMembers JniPeerMembers { get; }
		JniObjectReference PeerReference { get; }
	}

	public struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle) { Handle = handle; }
		public IntPtr Handle { get; }
		public bool IsValid => Handle != IntPtr.Zero;
	}

	[StructLayout (LayoutKind.Sequential)]
	public struct JniArgumentValue
	{
		readonly long primitive;
		readonly IntPtr reference;
		public JniArgumentValue (bool value) { primitive = value ? 1 : 0; reference = IntPtr.Zero; }
		public JniArgumentValue (int value) { primitive = value; reference = IntPtr.Zero; }
		public JniArgumentValue (long value) { primitive = value; reference = IntPtr.Zero; }
		public JniArgumentValue (IntPtr value) { primitive = 0; reference = value; }
	}

	public sealed class JniType
	{
		internal JniType (string name)
		{
			Name = name;
			PeerReference = new JniObjectReference (JniStandIn.NewHandle ("java/lang/Class", name));
		}
		public string Name { get; }
		public JniObjectReference PeerReference { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
	public sealed class JavaTypeParametersAttribute : Attribute
	{
		public JavaTypeParametersAttribute (string[] typeParameters) { TypeParameters = typeParameters; }
		public string[] TypeParameters { get; }
	}

	public class JniPeerMembers
	{
		JniType jniPeerType;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			StaticFields = new JniStaticFields (this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		/// <summary>
		/// Built on first use with a new handle tagged java/lang/Class, whereas Java.Interop looks
		/// the class up in the JVM.
		/// </summary>
		public JniType JniPeerType => jniPeerType ??= new JniType (JniPeerTypeName);
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniStaticFields StaticFields { get; }

		static IntPtr Self (IJavaPeerable self) => self == null ? IntPtr.Zero : self.PeerReference.Handle;

		/// <summary>
		/// Each invoke member here never reads its parameters and only records the call, so no Java
		/// code runs. Java.Interop's members call the Java method through JNI and return its
		/// result.
		/// </summary>
		public sealed class JniInstanceMethods
		{
			readonly JniPeerMembers members;
			internal JniInstanceMethods (JniPeerMembers members) { this.members = members; }

			/// <summary>Allocates the Java object: a new handle of the bound class.</summary>
			public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			{
				return new JniObjectReference (JniStandIn.NewHandle (members.JniPeerTypeName));
			}

			/// <summary>Runs the Java constructor: recorded as "&lt;init&gt;".</summary>
			public unsafe void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
			{
				// Only records the call and does not pass the parameters on, whereas Java.Interop
				// invokes the Java constructor with them.
				JniStandIn.Record (members.JniPeerTypeName, "<init>", constructorSignature, Self (self));
			}

			public unsafe void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
				=> JniStandIn.Record (members.JniPeerTypeName, encodedMember, Self (self));

			public unsafe void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
				=> JniStandIn.Record (members.JniPeerTypeName, encodedMember, Self (self));

			public unsafe JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				JniStandIn.Record (members.JniPeerTypeName, encodedMember, Self (self));
				return default;
			}

			public unsafe JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				JniStandIn.Record (members.JniPeerTypeName, encodedMember, Self (self));
				return default;
			}

			public unsafe bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				JniStandIn.Record (members.JniPeerTypeName, encodedMember, Self (self));
				return false;
			}

			public unsafe int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				JniStandIn.Record (members.JniPeerTypeName, encodedMember, Self (self));
				return 0;
			}

			public unsafe long InvokeVirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				JniStandIn.Record (members.JniPeerTypeName, encodedMember, Self (self));
				return 0;
			}
		}

		public sealed class JniStaticMethods
		{
			readonly JniPeerMembers members;
			internal JniStaticMethods (JniPeerMembers members) { this.members = members; }

			public unsafe void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters)
				=> JniStandIn.Record (members.JniPeerTypeName, encodedMember, IntPtr.Zero);

			public unsafe JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters)
			{
				JniStandIn.Record (members.JniPeerTypeName, encodedMember, IntPtr.Zero);
				return default;
			}

			public unsafe bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters)
			{
				JniStandIn.Record (members.JniPeerTypeName, encodedMember, IntPtr.Zero);
				return false;
			}

			public unsafe int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters)
			{
				JniStandIn.Record (members.JniPeerTypeName, encodedMember, IntPtr.Zero);
				return 0;
			}
		}

		public sealed class JniStaticFields
		{
			readonly JniPeerMembers members;
			internal JniStaticFields (JniPeerMembers members) { this.members = members; }

			public JniObjectReference GetObjectValue (string encodedMember)
			{
				JniStandIn.Record (members.JniPeerTypeName, encodedMember, IntPtr.Zero);
				return default;
			}

			public int GetInt32Value (string encodedMember)
			{
				JniStandIn.Record (members.JniPeerTypeName, encodedMember, IntPtr.Zero);
				return 0;
			}
		}
	}

	/// <summary>Adds and removes C# event handlers on a listener implementor, installing the listener once.</summary>
	public static class EventHelper
	{
		public static void AddEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			TImplementor impl = null;
			if (implementor == null || !TryGet (implementor, out impl)) {
				impl = creator ();
				implementor = new WeakReference (impl, true);
				setListener (impl);
			}
			add (impl);
		}

		public static void RemoveEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			if (implementor == null || !TryGet (implementor, out TImplementor impl))
				return;
			remove (impl);
			if (empty (impl)) {
				unsetListener (impl);
				implementor = null;
			}
		}

		static bool TryGet<T> (WeakReference reference, out T value) where T : class
		{
			value = reference.Target as T;
			return value != null;
		}
	}

	/// <summary>The Java-to-managed type map the runtime consults.</summary>
	public static class TypeManager
	{
		static readonly List<(string[] Packages, Converter<string, Type>[] Lookups)> packages = new List<(string[], Converter<string, Type>[])> ();

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			// The list is only stored: nothing in these stubs reads it, so the registered lookups
			// never help map a Java type to a managed one.
			lock (TypeManager.packages) TypeManager.packages.Add ((packages, lookups));
		}

		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			foreach (var m in mappings)
				if (m.StartsWith (javaType + ":", StringComparison.Ordinal))
					return m.Substring (javaType.Length + 1);
			return null;
		}
	}
}
