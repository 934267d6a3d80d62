/*
 * Exposes the Java ProcessCameraProvider class to C# by forwarding each property and method to the
 * matching Java member through JNI. One shared JniPeerMembers object, built for the Java class,
 * resolves each member from a name-and-signature key and makes the call. Calls follow one path:
 * turn managed arguments into JNI handles, call Java, wrap any returned local reference in a
 * managed object that takes ownership of it, and keep the managed arguments alive until Java
 * returns. GetInstance and ConfigureInstance are static and need no provider object; every other
 * member acts on the Java object this wrapper holds.
 */
using System;
using Android.Content;
using AndroidX.Camera.Core;
using AndroidX.Lifecycle;
using Google.Common.Util.Concurrent;
using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;

namespace AndroidX.Camera.Lifecycle;

/// <summary>
/// Maps this type to the existing Java class; DoNotGenerateAcw=true means no Android callable
/// wrapper Java class is produced for it, since the Java side already exists.
/// </summary>
[global::Android.Runtime.Register ("androidx/camera/lifecycle/ProcessCameraProvider", DoNotGenerateAcw=true)]
public sealed class ProcessCameraProvider : global::Java.Lang.Object {
	/// <summary>
	/// Shared by every member below: it resolves the Java class and looks up methods by the __id
	/// keys, caching what it finds so repeated calls skip the lookup.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/camera/lifecycle/ProcessCameraProvider", typeof (ProcessCameraProvider));

