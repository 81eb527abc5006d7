// Stand-in for the Android.Runtime part of Mono.Android: the members that src/ calls.
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime {
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class RegisterAttribute : Attribute {
		/// <summary>
		/// Both constructors drop their arguments, unlike Mono.Android's RegisterAttribute, which
		/// keeps them as its Name, Signature and Connector properties.
		/// </summary>
		public RegisterAttribute (string name)
		{
		}

		public RegisterAttribute (string name, string signature, string connector)
		{
		}

		public bool DoNotGenerateAcw { get; set; }
	}

	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
	}

	public sealed class XAPeerMembers : JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType)
		{
		}
	}

	public static unsafe class JNIEnv {
		public static string? GetString (global::System.IntPtr value, JniHandleOwnership transfer)
		{
			if (value == global::System.IntPtr.Zero)
				return null;
			try {
				return JniEnvironment.GetString (value);
			} finally {
				if (transfer == JniHandleOwnership.TransferLocalRef)
					DeleteLocalRef (value);
			}
		}

		public static global::System.IntPtr NewString (string? text)
		{
			if (text == null)
				return global::System.IntPtr.Zero;
			fixed (char* chars = text)
				return JniEnvironment.NewString (chars, text.Length);
		}

		public static void DeleteLocalRef (global::System.IntPtr value)
		{
			if (value != global::System.IntPtr.Zero)
				JniEnvironment.DeleteLocalRef (value);
		}
	}

	// Carries lists of strings across JNI: out as a new java.util.ArrayList, back as a managed copy.
	public static unsafe class JavaList<T> {
		static readonly JniPeerMembers arrayList = new XAPeerMembers ("java/util/ArrayList", typeof (List<T>));
		static readonly JniPeerMembers list = new XAPeerMembers ("java/util/List", typeof (IList<T>));

		public static global::System.IntPtr ToLocalJniHandle (IList<T>? items)
		{
			if (items == null)
				return global::System.IntPtr.Zero;
			global::System.IntPtr handle = arrayList.InstanceMethods.StartCreateInstance ("()V", typeof (List<T>), null).Handle;
			global::System.IntPtr add = list.InstanceMethods.GetMethodID ("add.(Ljava/lang/Object;)Z");
			foreach (T item in items) {
				// Every element goes through a string cast, so only string lists cross here,
				// unlike Mono.Android's JavaList<T>, which converts elements of any type.
				global::System.IntPtr element = JNIEnv.NewString ((string?) (object?) item);
				try {
					var argument = new JniArgumentValue (element);
					JniEnvironment.CallBooleanMethodA (handle, add, &argument);
				} finally {
					JNIEnv.DeleteLocalRef (element);
				}
			}
			return handle;
		}

		public static IList<T>? FromJniHandle (global::System.IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == global::System.IntPtr.Zero)
				return null;
			try {
				int size = JniEnvironment.CallIntMethodA (handle, list.InstanceMethods.GetMethodID ("size.()I"), null);
				global::System.IntPtr get = list.InstanceMethods.GetMethodID ("get.(I)Ljava/lang/Object;");
				var items = new List<T> (size);
				for (int i = 0; i < size; i++) {
					var index = new JniArgumentValue (i);
					items.Add ((T) (object?) JNIEnv.GetString (JniEnvironment.CallObjectMethodA (handle, get, &index), JniHandleOwnership.TransferLocalRef)!);
				}
				return items;
			} finally {
				if (transfer == JniHandleOwnership.TransferLocalRef)
					JNIEnv.DeleteLocalRef (handle);
			}
		}
	}
}
