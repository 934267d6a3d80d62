// Stand-in for the Java class androidx.camera.lifecycle.ProcessCameraProvider, the Java side that the
// binding calls, over a stand-in device: a back and a front camera that can also run at once.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using AndroidX.Camera.Core;
using AndroidX.Lifecycle;
using Google.Common.Util.Concurrent;
using Java.Lang;

namespace androidx.camera.lifecycle {
	public sealed class ProcessCameraProvider {
		static readonly ICameraInfo back = new CameraInfo (1), front = new CameraInfo (0);
		static readonly ICameraInfo[][] concurrentGroups = [[back, front]];
		static ProcessCameraProvider instance;
		static CameraXConfig configured;

		readonly List<ICameraInfo> available;
		readonly Dictionary<(ILifecycleOwner, ICameraInfo), ICamera> cameras = new ();
		readonly Dictionary<UseCase, ICamera> bound = new ();
		bool concurrentCameraModeOn;

		ProcessCameraProvider (CameraXConfig config)
		{
			// The device is fixed to one back and one front camera. With CameraX, the cameras
			// depend on the real device.
			available = new[] { back, front }.Where (c => config?.AvailableCamerasLimiter?.Matches (c) ?? true).ToList ();
		}

		public static IListenableFuture getInstance (Context context)
		{
			// This future is already complete. CameraX completes it only after its initialization
			// finishes.
			return new CompletedFuture (instance ??= new ProcessCameraProvider (configured));
		}

		public static void configureInstance (CameraXConfig config)
		{
			if (configured != null || instance != null)
				throw new IllegalStateException ("CameraX has already been configured");
			configured = config;
		}

		public List<ICameraInfo> getAvailableCameraInfos () => new (available);

		public List<List<ICameraInfo>> getAvailableConcurrentCameraInfos ()
		{
			return concurrentGroups.Where (g => g.All (available.Contains)).Select (g => g.ToList ()).ToList ();
		}

		public bool isConcurrentCameraModeOn () => concurrentCameraModeOn;

		ICameraInfo Pick (CameraSelector selector) => available.FirstOrDefault (selector.Matches);

		public ICameraInfo getCameraInfo (CameraSelector cameraSelector)
		{
			return Pick (cameraSelector) ?? throw new IllegalArgumentException ("No available camera can be found");
		}

		public bool hasCamera (CameraSelector cameraSelector) => Pick (cameraSelector) != null;

		ICamera Bind (ILifecycleOwner owner, ICameraInfo info, IEnumerable<UseCase> useCases)
		{
			if (!cameras.TryGetValue ((owner, info), out var camera))
				cameras [(owner, info)] = camera = new Camera (info);
			if (useCases.Any (u => bound.TryGetValue (u, out var other) && other != camera))
				throw new IllegalStateException ("Use case is already bound to a different lifecycle owner or camera");
			foreach (var useCase in useCases)
				bound [useCase] = camera;
			return camera;
		}

		/// <summary>
		/// Neither this stub nor the overloads below check for the main thread or the owner's
		/// lifecycle state, as CameraX does.
		/// </summary>
		public ICamera bindToLifecycle (ILifecycleOwner lifecycleOwner, CameraSelector cameraSelector, params UseCase[] useCases)
		{
			return Bind (lifecycleOwner, getCameraInfo (cameraSelector), useCases);
		}

		public ICamera bindToLifecycle (ILifecycleOwner lifecycleOwner, CameraSelector cameraSelector, UseCaseGroup useCaseGroup)
		{
			return Bind (lifecycleOwner, getCameraInfo (cameraSelector), useCaseGroup.UseCases);
		}

		public ConcurrentCamera bindToLifecycle (IList<ConcurrentCamera.SingleCameraConfig> configs)
		{
			if (configs.Count == 1)
				return new ConcurrentCamera ([bindToLifecycle (configs [0].LifecycleOwner, configs [0].CameraSelector, configs [0].UseCaseGroup)]);
			var infos = configs.Select (c => Pick (c.CameraSelector)).ToList ();
			if (!getAvailableConcurrentCameraInfos ().Any (g => g.Count == infos.Count && g.All (infos.Contains)))
				throw new IllegalArgumentException ("The cameras are not a group that can run at once");
			var bindings = configs.Select ((c, i) => Bind (c.LifecycleOwner, infos [i], c.UseCaseGroup.UseCases)).ToList ();
			concurrentCameraModeOn = true;
			return new ConcurrentCamera (bindings);
		}

		public bool isBound (UseCase useCase) => bound.ContainsKey (useCase);

		public void unbind (params UseCase[] useCases)
		{
			foreach (var useCase in useCases)
				bound.Remove (useCase);
		}

		public void unbindAll ()
		{
			bound.Clear ();
			concurrentCameraModeOn = false;
		}

		public IListenableFuture shutdownAsync ()
		{
			unbindAll ();
			instance = null;
			configured = null;
			return new CompletedFuture (null);
		}
	}
}
