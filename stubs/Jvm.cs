// Stand-in for the Java VM that JNI reaches on Android: there is none on this machine, so Java
// classes and objects live in this process (their code in JavaLibrary.cs), and every JNI reference
// is a handle into one table.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Stubs {

	/// <summary>A Java method: this, then the arguments (bool, int, double or JavaObject); the result likewise.</summary>
	public delegate object JavaMethod (JavaObject self, object [] args);

	public class JavaObject {
		public JavaClass Class;

		/// <summary>The managed object that stands for this one, once there is one.</summary>
		public IJavaObject Peer;
	}

	public sealed class JavaClass : JavaObject {
		public readonly string Name;
		public readonly JavaClass Super;
		public readonly JavaClass [] Interfaces;
		public readonly Dictionary<string, JavaMethod> Methods = new Dictionary<string, JavaMethod> ();
		internal Func<JavaObject> New;

		internal JavaClass (string name, JavaClass super, Func<JavaObject> allocate, JavaClass [] interfaces)
		{
			Name = name;
			Super = super;
			New = allocate;
			Interfaces = interfaces;
		}

		/// <summary>The method that a call on an object of this class runs, by "name.signature".</summary>
		public JavaMethod Find (string key) => Methods.TryGetValue (key, out var m) ? m : Super?.Find (key);

		public bool Is (JavaClass c) => c == this || Interfaces.Any (i => i.Is (c)) || (Super != null && Super.Is (c));

		public void On<T> (string key, Func<T, object [], object> method) where T : JavaObject => Methods [key] = (self, args) => method ((T) self, args);
	}

	public class JavaThrowable : JavaObject {
		public string Message;
	}

	/// <summary>A Java exception on its way through Java code.</summary>
	public sealed class JavaException : Exception {
		public readonly JavaThrowable Throwable;

		public JavaException (JavaThrowable throwable) : base (throwable.Message)
		{
			Throwable = throwable;
		}
	}

	public static unsafe class Jvm {
		const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass> ();
		static readonly Dictionary<IntPtr, JavaObject> refs = new Dictionary<IntPtr, JavaObject> ();
		static readonly List<string> methodIds = new List<string> ();
		static long lastRef;

		static Jvm ()
		{
			JavaLibrary.Define ();
		}

		public static JavaClass Define (string name, JavaClass super, Func<JavaObject> allocate = null, params JavaClass [] interfaces)
			=> classes [name] = new JavaClass (name, super, allocate, interfaces);

		// References: each is its own handle to an object, valid until it is deleted.

		public static IntPtr NewRef (JavaObject o)
		{
			if (o == null)
				return IntPtr.Zero;
			var handle = (IntPtr) (++lastRef);
			refs [handle] = o;
			return handle;
		}

		public static JavaObject Deref (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			return refs.TryGetValue (handle, out var o) ? o : throw new ArgumentException ("JNI reference " + handle + " is not valid");
		}

		public static void DeleteRef (IntPtr handle) => refs.Remove (handle);

		/// <summary>
		/// Makes handle the managed object's own global reference, taking over or copying it as
		/// transfer says; the first managed object to take one is the Java object's peer.
		/// </summary>
		public static IntPtr Adopt (IJavaObject peer, IntPtr handle, JniHandleOwnership transfer)
		{
			var o = Deref (handle);
			if (o == null)
				return handle;
			o.Peer ??= peer;
			if (transfer == JniHandleOwnership.TransferGlobalRef)
				return handle;
			var global = NewRef (o);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteRef (handle);
			return global;
		}

		public static void Release (IJavaObject peer, IntPtr handle)
		{
			var o = Deref (handle);
			if (o == null)
				return;
			if (o.Peer == peer)
				o.Peer = null;
			DeleteRef (handle);
		}

		/// <summary>
		/// The managed object for a handle: its peer, else a new wrapper – for an interface the
		/// invoker its Register attribute names, for an abstract class its …Invoker.
		/// </summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			var o = Deref (handle);
			if (o == null)
				return null;
			if (o.Peer != null) {
				if (transfer == JniHandleOwnership.TransferLocalRef)
					DeleteRef (handle);
				return (T) o.Peer;
			}
			var t = typeof (T);
			if (t.IsInterface)
				t = t.Assembly.GetType (t.GetCustomAttribute<RegisterAttribute> ().Connector.Replace ('/', '+'), true);
			else if (t.IsAbstract)
				t = t.Assembly.GetType (t.FullName + "Invoker", true);
			var ctor = t.GetConstructor (AnyInstance, new [] { typeof (IntPtr), typeof (JniHandleOwnership) });
			return (T) ctor.Invoke (BindingFlags.DoNotWrapExceptions, null, new object [] { handle, transfer }, null);
		}

		// Classes.

		/// <summary>A class of the library, else the Java class of the managed type registered under that name.</summary>
		public static JavaClass FindClass (string name)
		{
			if (classes.TryGetValue (name, out var c))
				return c;
			var stubs = typeof (Jvm).Assembly.GetName ().Name;
			var type = AppDomain.CurrentDomain.GetAssemblies ()
				.Where (a => a.GetReferencedAssemblies ().Any (r => r.Name == stubs))
				.SelectMany (a => a.GetTypes ())
				.FirstOrDefault (t => t.GetCustomAttribute<RegisterAttribute> (false)?.Name == name);
			return type != null ? ClassFor (type) : throw new TypeLoadException ("java.lang.NoClassDefFoundError: " + name);
		}

		/// <summary>
		/// The Java class of a managed type: the bound class for a binding; for any other type, a
		/// class made once that extends its base type's class and sends each registered member
		/// that the type overrides or implements to managed code.
		/// </summary>
		public static JavaClass ClassFor (Type type)
		{
			var register = type.GetCustomAttribute<RegisterAttribute> (false);
			var name = register?.Name ?? "mono/" + type.FullName.Replace ('.', '/').Replace ('+', '_');
			if (IsBinding (type) || classes.ContainsKey (name))
				return FindClass (name);
			var interfaces = type.GetInterfaces ().Select (i => i.GetCustomAttribute<RegisterAttribute> ()).Where (r => r != null);
			var c = Define (name, ClassFor (type.BaseType), null, interfaces.Select (r => FindClass (r.Name)).ToArray ());
			var methods = type.GetMethods (AnyInstance);
			for (var b = type.BaseType; b != null; b = b.BaseType)
				foreach (var m in b.GetMethods (AnyInstance | BindingFlags.DeclaredOnly))
					if (m.GetCustomAttribute<RegisterAttribute> () is RegisterAttribute r && !string.IsNullOrEmpty (r.Connector)
							&& !IsBinding (methods.First (o => o.GetBaseDefinition ().MethodHandle == m.GetBaseDefinition ().MethodHandle).DeclaringType))
						c.Methods.TryAdd (r.Name + "." + r.Signature, Native (r, b));
			foreach (var i in type.GetInterfaces ())
				foreach (var m in i.GetMethods ())
					if (m.GetCustomAttribute<RegisterAttribute> () is RegisterAttribute r)
						c.Methods.TryAdd (r.Name + "." + r.Signature, Native (r, i));
			return c;
		}

		static bool IsBinding (Type type) => type.GetCustomAttribute<RegisterAttribute> (false)?.DoNotGenerateAcw == true;

		public static JavaObject Allocate (JavaClass c)
		{
			var k = c;
			while (k.New == null)
				k = k.Super;
			var o = k.New ();
			o.Class = c;
			return o;
		}

		/// <summary>new ClassName (), on the Java side.</summary>
		public static JavaObject New (string className)
		{
			var o = Allocate (FindClass (className));
			Call (o, "<init>.()V");
			return o;
		}

		public static JavaException Throw (string className, string message)
			=> new JavaException (new JavaThrowable { Class = FindClass (className), Message = message });

		// Calls.

		/// <summary>A virtual call made by Java code.</summary>
		public static object Call (JavaObject self, string key, params object [] args) => Find (self.Class, key) (self, args);

		static JavaMethod Find (JavaClass c, string key) => c.Find (key) ?? throw new MissingMethodException (c.Name, key);

		/// <summary>A call from managed code: a Java exception comes out as the managed Java.Lang.Exception.</summary>
		public static object Invoke (JavaClass c, JavaObject self, string key, object [] args)
		{
			var method = Find (c, key);
			try {
				return method (self, args);
			} catch (JavaException e) {
				throw GetObject<Java.Lang.Exception> (NewRef (e.Throwable), JniHandleOwnership.TransferLocalRef);
			}
		}

		public static object Invoke (IntPtr self, string key, params object [] args) => Invoke (Deref (self).Class, Deref (self), key, args);

		public static IntPtr MethodId (JavaClass c, string key)
		{
			Find (c, key);
			methodIds.Add (key);
			return (IntPtr) methodIds.Count;
		}

		public static string MethodKey (IntPtr methodId) => methodIds [(int) methodId - 1];

		static List<char> ParameterTypes (string key)
		{
			var types = new List<char> ();
			for (int i = key.IndexOf ('(') + 1; key [i] != ')'; i++) {
				types.Add (key [i]);
				if (key [i] == 'L')
					i = key.IndexOf (';', i);
			}
			return types;
		}

		/// <summary>Reads JNI arguments by the signature: Z, I and D as values, objects by their handles.</summary>
		public static object [] Read (string key, JniArgumentValue* args)
		{
			var types = ParameterTypes (key);
			var values = new object [types.Count];
			for (int i = 0; i < values.Length; i++)
				values [i] = types [i] switch {
					'Z' => args [i].z,
					'I' => args [i].i,
					'D' => args [i].d,
					_ => Deref (args [i].l),
				};
			return values;
		}

		/// <summary>
		/// Java calling into managed code through the connector of a registered member: the
		/// delegate gets (jnienv, this, arguments), objects as local references that live for the call.
		/// </summary>
		static JavaMethod Native (RegisterAttribute register, Type declaringType)
		{
			var parts = register.Connector.Split (':');
			var type = parts.Length > 1 ? Type.GetType (parts [1].Replace ('/', '+'), true) : declaringType;
			var connector = type.GetMethod (parts [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			var types = ParameterTypes (register.Signature);
			Delegate callback = null;
			return (self, args) => {
				callback ??= (Delegate) connector.Invoke (null, null);
				var locals = new List<IntPtr> ();
				object Local (JavaObject o)
				{
					var handle = NewRef (o);
					locals.Add (handle);
					return handle;
				}
				var values = new object [args.Length + 2];
				values [0] = IntPtr.Zero;
				values [1] = Local (self);
				for (int i = 0; i < args.Length; i++)
					values [i + 2] = types [i] == 'L' ? Local ((JavaObject) args [i]) : args [i];
				try {
					var result = callback.Method.Invoke (callback.Target, BindingFlags.DoNotWrapExceptions, null, values, null);
					if (result is IntPtr handle) {
						locals.Add (handle);
						return Deref (handle);
					}
					return result;
				} finally {
					locals.ForEach (DeleteRef);
				}
			};
		}
	}
}
