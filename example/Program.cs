// A scanning screen as an app would write it: a preview in a 1000×800 layout, resumed, framed,
// lit and paused, printing what the view reports.
using System;
using Android.Content;
using Android.Hardware;
using Com.Journeyapps.Barcodescanner;

var preview = new CameraPreview (new Context ());
preview.PreviewSized += (s, e) => Console.WriteLine ("preview sized");
preview.PreviewStartedEvent += (s, e) => Console.WriteLine ("preview started");
preview.PreviewStopped += (s, e) => Console.WriteLine ("preview stopped");
preview.CameraClosed += (s, e) => Console.WriteLine ("camera closed");
preview.CameraError += (s, e) => Console.WriteLine ("camera error: " + e.P0.Message);

preview.Layout (0, 0, 1000, 800);
preview.Resume ();
Console.WriteLine ($"framing rect: {preview.FramingRect}");
Console.WriteLine ($"preview framing rect: {preview.PreviewFramingRect}");

preview.SetTorch (true);
Console.WriteLine ($"torch on: {Camera.TorchOn}");
preview.SetTorch (false);
Console.WriteLine ($"torch on: {Camera.TorchOn}");

preview.Pause ();
Console.WriteLine ($"camera closed: {preview.IsCameraClosed}, preview active: {preview.IsPreviewActive}");
