// Stand-in for the Java.Lang, Android.Content, Android.App and Kotlin.Jvm.Internal types of
// Mono.Android and the Kotlin stdlib binding that src/ and its callers use.
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang {
	public class Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		public Object (global::System.IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		// A global reference, valid on every thread.
		public global::System.IntPtr Handle { get; private set; }

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => _members.ManagedPeerType;

		protected void SetHandle (global::System.IntPtr value, JniHandleOwnership transfer)
		{
			if (value == global::System.IntPtr.Zero)
				return;
			Handle = JniEnvironment.NewGlobalRef (value);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef (value);
		}

		public static T? GetObject<T> (global::System.IntPtr handle, JniHandleOwnership transfer) where T : Object
		{
			if (handle == global::System.IntPtr.Zero)
				return null;
			// A new peer is made on every call, whereas Mono.Android first returns the peer
			// already registered for that Java object.
			return (T) Activator.CreateInstance (typeof (T), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object [] { handle, transfer }, null)!;
		}
	}

	// A Java exception thrown in C#, carrying the Java exception's text.
	public class Throwable : Exception {
		/// <summary>
		/// Holds only text, unlike Mono.Android's Throwable, which is a peer of the Java exception
		/// object.
		/// </summary>
		public Throwable (string message) : base (message)
		{
		}
	}
}

namespace Android.Content {
	public class Context : global::Java.Lang.Object {
		internal Context (global::System.IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}

namespace Android.App {
	public static unsafe class Application {
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/content/Context", typeof (global::Android.Content.Context));
		static readonly Lazy<global::Android.Content.Context> context = new Lazy<global::Android.Content.Context> (() =>
			new global::Android.Content.Context (_members.InstanceMethods.StartCreateInstance ("()V", typeof (global::Android.Content.Context), null).Handle, JniHandleOwnership.TransferLocalRef));

		// The program's one Context.
		public static global::Android.Content.Context Context => context.Value;
	}
}

namespace Kotlin.Jvm.Internal {
	public sealed class DefaultConstructorMarker : global::Java.Lang.Object {
		internal DefaultConstructorMarker (global::System.IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
