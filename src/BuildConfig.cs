/*
 * Mirrors the Java BuildConfig class of the library package as a managed peer. Its four build
 * values are C# constants, and the rest ties the type to its Java class through one shared member
 * table, so a Java instance can be created or an existing one wrapped.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace RU.Obnetia.Sdk.Dorbetra {
	[global::Android.Runtime.RegisterAttribute ("ru/obnetia/sdk/dorbetra/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		/// <summary>
		/// Each Register attribute names the Java static field that the constant mirrors. Because
		/// these are C# const values, callers compile the literal into their own code, so a change
		/// here reaches them only when they are rebuilt.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("BUILD_TYPE")]
		public const string BuildType = "release";

		[global::Android.Runtime.RegisterAttribute ("DEBUG")]
		public const bool Debug = false;

		[global::Android.Runtime.RegisterAttribute ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = "ru.obnetia.sdk.dorbetra";

		[global::Android.Runtime.RegisterAttribute ("VERSION")]
		public const string Version = "1.2.3";
		/// <summary>
		/// Handle of the Java class, looked up through _members; ThresholdClass returns the same
		/// handle.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer that already holds a handle skips creation, so no second Java object is made
			// for it.
			if (Handle != global::System.IntPtr.Zero)
				return;

			{
				// StartCreateInstance allocates the Java object, SetHandle takes over its local
				// reference, and FinishCreateInstance runs the no-argument Java constructor. The
				// handle must be set before the last step, because that step acts on this.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}
		/// <summary>
		/// Member table shared by all instances and keyed by the JNI class name; a wrong name would
		/// break every lookup above.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("ru/obnetia/sdk/dorbetra/BuildConfig", typeof (BuildConfig));
	}
}
