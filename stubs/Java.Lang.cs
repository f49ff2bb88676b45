// Stand-in for Mono.Android's java.lang bindings: the base of every bound Java object, and Java's
// exceptions as managed code sees them.
using System;
using Android.Runtime;
using Java.Interop;
using Stubs;

namespace Java.Lang {

	[Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public class Object : IJavaObject, IDisposable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		/// <summary>Makes the Java object of this type's Java class (one of its own for a managed subclass).</summary>
		public Object ()
		{
			SetHandle (Jvm.NewRef (Jvm.Allocate (Jvm.ClassFor (GetType ()))), JniHandleOwnership.TransferLocalRef);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		public virtual JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected virtual IntPtr ThresholdClass {
			get { return JniPeerMembers.JniPeerType.PeerReference.Handle; }
		}

		protected virtual Type ThresholdType {
			get { return JniPeerMembers.ManagedPeerType; }
		}

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = Jvm.Adopt (this, value, transfer);
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return Jvm.GetObject<T> (handle, transfer);
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return Jvm.GetObject<T> (handle, transfer);
		}

		public void Dispose ()
		{
			Dispose (true);
		}

		protected virtual void Dispose (bool disposing)
		{
			Jvm.Release (this, Handle);
			Handle = IntPtr.Zero;
		}
	}

	/// <summary>A Java exception, thrown in managed code as a System.Exception.</summary>
	[Register ("java/lang/Exception", DoNotGenerateAcw=true)]
	public class Exception : System.Exception, IJavaObject {
		public Exception (IntPtr handle, JniHandleOwnership transfer) : base (((JavaThrowable) Jvm.Deref (handle)).Message)
		{
			Handle = Jvm.Adopt (this, handle, transfer);
		}

		public IntPtr Handle { get; }
	}
}
