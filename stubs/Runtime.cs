// Stand-in for the .NET for Android runtime surface that the binding calls (Java.Lang, Java.Interop,
// Android.Runtime). There is no JVM: a JNI handle is a GCHandle to an object in this process, and the
// Java side of a class is the C# type named by its Java package and class name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang {
	public class Object {
		static readonly ConditionalWeakTable<object, Object> peers = new ();
		IntPtr handle;

		public Object () {}

		// A peer takes over the reference that it is given to its Java-side object.
		public Object (IntPtr javaReference, JniHandleOwnership transfer)
		{
			handle = javaReference;
		}

		// An object made in C# is its own Java side, so its handle refers to itself.
		public IntPtr Handle {
			get { return handle != IntPtr.Zero ? handle : (handle = GCHandle.ToIntPtr (GCHandle.Alloc (this, GCHandleType.Weak))); }
		}

		public virtual JniPeerMembers JniPeerMembers {
			get { return null; }
		}

		protected virtual nint ThresholdClass {
			get { return IntPtr.Zero; }
		}

		protected virtual global::System.Type ThresholdType {
			get { return GetType (); }
		}

		// Gives the referenced object when it already is a T, else the managed peer registered for its
		// Java class, made once per object; a zero handle gives null.
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			var target = JNIEnv.Resolve (handle);
			var found = target as T ?? (target != null && peers.TryGetValue (target, out var peer) ? peer as T : null);
			if (target == null || found != null) {
				JNIEnv.DeleteLocalRef (handle);
				return found;
			}
			var name = target.GetType ().FullName.Replace ('.', '/');
			var type = JNIEnv.FindType (t => t.GetCustomAttribute<RegisterAttribute> ()?.Name == name);
			var made = (Object) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, [handle, transfer], null);
			peers.Add (target, made);
			return (T) (object) made;
		}
	}

	public class IllegalArgumentException (string message) : global::System.Exception (message) {}

	public class IllegalStateException (string message) : global::System.Exception (message) {}
}

namespace Java.Interop {
	public struct JniObjectReference (IntPtr handle) {
		public IntPtr Handle { get; } = handle;
	}

	public struct JniArgumentValue (IntPtr handle) {
		internal IntPtr Handle = handle;
	}

	public sealed class JniType (global::System.Type javaType) {
		public JniObjectReference PeerReference { get; } = new (JNIEnv.NewRef (javaType));
	}

	public class JniPeerMembers {
		public JniPeerMembers (string jniPeerTypeName, global::System.Type managedPeerType)
		{
			var javaType = JNIEnv.FindType (t => t.FullName == jniPeerTypeName.Replace ('/', '.'));
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType (javaType);
			InstanceMethods = new JniInstanceMethods (javaType);
			StaticMethods = new JniStaticMethods (javaType);
		}

		public global::System.Type ManagedPeerType { get; }
		public JniType JniPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }

		// Calls the Java-side member named by the __id key ("name.(signature)return") with the
		// objects that the argument handles refer to; what the Java side throws reaches the caller.
		static unsafe object Invoke (global::System.Type javaType, string id, object target, JniArgumentValue* args)
		{
			var parameters = id [(id.IndexOf ('(') + 1)..id.IndexOf (')')];
			var values = new List<object> ();
			for (int i = 0; i < parameters.Length; i++) {
				if (parameters [i] == '[')
					continue;
				if (parameters [i] == 'L')
					i = parameters.IndexOf (';', i);
				values.Add (JNIEnv.Resolve (args [values.Count].Handle));
			}
			var flags = BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.DoNotWrapExceptions | (target == null ? BindingFlags.Static : BindingFlags.Instance);
			return javaType.InvokeMember (id.Substring (0, id.IndexOf ('.')), flags, null, target, values.ToArray ());
		}

		public sealed class JniInstanceMethods (global::System.Type javaType) {
			unsafe object Invoke (string id, Java.Lang.Object self, JniArgumentValue* args) => JniPeerMembers.Invoke (javaType, id, JNIEnv.Resolve (self.Handle), args);

			public unsafe JniObjectReference InvokeAbstractObjectMethod (string encodedMember, Java.Lang.Object self, JniArgumentValue* parameters) => new (JNIEnv.NewRef (Invoke (encodedMember, self, parameters)));

			public unsafe JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, Java.Lang.Object self, JniArgumentValue* parameters) => new (JNIEnv.NewRef (Invoke (encodedMember, self, parameters)));

			public unsafe bool InvokeAbstractBooleanMethod (string encodedMember, Java.Lang.Object self, JniArgumentValue* parameters) => (bool) Invoke (encodedMember, self, parameters);

			public unsafe bool InvokeNonvirtualBooleanMethod (string encodedMember, Java.Lang.Object self, JniArgumentValue* parameters) => (bool) Invoke (encodedMember, self, parameters);

			public unsafe void InvokeAbstractVoidMethod (string encodedMember, Java.Lang.Object self, JniArgumentValue* parameters) => Invoke (encodedMember, self, parameters);
		}

		public sealed class JniStaticMethods (global::System.Type javaType) {
			public unsafe JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => new (JNIEnv.NewRef (Invoke (javaType, encodedMember, null, parameters)));

			public unsafe void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) => Invoke (javaType, encodedMember, null, parameters);
		}
	}
}

namespace Android.Runtime {
	// Only handing a local reference over to its receiver is used.
	public enum JniHandleOwnership {
		TransferLocalRef = 1,
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property)]
	public sealed class RegisterAttribute (string name) : Attribute {
		public RegisterAttribute (string name, string signature, string connector) : this (name) {}

		public string Name { get; } = name;
		public bool DoNotGenerateAcw { get; set; }
	}

	public class XAPeerMembers (string jniPeerTypeName, global::System.Type managedPeerType) : JniPeerMembers (jniPeerTypeName, managedPeerType) {}

	public static class JNIEnv {
		internal static IntPtr NewRef (object value) => value == null ? IntPtr.Zero : GCHandle.ToIntPtr (GCHandle.Alloc (value));

		internal static object Resolve (IntPtr handle) => handle == IntPtr.Zero ? null : GCHandle.FromIntPtr (handle).Target;

		// Searches this assembly and those that build on it, such as the binding.
		internal static global::System.Type FindType (Func<global::System.Type, bool> match)
		{
			var stubs = typeof (JNIEnv).Assembly;
			return AppDomain.CurrentDomain.GetAssemblies ()
				.Where (a => a == stubs || a.GetReferencedAssemblies ().Any (n => n.Name == stubs.GetName ().Name))
				.SelectMany (a => a.GetTypes ()).First (match);
		}

		public static IntPtr NewArray<T> (T[] array) => NewRef (array?.Clone ());

		public static void CopyArray<T> (IntPtr src, T[] dest) => Array.Copy ((Array) Resolve (src), dest, dest.Length);

		public static void DeleteLocalRef (IntPtr handle)
		{
			if (handle != IntPtr.Zero)
				GCHandle.FromIntPtr (handle).Free ();
		}
	}

	public static class JavaList<T> where T : class {
		public static IntPtr ToLocalJniHandle (IList<T> items) => JNIEnv.NewRef (items == null ? null : new List<T> (items));

		// Reads a Java list into a managed one, each element through GetObject, and frees the reference.
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var list = (IEnumerable) JNIEnv.Resolve (handle);
			JNIEnv.DeleteLocalRef (handle);
			return list?.Cast<object> ().Select (e => Java.Lang.Object.GetObject<T> (JNIEnv.NewRef (e), transfer)).ToList ();
		}
	}
}

namespace Android.Content {
	public abstract class Context : Java.Lang.Object {}
}
