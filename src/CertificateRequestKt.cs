/*
 * Managed peer for the Java class CertificateRequestKt, and it exposes no Java members. It only
 * ties the type to its Java class through a shared member table and lets the runtime wrap an
 * existing Java reference.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace RU.Obnetia.Sdk.Dorbetra {
	[global::Android.Runtime.RegisterAttribute ("ru/obnetia/sdk/dorbetra/CertificateRequestKt", DoNotGenerateAcw=true)]
	public sealed class CertificateRequestKt : global::Java.Lang.Object {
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

		/// <summary>
		/// The only constructor is internal and wraps an existing reference under the given
		/// ownership rule, so managed code cannot create a new Java instance of this class.
		/// </summary>
		internal CertificateRequestKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Static member table keyed by the JNI class name and shared by class_ref, JniPeerMembers
		/// and the two threshold properties.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("ru/obnetia/sdk/dorbetra/CertificateRequestKt", typeof (CertificateRequestKt));
	}
}
