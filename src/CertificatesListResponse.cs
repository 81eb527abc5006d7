/*
 * Wraps a Java object that holds two string lists, a black list and a white list, and nests a
 * companion whose fromJson builds one of these objects from a string payload. Each list crosses
 * JNI by conversion. On the way in, a .NET list becomes a local java.util.List reference that is
 * deleted in a finally block. On the way out, a returned java.util.List is wrapped as an IList,
 * and the wrapper takes over the local reference. The constructor and Copy take the lists in the
 * order black, then white; both are plain string lists, so a swap would not be caught.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections;
using System.Collections.Generic;

namespace RU.Obnetia.Sdk.Dorbetra {
	[global::Android.Runtime.RegisterAttribute ("ru/obnetia/sdk/dorbetra/CertificatesListResponse", DoNotGenerateAcw=true)]
	public sealed class CertificatesListResponse : global::Java.Lang.Object {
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

		internal CertificatesListResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/util/List;Ljava/util/List;)V", "")]
		public unsafe CertificatesListResponse (global::System.Collections.Generic.IList<string?> blackList, global::System.Collections.Generic.IList<string?> whiteList) : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when this peer already holds a handle, so no second Java object is
			// created.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Each .NET list is converted to a local java.util.List reference. blackList goes
			// first, matching the order (black, white) of the Java constructor signature.
			IntPtr native_blackList = global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (blackList);
			IntPtr native_whiteList = global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (whiteList);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_blackList);
				__args [1] = new JniArgumentValue (native_whiteList);
				// Allocates the Java object, hands its local reference to this peer, then runs the
				// two-list Java constructor. This order is required because the last step acts on
				// this.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;Ljava/util/List;)V", GetType (), __args);
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;Ljava/util/List;)V", this, __args);
			} finally {
				// Local references are released whether or not construction threw. The KeepAlive
				// calls keep the .NET lists reachable until the conversions and JNI calls are
				// finished.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_blackList);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_whiteList);
				global::System.GC.KeepAlive (blackList);
				global::System.GC.KeepAlive (whiteList);
			}
		}

		/// <summary>
		/// Each read makes a new JNI call and wraps the returned Java list, so nothing is cached. A
		/// caller that loops over it should read it once.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<string?> BlackList {
			[global::Android.Runtime.RegisterAttribute ("getBlackList", "()Ljava/util/List;", "")]
			get {
				// TransferLocalRef lets the list wrapper take over, and later release, the local
				// reference that the call returned.
				return global::Android.Runtime.JavaList<string?>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getBlackList.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::System.Collections.Generic.IList<string?> WhiteList {
			[global::Android.Runtime.RegisterAttribute ("getWhiteList", "()Ljava/util/List;", "")]
			get {
				return global::Android.Runtime.JavaList<string?>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getWhiteList.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Kotlin names positional accessors componentN after the order of constructor parameters,
		/// so this corresponds to the first parameter, blackList. The result is wrapped the same
		/// way as BlackList but is typed as nullable.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("component1", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<string?>? Component1 ()
		{
			return global::Android.Runtime.JavaList<string?>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component1.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Second positional accessor; by the same convention it corresponds to the whiteList
		/// parameter. Each call makes a new JNI round trip.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("component2", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<string?>? Component2 ()
		{
			return global::Android.Runtime.JavaList<string?>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component2.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.RegisterAttribute ("copy", "(Ljava/util/List;Ljava/util/List;)Lru/obnetia/sdk/dorbetra/CertificatesListResponse;", "")]
		public unsafe global::RU.Obnetia.Sdk.Dorbetra.CertificatesListResponse? Copy (global::System.Collections.Generic.IList<string?> blackList, global::System.Collections.Generic.IList<string?> whiteList)
		{
			// Follows the same conversion and cleanup pattern as the constructor, with the black
			// list first. The local list references made here are deleted in finally after the
			// call.
			IntPtr native_blackList = global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (blackList);
			IntPtr native_whiteList = global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (whiteList);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_blackList);
				__args [1] = new JniArgumentValue (native_whiteList);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Ljava/util/List;Ljava/util/List;)Lru/obnetia/sdk/dorbetra/CertificatesListResponse;", this, __args);
				// GetObject wraps the returned reference in a CertificatesListResponse peer and
				// takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::RU.Obnetia.Sdk.Dorbetra.CertificatesListResponse> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_blackList);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_whiteList);
				global::System.GC.KeepAlive (blackList);
				global::System.GC.KeepAlive (whiteList);
			}
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("ru/obnetia/sdk/dorbetra/CertificatesListResponse", typeof (CertificatesListResponse));
		/// <summary>
		/// Nested peer for the Java companion class. FromJson is an instance call, so a caller
		/// needs a Companion object rather than a static method.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("ru/obnetia/sdk/dorbetra/CertificatesListResponse$Companion", DoNotGenerateAcw=true)]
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

			/// <summary>
			/// The marker parameter belongs to Kotlin's synthetic constructor. A null marker is
			/// passed to Java as a null reference.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != global::System.IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (_constructor_marker == null ? global::System.IntPtr.Zero : _constructor_marker.Handle);
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
					SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("fromJson", "(Ljava/lang/String;)Lru/obnetia/sdk/dorbetra/CertificatesListResponse;", "")]
			public unsafe global::RU.Obnetia.Sdk.Dorbetra.CertificatesListResponse? FromJson (string? payloadData)
			{
				// The payload is turned into a Java string for the call, and its local reference
				// is deleted in finally. The returned object, if there is one, is wrapped as a
				// CertificatesListResponse peer.
				IntPtr native_payloadData = global::Android.Runtime.JNIEnv.NewString (payloadData);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_payloadData);
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fromJson.(Ljava/lang/String;)Lru/obnetia/sdk/dorbetra/CertificatesListResponse;", this, __args);
					return global::Java.Lang.Object.GetObject<global::RU.Obnetia.Sdk.Dorbetra.CertificatesListResponse> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_payloadData);
				}
			}

			/// <summary>
			/// The companion's own member table, keyed by the $-separated JNI name of the nested
			/// Java class.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("ru/obnetia/sdk/dorbetra/CertificatesListResponse$Companion", typeof (CertificatesListResponse.Companion));
		}
	}
}
