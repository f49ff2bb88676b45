// Stand-in for the Android platform that the binding and its callers use: Mono.Android's bindings of
// Context, AttributeSet, View, ViewGroup and Rect over the Java classes of JavaLibrary.cs; the
// handler that delivers state callbacks; and the device's cameras, which this machine does not have.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Stubs;

namespace Android.Content {

	/// <summary>The app a view runs in; it carries nothing here.</summary>
	[Register ("android/content/Context", DoNotGenerateAcw=true)]
	public class Context : Java.Lang.Object {
	}
}

namespace Android.Util {

	public interface IAttributeSet : IJavaObject {
	}

	/// <summary>The attributes a layout gives a view, as name and value strings like those of its XML.</summary>
	[Register ("android/util/XmlPullAttributes", DoNotGenerateAcw=true)]
	public class AttributeSet : Java.Lang.Object, IAttributeSet {
		public AttributeSet (IDictionary<string, string> values)
		{
			((JavaAttributes) Jvm.Deref (Handle)).Values = new Dictionary<string, string> (values);
		}
	}
}

namespace Android.Graphics {

	[Register ("android/graphics/Rect", DoNotGenerateAcw=true)]
	public class Rect : Java.Lang.Object {
		public Rect (int left, int top, int right, int bottom)
		{
			var r = Sides;
			(r.Left, r.Top, r.Right, r.Bottom) = (left, top, right, bottom);
		}

		protected Rect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		JavaRect Sides => (JavaRect) Jvm.Deref (Handle);

		public int Left => Sides.Left;
		public int Top => Sides.Top;
		public int Right => Sides.Right;
		public int Bottom => Sides.Bottom;

		public override string ToString () => $"Rect({Left}, {Top} - {Right}, {Bottom})";
	}
}

namespace Android.Views {

	[Register ("android/view/View", DoNotGenerateAcw=true)]
	public class View : Java.Lang.Object {
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>The layout pass of the view's parent: places the view, which then lays out its content in onLayout.</summary>
		public void Layout (int l, int t, int r, int b)
		{
			Jvm.Invoke (Handle, "layout.(IIII)V", l, t, r, b);
		}
	}

	[Register ("android/view/ViewGroup", DoNotGenerateAcw=true)]
	public abstract class ViewGroup : View {
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		protected abstract void OnLayout (bool changed, int l, int t, int r, int b);
	}
}

namespace Android.OS {

	/// <summary>
	/// The handler of the main thread's looper. This host has one thread and no message loop, so a
	/// posted callback runs at once.
	/// </summary>
	public sealed class Handler {
		public void Post (Action callback) => callback ();
	}
}

namespace Android.Hardware {

	/// <summary>
	/// The device's cameras. A test may set how many there are and the size of their preview
	/// frames; opening, releasing and the torch are kept for real.
	/// </summary>
	public sealed class Camera {
		public static int NumberOfCameras = 1;
		public static int PreviewWidth = 640;
		public static int PreviewHeight = 480;

		static readonly HashSet<int> open = new HashSet<int> ();
		readonly int id;

		Camera (int id)
		{
			this.id = id;
		}

		/// <summary>Whether the device's torch is lit.</summary>
		public static bool TorchOn { get; private set; }

		/// <summary>Opens camera id; with no such camera, or one that is already open, throws a Java exception.</summary>
		public static Camera Open (int id)
		{
			if (id >= NumberOfCameras)
				throw Jvm.Throw ("java/lang/RuntimeException", "No camera " + id + " on this device");
			if (!open.Add (id))
				throw Jvm.Throw ("java/lang/RuntimeException", "Camera " + id + " is in use");
			return new Camera (id);
		}

		public void SetTorch (bool on) => TorchOn = on;

		public void Release ()
		{
			TorchOn = false;
			open.Remove (id);
		}
	}
}
