using System;
using Android;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;

namespace de.brasavik.mobile.android.common.CameraZXingScanner
{
    /// <summary>
    /// Screen with a camera preview in ScannerPreviewLayout; every barcode the reader finds is
    /// handed to HandleGotScannerResult. The camera needs the camera permission, which is asked
    /// for when it is missing.
    /// </summary>
    public abstract class CameraZXingScannerActivity : Activity
    {
        private const int CAMERA_PERMISSION_REQUEST = 1;

        private CameraZXingController _controller;

        public CamaraZXingScannerSettings Settings { get; } = new CamaraZXingScannerSettings();

        /// <summary>
        /// The layout the camera preview is put into.
        /// </summary>
        public abstract RelativeLayout ScannerPreviewLayout { get; }

        protected abstract void HandleGotScannerResult(object sender, CameraZXingScannerResultEventArgs e);

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            if (ContextCompat.CheckSelfPermission(this, Manifest.Permission.Camera) == Permission.Granted)
            {
                StartCameraPreview();
            }
            else
            {
                ActivityCompat.RequestPermissions(this, new[] { Manifest.Permission.Camera }, CAMERA_PERMISSION_REQUEST);
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            if (requestCode == CAMERA_PERMISSION_REQUEST && grantResults.Length > 0 && grantResults[0] == Permission.Granted)
            {
                StartCameraPreview();
            }
        }

        /// <summary>
        /// The reader stops when the preview surface goes away (the screen is left) and starts
        /// again when it comes back.
        /// </summary>
        private void StartCameraPreview()
        {
            SurfaceView preview = new SurfaceView(this);
            ScannerPreviewLayout.AddView(preview);

            _controller = new CameraZXingController(preview, Settings);
            _controller.FoundResult += (sender, e) =>
                HandleGotScannerResult(this, new CameraZXingScannerResultEventArgs(new ZXing.Result(e.Text, null, null, e.BarcodeFormat)));
        }

        /// <summary>
        /// Scanning pauses after each result until this is called.
        /// </summary>
        public void RestartZXingReader()
        {
            if (_controller != null)
            {
                _controller.RestartZXingReader();
            }
        }
    }
}
