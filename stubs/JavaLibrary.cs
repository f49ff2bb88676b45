// Stand-in for the Java code behind the bindings: java.lang, the android.* classes that the binding
// passes around, and the bound library's CameraPreview with its camera classes, written from what
// the binding calls. They work on real state; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Hardware;
using Android.OS;

namespace Stubs {

	public sealed class JavaRect : JavaObject {
		public int Left, Top, Right, Bottom;

		public JavaRect ()
		{
		}

		public JavaRect (int left, int top, int right, int bottom)
		{
			Class = Jvm.FindClass ("android/graphics/Rect");
			(Left, Top, Right, Bottom) = (left, top, right, bottom);
		}

		public int Width => Right - Left;
		public int Height => Bottom - Top;
	}

	public sealed class JavaAttributes : JavaObject {
		public Dictionary<string, string> Values;

		public string this [string name] => Values.TryGetValue (name, out var value) ? value : null;
	}

	class JavaView : JavaObject {
		int left, top, right, bottom;

		/// <summary>layout (l, t, r, b): places the view, then onLayout lays out what it holds.</summary>
		internal object Layout (int l, int t, int r, int b)
		{
			var changed = (l, t, r, b) != (left, top, right, bottom);
			(left, top, right, bottom) = (l, t, r, b);
			return Jvm.Call (this, "onLayout.(ZIIII)V", changed, l, t, r, b);
		}
	}

	abstract class JavaScalingStrategy : JavaObject {
		/// <summary>The part of the view that shows a preview frame of the given size.</summary>
		public abstract JavaRect Scale (int previewWidth, int previewHeight, JavaRect view);
	}

	/// <summary>The default strategy: the preview fits inside the view, keeps its aspect ratio and is centred.</summary>
	sealed class JavaFitCenterStrategy : JavaScalingStrategy {
		public override JavaRect Scale (int previewWidth, int previewHeight, JavaRect view)
		{
			int w = view.Width, h = view.Height;
			if (previewWidth * h > w * previewHeight)
				h = previewHeight * w / previewWidth;
			else
				w = previewWidth * h / previewHeight;
			int l = view.Left + (view.Width - w) / 2, t = view.Top + (view.Height - h) / 2;
			return new JavaRect (l, t, l + w, t + h);
		}
	}

	/// <summary>
	/// com.journeyapps.barcodescanner.CameraPreview: opens the camera on resume, starts the preview
	/// once it is laid out, keeps the framing rectangle, and tells its listeners of each change.
	/// </summary>
	sealed class JavaCameraPreview : JavaView {
		readonly Handler stateHandler = new Handler ();
		readonly List<JavaObject> listeners = new List<JavaObject> ();
		JavaObject cameraSettings = Jvm.New ("com/journeyapps/barcodescanner/camera/CameraSettings");
		JavaObject previewScalingStrategy;
		double marginFraction = 0.1;
		bool useTextureView, previewActive;
		Camera camera;
		JavaRect containerRect, surfaceRect, framingRect, previewFramingRect;

