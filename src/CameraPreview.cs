/*
 * Exposes the Java camera preview view group to C# and lets managed subclasses override its
 * methods. Each Java method or getter/setter pair becomes a managed virtual member that calls the
 * Java method through _members, keyed by name and JNI signature. For the reverse direction, a
 * static handler getter builds a delegate once, and an n_ method maps the Java handles to managed
 * objects and calls the managed member, so Java code reaches overrides. The five state-listener
 * callbacks also appear as C# events. The first subscription builds one IStateListenerImplementor,
 * registers it with AddStateListener and keeps it through a weak reference. While it stays alive,
 * later subscriptions and removals only change its delegate fields.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Hardware;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Java.Interop;
using Com.Journeyapps.Barcodescanner.Camera;

namespace Com.Journeyapps.Barcodescanner {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']"
	[Register ("com/journeyapps/barcodescanner/CameraPreview", DoNotGenerateAcw=true)]
	public partial class CameraPreview : global::Android.Views.ViewGroup {
		/// <summary>
		/// Peer members for the Java class. class_ref and ThresholdClass both read the class handle
		/// from it, and the constructors, methods and properties of CameraPreview reach Java
		/// through its InstanceMethods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/journeyapps/barcodescanner/CameraPreview", typeof (CameraPreview));

		/// <summary>
		/// Handle of the Java class itself, read fresh from _members on each access; internal, so
		/// other types in this assembly can see it.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Unlike the invoker, this returns the declared Java class from _members rather than a
			// per-object class reference.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wrapper constructor used when a Java CameraPreview already exists and needs a managed
		/// peer; transfer says whether this wrapper takes over the reference.
		/// </summary>
		protected CameraPreview (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']/constructor[@name='CameraPreview' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe CameraPreview (global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java constructor to run; the same string goes to both creation
			// steps below.
			const string __id = "(Landroid/content/Context;)V";

			// A nonzero handle means the Java object already exists, as when Java itself
			// constructs a managed subclass and then activates its peer, so no second Java
			// instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance receives GetType(), so for a managed subclass the Java class
			// registered for that subclass is instantiated rather than the base class. SetHandle
			// stores the handle before FinishCreateInstance completes construction, which lets
			// this peer be found if the Java side calls back during it.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent to Java as a null reference rather than failing here.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// KeepAlive keeps context reachable until the JNI calls using its raw handle have
				// finished; otherwise the collector could reclaim the wrapper while only its
				// handle was still in use.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']/constructor[@name='CameraPreview' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe CameraPreview (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Two-argument form, the one Android uses when inflating the view from layout XML;
			// attrs may be null and is then passed as a null reference.
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";

			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : attrs.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (attrs);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']/constructor[@name='CameraPreview' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe CameraPreview (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Three-argument form; defStyleAttr is passed straight through as a JNI int.
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";

			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : attrs.Handle);
				// The style attribute is a plain value, so unlike context and attrs it needs no
				// KeepAlive in the finally block.
				__args [2] = new JniArgumentValue (defStyleAttr);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (attrs);
			}
		}

		/// <summary>
		/// One cached delegate per Java method, shared by every CameraPreview and built on first
		/// request by the matching handler getter. The Register attributes on the members name
		/// those getters.
		/// </summary>
		static Delegate cb_getCameraSettings;
		static Delegate cb_setCameraSettings_Lcom_journeyapps_barcodescanner_camera_CameraSettings_;
		static Delegate cb_getFramingRect;
		static Delegate cb_isActive;
		static Delegate cb_isCameraClosed;
		static Delegate cb_isPreviewActive;
		static Delegate cb_getMarginFraction;
		static Delegate cb_setMarginFraction_D;
		static Delegate cb_getPreviewFramingRect;
		static Delegate cb_getPreviewScalingStrategy;
		static Delegate cb_setPreviewScalingStrategy_Lcom_journeyapps_barcodescanner_camera_PreviewScalingStrategy_;
		static Delegate cb_isUseTextureView;
		static Delegate cb_setUseTextureView_Z;
		static Delegate cb_addStateListener_Lcom_journeyapps_barcodescanner_CameraPreview_StateListener_;
		static Delegate cb_calculateFramingRect_Landroid_graphics_Rect_Landroid_graphics_Rect_;
		static Delegate cb_initializeAttributes_Landroid_util_AttributeSet_;
		static Delegate cb_onLayout_ZIIII;
		static Delegate cb_pause;
		static Delegate cb_pauseAndWait;
		static Delegate cb_previewStarted;
		static Delegate cb_resume;
		static Delegate cb_setTorch_Z;
#pragma warning disable 0169
		/// <summary>
		/// Called by the runtime when it binds getCameraSettings as a native method for a managed
		/// subclass; every later call returns the same delegate.
		/// </summary>
		static Delegate GetGetCameraSettingsHandler ()
		{
			if (cb_getCameraSettings == null)
				cb_getCameraSettings = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraSettings);
			return cb_getCameraSettings;
		}

		/// <summary>
		/// Returns a new local reference to the managed property's value for Java to consume; a
		/// null value becomes a zero handle.
		/// </summary>
		static IntPtr n_GetCameraSettings (IntPtr jnienv, IntPtr native__this)
		{
			Com.Journeyapps.Barcodescanner.CameraPreview __this = global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.CameraPreview> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CameraSettings);
		}

		static Delegate GetSetCameraSettings_Lcom_journeyapps_barcodescanner_camera_CameraSettings_Handler ()
		{
			if (cb_setCameraSettings_Lcom_journeyapps_barcodescanner_camera_CameraSettings_ == null)
				cb_setCameraSettings_Lcom_journeyapps_barcodescanner_camera_CameraSettings_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCameraSettings_Lcom_journeyapps_barcodescanner_camera_CameraSettings_);
			return cb_setCameraSettings_Lcom_journeyapps_barcodescanner_camera_CameraSettings_;
		}

		/// <summary>
		/// The settings handle is borrowed from the Java caller, so it is wrapped with
		/// DoNotTransfer before being assigned to the managed property, which may be overridden.
		/// </summary>
		static void n_SetCameraSettings_Lcom_journeyapps_barcodescanner_camera_CameraSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraSettings)
		{
			Com.Journeyapps.Barcodescanner.CameraPreview __this = global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.CameraPreview> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Journeyapps.Barcodescanner.Camera.CameraSettings cameraSettings = global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.Camera.CameraSettings> (native_cameraSettings, JniHandleOwnership.DoNotTransfer);
			__this.CameraSettings = cameraSettings;
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Journeyapps.Barcodescanner.Camera.CameraSettings CameraSettings {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']/method[@name='getCameraSettings' and count(parameter)=0]"
			[Register ("getCameraSettings", "()Lcom/journeyapps/barcodescanner/camera/CameraSettings;", "GetGetCameraSettingsHandler")]
			get {
				// The key joins method name and signature. The returned local reference goes to
				// GetObject with TransferLocalRef, so the wrapper takes it over and the caller
				// must not release it.
				return global::Java.Lang.Object.GetObject<global::Com.Journeyapps.Barcodescanner.Camera.CameraSettings> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCameraSettings.()Lcom/journeyapps/barcodescanner/camera/CameraSettings;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']/method[@name='setCameraSettings' and count(parameter)=1 and parameter[1][@type='com.journeyapps.barcodescanner.camera.CameraSettings']]"
			[Register ("setCameraSettings", "(Lcom/journeyapps/barcodescanner/camera/CameraSettings;)V", "GetSetCameraSettings_Lcom_journeyapps_barcodescanner_camera_CameraSettings_Handler")]
			set {
				// A null value reaches Java as a null reference. KeepAlive holds the value until
				// the call returns, because only its handle was copied into the argument array.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setCameraSettings.(Lcom/journeyapps/barcodescanner/camera/CameraSettings;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		static Delegate GetGetFramingRectHandler ()
		{
			if (cb_getFramingRect == null)
				cb_getFramingRect = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFramingRect);
			return cb_getFramingRect;
		}

		static IntPtr n_GetFramingRect (IntPtr jnienv, IntPtr native__this)
		{
			Com.Journeyapps.Barcodescanner.CameraPreview __this = global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.CameraPreview> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The rectangle from the managed getter, possibly overridden, is handed to Java as a
			// fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.FramingRect);
		}
#pragma warning restore 0169

		public virtual unsafe global::Android.Graphics.Rect FramingRect {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']/method[@name='getFramingRect' and count(parameter)=0]"
			[Register ("getFramingRect", "()Landroid/graphics/Rect;", "GetGetFramingRectHandler")]
			get {
				// Only a getter is bound for this rectangle, so managed code can read it but not
				// assign it. The result is wrapped the same way as CameraSettings.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getFramingRect.()Landroid/graphics/Rect;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate GetIsActiveHandler ()
		{
			if (cb_isActive == null)
				cb_isActive = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsActive);
			return cb_isActive;
		}

		static bool n_IsActive (IntPtr jnienv, IntPtr native__this)
		{
			Com.Journeyapps.Barcodescanner.CameraPreview __this = global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.CameraPreview> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsActive;
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected, so only subclasses read it. Java code reaches a managed override through
		/// n_IsActive.
		/// </summary>
		protected virtual unsafe bool IsActive {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']/method[@name='isActive' and count(parameter)=0]"
			[Register ("isActive", "()Z", "GetIsActiveHandler")]
			get {
				// When this is a managed subclass, JniPeerMembers calls the Java base method
				// non-virtually, so an override that calls base returns the Java answer instead of
				// looping back into itself.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isActive.()Z", this, null);
			}
		}

#pragma warning disable 0169
		static Delegate GetIsCameraClosedHandler ()
		{
			if (cb_isCameraClosed == null)
				cb_isCameraClosed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCameraClosed);
			return cb_isCameraClosed;
		}

		static bool n_IsCameraClosed (IntPtr jnienv, IntPtr native__this)
		{
			Com.Journeyapps.Barcodescanner.CameraPreview __this = global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.CameraPreview> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsCameraClosed;
		}
#pragma warning restore 0169

		/// <summary>
		/// Public read-only flag read from Java isCameraClosed on every access; nothing is cached
		/// on the managed side.
		/// </summary>
		public virtual unsafe bool IsCameraClosed {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']/method[@name='isCameraClosed' and count(parameter)=0]"
			[Register ("isCameraClosed", "()Z", "GetIsCameraClosedHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isCameraClosed.()Z", this, null);
			}
		}

#pragma warning disable 0169
		static Delegate GetIsPreviewActiveHandler ()
		{
			if (cb_isPreviewActive == null)
				cb_isPreviewActive = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPreviewActive);
			return cb_isPreviewActive;
		}

		static bool n_IsPreviewActive (IntPtr jnienv, IntPtr native__this)
		{
			Com.Journeyapps.Barcodescanner.CameraPreview __this = global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.CameraPreview> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPreviewActive;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only flag from Java isPreviewActive, fetched on each access like IsCameraClosed.
		/// </summary>
		public virtual unsafe bool IsPreviewActive {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']/method[@name='isPreviewActive' and count(parameter)=0]"
			[Register ("isPreviewActive", "()Z", "GetIsPreviewActiveHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isPreviewActive.()Z", this, null);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetMarginFractionHandler ()
		{
			if (cb_getMarginFraction == null)
				cb_getMarginFraction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetMarginFraction);
			return cb_getMarginFraction;
		}

		static double n_GetMarginFraction (IntPtr jnienv, IntPtr native__this)
		{
			Com.Journeyapps.Barcodescanner.CameraPreview __this = global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.CameraPreview> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MarginFraction;
		}

		static Delegate GetSetMarginFraction_DHandler ()
		{
			if (cb_setMarginFraction_D == null)
				cb_setMarginFraction_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetMarginFraction_D);
			return cb_setMarginFraction_D;
		}

		static void n_SetMarginFraction_D (IntPtr jnienv, IntPtr native__this, double marginFraction)
		{
			Com.Journeyapps.Barcodescanner.CameraPreview __this = global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.CameraPreview> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MarginFraction = marginFraction;
		}
#pragma warning restore 0169

		/// <summary>
		/// Fraction read and written as a JNI double through getMarginFraction and
		/// setMarginFraction. The binding checks no range, so any value, including negative or
		/// above one, reaches Java unchanged.
		/// </summary>
		public virtual unsafe double MarginFraction {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']/method[@name='getMarginFraction' and count(parameter)=0]"
			[Register ("getMarginFraction", "()D", "GetGetMarginFractionHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getMarginFraction.()D", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']/method[@name='setMarginFraction' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setMarginFraction", "(D)V", "GetSetMarginFraction_DHandler")]
			set {
				// A double is passed by value with no handle, so the setter needs no try/finally
				// or KeepAlive.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setMarginFraction.(D)V", this, __args);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetPreviewFramingRectHandler ()
		{
			if (cb_getPreviewFramingRect == null)
				cb_getPreviewFramingRect = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPreviewFramingRect);
			return cb_getPreviewFramingRect;
		}

		static IntPtr n_GetPreviewFramingRect (IntPtr jnienv, IntPtr native__this)
		{
			Com.Journeyapps.Barcodescanner.CameraPreview __this = global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.CameraPreview> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PreviewFramingRect);
		}
#pragma warning restore 0169

		/// <summary>
		/// Second rectangle getter, bound to Java getPreviewFramingRect. Like FramingRect it has no
		/// setter and returns a wrapper that owns the returned reference.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Rect PreviewFramingRect {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']/method[@name='getPreviewFramingRect' and count(parameter)=0]"
			[Register ("getPreviewFramingRect", "()Landroid/graphics/Rect;", "GetGetPreviewFramingRectHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPreviewFramingRect.()Landroid/graphics/Rect;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetPreviewScalingStrategyHandler ()
		{
			if (cb_getPreviewScalingStrategy == null)
				cb_getPreviewScalingStrategy = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPreviewScalingStrategy);
			return cb_getPreviewScalingStrategy;
		}

		static IntPtr n_GetPreviewScalingStrategy (IntPtr jnienv, IntPtr native__this)
		{
			Com.Journeyapps.Barcodescanner.CameraPreview __this = global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.CameraPreview> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PreviewScalingStrategy);
		}

		static Delegate GetSetPreviewScalingStrategy_Lcom_journeyapps_barcodescanner_camera_PreviewScalingStrategy_Handler ()
		{
			if (cb_setPreviewScalingStrategy_Lcom_journeyapps_barcodescanner_camera_PreviewScalingStrategy_ == null)
				cb_setPreviewScalingStrategy_Lcom_journeyapps_barcodescanner_camera_PreviewScalingStrategy_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPreviewScalingStrategy_Lcom_journeyapps_barcodescanner_camera_PreviewScalingStrategy_);
			return cb_setPreviewScalingStrategy_Lcom_journeyapps_barcodescanner_camera_PreviewScalingStrategy_;
		}

		static void n_SetPreviewScalingStrategy_Lcom_journeyapps_barcodescanner_camera_PreviewScalingStrategy_ (IntPtr jnienv, IntPtr native__this, IntPtr native_previewScalingStrategy)
		{
			Com.Journeyapps.Barcodescanner.CameraPreview __this = global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.CameraPreview> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The strategy handle is borrowed from Java, so it is wrapped without ownership before
			// the managed setter, possibly overridden, runs.
			Com.Journeyapps.Barcodescanner.Camera.PreviewScalingStrategy previewScalingStrategy = global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.Camera.PreviewScalingStrategy> (native_previewScalingStrategy, JniHandleOwnership.DoNotTransfer);
			__this.PreviewScalingStrategy = previewScalingStrategy;
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Journeyapps.Barcodescanner.Camera.PreviewScalingStrategy PreviewScalingStrategy {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']/method[@name='getPreviewScalingStrategy' and count(parameter)=0]"
			[Register ("getPreviewScalingStrategy", "()Lcom/journeyapps/barcodescanner/camera/PreviewScalingStrategy;", "GetGetPreviewScalingStrategyHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Journeyapps.Barcodescanner.Camera.PreviewScalingStrategy> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPreviewScalingStrategy.()Lcom/journeyapps/barcodescanner/camera/PreviewScalingStrategy;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']/method[@name='setPreviewScalingStrategy' and count(parameter)=1 and parameter[1][@type='com.journeyapps.barcodescanner.camera.PreviewScalingStrategy']]"
			[Register ("setPreviewScalingStrategy", "(Lcom/journeyapps/barcodescanner/camera/PreviewScalingStrategy;)V", "GetSetPreviewScalingStrategy_Lcom_journeyapps_barcodescanner_camera_PreviewScalingStrategy_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null is passed as a zero handle, which Java receives as a null strategy.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPreviewScalingStrategy.(Lcom/journeyapps/barcodescanner/camera/PreviewScalingStrategy;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		static Delegate GetIsUseTextureViewHandler ()
		{
			if (cb_isUseTextureView == null)
				cb_isUseTextureView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUseTextureView);
			return cb_isUseTextureView;
		}

		static bool n_IsUseTextureView (IntPtr jnienv, IntPtr native__this)
		{
			Com.Journeyapps.Barcodescanner.CameraPreview __this = global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.CameraPreview> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.UseTextureView;
		}

		static Delegate GetSetUseTextureView_ZHandler ()
		{
			if (cb_setUseTextureView_Z == null)
				cb_setUseTextureView_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUseTextureView_Z);
			return cb_setUseTextureView_Z;
		}

		static void n_SetUseTextureView_Z (IntPtr jnienv, IntPtr native__this, bool useTextureView)
		{
			Com.Journeyapps.Barcodescanner.CameraPreview __this = global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.CameraPreview> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UseTextureView = useTextureView;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean bound to isUseTextureView and setUseTextureView with the Z signature; the value
		/// crosses JNI directly.
		/// </summary>
		public virtual unsafe bool UseTextureView {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']/method[@name='isUseTextureView' and count(parameter)=0]"
			[Register ("isUseTextureView", "()Z", "GetIsUseTextureViewHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isUseTextureView.()Z", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']/method[@name='setUseTextureView' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setUseTextureView", "(Z)V", "GetSetUseTextureView_ZHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setUseTextureView.(Z)V", this, __args);
			}
		}

#pragma warning disable 0169
		static Delegate GetAddStateListener_Lcom_journeyapps_barcodescanner_CameraPreview_StateListener_Handler ()
		{
			if (cb_addStateListener_Lcom_journeyapps_barcodescanner_CameraPreview_StateListener_ == null)
				cb_addStateListener_Lcom_journeyapps_barcodescanner_CameraPreview_StateListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddStateListener_Lcom_journeyapps_barcodescanner_CameraPreview_StateListener_);
			return cb_addStateListener_Lcom_journeyapps_barcodescanner_CameraPreview_StateListener_;
		}

		/// <summary>
		/// When Java calls addStateListener on a managed subclass, the listener handle is mapped to
		/// its managed peer. A Java-only listener is wrapped by IStateListenerInvoker, so the
		/// managed override can still call it.
		/// </summary>
		static void n_AddStateListener_Lcom_journeyapps_barcodescanner_CameraPreview_StateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			Com.Journeyapps.Barcodescanner.CameraPreview __this = global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.CameraPreview> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener listener = global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.AddStateListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']/method[@name='addStateListener' and count(parameter)=1 and parameter[1][@type='com.journeyapps.barcodescanner.CameraPreview.StateListener']]"
		[Register ("addStateListener", "(Lcom/journeyapps/barcodescanner/CameraPreview$StateListener;)V", "GetAddStateListener_Lcom_journeyapps_barcodescanner_CameraPreview_StateListener_Handler")]
		public virtual unsafe void AddStateListener (global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener listener)
		{
			// The event accessors below register their shared implementor through this method too.
			// A null listener is passed to Java as a null reference.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : listener.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addStateListener.(Lcom/journeyapps/barcodescanner/CameraPreview$StateListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

#pragma warning disable 0169
		static Delegate GetCalculateFramingRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Handler ()
		{
			if (cb_calculateFramingRect_Landroid_graphics_Rect_Landroid_graphics_Rect_ == null)
				cb_calculateFramingRect_Landroid_graphics_Rect_Landroid_graphics_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CalculateFramingRect_Landroid_graphics_Rect_Landroid_graphics_Rect_);
			return cb_calculateFramingRect_Landroid_graphics_Rect_Landroid_graphics_Rect_;
		}

		/// <summary>
		/// Both rectangles are borrowed from Java. The managed result, possibly from an override,
		/// goes back as a new local reference, and a null result becomes a zero handle.
		/// </summary>
		static IntPtr n_CalculateFramingRect_Landroid_graphics_Rect_Landroid_graphics_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_container, IntPtr native_surface)
		{
			Com.Journeyapps.Barcodescanner.CameraPreview __this = global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.CameraPreview> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Rect container = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_container, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Rect surface = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_surface, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CalculateFramingRect (container, surface));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']/method[@name='calculateFramingRect' and count(parameter)=2 and parameter[1][@type='android.graphics.Rect'] and parameter[2][@type='android.graphics.Rect']]"
		[Register ("calculateFramingRect", "(Landroid/graphics/Rect;Landroid/graphics/Rect;)Landroid/graphics/Rect;", "GetCalculateFramingRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Handler")]
		protected virtual unsafe global::Android.Graphics.Rect CalculateFramingRect (global::Android.Graphics.Rect container, global::Android.Graphics.Rect surface)
		{
			// Both rectangles are kept alive until Java returns, and the returned rectangle is
			// wrapped with TransferLocalRef so the wrapper owns it.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((container == null) ? IntPtr.Zero : container.Handle);
				__args [1] = new JniArgumentValue ((surface == null) ? IntPtr.Zero : surface.Handle);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (_members.InstanceMethods.InvokeVirtualObjectMethod ("calculateFramingRect.(Landroid/graphics/Rect;Landroid/graphics/Rect;)Landroid/graphics/Rect;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (container);
				global::System.GC.KeepAlive (surface);
			}
		}

#pragma warning disable 0169
		static Delegate GetInitializeAttributes_Landroid_util_AttributeSet_Handler ()
		{
			if (cb_initializeAttributes_Landroid_util_AttributeSet_ == null)
				cb_initializeAttributes_Landroid_util_AttributeSet_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_InitializeAttributes_Landroid_util_AttributeSet_);
			return cb_initializeAttributes_Landroid_util_AttributeSet_;
		}

		/// <summary>
		/// The attribute set is borrowed from Java and may map to null; it is passed to the managed
		/// method unchanged.
		/// </summary>
		static void n_InitializeAttributes_Landroid_util_AttributeSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_attrs)
		{
			Com.Journeyapps.Barcodescanner.CameraPreview __this = global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.CameraPreview> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Util.IAttributeSet attrs = global::Java.Lang.Object.GetObject<global::Android.Util.IAttributeSet> (native_attrs, JniHandleOwnership.DoNotTransfer);
			__this.InitializeAttributes (attrs);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']/method[@name='initializeAttributes' and count(parameter)=1 and parameter[1][@type='android.util.AttributeSet']]"
		[Register ("initializeAttributes", "(Landroid/util/AttributeSet;)V", "GetInitializeAttributes_Landroid_util_AttributeSet_Handler")]
		protected virtual unsafe void InitializeAttributes (global::Android.Util.IAttributeSet attrs)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : attrs.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("initializeAttributes.(Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (attrs);
			}
		}

#pragma warning disable 0169
		static Delegate GetOnLayout_ZIIIIHandler ()
		{
			if (cb_onLayout_ZIIII == null)
				cb_onLayout_ZIIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, int, int, int, int>) n_OnLayout_ZIIII);
			return cb_onLayout_ZIIII;
		}

		/// <summary>
		/// Carries a Java layout pass into a managed override of OnLayout, passing the changed flag
		/// and the four edges unchanged.
		/// </summary>
		static void n_OnLayout_ZIIII (IntPtr jnienv, IntPtr native__this, bool changed, int l, int t, int r, int b)
		{
			Com.Journeyapps.Barcodescanner.CameraPreview __this = global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.CameraPreview> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnLayout (changed, l, t, r, b);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']/method[@name='onLayout' and count(parameter)=5 and parameter[1][@type='boolean'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("onLayout", "(ZIIII)V", "GetOnLayout_ZIIIIHandler")]
		protected override unsafe void OnLayout (bool changed, int l, int t, int r, int b)
		{
			// Five slots match "(ZIIII)V" in order: changed flag, then left, top, right and
			// bottom.
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (changed);
			__args [1] = new JniArgumentValue (l);
			__args [2] = new JniArgumentValue (t);
			__args [3] = new JniArgumentValue (r);
			__args [4] = new JniArgumentValue (b);
			// Overrides the Android ViewGroup member but calls the Java onLayout of this class. A
			// subclass that overrides OnLayout without calling base therefore skips that Java
			// layout code.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onLayout.(ZIIII)V", this, __args);
		}

#pragma warning disable 0169
		static Delegate GetPauseHandler ()
		{
			if (cb_pause == null)
				cb_pause = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Pause);
			return cb_pause;
		}

		static void n_Pause (IntPtr jnienv, IntPtr native__this)
		{
			Com.Journeyapps.Barcodescanner.CameraPreview __this = global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.CameraPreview> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Pause ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']/method[@name='pause' and count(parameter)=0]"
		[Register ("pause", "()V", "GetPauseHandler")]
		public virtual unsafe void Pause ()
		{
			// No arguments, so a null argument pointer is passed.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("pause.()V", this, null);
		}

#pragma warning disable 0169
		static Delegate GetPauseAndWaitHandler ()
		{
			if (cb_pauseAndWait == null)
				cb_pauseAndWait = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PauseAndWait);
			return cb_pauseAndWait;
		}

		static void n_PauseAndWait (IntPtr jnienv, IntPtr native__this)
		{
			Com.Journeyapps.Barcodescanner.CameraPreview __this = global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.CameraPreview> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PauseAndWait ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']/method[@name='pauseAndWait' and count(parameter)=0]"
		[Register ("pauseAndWait", "()V", "GetPauseAndWaitHandler")]
		public virtual unsafe void PauseAndWait ()
		{
			// Same shape as Pause, bound to the separate Java pauseAndWait method with the "()V"
			// signature.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("pauseAndWait.()V", this, null);
		}

#pragma warning disable 0169
		static Delegate GetPreviewStartedHandler ()
		{
			if (cb_previewStarted == null)
				cb_previewStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PreviewStarted);
			return cb_previewStarted;
		}

		static void n_PreviewStarted (IntPtr jnienv, IntPtr native__this)
		{
			Com.Journeyapps.Barcodescanner.CameraPreview __this = global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.CameraPreview> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PreviewStarted ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']/method[@name='previewStarted' and count(parameter)=0]"
		[Register ("previewStarted", "()V", "GetPreviewStartedHandler")]
		protected virtual unsafe void PreviewStarted ()
		{
			// Protected method bound to Java previewStarted. Its name blocks an event of the same
			// name, which is why the matching event is PreviewStartedEvent.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("previewStarted.()V", this, null);
		}

#pragma warning disable 0169
		static Delegate GetResumeHandler ()
		{
			if (cb_resume == null)
				cb_resume = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Resume);
			return cb_resume;
		}

		static void n_Resume (IntPtr jnienv, IntPtr native__this)
		{
			Com.Journeyapps.Barcodescanner.CameraPreview __this = global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.CameraPreview> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Resume ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']/method[@name='resume' and count(parameter)=0]"
		[Register ("resume", "()V", "GetResumeHandler")]
		public virtual unsafe void Resume ()
		{
			// No-argument call to Java resume, dispatched like Pause.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("resume.()V", this, null);
		}

#pragma warning disable 0169
		static Delegate GetSetTorch_ZHandler ()
		{
			if (cb_setTorch_Z == null)
				cb_setTorch_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetTorch_Z);
			return cb_setTorch_Z;
		}

		static void n_SetTorch_Z (IntPtr jnienv, IntPtr native__this, bool on)
		{
			Com.Journeyapps.Barcodescanner.CameraPreview __this = global::Java.Lang.Object.GetObject<Com.Journeyapps.Barcodescanner.CameraPreview> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTorch (on);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.journeyapps.barcodescanner']/class[@name='CameraPreview']/method[@name='setTorch' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setTorch", "(Z)V", "GetSetTorch_ZHandler")]
		public virtual unsafe void SetTorch (bool on)
		{
			// The flag is passed as a JNI boolean matching the "(Z)V" signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (on);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setTorch.(Z)V", this, __args);
		}

		/// <summary>
		/// Holds the single IStateListenerImplementor shared by all five events. It is a weak
		/// reference, and when it is null or its target has been collected, the next subscription
		/// creates and registers a new implementor.
		/// </summary>
		WeakReference weak_implementor_AddStateListener;


		partial class IStateListenerImplementor
		{
			/// <summary>
			/// The CameraPreview that created the implementor, used as the sender, so event
			/// handlers receive the view rather than the implementor.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates the Java object of the implementor class through its no-argument
			/// constructor, and the wrapper takes over the returned local reference.
			/// FinishCreateInstance then completes construction on the stored handle.
			/// </summary>
			public IStateListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/journeyapps/barcodescanner/CameraPreview_StateListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// A public delegate field rather than an event, so the EventHelper lambdas in the
			/// event accessors can combine and remove delegates on it directly.
			/// </summary>
			public EventHandler CameraClosedHandler;

			/// <summary>
			/// Invoked from Java through the listener interface. It does nothing when no handler is
			/// subscribed, and it sends a new EventArgs on each call.
			/// </summary>
			public void CameraClosed ()
			{
				if (CameraClosedHandler != null)
					CameraClosedHandler (this.sender, new EventArgs ());
			}


			/// <summary>
			/// The error delegate gets the Java exception wrapped in a CameraErrorEventArgs.
			/// </summary>
			public EventHandler<CameraErrorEventArgs> CameraErrorHandler;

			public void CameraError (global::Java.Lang.Exception p0)
			{
				if (CameraErrorHandler != null)
					CameraErrorHandler (this.sender, new CameraErrorEventArgs (p0));
			}


			public EventHandler PreviewSizedHandler;

			public void PreviewSized ()
			{
				if (PreviewSizedHandler != null)
					PreviewSizedHandler (this.sender, new EventArgs ());
			}


			public EventHandler PreviewStartedHandler;

			public void PreviewStarted ()
			{
				if (PreviewStartedHandler != null)
					PreviewStartedHandler (this.sender, new EventArgs ());
			}


			public EventHandler PreviewStoppedHandler;

			public void PreviewStopped ()
			{
				if (PreviewStoppedHandler != null)
					PreviewStoppedHandler (this.sender, new EventArgs ());
			}


			/// <summary>
			/// True only when all five delegate fields are null; the remove accessors use it to
			/// tell whether the implementor still has any subscriber.
			/// </summary>
			internal static bool __IsEmpty (IStateListenerImplementor value)
			{
				return value.CameraClosedHandler == null && value.CameraErrorHandler == null && value.PreviewSizedHandler == null && value.PreviewStartedHandler == null && value.PreviewStoppedHandler == null;
			}
		}


		/// <summary>
		/// EventHelper reuses the live implementor from the weak reference, or creates one with
		/// __CreateIStateListenerImplementor and passes it to AddStateListener, then appends value
		/// to CameraClosedHandler. Subscribing to several of these events therefore registers only
		/// one listener with Java.
		/// </summary>
		public event EventHandler CameraClosed {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener, global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListenerImplementor>(
						ref weak_implementor_AddStateListener,
						__CreateIStateListenerImplementor,
						AddStateListener,
						(__h) => __h.CameraClosedHandler += value);
			}
			// Removal takes value out of the delegate. Once __IsEmpty reports all five fields
			// empty, EventHelper calls the unregister callback given here, which throws
			// NotSupportedException, so removing the last remaining handler across all five events
			// throws.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener, global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListenerImplementor>(
						ref weak_implementor_AddStateListener,
						global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListenerImplementor.__IsEmpty,
						__v => { throw new global::System.NotSupportedException ("Cannot unregister from Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener.AddStateListener"); },
						(__h) => __h.CameraClosedHandler -= value);
			}
		}


		/// <summary>
		/// Shares the same implementor; handlers receive CameraErrorEventArgs whose P0 holds the
		/// Java exception.
		/// </summary>
		public event EventHandler<global::Com.Journeyapps.Barcodescanner.CameraPreview.CameraErrorEventArgs> CameraError {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener, global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListenerImplementor>(
						ref weak_implementor_AddStateListener,
						__CreateIStateListenerImplementor,
						AddStateListener,
						(__h) => __h.CameraErrorHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener, global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListenerImplementor>(
						ref weak_implementor_AddStateListener,
						global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListenerImplementor.__IsEmpty,
						__v => { throw new global::System.NotSupportedException ("Cannot unregister from Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener.AddStateListener"); },
						(__h) => __h.CameraErrorHandler -= value);
			}
		}

		/// <summary>
		/// Same add and remove path as CameraClosed, applied to PreviewSizedHandler.
		/// </summary>
		public event EventHandler PreviewSized {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener, global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListenerImplementor>(
						ref weak_implementor_AddStateListener,
						__CreateIStateListenerImplementor,
						AddStateListener,
						(__h) => __h.PreviewSizedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener, global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListenerImplementor>(
						ref weak_implementor_AddStateListener,
						global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListenerImplementor.__IsEmpty,
						__v => { throw new global::System.NotSupportedException ("Cannot unregister from Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener.AddStateListener"); },
						(__h) => __h.PreviewSizedHandler -= value);
			}
		}


		/// <summary>
		/// Named PreviewStartedEvent because the class already has a protected PreviewStarted
		/// method, and C# does not allow an event and a method with the same name in one class.
		/// </summary>
		public event EventHandler PreviewStartedEvent {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener, global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListenerImplementor>(
						ref weak_implementor_AddStateListener,
						__CreateIStateListenerImplementor,
						AddStateListener,
						(__h) => __h.PreviewStartedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener, global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListenerImplementor>(
						ref weak_implementor_AddStateListener,
						global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListenerImplementor.__IsEmpty,
						__v => { throw new global::System.NotSupportedException ("Cannot unregister from Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener.AddStateListener"); },
						(__h) => __h.PreviewStartedHandler -= value);
			}
		}


		/// <summary>
		/// Same add and remove path as CameraClosed, applied to PreviewStoppedHandler.
		/// </summary>
		public event EventHandler PreviewStopped {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener, global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListenerImplementor>(
						ref weak_implementor_AddStateListener,
						__CreateIStateListenerImplementor,
						AddStateListener,
						(__h) => __h.PreviewStoppedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener, global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListenerImplementor>(
						ref weak_implementor_AddStateListener,
						global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListenerImplementor.__IsEmpty,
						__v => { throw new global::System.NotSupportedException ("Cannot unregister from Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener.AddStateListener"); },
						(__h) => __h.PreviewStoppedHandler -= value);
			}
		}

		/// <summary>
		/// Factory that EventHelper calls only when no live implementor exists; it binds the new
		/// implementor to this view as sender.
		/// </summary>
		IStateListenerImplementor __CreateIStateListenerImplementor ()
		{
			return new IStateListenerImplementor (this);
		}
	}
}
