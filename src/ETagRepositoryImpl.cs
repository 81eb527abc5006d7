/*
 * Managed peer for a Java class that implements the ETag repository interface and is created from
 * an Android context. LastETag reads the stored tag and SaveETag stores a new one. Both go through
 * virtual Java calls, so the Java implementation decides where the tag is kept. Because the class
 * derives from Java.Lang.Object and implements IETagRepository, an instance can be passed to the
 * CertificateRequest constructor, which needs that base type to get a handle.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace RU.Obnetia.Sdk.Dorbetra {
	[global::Android.Runtime.RegisterAttribute ("ru/obnetia/sdk/dorbetra/ETagRepositoryImpl", DoNotGenerateAcw=true)]
	public sealed class ETagRepositoryImpl : global::Java.Lang.Object, global::RU.Obnetia.Sdk.Dorbetra.IETagRepository {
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

		internal ETagRepositoryImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The context is passed as its Java handle, or as a Java null when context is null.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe ETagRepositoryImpl (global::Android.Content.Context? context) : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when this peer already holds a handle.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? global::System.IntPtr.Zero : context.Handle);
				// Allocates the Java object, attaches its local reference to this peer, then runs
				// the Java constructor that takes the context.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the context wrapper reachable until the Java constructor has run.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Read through getLastETag. A null Java string comes back as null, which the string? type
		/// allows.
		/// </summary>
		public unsafe string? LastETag {
			[global::Android.Runtime.RegisterAttribute ("getLastETag", "()Ljava/lang/String;", "")]
			get {
				// InvokeAbstractObjectMethod dispatches virtually, unlike the nonvirtual calls in
				// the other classes. GetString converts the result and releases the local
				// reference.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getLastETag.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("saveETag", "(Ljava/lang/String;)V", "")]
		public unsafe void SaveETag (string? eTag)
		{
			// The tag becomes a Java string for the call, and its local reference is deleted in
			// finally even if saveETag throws.
			IntPtr native_eTag = global::Android.Runtime.JNIEnv.NewString (eTag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_eTag);
				// Virtual call to saveETag, which returns nothing.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("saveETag.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_eTag);
			}
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("ru/obnetia/sdk/dorbetra/ETagRepositoryImpl", typeof (ETagRepositoryImpl));
		/// <summary>
		/// Nested peer for the Java companion class; it exposes no Java methods, only its
		/// constructors.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("ru/obnetia/sdk/dorbetra/ETagRepositoryImpl$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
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

			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.RegisterAttribute (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != global::System.IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null marker is sent to Java as a null reference.
					__args [0] = new JniArgumentValue (_constructor_marker == null ? global::System.IntPtr.Zero : _constructor_marker.Handle);
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
					SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			/// <summary>
			/// Companion member table, keyed by the $-separated JNI name of the nested class.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("ru/obnetia/sdk/dorbetra/ETagRepositoryImpl$Companion", typeof (ETagRepositoryImpl.Companion));
		}
	}
}