	/// <summary>
	/// Hides the base class_ref so code in this assembly gets the handle of this Java class rather
	/// than the base class's.
	/// </summary>
	internal static new nint class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	protected override nint ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Used when wrapping a Java object that already exists; transfer says whether this wrapper
	/// takes over, copies or leaves the incoming reference.
	/// </summary>
	internal ProcessCameraProvider (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath property reference: path="/api/package[@name='androidx.camera.lifecycle']/class[@name='ProcessCameraProvider']/method[@name='getAvailableCameraInfos' and count(parameter)=0]"
	public unsafe global::System.Collections.Generic.IList<global::AndroidX.Camera.Core.ICameraInfo> AvailableCameraInfos {
		[global::Android.Runtime.Register ("getAvailableCameraInfos", "()Ljava/util/List;", "")]
		get {
			const string __id = "getAvailableCameraInfos.()Ljava/util/List;";
			// InvokeAbstract dispatches virtually on the Java object's runtime class, unlike the
			// nonvirtual calls used by some other members here.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// TransferLocalRef hands the returned local reference to the list wrapper, which
			// releases it, so no separate DeleteLocalRef is needed.
			return global::Android.Runtime.JavaList<global::AndroidX.Camera.Core.ICameraInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath property reference: path="/api/package[@name='androidx.camera.lifecycle']/class[@name='ProcessCameraProvider']/method[@name='getAvailableConcurrentCameraInfos' and count(parameter)=0]"
	public unsafe global::System.Collections.Generic.IList<global::System.Collections.Generic.IList<global::AndroidX.Camera.Core.ICameraInfo>> AvailableConcurrentCameraInfos {
		[global::Android.Runtime.Register ("getAvailableConcurrentCameraInfos", "()Ljava/util/List;", "")]
		get {
			const string __id = "getAvailableConcurrentCameraInfos.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// The outer list holds one inner list per group of cameras; each inner list is exposed
			// as IList<ICameraInfo>.
			return global::Android.Runtime.JavaList<global::System.Collections.Generic.IList<global::AndroidX.Camera.Core.ICameraInfo>>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath property reference: path="/api/package[@name='androidx.camera.lifecycle']/class[@name='ProcessCameraProvider']/method[@name='isConcurrentCameraModeOn' and count(parameter)=0]"
	public unsafe bool IsConcurrentCameraModeOn {
		[global::Android.Runtime.Register ("isConcurrentCameraModeOn", "()Z", "")]
		get {
			const string __id = "isConcurrentCameraModeOn.()Z";
			// A JNI boolean comes back as a plain bool, so there is no reference to release.
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.lifecycle']/class[@name='ProcessCameraProvider']/method[@name='bindToLifecycle' and count(parameter)=3 and parameter[1][@type='androidx.lifecycle.LifecycleOwner'] and parameter[2][@type='androidx.camera.core.CameraSelector'] and parameter[3][@type='androidx.camera.core.UseCase...']]"
	[global::Android.Runtime.Register ("bindToLifecycle", "(Landroidx/lifecycle/LifecycleOwner;Landroidx/camera/core/CameraSelector;[Landroidx/camera/core/UseCase;)Landroidx/camera/core/Camera;", "")]
	public unsafe global::AndroidX.Camera.Core.ICamera BindToLifecycle (global::AndroidX.Lifecycle.ILifecycleOwner lifecycleOwner, global::AndroidX.Camera.Core.CameraSelector cameraSelector, params global::AndroidX.Camera.Core.UseCase[] useCases)
	{
		const string __id = "bindToLifecycle.(Landroidx/lifecycle/LifecycleOwner;Landroidx/camera/core/CameraSelector;[Landroidx/camera/core/UseCase;)Landroidx/camera/core/Camera;";
		// Copies the managed array into a new Java array held as a local reference, which the
		// finally block must free.
		IntPtr native_useCases = JNIEnv.NewArray (useCases);
		try {
			// The argument buffer lives on the stack only for this method, which works because the
			// Java call completes before the method returns.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// A null argument becomes a zero handle, so Java receives null; the cast throws
			// InvalidCastException if the interface is implemented by a type not derived from
			// Java.Lang.Object.
			__args [0] = new JniArgumentValue ((lifecycleOwner == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lifecycleOwner).Handle);
			__args [1] = new JniArgumentValue ((cameraSelector == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraSelector).Handle);
			__args [2] = new JniArgumentValue (native_useCases);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// The managed wrapper takes over the returned local reference; the ! only silences
			// nullable warnings and adds no runtime check, so a null Java result still yields
			// null.
			return global::Java.Lang.Object.GetObject<AndroidX.Camera.Core.ICamera> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			if (useCases != null) {
				// Copies the Java array's elements back into the caller's array, then frees the
				// local reference; when useCases is null neither step runs.
				JNIEnv.CopyArray (native_useCases, useCases);
				JNIEnv.DeleteLocalRef (native_useCases);
			}
			// Keeps the managed peers from being collected, and their handles released, while Java
			// may still be using the handles passed in __args.
			GC.KeepAlive (lifecycleOwner);
			GC.KeepAlive (cameraSelector);
			GC.KeepAlive (useCases);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.lifecycle']/class[@name='ProcessCameraProvider']/method[@name='bindToLifecycle' and count(parameter)=3 and parameter[1][@type='androidx.lifecycle.LifecycleOwner'] and parameter[2][@type='androidx.camera.core.CameraSelector'] and parameter[3][@type='androidx.camera.core.UseCaseGroup']]"
	[global::Android.Runtime.Register ("bindToLifecycle", "(Landroidx/lifecycle/LifecycleOwner;Landroidx/camera/core/CameraSelector;Landroidx/camera/core/UseCaseGroup;)Landroidx/camera/core/Camera;", "")]
	public unsafe global::AndroidX.Camera.Core.ICamera BindToLifecycle (global::AndroidX.Lifecycle.ILifecycleOwner lifecycleOwner, global::AndroidX.Camera.Core.CameraSelector cameraSelector, global::AndroidX.Camera.Core.UseCaseGroup useCaseGroup)
	{
		const string __id = "bindToLifecycle.(Landroidx/lifecycle/LifecycleOwner;Landroidx/camera/core/CameraSelector;Landroidx/camera/core/UseCaseGroup;)Landroidx/camera/core/Camera;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((lifecycleOwner == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lifecycleOwner).Handle);
			__args [1] = new JniArgumentValue ((cameraSelector == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraSelector).Handle);
			// Same null-to-zero-handle and cast rule as the other two arguments; the group is
			// passed as one Java object, so no array copying or cleanup is needed.
			__args [2] = new JniArgumentValue ((useCaseGroup == null) ? IntPtr.Zero : ((global::Java.Lang.Object) useCaseGroup).Handle);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<AndroidX.Camera.Core.ICamera> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			GC.KeepAlive (lifecycleOwner);
			GC.KeepAlive (cameraSelector);
			GC.KeepAlive (useCaseGroup);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.lifecycle']/class[@name='ProcessCameraProvider']/method[@name='bindToLifecycle' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;androidx.camera.core.ConcurrentCamera.SingleCameraConfig&gt;']]"
	[global::Android.Runtime.Register ("bindToLifecycle", "(Ljava/util/List;)Landroidx/camera/core/ConcurrentCamera;", "")]
	public unsafe global::AndroidX.Camera.Core.ConcurrentCamera BindToLifecycle (global::System.Collections.Generic.IList<global::AndroidX.Camera.Core.ConcurrentCamera.SingleCameraConfig> configs)
	{
		const string __id = "bindToLifecycle.(Ljava/util/List;)Landroidx/camera/core/ConcurrentCamera;";
		// Builds a Java list from the managed list as a local reference, which is freed
		// unconditionally in the finally block.
		IntPtr native_configs = global::Android.Runtime.JavaList<global::AndroidX.Camera.Core.ConcurrentCamera.SingleCameraConfig>.ToLocalJniHandle (configs);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_configs);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<AndroidX.Camera.Core.ConcurrentCamera> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			// Runs even when the Java call throws, so the list's local reference is not leaked on
			// failure.
			JNIEnv.DeleteLocalRef (native_configs);
			GC.KeepAlive (configs);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.lifecycle']/class[@name='ProcessCameraProvider']/method[@name='configureInstance' and count(parameter)=1 and parameter[1][@type='androidx.camera.core.CameraXConfig']]"
	[global::Android.Runtime.Register ("configureInstance", "(Landroidx/camera/core/CameraXConfig;)V", "")]
	public static unsafe void ConfigureInstance (global::AndroidX.Camera.Core.CameraXConfig config)
	{
		const string __id = "configureInstance.(Landroidx/camera/core/CameraXConfig;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
			// Goes through StaticMethods with no instance, so it can be called before any provider
			// object exists.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			GC.KeepAlive (config);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.lifecycle']/class[@name='ProcessCameraProvider']/method[@name='getCameraInfo' and count(parameter)=1 and parameter[1][@type='androidx.camera.core.CameraSelector']]"
	[global::Android.Runtime.Register ("getCameraInfo", "(Landroidx/camera/core/CameraSelector;)Landroidx/camera/core/CameraInfo;", "")]
	public unsafe global::AndroidX.Camera.Core.ICameraInfo GetCameraInfo (global::AndroidX.Camera.Core.CameraSelector cameraSelector)
	{
		const string __id = "getCameraInfo.(Landroidx/camera/core/CameraSelector;)Landroidx/camera/core/CameraInfo;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((cameraSelector == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraSelector).Handle);
			// Returns the camera information that the selector resolves to on the Java side; the
			// wrapper owns the returned reference.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<AndroidX.Camera.Core.ICameraInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			GC.KeepAlive (cameraSelector);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.lifecycle']/class[@name='ProcessCameraProvider']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[global::Android.Runtime.Register ("getInstance", "(Landroid/content/Context;)Lcom/google/common/util/concurrent/ListenableFuture;", "")]
	public static unsafe global::Google.Common.Util.Concurrent.IListenableFuture GetInstance (global::Android.Content.Context context)
	{
		const string __id = "getInstance.(Landroid/content/Context;)Lcom/google/common/util/concurrent/ListenableFuture;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// The result is a future, so the value it carries is ready only once it completes;
			// callers must wait for it or attach a listener before using that value.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<Google.Common.Util.Concurrent.IListenableFuture> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.lifecycle']/class[@name='ProcessCameraProvider']/method[@name='hasCamera' and count(parameter)=1 and parameter[1][@type='androidx.camera.core.CameraSelector']]"
	[global::Android.Runtime.Register ("hasCamera", "(Landroidx/camera/core/CameraSelector;)Z", "")]
	public unsafe bool HasCamera (global::AndroidX.Camera.Core.CameraSelector cameraSelector)
	{
		const string __id = "hasCamera.(Landroidx/camera/core/CameraSelector;)Z";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((cameraSelector == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraSelector).Handle);
			// Answers whether the selector matches a camera; the Java boolean is returned
			// directly.
			var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			return __rm;
		} finally {
			GC.KeepAlive (cameraSelector);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.lifecycle']/class[@name='ProcessCameraProvider']/method[@name='isBound' and count(parameter)=1 and parameter[1][@type='androidx.camera.core.UseCase']]"
	[global::Android.Runtime.Register ("isBound", "(Landroidx/camera/core/UseCase;)Z", "")]
	public unsafe bool IsBound (global::AndroidX.Camera.Core.UseCase useCase)
	{
		const string __id = "isBound.(Landroidx/camera/core/UseCase;)Z";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((useCase == null) ? IntPtr.Zero : ((global::Java.Lang.Object) useCase).Handle);
			// A null use case is passed to Java as a zero handle; the check happens entirely on
			// the Java side.
			var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			return __rm;
		} finally {
			GC.KeepAlive (useCase);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.lifecycle']/class[@name='ProcessCameraProvider']/method[@name='shutdownAsync' and count(parameter)=0]"
	[global::Android.Runtime.Register ("shutdownAsync", "()Lcom/google/common/util/concurrent/ListenableFuture;", "")]
	public unsafe global::Google.Common.Util.Concurrent.IListenableFuture ShutdownAsync ()
	{
		const string __id = "shutdownAsync.()Lcom/google/common/util/concurrent/ListenableFuture;";
		// Returns at once with a future; the shutdown is finished only when that future completes,
		// so callers that must wait have to observe it.
		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
		return global::Java.Lang.Object.GetObject<Google.Common.Util.Concurrent.IListenableFuture> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.lifecycle']/class[@name='ProcessCameraProvider']/method[@name='unbind' and count(parameter)=1 and parameter[1][@type='androidx.camera.core.UseCase...']]"
	[global::Android.Runtime.Register ("unbind", "([Landroidx/camera/core/UseCase;)V", "")]
	public unsafe void Unbind (params global::AndroidX.Camera.Core.UseCase[] useCases)
	{
		const string __id = "unbind.([Landroidx/camera/core/UseCase;)V";
		// Same array path as the BindToLifecycle overload that takes an array: a new Java array
		// local reference is created here and copied back and freed in the finally block.
		IntPtr native_useCases = global::Android.Runtime.JNIEnv.NewArray (useCases);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_useCases);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		} finally {
			if (useCases != null) {
				// Mirrors any element changes Java made back into the caller's array before the
				// local reference is deleted; skipped when useCases is null.
				global::Android.Runtime.JNIEnv.CopyArray (native_useCases, useCases);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_useCases);
			}
			GC.KeepAlive (useCases);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.lifecycle']/class[@name='ProcessCameraProvider']/method[@name='unbindAll' and count(parameter)=0]"
	[global::Android.Runtime.Register ("unbindAll", "()V", "")]
	public unsafe void UnbindAll ()
	{
		const string __id = "unbindAll.()V";
		// Takes no arguments, so null is passed in place of an argument buffer and nothing needs
		// to be kept alive.
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
	}
}
