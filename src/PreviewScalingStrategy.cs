/*
 * Binds the abstract Java PreviewScalingStrategy, which managed code can only subclass, through
 * the protected handle constructor. A strategy that Java itself creates comes back as a handle
 * whose concrete class has no binding. PreviewScalingStrategyInvoker, a concrete class registered
 * under the same Java name, wraps such a handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Journeyapps.Barcodescanner.Camera {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.journeyapps.barcodescanner.camera']/class[@name='PreviewScalingStrategy']"
	[global::Android.Runtime.Register ("com/journeyapps/barcodescanner/camera/PreviewScalingStrategy", DoNotGenerateAcw=true)]
	public abstract partial class PreviewScalingStrategy : global::Java.Lang.Object {
		/// <summary>
		/// Shared by all instances of this class and of its invoker, which does not replace it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/journeyapps/barcodescanner/camera/PreviewScalingStrategy", typeof (PreviewScalingStrategy));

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

		/// <summary>
		/// The only way in: a subclass or the invoker passes a handle, and transfer says whether it
		/// is taken over or copied.
		/// </summary>
		protected PreviewScalingStrategy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// The managed wrapper of a strategy that Java made, such as the view's default one.
	/// </summary>
	[global::Android.Runtime.Register ("com/journeyapps/barcodescanner/camera/PreviewScalingStrategy", DoNotGenerateAcw=true)]
	internal partial class PreviewScalingStrategyInvoker : PreviewScalingStrategy {
		/// <summary>
		/// Found by reflection through its (IntPtr, JniHandleOwnership) signature when a strategy
		/// handle is wrapped. This is needed because the abstract base cannot be constructed.
		/// </summary>
		public PreviewScalingStrategyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
