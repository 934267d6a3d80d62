// Stand-in for the camera library's types that the binding takes and gives (androidx.camera.core,
// androidx.lifecycle, com.google.common.util.concurrent): objects that hold their own state, shared
// by the binding and the Java-side provider in stubs/CameraProvider.cs.
using System.Collections.Generic;

namespace AndroidX.Camera.Core {
	public interface ICameraInfo {
		int LensFacing { get; }
	}

	public interface ICamera {
		ICameraInfo CameraInfo { get; }
	}

	// One camera of the stand-in device.
	sealed class CameraInfo (int lensFacing) : Java.Lang.Object, ICameraInfo {
		public int LensFacing { get; } = lensFacing;
	}

	// A camera as bound to one lifecycle owner.
	sealed class Camera (ICameraInfo cameraInfo) : Java.Lang.Object, ICamera {
		public ICameraInfo CameraInfo { get; } = cameraInfo;
	}

	// Matches cameras by lens facing: 1 is the back, 0 the front.
	public sealed class CameraSelector : Java.Lang.Object {
		readonly int lensFacing;

		CameraSelector (int lensFacing)
		{
			this.lensFacing = lensFacing;
		}

		public static CameraSelector DefaultBackCamera { get; } = new (1);
		public static CameraSelector DefaultFrontCamera { get; } = new (0);

		internal bool Matches (ICameraInfo info) => info.LensFacing == lensFacing;
	}

	public abstract class UseCase : Java.Lang.Object {}

	public sealed class Preview : UseCase {
		public sealed class Builder {
			public Preview Build () => new ();
		}
	}

	public sealed class UseCaseGroup : Java.Lang.Object {
		public IList<UseCase> UseCases { get; } = new List<UseCase> ();

		public sealed class Builder {
			readonly UseCaseGroup group = new ();

			public Builder AddUseCase (UseCase useCase)
			{
				group.UseCases.Add (useCase);
				return this;
			}

			public UseCaseGroup Build () => group;
		}
	}

	public sealed class CameraXConfig : Java.Lang.Object {
		internal CameraSelector AvailableCamerasLimiter { get; private set; }

		public sealed class Builder {
			readonly CameraXConfig config = new ();

			public Builder SetAvailableCamerasLimiter (CameraSelector availableCameraSelector)
			{
				config.AvailableCamerasLimiter = availableCameraSelector;
				return this;
			}

			public CameraXConfig Build () => config;
		}
	}

	public sealed class ConcurrentCamera (IList<ICamera> cameras) : Java.Lang.Object {
		public IList<ICamera> Cameras { get; } = cameras;

		public sealed class SingleCameraConfig (CameraSelector cameraSelector, UseCaseGroup useCaseGroup, AndroidX.Lifecycle.ILifecycleOwner lifecycleOwner) : Java.Lang.Object {
			public CameraSelector CameraSelector { get; } = cameraSelector;
			public UseCaseGroup UseCaseGroup { get; } = useCaseGroup;
			public AndroidX.Lifecycle.ILifecycleOwner LifecycleOwner { get; } = lifecycleOwner;
		}
	}
}

namespace AndroidX.Lifecycle {
	public interface ILifecycleOwner {}
}

namespace Google.Common.Util.Concurrent {
	public interface IListenableFuture {
		Java.Lang.Object Get ();
	}

	// A future completed when it is made; Get gives its value as the runtime would hand it to C#.
	sealed class CompletedFuture (object value) : Java.Lang.Object, IListenableFuture {
		public Java.Lang.Object Get () => GetObject<Java.Lang.Object> (Android.Runtime.JNIEnv.NewRef (value), Android.Runtime.JniHandleOwnership.TransferLocalRef);
	}
}
