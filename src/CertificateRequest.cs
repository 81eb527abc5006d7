/*
 * Managed peer for a Java class that is built around an ETag repository and returns certificates
 * as one string for a given Android context. The constructor passes the repository's Java handle
 * into the Java constructor. GetCertificates forwards the context over JNI and converts the
 * returned Java string. Both calls keep their managed arguments alive until the native call
 * returns.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace RU.Obnetia.Sdk.Dorbetra {
	[global::Android.Runtime.RegisterAttribute ("ru/obnetia/sdk/dorbetra/CertificateRequest", DoNotGenerateAcw=true)]
	public sealed class CertificateRequest : global::Java.Lang.Object {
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

		internal CertificateRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute (".ctor", "(Lru/obnetia/sdk/dorbetra/ETagRepository;)V", "")]
		public unsafe CertificateRequest (global::RU.Obnetia.Sdk.Dorbetra.IETagRepository? eTagRepository) : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when this peer already holds a handle.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes a Java null. Otherwise the repository is cast to Java.Lang.Object
				// to get its handle, so an IETagRepository implementation that does not derive
				// from Java.Lang.Object throws InvalidCastException here.
				__args [0] = new JniArgumentValue (eTagRepository == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) eTagRepository).Handle);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Lru/obnetia/sdk/dorbetra/ETagRepository;)V", GetType (), __args);
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lru/obnetia/sdk/dorbetra/ETagRepository;)V", this, __args);
			} finally {
				// Keeps the repository wrapper reachable until the Java constructor has used its
				// handle, so a collection cannot release it mid-call.
				global::System.GC.KeepAlive (eTagRepository);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("getCertificates", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public unsafe string GetCertificates (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? global::System.IntPtr.Zero : context.Handle);
				// Nonvirtual call, so the getCertificates of this Java class runs. A null context
				// is passed as a Java null.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCertificates.(Landroid/content/Context;)Ljava/lang/String;", this, __args);
				// GetString turns the Java string into a .NET string and frees the local
				// reference. The ! operator only affects nullable analysis and does not check the
				// value.
				return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("ru/obnetia/sdk/dorbetra/CertificateRequest", typeof (CertificateRequest));
	}
}
