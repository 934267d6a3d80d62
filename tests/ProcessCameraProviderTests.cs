using System;
using System.Linq;
using AndroidX.Camera.Core;
using AndroidX.Camera.Lifecycle;
using AndroidX.Lifecycle;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// An Owner is both the Context handed to GetInstance and a lifecycle owner. A new Owner gives a
/// separate camera for the same selector.
/// </summary>
sealed class Owner : Android.Content.Context, ILifecycleOwner {}

// The provider is one per process: each test shuts it down when it ends.
public sealed class ProcessCameraProviderTests : IDisposable {
	static readonly CameraSelector back = CameraSelector.DefaultBackCamera, front = CameraSelector.DefaultFrontCamera;
	readonly Owner owner = new ();

	/// <summary>
	/// Every call goes through GetInstance, so it returns the same provider until ShutdownAsync.
	/// </summary>
	ProcessCameraProvider Provider () => (ProcessCameraProvider) ProcessCameraProvider.GetInstance (owner).Get ();

	static UseCase NewPreview () => new Preview.Builder ().Build ();

	/// <summary>
	/// Wraps a single use case in a group so it fits the list overload of BindToLifecycle.
	/// </summary>
	static ConcurrentCamera.SingleCameraConfig Config (CameraSelector selector, UseCase useCase, ILifecycleOwner owner)
	{
		return new ConcurrentCamera.SingleCameraConfig (selector, new UseCaseGroup.Builder ().AddUseCase (useCase).Build (), owner);
	}

	/// <summary>
	/// Shutting down resets the instance and the configuration, so the next test starts
	/// unconfigured.
	/// </summary>
	public void Dispose () => Provider ().ShutdownAsync ().Get ();

	[Fact]
	public void GetInstanceGivesTheSameProvider () => Assert.Same (Provider (), Provider ());

	[Fact]
	public void ConfigureInstanceLimitsTheCameras ()
	{
		ProcessCameraProvider.ConfigureInstance (new CameraXConfig.Builder ().SetAvailableCamerasLimiter (back).Build ());
		// The limiter takes effect only when the provider is first made. Limiting to the back
		// camera leaves [1].
		Assert.Equal ([1], Provider ().AvailableCameraInfos.Select (i => i.LensFacing));
	}

	[Fact]
	public void AvailableCameraInfosListsBackAndFront () => Assert.Equal ([1, 0], Provider ().AvailableCameraInfos.Select (i => i.LensFacing));

	[Fact]
	public void AvailableConcurrentCameraInfosListsThePair ()
	{
		var group = Assert.Single (Provider ().AvailableConcurrentCameraInfos);
		Assert.Equal ([1, 0], group.Select (i => i.LensFacing));
	}

	[Fact]
	public void IsConcurrentCameraModeOnAfterAConcurrentBind ()
	{
		var provider = Provider ();
		Assert.False (provider.IsConcurrentCameraModeOn);
		// Binding two configs for the two cameras of the one concurrent group turns the mode on. A
		// single config would take the single-camera path and leave it off.
		provider.BindToLifecycle ([Config (back, NewPreview (), owner), Config (front, NewPreview (), owner)]);
		Assert.True (provider.IsConcurrentCameraModeOn);
	}

	[Fact]
	public void BindToLifecycleWithUseCases ()
	{
		var provider = Provider ();
		UseCase first = NewPreview (), second = NewPreview ();
		var camera = provider.BindToLifecycle (owner, back, first, second);
		Assert.Equal (1, camera.CameraInfo.LensFacing);
		Assert.True (provider.IsBound (first) && provider.IsBound (second));
		// The camera is kept per owner and camera. Binding again with no use cases gives the same
		// camera, while a new owner gets a new one.
		Assert.Same (camera, provider.BindToLifecycle (owner, back));
		Assert.NotSame (camera, provider.BindToLifecycle (new Owner (), back));
	}

	[Fact]
	public void BindToLifecycleWithAUseCaseGroup ()
	{
		var provider = Provider ();
		var preview = NewPreview ();
		var camera = provider.BindToLifecycle (owner, front, new UseCaseGroup.Builder ().AddUseCase (preview).Build ());
		Assert.Equal (0, camera.CameraInfo.LensFacing);
		Assert.True (provider.IsBound (preview));
	}

	[Fact]
	public void BindToLifecycleWithTwoSingleCameraConfigs ()
	{
		var provider = Provider ();
		var preview = NewPreview ();
		var concurrent = provider.BindToLifecycle ([Config (front, preview, owner), Config (back, NewPreview (), owner)]);
		// The cameras come back in config order: front then back, so [0, 1].
		Assert.Equal ([0, 1], concurrent.Cameras.Select (c => c.CameraInfo.LensFacing));
		Assert.True (provider.IsBound (preview));
	}