		internal static void Define (JavaClass viewGroup)
		{
			var c = Jvm.Define ("com/journeyapps/barcodescanner/CameraPreview", viewGroup, () => new JavaCameraPreview ());
			c.On<JavaCameraPreview> ("<init>.(Landroid/content/Context;)V", (p, a) => null);
			c.On<JavaCameraPreview> ("<init>.(Landroid/content/Context;Landroid/util/AttributeSet;)V", (p, a) => Jvm.Call (p, "initializeAttributes.(Landroid/util/AttributeSet;)V", a [1]));
			c.On<JavaCameraPreview> ("<init>.(Landroid/content/Context;Landroid/util/AttributeSet;I)V", (p, a) => Jvm.Call (p, "initializeAttributes.(Landroid/util/AttributeSet;)V", a [1]));
			c.On<JavaCameraPreview> ("initializeAttributes.(Landroid/util/AttributeSet;)V", (p, a) => p.InitializeAttributes ((JavaAttributes) a [0]));
			c.On<JavaCameraPreview> ("getCameraSettings.()Lcom/journeyapps/barcodescanner/camera/CameraSettings;", (p, a) => p.cameraSettings);
			c.On<JavaCameraPreview> ("setCameraSettings.(Lcom/journeyapps/barcodescanner/camera/CameraSettings;)V", (p, a) => p.cameraSettings = (JavaObject) a [0]);
			c.On<JavaCameraPreview> ("getMarginFraction.()D", (p, a) => p.marginFraction);
			c.On<JavaCameraPreview> ("setMarginFraction.(D)V", (p, a) => p.SetMarginFraction ((double) a [0]));
			c.On<JavaCameraPreview> ("isUseTextureView.()Z", (p, a) => p.useTextureView);
			c.On<JavaCameraPreview> ("setUseTextureView.(Z)V", (p, a) => p.useTextureView = (bool) a [0]);
			c.On<JavaCameraPreview> ("getPreviewScalingStrategy.()Lcom/journeyapps/barcodescanner/camera/PreviewScalingStrategy;",
				(p, a) => p.previewScalingStrategy ?? Jvm.New ("com/journeyapps/barcodescanner/camera/FitCenterStrategy"));
			c.On<JavaCameraPreview> ("setPreviewScalingStrategy.(Lcom/journeyapps/barcodescanner/camera/PreviewScalingStrategy;)V", (p, a) => p.previewScalingStrategy = (JavaObject) a [0]);
			c.On<JavaCameraPreview> ("addStateListener.(Lcom/journeyapps/barcodescanner/CameraPreview$StateListener;)V", (p, a) => {
				p.listeners.Add ((JavaObject) a [0]);
				return null;
			});
			c.On<JavaCameraPreview> ("isActive.()Z", (p, a) => p.camera != null);
			c.On<JavaCameraPreview> ("isCameraClosed.()Z", (p, a) => p.camera == null);
			c.On<JavaCameraPreview> ("isPreviewActive.()Z", (p, a) => p.previewActive);
			c.On<JavaCameraPreview> ("getFramingRect.()Landroid/graphics/Rect;", (p, a) => p.framingRect);
			c.On<JavaCameraPreview> ("getPreviewFramingRect.()Landroid/graphics/Rect;", (p, a) => p.previewFramingRect);
			c.On<JavaCameraPreview> ("calculateFramingRect.(Landroid/graphics/Rect;Landroid/graphics/Rect;)Landroid/graphics/Rect;",
				(p, a) => p.CalculateFramingRect ((JavaRect) a [0], (JavaRect) a [1]));
			c.On<JavaCameraPreview> ("onLayout.(ZIIII)V", (p, a) => {
				p.containerRect = new JavaRect (0, 0, (int) a [3] - (int) a [1], (int) a [4] - (int) a [2]);
				p.StartPreviewIfReady ();
				return null;
			});
			// Opens camera 0 and starts the preview within this call, and the handler runs
			// listeners at once. The real CameraPreview opens the camera on a background camera
			// thread, and Android's Handler.post queues listener callbacks to run later on the
			// main thread.
			c.On<JavaCameraPreview> ("resume.()V", (p, a) => p.Resume ());
			c.On<JavaCameraPreview> ("pause.()V", (p, a) => p.Pause ());
			// The real pauseAndWait blocks after pause until the camera thread has closed the
			// camera. Pause here closes it before returning, so this only calls pause.
			c.On<JavaCameraPreview> ("pauseAndWait.()V", (p, a) => Jvm.Call (p, "pause.()V"));
			c.On<JavaCameraPreview> ("previewStarted.()V", (p, a) => p.Notify ("previewStarted.()V"));
			c.On<JavaCameraPreview> ("setTorch.(Z)V", (p, a) => {
				p.camera?.SetTorch ((bool) a [0]);
				return null;
			});
		}

		object InitializeAttributes (JavaAttributes attrs)
		{
			if (attrs? ["useTextureView"] is string useTexture)
				useTextureView = bool.Parse (useTexture);
			if (attrs? ["marginFraction"] is string margin)
				marginFraction = double.Parse (margin, CultureInfo.InvariantCulture);
			return null;
		}

		object SetMarginFraction (double fraction)
		{
			if (fraction < 0 || fraction >= 0.5)
				throw Jvm.Throw ("java/lang/IllegalArgumentException", "A margin fraction of " + fraction + " leaves no frame: it must be from 0 to below 0.5");
			return marginFraction = fraction;
		}

		object Resume ()
		{
			try {
				camera = Camera.Open (0);
			} catch (JavaException e) {
				return Notify ("cameraError.(Ljava/lang/Exception;)V", e.Throwable);
			}
			Notify ("previewSized.()V");
			StartPreviewIfReady ();
			return null;
		}

