// Stand-in for the JNI layer under Mono.Android and Java.Interop: starts one JVM inside this .NET
// process, with the jars beside the assemblies as its class path, and calls the JNIEnv and
// JavaVM function tables of jni.h through unmanaged function pointers.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Java.Interop {
	/// <summary>
	/// Flat internal methods over raw handles, whereas Java.Interop's public JniEnvironment groups
	/// its calls in nested classes such as Types, Strings and InstanceMethods and passes
	/// JniObjectReference values.
	/// </summary>
	static unsafe class JniEnvironment {
		const int JNI_VERSION_1_8 = 0x00010008;
		const string LibJvm = "/usr/lib/jvm/default-java/lib/server/libjvm.so";

		struct JavaVMOption {
			public byte* optionString;
			public void* extraInfo;
		}

		struct JavaVMInitArgs {
			public int version;
			public int nOptions;
			public JavaVMOption* options;
			public byte ignoreUnrecognized;
		}

		static readonly object gate = new object ();
		static global::System.IntPtr vm;
		[global::System.ThreadStatic] static global::System.IntPtr env;
		static global::System.IntPtr toStringId;

		[DllImport ("libc", EntryPoint = "sigaction")]
		static extern int SigAction (int signal, byte* action, byte* oldAction);

		internal static global::System.IntPtr Env {
			get {
				if (env == global::System.IntPtr.Zero)
					env = Attach ();
				return env;
			}
		}

		static void** Functions => *(void***) Env;

		static global::System.IntPtr Attach ()
		{
			lock (gate) {
				if (vm == global::System.IntPtr.Zero)
					return CreateJavaVM ();
			}
			global::System.IntPtr e;
			void** invoke = *(void***) vm;
			if (((delegate* unmanaged<global::System.IntPtr, global::System.IntPtr*, int, int>) invoke [6]) (vm, &e, JNI_VERSION_1_8) != 0
					&& ((delegate* unmanaged<global::System.IntPtr, global::System.IntPtr*, void*, int>) invoke [4]) (vm, &e, null) != 0)
				throw new global::System.InvalidOperationException ("This thread could not attach to the JVM.");
			return e;
		}

		static global::System.IntPtr CreateJavaVM ()
		{
			// Loading a JVM from a fixed path has no counterpart in Mono.Android, where the app
			// already runs inside the Android runtime and threads only attach to it.
			var create = (delegate* unmanaged<global::System.IntPtr*, global::System.IntPtr*, JavaVMInitArgs*, int>) NativeLibrary.GetExport (NativeLibrary.Load (LibJvm), "JNI_CreateJavaVM");
			string classPath = string.Join (':', Directory.GetFiles (global::System.AppContext.BaseDirectory, "*.jar"));
			global::System.IntPtr e, created;
			fixed (byte* option = Encoding.UTF8.GetBytes ("-Djava.class.path=" + classPath + "\0")) {
				var options = new JavaVMOption { optionString = option };
				var args = new JavaVMInitArgs { version = JNI_VERSION_1_8, nOptions = 1, options = &options };
				int status = create (&created, &e, &args);
				if (status != 0)
					throw new global::System.InvalidOperationException ($"JNI_CreateJavaVM failed: {status}");
			}
			// The JVM's handlers for SIGILL, SIGBUS, SIGFPE and SIGSEGV pass faults that are not
			// its own on to .NET's, which works only on .NET's alternate signal stack: add
			// SA_ONSTACK to sa_flags (an int at byte 136 of glibc's struct sigaction).
			byte* action = stackalloc byte [256];
			foreach (int signal in new [] { 4, 7, 8, 11 }) {
				SigAction (signal, null, action);
				*(int*) (action + 136) |= 0x08000000;
				SigAction (signal, action, null);
			}
			vm = created;
			return e;
		}

		// A pending Java exception is taken, cleared and thrown in C# with the Java exception's text.
		static T Check<T> (T result)
		{
			global::System.IntPtr e = Env;
			global::System.IntPtr thrown = ((delegate* unmanaged<global::System.IntPtr, global::System.IntPtr>) Functions [15]) (e);
			if (thrown == global::System.IntPtr.Zero)
				return result;
			((delegate* unmanaged<global::System.IntPtr, void>) Functions [17]) (e);
			if (toStringId == global::System.IntPtr.Zero)
				toStringId = GetMethodID (FindClass ("java/lang/Object"), "toString", "()Ljava/lang/String;");
			string? text = global::Android.Runtime.JNIEnv.GetString (CallObjectMethodA (thrown, toStringId, null), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			DeleteLocalRef (thrown);
			// Every Java exception arrives as this one class, whereas Mono.Android throws the
			// bound Throwable subclass that matches the Java exception's class.
			throw new global::Java.Lang.Throwable (text ?? "");
		}

		// Returns a global reference to the class.
		internal static global::System.IntPtr FindClass (string name)
		{
			global::System.IntPtr local;
			fixed (byte* n = Encoding.UTF8.GetBytes (name + "\0"))
				local = Check (((delegate* unmanaged<global::System.IntPtr, byte*, global::System.IntPtr>) Functions [6]) (Env, n));
			global::System.IntPtr global = NewGlobalRef (local);
			DeleteLocalRef (local);
			return global;
		}

		internal static global::System.IntPtr GetMethodID (global::System.IntPtr type, string name, string signature)
		{
			fixed (byte* n = Encoding.UTF8.GetBytes (name + "\0"))
			fixed (byte* s = Encoding.UTF8.GetBytes (signature + "\0"))
				return Check (((delegate* unmanaged<global::System.IntPtr, global::System.IntPtr, byte*, byte*, global::System.IntPtr>) Functions [33]) (Env, type, n, s));
		}

		internal static global::System.IntPtr NewGlobalRef (global::System.IntPtr value) =>
			((delegate* unmanaged<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) Functions [21]) (Env, value);

		internal static void DeleteLocalRef (global::System.IntPtr value) =>
			((delegate* unmanaged<global::System.IntPtr, global::System.IntPtr, void>) Functions [23]) (Env, value);

		internal static global::System.IntPtr NewObjectA (global::System.IntPtr type, global::System.IntPtr method, JniArgumentValue* args) =>
			Check (((delegate* unmanaged<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, JniArgumentValue*, global::System.IntPtr>) Functions [30]) (Env, type, method, args));

		internal static global::System.IntPtr CallObjectMethodA (global::System.IntPtr value, global::System.IntPtr method, JniArgumentValue* args) =>
			Check (((delegate* unmanaged<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, JniArgumentValue*, global::System.IntPtr>) Functions [36]) (Env, value, method, args));

		internal static void CallBooleanMethodA (global::System.IntPtr value, global::System.IntPtr method, JniArgumentValue* args) =>
			Check (((delegate* unmanaged<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, JniArgumentValue*, byte>) Functions [39]) (Env, value, method, args));

		internal static int CallIntMethodA (global::System.IntPtr value, global::System.IntPtr method, JniArgumentValue* args) =>
			Check (((delegate* unmanaged<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, JniArgumentValue*, int>) Functions [51]) (Env, value, method, args));

		internal static void CallVoidMethodA (global::System.IntPtr value, global::System.IntPtr method, JniArgumentValue* args)
		{
			((delegate* unmanaged<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, JniArgumentValue*, void>) Functions [63]) (Env, value, method, args);
			Check (0);
		}

		internal static global::System.IntPtr CallNonvirtualObjectMethodA (global::System.IntPtr value, global::System.IntPtr type, global::System.IntPtr method, JniArgumentValue* args) =>
			Check (((delegate* unmanaged<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, JniArgumentValue*, global::System.IntPtr>) Functions [66]) (Env, value, type, method, args));

		internal static global::System.IntPtr NewString (char* chars, int length) =>
			Check (((delegate* unmanaged<global::System.IntPtr, char*, int, global::System.IntPtr>) Functions [163]) (Env, chars, length));

		internal static string GetString (global::System.IntPtr value)
		{
			int length = ((delegate* unmanaged<global::System.IntPtr, global::System.IntPtr, int>) Functions [164]) (Env, value);
			char* chars = ((delegate* unmanaged<global::System.IntPtr, global::System.IntPtr, byte*, char*>) Functions [165]) (Env, value, null);
			try {
				return new string (chars, 0, length);
			} finally {
				((delegate* unmanaged<global::System.IntPtr, global::System.IntPtr, char*, void>) Functions [166]) (Env, value, chars);
			}
		}
	}
}
