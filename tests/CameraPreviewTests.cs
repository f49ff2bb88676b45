/*
 * Tests the CameraPreview binding against the in-process Java VM: construction with attributes,
 * the camera lifecycle through Resume, Layout and Pause, events and state listeners, framing
 * rectangles, settings, Java exceptions seen from managed code, and a managed subclass whose
 * overrides Java calls. Tests that open the camera and may leave it open pass the preview through
 * Track, so Dispose can pause it. Dispose also resets the static camera count, since camera state
 * is shared by the whole process and tests run one at a time.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Hardware;
using Android.Runtime;
using Android.Util;
using Com.Journeyapps.Barcodescanner;
using Com.Journeyapps.Barcodescanner.Camera;
using Xunit;

// The device's cameras are one for the whole process.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// xUnit makes a new instance for each test and calls Dispose after it, so the context and the
/// tracked list belong to one test only.
/// </summary>
public class CameraPreviewTests : IDisposable {
	readonly Context context = new Context ();
	readonly List<CameraPreview> previews = new List<CameraPreview> ();

	/// <summary>
	/// Lets Dispose pause the preview even when an assertion fails before the test's own Pause.
	/// </summary>
	CameraPreview Track (CameraPreview preview)
	{
		previews.Add (preview);
		return preview;
	}

	public void Dispose ()
	{
		previews.ForEach (p => p.Pause ());
		// The no-camera test sets this static to 0; without the reset, later tests would find no
		// camera.
		Camera.NumberOfCameras = 1;
	}

	/// <summary>
	/// Compares all four edges as one tuple, so a failure shows the whole rectangle.
	/// </summary>
	static void AssertRect ((int, int, int, int) expected, Rect actual) => Assert.Equal (expected, (actual.Left, actual.Top, actual.Right, actual.Bottom));

	static AttributeSet Attributes (string name, string value) => new AttributeSet (new Dictionary<string, string> { [name] = value });

	[Fact]
	public void Constructors_MakeAPreview_AndApplyTheAttributes ()
	{
		var plain = new CameraPreview (context);
		// Defaults without attributes: a surface view and a margin of 0.1.
		Assert.Equal ((false, 0.1), (plain.UseTextureView, plain.MarginFraction));

		var attrs = new AttributeSet (new Dictionary<string, string> { ["useTextureView"] = "true", ["marginFraction"] = "0.25" });
		foreach (var preview in new [] { new CameraPreview (context, attrs), new CameraPreview (context, attrs, 0) })
			Assert.Equal ((true, 0.25), (preview.UseTextureView, preview.MarginFraction));
	}

	[Fact]
	public void Resume_OpensTheCamera_LayoutStartsThePreview_PauseClosesIt ()
	{
		var preview = Track (new CameraPreview (context));
		Assert.True (preview.IsCameraClosed);
		preview.Resume ();
		// Resume opens the camera, but the preview stays inactive until Layout gives the view a
		// size.
		Assert.Equal ((false, false), (preview.IsCameraClosed, preview.IsPreviewActive));
		preview.Layout (0, 0, 1000, 800);
		Assert.True (preview.IsPreviewActive);
		preview.Pause ();
		Assert.Equal ((true, false), (preview.IsCameraClosed, preview.IsPreviewActive));

		preview.Resume ();
		// No second Layout is needed: the view keeps the size from the first one.
		Assert.True (preview.IsPreviewActive);
		preview.PauseAndWait ();
		Assert.Equal ((true, false), (preview.IsCameraClosed, preview.IsPreviewActive));
	}

	[Fact]
	public void Resume_OnADeviceWithNoCamera_RaisesCameraErrorWithTheJavaException ()
	{
		Camera.NumberOfCameras = 0;
		var preview = new CameraPreview (context);
		var errors = new List<Java.Lang.Exception> ();
		// P0 carries the Java exception that the Java side passed to the listener.
		preview.CameraError += (sender, e) => errors.Add (e.P0);

		preview.Resume ();

		var error = Assert.Single (errors);
		// The managed wrapper is only Java.Lang.Exception, so the Java class is checked through
		// JNI.
		Assert.Equal ("java.lang.RuntimeException", JNIEnv.GetClassNameFromInstance (error.Handle));
		Assert.True (preview.IsCameraClosed);
	}

	/// <summary>
	/// Implements the Java listener interface directly, so AddStateListener hands it to Java beside
	/// the event implementor.
	/// </summary>
	class Listener : Java.Lang.Object, CameraPreview.IStateListener {
		public readonly List<string> Seen = new List<string> ();
		public void CameraClosed () => Seen.Add ("closed");
		public void CameraError (Java.Lang.Exception p0) => Seen.Add ("error");
		public void PreviewSized () => Seen.Add ("sized");
		public void PreviewStarted () => Seen.Add ("started");
		public void PreviewStopped () => Seen.Add ("stopped");
	}

	[Fact]
	public void StateChanges_RaiseTheEvents_AndCallAnAppsOwnListener ()
	{
		var preview = Track (new CameraPreview (context));
		var seen = new List<string> ();
		preview.PreviewSized += (sender, e) => seen.Add ("sized");
		preview.PreviewStartedEvent += (sender, e) => seen.Add ("started");
		preview.PreviewStopped += (sender, e) => seen.Add ("stopped");
		preview.CameraClosed += (sender, e) => seen.Add (sender == preview ? "closed" : "closed by another sender");
		var listener = new Listener ();
		preview.AddStateListener (listener);

		preview.Resume ();
		preview.Layout (0, 0, 1000, 800);
		preview.Pause ();

		// Layout gives "sized" before "started"; Pause gives "stopped" before "closed".
		var expected = new [] { "sized", "started", "stopped", "closed" };
		Assert.Equal (expected, seen);
		Assert.Equal (expected, listener.Seen);
	}

	[Fact]
	public void RemovingAHandler_LeavesTheOthers_AndTheLastIsRefusedAsJavaCannotUnregister ()
	{
		var preview = Track (new CameraPreview (context));
		int first = 0, second = 0;
		EventHandler one = (sender, e) => first++, two = (sender, e) => second++;
		preview.CameraClosed += one;
		preview.CameraClosed += two;

		preview.CameraClosed -= one;
		preview.Resume ();
		preview.Pause ();
		Assert.Equal ((0, 1), (first, second));

		// The handler is removed from the implementor before the unregister step throws. So the
		// second round below calls neither handler.
		Assert.Throws<NotSupportedException> (() => preview.CameraClosed -= two);
		preview.Resume ();
		preview.Pause ();
		Assert.Equal ((0, 1), (first, second));
	}

	[Fact]
	public void Layout_FramesTheFittedPreview_AndPauseClearsTheFrame ()
	{
		var preview = Track (new CameraPreview (context));
		preview.Resume ();
		Assert.Null (preview.FramingRect);
		Assert.Null (preview.PreviewFramingRect);

		// A 640×480 preview fits a 1000×800 view as 1000×750, 25 from the top; the frame keeps
		// 10% of 750 off every side, and maps back onto the preview frame.
		preview.Layout (0, 0, 1000, 800);
		// 10% of 750 is 75. The frame spans 0+75 to 1000-75 across, and 25+75 to 775-75 down.
		AssertRect ((75, 100, 925, 700), preview.FramingRect);
		// Scale is 640/1000 = 0.64, after removing the 25 offset. So x: 75→48 and 925→592, and y:
		// 75→48 and 675→432.
		AssertRect ((48, 48, 592, 432), preview.PreviewFramingRect);

		preview.Pause ();
		Assert.Null (preview.FramingRect);
		Assert.Null (preview.PreviewFramingRect);
	}

	[Fact]
	public void Settings_AreKeptAsSet ()
	{
		var preview = new CameraPreview (context);
		Assert.NotNull (preview.CameraSettings);
		var settings = new CameraSettings ();
		preview.CameraSettings = settings;
		Assert.Same (settings, preview.CameraSettings);
		// Null is kept as set, not replaced by a default.
		preview.CameraSettings = null;
		Assert.Null (preview.CameraSettings);

		preview.UseTextureView = true;
		preview.MarginFraction = 0.2;
		Assert.Equal ((true, 0.2), (preview.UseTextureView, preview.MarginFraction));

		var strategy = preview.PreviewScalingStrategy;
		Assert.NotNull (strategy);
		var other = new CameraPreview (context);
		other.PreviewScalingStrategy = strategy;
		// The same strategy object can be shared by two previews.
		Assert.Same (strategy, other.PreviewScalingStrategy);
	}

	[Theory]
	[InlineData (0.5)]
	[InlineData (-0.1)]
	public void MarginFraction_ThatLeavesNoFrame_IsRefusedByJava (double fraction)
	{
		var preview = new CameraPreview (context);
		// Both values leave no frame: half a margin on each side, or a negative one. The Java
		// setter throws and the old 0.1 is kept.
		var e = Assert.Throws<Java.Lang.Exception> (() => preview.MarginFraction = fraction);
		Assert.Equal ("java.lang.IllegalArgumentException", JNIEnv.GetClassNameFromInstance (e.Handle));
		Assert.Equal (0.1, preview.MarginFraction);
	}

	[Fact]
	public void SetTorch_SwitchesTheOpenCamerasTorch_AndDoesNothingWithNoCamera ()
	{
		var preview = Track (new CameraPreview (context));
		preview.Resume ();
		preview.SetTorch (true);
		Assert.True (Camera.TorchOn);
		preview.SetTorch (false);
		Assert.False (Camera.TorchOn);

		preview.Pause ();
		preview.SetTorch (true);
		// With the camera closed, SetTorch has no camera to switch and leaves the torch off.
		Assert.False (Camera.TorchOn);
	}

	class ShortFramePreview : CameraPreview {
		/// <summary>
		/// Field initializers run before the base constructor, so Calls exists when Java calls
		/// InitializeAttributes during construction.
		/// </summary>
		public readonly List<string> Calls = new List<string> ();

		public ShortFramePreview (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		protected override void InitializeAttributes (IAttributeSet attrs)
		{
			Calls.Add ("initializeAttributes");
			// The base call runs the bound class's own Java code instead of coming back into this
			// override.
			base.InitializeAttributes (attrs);
		}

		protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
			Calls.Add ("onLayout");
			base.OnLayout (changed, l, t, r, b);
		}

		protected override Rect CalculateFramingRect (Rect container, Rect surface)
		{
			Calls.Add ("calculateFramingRect");
			var frame = base.CalculateFramingRect (container, surface);
			// Keeps the computed top but makes the frame 100 tall.
			return new Rect (frame.Left, frame.Top, frame.Right, frame.Top + 100);
		}

		protected override void PreviewStarted ()
		{
			// IsActive is already true when Java calls this.
			Calls.Add ("previewStarted, active: " + IsActive);
			base.PreviewStarted ();
		}
	}

	[Fact]
	public void ASubclassesOverrides_AreReachedFromJava_AndTheirBaseCallsEndInJava ()
	{
		var preview = (ShortFramePreview) Track (new ShortFramePreview (context, Attributes ("marginFraction", "0.2")));
		int started = 0;
		preview.PreviewStartedEvent += (sender, e) => started++;

		preview.Resume ();
		preview.Layout (0, 0, 1000, 800);

		Assert.Equal (new [] { "initializeAttributes", "onLayout", "calculateFramingRect", "previewStarted, active: True" }, preview.Calls);
		Assert.Equal (0.2, preview.MarginFraction);
		// A margin of 0.2 of 750 is 150. The frame spans 150 to 850 across, and its top is 25+150
		// = 175. The override sets the bottom to 175+100 = 275.
		AssertRect ((150, 175, 850, 275), preview.FramingRect);
		// The event still fires once, through the base call.
		Assert.Equal (1, started);
	}
}
