/*
 * Wraps a Java object that holds a white list and a black list of strings. Its getters, positional
 * accessors and copy method cross JNI in the same way. .NET lists are converted to local
 * java.util.List references that are deleted after the call, and returned Java lists are wrapped
 * as IList. Unlike CertificatesListResponse, its constructor and Copy take the white list first,
 * so arguments moved between the two types must be reordered.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections;
using System.Collections.Generic;

namespace RU.Obnetia.Sdk.Dorbetra {
	[global::Android.Runtime.RegisterAttribute ("ru/obnetia/sdk/dorbetra/CertificatesLists", DoNotGenerateAcw=true)]
	public sealed class CertificatesLists : global::Java.Lang.Object {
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

		internal CertificatesLists (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/util/List;Ljava/util/List;)V", "")]
		public unsafe CertificatesLists (global::System.Collections.Generic.IList<string?> whiteList, global::System.Collections.Generic.IList<string?> blackList) : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when this peer already holds a handle.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// whiteList is converted and placed first because the Java constructor signature takes
			// it first. Passing the lists in CertificatesListResponse order would swap them
			// without any error.
			IntPtr native_whiteList = global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (whiteList);
			IntPtr native_blackList = global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (blackList);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_whiteList);
				__args [1] = new JniArgumentValue (native_blackList);
				// Allocates the object, attaches its local reference to this peer, then runs the
				// Java constructor. FinishCreateInstance needs the handle to be set already.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;Ljava/util/List;)V", GetType (), __args);
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;Ljava/util/List;)V", this, __args);
			} finally {
				// Deleting the local references in finally keeps them from piling up when
				// construction throws. The KeepAlive calls hold the .NET lists until this point.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_whiteList);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_blackList);
				global::System.GC.KeepAlive (whiteList);
				global::System.GC.KeepAlive (blackList);
			}
		}

		/// <summary>
		/// Each get makes a new JNI call, and TransferLocalRef hands the returned reference to the
		/// list wrapper, which releases it.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<string?> BlackList {
			[global::Android.Runtime.RegisterAttribute ("getBlackList", "()Ljava/util/List;", "")]
			get {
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
		/// By Kotlin's componentN convention this corresponds to the first constructor parameter,
		/// which here is whiteList and not blackList as in CertificatesListResponse.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("component1", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<string?>? Component1 ()
		{
			return global::Android.Runtime.JavaList<string?>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component1.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Second positional accessor; by the same convention it corresponds to the blackList
		/// parameter.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("component2", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<string?>? Component2 ()
		{
			return global::Android.Runtime.JavaList<string?>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component2.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Builds a new instance on the Java side from the two lists, with the white list first.
		/// GetObject wraps the returned reference, and both local list references are deleted in
		/// finally.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("copy", "(Ljava/util/List;Ljava/util/List;)Lru/obnetia/sdk/dorbetra/CertificatesLists;", "")]
		public unsafe global::RU.Obnetia.Sdk.Dorbetra.CertificatesLists? Copy (global::System.Collections.Generic.IList<string?> whiteList, global::System.Collections.Generic.IList<string?> blackList)
		{
			IntPtr native_whiteList = global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (whiteList);
			IntPtr native_blackList = global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (blackList);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_whiteList);
				__args [1] = new JniArgumentValue (native_blackList);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Ljava/util/List;Ljava/util/List;)Lru/obnetia/sdk/dorbetra/CertificatesLists;", this, __args);
				return global::Java.Lang.Object.GetObject<global::RU.Obnetia.Sdk.Dorbetra.CertificatesLists> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_whiteList);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_blackList);
				global::System.GC.KeepAlive (whiteList);
				global::System.GC.KeepAlive (blackList);
			}
		}

		/// <summary>
		/// Static member table for this class, keyed by its JNI name.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("ru/obnetia/sdk/dorbetra/CertificatesLists", typeof (CertificatesLists));
	}
}