	[Fact]
	public void GetCameraInfoGivesTheSelectedCamera () => Assert.Equal (0, Provider ().GetCameraInfo (front).LensFacing);

	[Fact]
	public void HasCameraFindsBothCameras () => Assert.True (Provider ().HasCamera (back) && Provider ().HasCamera (front));

	[Fact]
	public void IsBoundFollowsTheBinding ()
	{
		var provider = Provider ();
		var preview = NewPreview ();
		Assert.False (provider.IsBound (preview));
		provider.BindToLifecycle (owner, back, preview);
		Assert.True (provider.IsBound (preview));
	}

	[Fact]
	public void UnbindLeavesTheOthersBound ()
	{
		var provider = Provider ();
		UseCase first = NewPreview (), second = NewPreview ();
		provider.BindToLifecycle (owner, back, first, second);
		provider.Unbind (first);
		Assert.False (provider.IsBound (first));
		Assert.True (provider.IsBound (second));
	}

	[Fact]
	public void UnbindAllUnbindsEverything ()
	{
		var provider = Provider ();
		var preview = NewPreview ();
		provider.BindToLifecycle ([Config (back, preview, owner), Config (front, NewPreview (), owner)]);
		// UnbindAll also turns concurrent camera mode off.
		provider.UnbindAll ();
		Assert.False (provider.IsBound (preview));
		Assert.False (provider.IsConcurrentCameraModeOn);
	}

	[Fact]
	public void ShutdownAsyncForgetsTheProvider ()
	{
		var provider = Provider ();
		var preview = NewPreview ();
		provider.BindToLifecycle (owner, back, preview);
		// The shutdown future holds null, and shutting down unbinds every use case.
		Assert.Null (provider.ShutdownAsync ().Get ());
		Assert.False (provider.IsBound (preview));
		// This call succeeds only because the shutdown cleared both the configuration and the
		// instance.
		ProcessCameraProvider.ConfigureInstance (new CameraXConfig.Builder ().Build ());
		Assert.NotSame (provider, Provider ());
	}

	[Fact]
	public void ConfigureInstanceOnlyOnceAndBeforeGetInstance ()
	{
		var config = new CameraXConfig.Builder ().Build ();
		ProcessCameraProvider.ConfigureInstance (config);
		Assert.Throws<Java.Lang.IllegalStateException> (() => ProcessCameraProvider.ConfigureInstance (config));
		Provider ().ShutdownAsync ().Get ();
		// This makes a new instance, and that instance alone is what makes the next
		// ConfigureInstance call throw.
		Provider ();
		Assert.Throws<Java.Lang.IllegalStateException> (() => ProcessCameraProvider.ConfigureInstance (config));
	}

	[Fact]
	public void SelectorThatPicksNoCamera ()
	{
		// With only the back camera available, every front-camera call fails. The single
		// concurrent group needs both cameras, so none is listed.
		ProcessCameraProvider.ConfigureInstance (new CameraXConfig.Builder ().SetAvailableCamerasLimiter (back).Build ());
		var provider = Provider ();
		Assert.False (provider.HasCamera (front));
		Assert.Throws<Java.Lang.IllegalArgumentException> (() => provider.GetCameraInfo (front));
		Assert.Throws<Java.Lang.IllegalArgumentException> (() => provider.BindToLifecycle (owner, front, NewPreview ()));
		Assert.Empty (provider.AvailableConcurrentCameraInfos);
	}

	[Fact]
	public void UseCaseBoundElsewhere ()
	{
		var provider = Provider ();
		var preview = NewPreview ();
		provider.BindToLifecycle (owner, back, preview);
		// A use case already bound to the back camera for owner cannot move to another owner or to
		// another camera.
		Assert.Throws<Java.Lang.IllegalStateException> (() => provider.BindToLifecycle (new Owner (), back, preview));
		Assert.Throws<Java.Lang.IllegalStateException> (() => provider.BindToLifecycle (owner, front, preview));
		// Binding it again to the same owner and camera is allowed and returns the same camera.
		Assert.Same (provider.BindToLifecycle (owner, back), provider.BindToLifecycle (owner, back, preview));
	}

	[Fact]
	public void TwoConfigsThatAreNoConcurrentGroup ()
	{
		var provider = Provider ();
		// Both configs pick the back camera, so [back, back] matches no group: the front camera is
		// missing. The call throws before any binding, so the mode stays off.
		Assert.Throws<Java.Lang.IllegalArgumentException> (() => provider.BindToLifecycle ([Config (back, NewPreview (), owner), Config (back, NewPreview (), owner)]));
		Assert.False (provider.IsConcurrentCameraModeOn);
	}
}
