/*
 * Carries the Java exception from a camera error callback to CameraError event handlers, readable
 * through P0.
 */
using System;

namespace Com.Journeyapps.Barcodescanner
{
	public partial class CameraPreview
	{
		public partial class CameraErrorEventArgs : global::System.EventArgs
		{
			public CameraErrorEventArgs (global::Java.Lang.Exception p0)
			{
				this.p0 = p0;
			}

			global::Java.Lang.Exception p0;
			public global::Java.Lang.Exception P0 {
				get { return p0; }
			}
		}
	}
}
