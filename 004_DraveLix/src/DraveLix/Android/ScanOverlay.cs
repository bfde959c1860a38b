/*
 * Declares the managed face of a Java overlay view as an abstract RelativeLayout whose members
 * each map to one Java method by name and JNI signature. Instances wrap Java objects through the
 * protected constructor, and ScanOverlayInvoker supplies the bodies that call through to Java.
 * Callers configure the overlay by calling the setters, in whatever order they need.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android {
	/// <summary>
	/// The view drawn over the camera preview: viewfinder, torch and camera buttons.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/ScanOverlay", DoNotGenerateAcw=true)]
	public abstract class ScanOverlay : global::Android.Widget.RelativeLayout {
		/// <summary>
		/// Shared by all instances; ScanOverlayInvoker builds its own table naming the same Java
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/barcodepicker/ScanOverlay", typeof (ScanOverlay));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ScanOverlay (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Only a getter is declared; writing goes through SetMissingCameraPermissionInfoText.
		/// </summary>
		public abstract string MissingCameraPermissionInfoText {
			[Register ("getMissingCameraPermissionInfoText", "()Ljava/lang/String;", "")] get;
		}

		/// <summary>
		/// Each Register pairs the Java name with its JNI signature: "(Z)V" takes one boolean and
		/// returns nothing.
		/// </summary>
		[Register ("setAutoFocusOnTapEnabled", "(Z)V", "")]
		public abstract void SetAutoFocusOnTapEnabled (bool autoFocusOnTapEnabled);

		[Register ("setBeepEnabled", "(Z)V", "")]
		public abstract void SetBeepEnabled (bool enabled);

		[Register ("setCameraSwitchBackContentDescription", "(Ljava/lang/String;)V", "")]
		public abstract void SetCameraSwitchBackContentDescription (string contentDescription);

		/// <summary>
		/// Argument order is right margin, top margin, width, height, matching the four ints of
		/// "(IIII)V"; the torch button's counterpart takes a left margin first instead.
		/// </summary>
		[Register ("setCameraSwitchButtonMarginsAndSize", "(IIII)V", "")]
		public abstract void SetCameraSwitchButtonMarginsAndSize (int rightMargin, int topMargin, int width, int height);

		[Register ("setCameraSwitchFrontContentDescription", "(Ljava/lang/String;)V", "")]
		public abstract void SetCameraSwitchFrontContentDescription (string contentDescription);

		[Register ("setCameraSwitchImage", "(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;)V", "")]
		public abstract void SetCameraSwitchImage (global::Android.Graphics.Bitmap image, global::Android.Graphics.Bitmap pressedImage);

		/// <summary>
		/// visibility is a raw int; nothing here checks its range.
		/// </summary>
		[Register ("setCameraSwitchVisibility", "(I)V", "")]
		public abstract void SetCameraSwitchVisibility (int visibility);

		[Register ("setGuiStyle", "(I)V", "")]
		public abstract void SetGuiStyle (int guiStyle);

		/// <summary>
		/// Two ints: the state first, the colour second.
		/// </summary>
		[Register ("setMatrixScanHighlightingColor", "(II)V", "")]
		public abstract void SetMatrixScanHighlightingColor (int state, int color);

		[Register ("setMissingCameraPermissionInfoText", "(Ljava/lang/String;)V", "")]
		public abstract void SetMissingCameraPermissionInfoText (string text);

		[Register ("setPinchToZoomEnabled", "(Z)V", "")]
		public abstract void SetPinchToZoomEnabled (bool enabled);

		[Register ("setPreviewMargins", "(II)V", "")]
		public abstract void SetPreviewMargins (int leftMargin, int topMargin);

		/// <summary>
		/// value is any Java object, so checking its type is left to the caller and to Java.
		/// </summary>
		[Register ("setProperty", "(Ljava/lang/String;Ljava/lang/Object;)V", "")]
		public abstract void SetProperty (string key, global::Java.Lang.Object value);

		[Register ("setScanSoundResource", "(I)V", "")]
		public abstract void SetScanSoundResource (int resId);

		[Register ("setScanningActive", "(Z)V", "")]
		public abstract void SetScanningActive (bool active);

		[Register ("setTextRecognitionSwitchVisible", "(Z)V", "")]
		public abstract void SetTextRecognitionSwitchVisible (bool visible);

		[Register ("setTorchButtonMarginsAndSize", "(IIII)V", "")]
		public abstract void SetTorchButtonMarginsAndSize (int leftMargin, int topMargin, int width, int height);

		[Register ("setTorchEnabled", "(Z)V", "")]
		public abstract void SetTorchEnabled (bool enabled);

		[Register ("setTorchOffContentDescription", "(Ljava/lang/String;)V", "")]
		public abstract void SetTorchOffContentDescription (string contentDescription);

		/// <summary>
		/// The one- and two-bitmap overloads share a Java name and differ only in signature, which
		/// is what selects the Java overload.
		/// </summary>
		[Register ("setTorchOffImage", "(Landroid/graphics/Bitmap;)V", "")]
		public abstract void SetTorchOffImage (global::Android.Graphics.Bitmap image);

		[Register ("setTorchOffImage", "(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;)V", "")]
		public abstract void SetTorchOffImage (global::Android.Graphics.Bitmap image, global::Android.Graphics.Bitmap pressedImage);

		[Register ("setTorchOnContentDescription", "(Ljava/lang/String;)V", "")]
		public abstract void SetTorchOnContentDescription (string contentDescription);

		[Register ("setTorchOnImage", "(Landroid/graphics/Bitmap;)V", "")]
		public abstract void SetTorchOnImage (global::Android.Graphics.Bitmap image);

		[Register ("setTorchOnImage", "(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;)V", "")]
		public abstract void SetTorchOnImage (global::Android.Graphics.Bitmap image, global::Android.Graphics.Bitmap pressedImage);

		[Register ("setVibrateEnabled", "(Z)V", "")]
		public abstract void SetVibrateEnabled (bool enabled);

		[Register ("setViewfinderCenter", "(Landroid/graphics/PointF;)V", "")]
		public abstract void SetViewfinderCenter (global::Android.Graphics.PointF center);

		/// <summary>
		/// Three floats, red then green then blue; nothing here sets a range on them.
		/// </summary>
		[Register ("setViewfinderColor", "(FFF)V", "")]
		public abstract void SetViewfinderColor (float r, float g, float b);

		[Register ("setViewfinderDecodedColor", "(FFF)V", "")]
		public abstract void SetViewfinderDecodedColor (float r, float g, float b);

		/// <summary>
		/// Takes portrait and landscape sizes in one call; the two methods below set each
		/// orientation alone.
		/// </summary>
		[Register ("setViewfinderDimension", "(FFFF)V", "")]
		public abstract void SetViewfinderDimension (float width, float height, float landscapeWidth, float landscapeHeight);

		[Register ("setViewfinderLandscapeDimension", "(FF)V", "")]
		public abstract void SetViewfinderLandscapeDimension (float width, float height);

		[Register ("setViewfinderPortraitDimension", "(FF)V", "")]
		public abstract void SetViewfinderPortraitDimension (float width, float height);

		/// <summary>
		/// Takes the ScanSettings wrapper; ScanSettings.Create gives a starting instance.
		/// </summary>
		[Register ("updateScanSettings", "(Lcom/evsanix/barcodepicker/ScanSettings;)V", "")]
		public abstract void UpdateScanSettings (global::DraveLix.Android.ScanSettings settings);
	}
}
