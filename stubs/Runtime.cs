// Stand-in for the binding runtime of Android (Mono.Android's Android.Runtime and Java.Interop):
// only the members that src/ calls, working on the in-process Java VM of Jvm.cs.
using System;
using System.Runtime.InteropServices;
using Stubs;

namespace Android.Runtime {

	/// <summary>
	/// Names the Java class or member that a managed type or member binds; with a connector, the
	/// static method that gives the delegate Java calls when managed code overrides the member.
	/// </summary>
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }

		/// <summary>True on a binding of a Java class, false on a managed type that gets a Java class of its own.</summary>
		public bool DoNotGenerateAcw { get; set; }
	}

	public enum JniHandleOwnership {
		DoNotTransfer,
		TransferLocalRef,
		TransferGlobalRef,
	}

	public interface IJavaObject {
		IntPtr Handle { get; }
	}

	/// <summary>A JNI argument as the JNIEnv calls take it; only object arguments are passed this way.</summary>
	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JValue {
		[FieldOffset (0)] internal IntPtr l;

		public JValue (IJavaObject value)
		{
			l = value == null ? IntPtr.Zero : value.Handle;
		}
	}

	public static class JNINativeWrapper {
		// Java runs in this process, so a managed exception simply unwinds through it: nothing to wrap.
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public class XAPeerMembers : Java.Interop.JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType)
		{
		}
	}

	public static unsafe class JNIEnv {
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => Jvm.Deref (obj).Class.Is ((JavaClass) Jvm.Deref (clazz));

		public static string GetClassNameFromInstance (IntPtr obj) => Jvm.Deref (obj).Class.Name.Replace ('/', '.');

		public static IntPtr GetObjectClass (IntPtr obj) => Jvm.NewRef (Jvm.Deref (obj).Class);

		public static IntPtr NewGlobalRef (IntPtr obj) => Jvm.NewRef (Jvm.Deref (obj));

		public static void DeleteGlobalRef (IntPtr obj) => Jvm.DeleteRef (obj);

		public static void DeleteLocalRef (IntPtr obj) => Jvm.DeleteRef (obj);

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : Jvm.NewRef (Jvm.Deref (value.Handle));

		public static IntPtr GetMethodID (IntPtr clazz, string name, string signature) => Jvm.MethodId ((JavaClass) Jvm.Deref (clazz), name + "." + signature);

		public static void CallVoidMethod (IntPtr obj, IntPtr methodId) => CallVoidMethod (obj, methodId, null);

		public static void CallVoidMethod (IntPtr obj, IntPtr methodId, JValue* args)
		{
			var key = Jvm.MethodKey (methodId);
			Jvm.Invoke (obj, key, Jvm.Read (key, (Java.Interop.JniArgumentValue*) args));
		}

		/// <summary>Makes an object of a Java class whose constructor FinishCreateInstance then runs.</summary>
		public static IntPtr StartCreateInstance (string jniClassName, string signature) => Jvm.NewRef (Jvm.Allocate (Jvm.FindClass (jniClassName)));

		public static void FinishCreateInstance (IntPtr obj, string signature) => Jvm.Invoke (obj, "<init>." + signature);
	}
}

namespace Java.Interop {
	using Android.Runtime;

	public struct JniObjectReference {
		public JniObjectReference (IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }
	}

	public sealed class JniType {
		internal JniType (IntPtr handle)
		{
			PeerReference = new JniObjectReference (handle);
		}

		/// <summary>A global reference to the Java class.</summary>
		public JniObjectReference PeerReference { get; }
	}

	/// <summary>A JNI argument: one of a boolean, an int, a double or an object reference.</summary>
	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JniArgumentValue {
		[FieldOffset (0)] internal bool z;
		[FieldOffset (0)] internal int i;
		[FieldOffset (0)] internal double d;
		[FieldOffset (0)] internal IntPtr l;

		public JniArgumentValue (bool value) : this () { z = value; }
		public JniArgumentValue (int value) : this () { i = value; }
		public JniArgumentValue (double value) : this () { d = value; }
		public JniArgumentValue (IntPtr value) : this () { l = value; }
	}

	/// <summary>The Java class that a binding type stands for, and the calls made through it.</summary>
	public class JniPeerMembers {
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerType = new JniType (Jvm.NewRef (Jvm.FindClass (jniPeerTypeName)));
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
		}

		public JniType JniPeerType { get; }
		public Type ManagedPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }

		internal JavaClass Class => (JavaClass) Jvm.Deref (JniPeerType.PeerReference.Handle);
	}

	public sealed unsafe class JniInstanceMethods {
		readonly JniPeerMembers members;

		internal JniInstanceMethods (JniPeerMembers members)
		{
			this.members = members;
		}

		/// <summary>
		/// Makes the Java object: of the bound class for the binding type itself, else of the Java
		/// class that stands for the managed subclass, so that Java reaches its overrides.
		/// </summary>
		public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
		{
			var c = declaringType == members.ManagedPeerType ? members.Class : Jvm.ClassFor (declaringType);
			return new JniObjectReference (Jvm.NewRef (Jvm.Allocate (c)));
		}

		/// <summary>Runs the Java constructor; the managed peer is already set, so its virtual calls reach overrides.</summary>
		public void FinishCreateInstance (string constructorSignature, IJavaObject self, JniArgumentValue* parameters)
		{
			var key = "<init>." + constructorSignature;
			Jvm.Invoke (self.Handle, key, Jvm.Read (key, parameters));
		}

		public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters)
			=> new JniObjectReference (Jvm.NewRef ((JavaObject) Invoke (encodedMember, self, parameters)));

		public void InvokeVirtualVoidMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters)
			=> Invoke (encodedMember, self, parameters);

		public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters)
			=> (bool) Invoke (encodedMember, self, parameters);

		public double InvokeVirtualDoubleMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters)
			=> (double) Invoke (encodedMember, self, parameters);

		/// <summary>
		/// Virtual when self is of the binding type itself; for a managed subclass, the bound
		/// class's own implementation, so that a base call ends in Java instead of coming back.
		/// </summary>
		object Invoke (string encodedMember, IJavaObject self, JniArgumentValue* parameters)
		{
			var o = Jvm.Deref (self.Handle);
			var c = self.GetType () == members.ManagedPeerType ? o.Class : members.Class;
			return Jvm.Invoke (c, o, encodedMember, Jvm.Read (encodedMember, parameters));
		}
	}

	public static class EventHelper {
		/// <summary>The first handler creates the implementor and registers it once; every handler is added to it.</summary>
		public static void AddEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			var impl = implementor?.Target as TImplementor;
			if (impl == null) {
				impl = creator ();
				implementor = new WeakReference (impl, true);
				setListener (impl);
			}
			add (impl);
		}

		/// <summary>Takes the handler off; once the implementor has none left, unregisters it.</summary>
		public static void RemoveEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unregister, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			var impl = implementor?.Target as TImplementor;
			if (impl == null)
				return;
			remove (impl);
			if (empty (impl))
				unregister (impl);
		}
	}
}
