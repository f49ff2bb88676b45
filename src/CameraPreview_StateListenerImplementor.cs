namespace Com.Journeyapps.Barcodescanner
{
	public partial class CameraPreview
	{
		[global::Android.Runtime.Register ("mono/com/journeyapps/barcodescanner/CameraPreview_StateListenerImplementor")]
		internal sealed partial class IStateListenerImplementor : global::Java.Lang.Object, global::Com.Journeyapps.Barcodescanner.CameraPreview.IStateListener
		{
		}
	}
}
