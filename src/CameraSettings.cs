/*
 * Binds the Java CameraSettings class to managed code, each instance holding a JNI handle to one
 * Java CameraSettings object. The public constructor makes that Java object through its
 * no-argument constructor. The protected one wraps a reference that Java already holds, as when a
 * getter hands one back.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Journeyapps.Barcodescanner.Camera {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.journeyapps.barcodescanner.camera']/class[@name='CameraSettings']"
	[global::Android.Runtime.Register ("com/journeyapps/barcodescanner/camera/CameraSettings", DoNotGenerateAcw=true)]
	public partial class CameraSettings : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every instance; typeof (CameraSettings) lets the runtime tell this exact type
		/// from a managed subclass when it creates or calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/journeyapps/barcodescanner/camera/CameraSettings", typeof (CameraSettings));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CameraSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.journeyapps.barcodescanner.camera']/class[@name='CameraSettings']/constructor[@name='CameraSettings' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CameraSettings ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle that is already set means the Java object exists, so nothing more is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType () rather than this class gives a managed subclass a Java object of
			// its own class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The handle is set before FinishCreateInstance, so the Java object already has this
			// wrapper as its peer while creation completes; the local reference is exchanged for
			// the wrapper's own.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}
}
