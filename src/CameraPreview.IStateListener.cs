/*
 * Lets managed code and Java exchange camera-preview state callbacks (closed, error, sized,
 * started, stopped) across JNI in both directions. IStateListener is the managed face of the Java
 * listener interface. IStateListenerInvoker wraps a Java object that implements that interface but
 * has no managed implementation, and calls its methods through JNI. The invoker's constructor
 * checks the object's type and keeps a global reference to its class; each of its five methods
 * looks up its Java method ID on first use and caches it, and Dispose releases the class
 * reference. For the other direction, the static Get…Handler methods build, once, the delegates
 * the runtime binds to Java native methods, and each n_ method turns the incoming handles into
 * managed objects and forwards the call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Journeyapps.Barcodescanner {
	public partial class CameraPreview {

		/// <java-name>com/journeyapps/barcodescanner/CameraPreview$StateListener</java-name>
		[global::Android.Runtime.Register ("com/journeyapps/barcodescanner/CameraPreview$StateListener", "", "Com.Journeyapps.Barcodescanner.CameraPreview/IStateListenerInvoker")]
		public partial interface IStateListener : global::Android.Runtime.IJavaObject {

			/// <java-name>cameraClosed</java-name>
			[global::Android.Runtime.Register ("cameraClosed", "()V", "GetCameraClosedHandler:Com.Journeyapps.Barcodescanner.CameraPreview/IStateListenerInvoker, ScanSdk")]
			void CameraClosed ();

			/// <java-name>cameraError</java-name>
			[global::Android.Runtime.Register ("cameraError", "(Ljava/lang/Exception;)V", "GetCameraError_Ljava_lang_Exception_Handler:Com.Journeyapps.Barcodescanner.CameraPreview/IStateListenerInvoker, ScanSdk")]
			void CameraError (global::Java.Lang.Exception p0);

			/// <java-name>previewSized</java-name>
			[global::Android.Runtime.Register ("previewSized", "()V", "GetPreviewSizedHandler:Com.Journeyapps.Barcodescanner.CameraPreview/IStateListenerInvoker, ScanSdk")]
			void PreviewSized ();

			/// <java-name>previewStarted</java-name>
			[global::Android.Runtime.Register ("previewStarted", "()V", "GetPreviewStartedHandler:Com.Journeyapps.Barcodescanner.CameraPreview/IStateListenerInvoker, ScanSdk")]
			void PreviewStarted ();

			/// <java-name>previewStopped</java-name>
			[global::Android.Runtime.Register ("previewStopped", "()V", "GetPreviewStoppedHandler:Com.Journeyapps.Barcodescanner.CameraPreview/IStateListenerInvoker, ScanSdk")]
			void PreviewStopped ();
		}

		/// <summary>
		/// Registered under the Java interface name with DoNotGenerateAcw, so no Java wrapper class
		/// is emitted for the invoker. It only wraps Java objects that already exist.
		/// </summary>
		[global::Android.Runtime.Register ("com/journeyapps/barcodescanner/CameraPreview$StateListener", DoNotGenerateAcw=true)]
		internal class IStateListenerInvoker : global::Java.Lang.Object, global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener {
			/// <summary>
			/// Peer members keyed on the interface's JNI name; java_class_ref below resolves it to
			/// the interface class that Validate tests against.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/journeyapps/barcodescanner/CameraPreview$StateListener", typeof (IStateListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Global reference to the wrapped object's runtime class, not the interface. Every
			/// cached method ID is resolved against it, and this instance owns it until Dispose.
			/// </summary>
			IntPtr class_ref;

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// Reports the object's runtime class, not the interface class held by _members, as
				// the class that JNI lookups start from.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the managed peer already registered for the handle, or creates a wrapper;
			/// transfer states whether the caller's reference is handed over.
			/// </summary>
			public static Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the constructor's base call, before the handle is stored. An object that
			/// does not implement the Java interface therefore throws InvalidCastException naming
			/// both types, and no wrapper is built.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.journeyapps.barcodescanner.CameraPreview.StateListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The check keeps a zero reference away from DeleteGlobalRef. Zeroing it
				// afterwards makes a second Dispose skip the class reference, and the base class
				// then releases the object handle.
				if (this.class_ref != IntPtr.Zero)
				{
					JNIEnv.DeleteGlobalRef(this.class_ref);
				}
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IStateListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass yields a local reference that is valid only in the current native
				// frame. It is promoted to a global reference for the invoker's lifetime, and the
				// local one is freed at once so the local reference table does not fill up.
				IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
				this.class_ref = JNIEnv.NewGlobalRef(local_ref);
				JNIEnv.DeleteLocalRef(local_ref);
			}

			/// <summary>
			/// The delegate is shared by all invokers and created once. The method ID beside it is
			/// per instance, because it is looked up on each wrapped object's own class.
			/// </summary>
			static Delegate cb_cameraClosed;
			IntPtr id_cameraClosed;

			/// <summary>
			/// Named in the interface's Register attribute. The runtime calls it when binding the
			/// Java native method for a managed implementation, and later calls reuse the cached
			/// delegate.
			/// </summary>
			static Delegate GetCameraClosedHandler ()
			{
				if (cb_cameraClosed == null)
					cb_cameraClosed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CameraClosed);
				return cb_cameraClosed;
			}

			/// <summary>
			/// Entry point from Java: native__this is the Java listener. It is mapped back to its
			/// managed peer with DoNotTransfer because the reference still belongs to the JNI
			/// caller.
			/// </summary>
			static void n_CameraClosed (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener __this = global::Java.Lang.Object.GetObject<global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.CameraClosed ();
			}

			public void CameraClosed ()
			{
				// A zero ID means the method is not yet resolved, so the name and "()V" signature
				// are looked up on the first call only.
				if (id_cameraClosed == IntPtr.Zero)
					id_cameraClosed = JNIEnv.GetMethodID (class_ref, "cameraClosed", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_cameraClosed);
			}

			static Delegate cb_cameraError_Ljava_lang_Exception_;
			IntPtr id_cameraError_Ljava_lang_Exception_;

			static Delegate GetCameraError_Ljava_lang_Exception_Handler ()
			{
				if (cb_cameraError_Ljava_lang_Exception_ == null)
					cb_cameraError_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CameraError_Ljava_lang_Exception_);
				return cb_cameraError_Ljava_lang_Exception_;
			}

			/// <summary>
			/// Both handles are borrowed from the caller, so neither wrapper takes ownership. The
			/// exception wrapper reaches the managed CameraError as is.
			/// </summary>
			static void n_CameraError_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener __this = global::Java.Lang.Object.GetObject<global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Exception p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.CameraError (p0);
			}

			public unsafe void CameraError (global::Java.Lang.Exception p0)
			{
				if (id_cameraError_Ljava_lang_Exception_ == IntPtr.Zero)
					id_cameraError_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "cameraError", "(Ljava/lang/Exception;)V");
				// One stack-allocated JValue carries the exception's handle as the single argument
				// that the "(Ljava/lang/Exception;)V" signature expects; it lives only for this
				// call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_cameraError_Ljava_lang_Exception_, __args);
			}

			/// <summary>
			/// The sized, started and stopped members repeat the closed pattern: a shared, lazily
			/// built delegate, a per-instance cached method ID and a no-argument void call.
			/// </summary>
			static Delegate cb_previewSized;
			IntPtr id_previewSized;

			static Delegate GetPreviewSizedHandler ()
			{
				if (cb_previewSized == null)
					cb_previewSized = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PreviewSized);
				return cb_previewSized;
			}

			static void n_PreviewSized (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener __this = global::Java.Lang.Object.GetObject<global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.PreviewSized ();
			}

			public void PreviewSized ()
			{
				if (id_previewSized == IntPtr.Zero)
					id_previewSized = JNIEnv.GetMethodID (class_ref, "previewSized", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_previewSized);
			}

			static Delegate cb_previewStarted;
			IntPtr id_previewStarted;

			static Delegate GetPreviewStartedHandler ()
			{
				if (cb_previewStarted == null)
					cb_previewStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PreviewStarted);
				return cb_previewStarted;
			}

			static void n_PreviewStarted (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener __this = global::Java.Lang.Object.GetObject<global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.PreviewStarted ();
			}

			public void PreviewStarted ()
			{
				if (id_previewStarted == IntPtr.Zero)
					id_previewStarted = JNIEnv.GetMethodID (class_ref, "previewStarted", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_previewStarted);
			}

			static Delegate cb_previewStopped;
			IntPtr id_previewStopped;

			static Delegate GetPreviewStoppedHandler ()
			{
				if (cb_previewStopped == null)
					cb_previewStopped = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PreviewStopped);
				return cb_previewStopped;
			}

			static void n_PreviewStopped (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener __this = global::Java.Lang.Object.GetObject<global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.PreviewStopped ();
			}

			public void PreviewStopped ()
			{
				if (id_previewStopped == IntPtr.Zero)
					id_previewStopped = JNIEnv.GetMethodID (class_ref, "previewStopped", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_previewStopped);
			}

		}
	}
}
