// The library's short caller: an activity that lists the cameras and binds a preview to the back one.
using System;
using AndroidX.Camera.Core;
using AndroidX.Camera.Lifecycle;
using AndroidX.Lifecycle;

// Calls OnCreate directly and once, so the code below runs in order from top to bottom.
new MainActivity ().OnCreate ();

sealed class MainActivity : Android.Content.Context, ILifecycleOwner {
	/// <summary>
	/// Only a LensFacing of 1 prints "back". Every other value, 0 included, prints "front".
	/// </summary>
	static string Facing (ICameraInfo info) => info.LensFacing == 1 ? "back" : "front";

	public void OnCreate ()
	{
		// GetInstance gives a future, and Get waits for its value. The cast is needed because Get
		// returns a plain Java object.
		var provider = (ProcessCameraProvider) ProcessCameraProvider.GetInstance (this).Get ();
		foreach (var info in provider.AvailableCameraInfos)
			Console.WriteLine ($"found the {Facing (info)} camera");
		foreach (var group in provider.AvailableConcurrentCameraInfos)
			Console.WriteLine ($"these run at once: {string.Join (", ", System.Linq.Enumerable.Select (group, Facing))}");
		// This check comes first because binding to a selector that no available camera matches
		// throws.
		if (provider.HasCamera (CameraSelector.DefaultBackCamera)) {
			var preview = new Preview.Builder ().Build ();
			var camera = provider.BindToLifecycle (this, CameraSelector.DefaultBackCamera, preview);
			Console.WriteLine ($"bound a preview to the {Facing (camera.CameraInfo)} camera; bound: {provider.IsBound (preview)}");
		}
		provider.UnbindAll ();
		// Get waits until the shutdown completes before OnCreate returns.
		provider.ShutdownAsync ().Get ();
	}
}
