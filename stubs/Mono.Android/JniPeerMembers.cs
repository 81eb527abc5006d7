// Stand-in for Java.Interop's peer types: the members that src/ calls, each a JNI call through
// JniEnvironment.
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;

namespace Java.Interop {
	public readonly struct JniObjectReference {
		/// <summary>
		/// Holds only the handle; Java.Interop's JniObjectReference also records whether it is a
		/// local, global or weak global reference.
		/// </summary>
		public JniObjectReference (global::System.IntPtr handle)
		{
			Handle = handle;
		}

		public global::System.IntPtr Handle { get; }
	}

	// A jvalue: eight bytes holding a reference or, in its low bytes, a primitive.
	[StructLayout (LayoutKind.Sequential)]
	public readonly struct JniArgumentValue {
		readonly global::System.IntPtr value;

		/// <summary>
		/// The only constructor, so an int index widens to nint; Java.Interop's JniArgumentValue
		/// instead has a constructor for each JNI primitive type and for JniObjectReference.
		/// </summary>
		public JniArgumentValue (global::System.IntPtr value)
		{
			this.value = value;
		}
	}

	public sealed class JniType {
		internal JniType (string name)
		{
			PeerReference = new JniObjectReference (JniEnvironment.FindClass (name));
		}

		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers {
		readonly Lazy<JniType> type;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			type = new Lazy<JniType> (() => new JniType (jniPeerTypeName));
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
		}

		public JniType JniPeerType => type.Value;

		public Type ManagedPeerType { get; }

		public JniInstanceMethods InstanceMethods { get; }
	}

	public sealed unsafe class JniInstanceMethods {
		readonly JniPeerMembers members;
		readonly ConcurrentDictionary<string, global::System.IntPtr> methods = new ConcurrentDictionary<string, global::System.IntPtr> ();

		internal JniInstanceMethods (JniPeerMembers members)
		{
			this.members = members;
		}

		global::System.IntPtr Class => members.JniPeerType.PeerReference.Handle;

		// encodedMember is "name.signature", as in "getBlackList.()Ljava/util/List;".
		internal global::System.IntPtr GetMethodID (string encodedMember) =>
			methods.GetOrAdd (encodedMember, m => {
				int dot = m.IndexOf ('.');
				return JniEnvironment.GetMethodID (Class, m.Substring (0, dot), m.Substring (dot + 1));
			});

		public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
			new JniObjectReference (JniEnvironment.NewObjectA (Class, GetMethodID ("<init>." + constructorSignature), parameters));

		// StartCreateInstance has already run the constructor: no peer here has a Java subclass
		// that would need its object allocated first and constructed second.
		public void FinishCreateInstance (string constructorSignature, global::Java.Lang.Object self, JniArgumentValue* parameters)
		{
		}

		public JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, global::Java.Lang.Object self, JniArgumentValue* parameters) =>
			new JniObjectReference (JniEnvironment.CallNonvirtualObjectMethodA (self.Handle, Class, GetMethodID (encodedMember), parameters));

		public JniObjectReference InvokeAbstractObjectMethod (string encodedMember, global::Java.Lang.Object self, JniArgumentValue* parameters) =>
			new JniObjectReference (JniEnvironment.CallObjectMethodA (self.Handle, GetMethodID (encodedMember), parameters));

		public void InvokeAbstractVoidMethod (string encodedMember, global::Java.Lang.Object self, JniArgumentValue* parameters) =>
			JniEnvironment.CallVoidMethodA (self.Handle, GetMethodID (encodedMember), parameters);
	}
}