		/// <summary>With the camera open and the view laid out: places the surface and the frame, and starts the preview.</summary>
		void StartPreviewIfReady ()
		{
			if (camera == null || containerRect == null)
				return;
			var strategy = (JavaScalingStrategy) Jvm.Call (this, "getPreviewScalingStrategy.()Lcom/journeyapps/barcodescanner/camera/PreviewScalingStrategy;");
			surfaceRect = strategy.Scale (Camera.PreviewWidth, Camera.PreviewHeight, containerRect);
			framingRect = (JavaRect) Jvm.Call (this, "calculateFramingRect.(Landroid/graphics/Rect;Landroid/graphics/Rect;)Landroid/graphics/Rect;", containerRect, surfaceRect);
			// The frame in the coordinates of the preview frame that the surface shows.
			previewFramingRect = new JavaRect (
				(framingRect.Left - surfaceRect.Left) * Camera.PreviewWidth / surfaceRect.Width,
				(framingRect.Top - surfaceRect.Top) * Camera.PreviewHeight / surfaceRect.Height,
				(framingRect.Right - surfaceRect.Left) * Camera.PreviewWidth / surfaceRect.Width,
				(framingRect.Bottom - surfaceRect.Top) * Camera.PreviewHeight / surfaceRect.Height);
			if (previewActive)
				return;
			previewActive = true;
			Jvm.Call (this, "previewStarted.()V");
		}

		/// <summary>The part of container and surface that both hold, less marginFraction of its smaller side on every side.</summary>
		JavaRect CalculateFramingRect (JavaRect container, JavaRect surface)
		{
			var r = new JavaRect (Math.Max (container.Left, surface.Left), Math.Max (container.Top, surface.Top),
				Math.Min (container.Right, surface.Right), Math.Min (container.Bottom, surface.Bottom));
			var margin = (int) (Math.Min (r.Width, r.Height) * marginFraction);
			return new JavaRect (r.Left + margin, r.Top + margin, r.Right - margin, r.Bottom - margin);
		}

		object Pause ()
		{
			if (camera == null)
				return null;
			surfaceRect = framingRect = previewFramingRect = null;
			if (previewActive) {
				previewActive = false;
				Notify ("previewStopped.()V");
			}
			camera.Release ();
			camera = null;
			return Notify ("cameraClosed.()V");
		}

		/// <summary>Tells every listener, in the order they were added, through the state handler.</summary>
		object Notify (string method, params object [] args)
		{
			stateHandler.Post (() => {
				foreach (var listener in listeners.ToArray ())
					Jvm.Call (listener, method, args);
			});
			return null;
		}
	}

	static class JavaLibrary {
		internal static void Define ()
		{
			var obj = Jvm.Define ("java/lang/Object", null, () => new JavaObject ());
			obj.On<JavaObject> ("<init>.()V", (o, a) => null);
			var exception = Jvm.Define ("java/lang/Exception", obj, () => new JavaThrowable ());
			Jvm.Define ("java/lang/IllegalArgumentException", Jvm.Define ("java/lang/RuntimeException", exception));
			Jvm.Define ("android/content/Context", obj);
			Jvm.Define ("android/util/XmlPullAttributes", obj, () => new JavaAttributes (), Jvm.Define ("android/util/AttributeSet", null));
			Jvm.Define ("android/graphics/Rect", obj, () => new JavaRect ());
			var view = Jvm.Define ("android/view/View", obj, () => new JavaView ());
			view.On<JavaView> ("layout.(IIII)V", (v, a) => v.Layout ((int) a [0], (int) a [1], (int) a [2], (int) a [3]));
			var viewGroup = Jvm.Define ("android/view/ViewGroup", view);
			Jvm.Define ("com/journeyapps/barcodescanner/CameraPreview$StateListener", null);
			Jvm.Define ("com/journeyapps/barcodescanner/camera/CameraSettings", obj);
			var strategy = Jvm.Define ("com/journeyapps/barcodescanner/camera/PreviewScalingStrategy", obj);
			Jvm.Define ("com/journeyapps/barcodescanner/camera/FitCenterStrategy", strategy, () => new JavaFitCenterStrategy ());
			JavaCameraPreview.Define (viewGroup);
		}
	}
}
