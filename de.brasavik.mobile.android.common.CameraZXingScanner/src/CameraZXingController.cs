/*
 * Drives one Android camera from the life cycle of a preview surface. It then turns the configured
 * finder area into a scan rectangle for the decoding preview callback. SurfaceCreated opens the
 * camera and SurfaceChanged sizes it, computes the scan rectangle, reports the finder's on-screen
 * position and starts the preview. Decode outcomes come back as handler messages: a miss re-arms a
 * one-shot preview callback, and a new result stops the autofocus loop and raises FoundResult. A
 * cancellation token ends the one-second autofocus loop. One lock keeps the camera from being
 * released while the loop calls it.
 */
using System;
using System.Drawing;
using System.Timers;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Hardware;
using Android.OS;
using Android.Views;
using ZXing;

namespace de.brasavik.mobile.android.common.CameraZXingScanner
{
    public class CameraZXingController
        : Handler, ISurfaceHolderCallback, global::Android.Hardware.Camera.IAutoFocusCallback
    {
        private SurfaceView _preview;
        private global::Android.Hardware.Camera _camera;
        private CameraZXingPreviewCallback _cameraPreviewCallback;
        private global::Android.Hardware.Camera.Size _cameraImageSize;
        /// <summary>
        /// Preview size in display orientation; in portrait these hold the camera's height and
        /// width swapped.
        /// </summary>
        private int _cameraImageSize_width;
        private int _cameraImageSize_height;
        /// <summary>
        /// Scan area in display-oriented preview pixels; portrait mode rotates it back to sensor
        /// coordinates before handing it to the callback.
        /// </summary>
        private Rect _cameraScanRect;
        private CamaraZXingScannerSettings _settings;
        private System.Threading.CancellationTokenSource tokenSource;
        private object _cameraInitialization = new object();
        /// <summary>
        /// Empty text and the 1970 timestamp mean the first result passes the duplicate check
        /// unless the timeout spans decades.
        /// </summary>
        private string _lastResultText = "";
        private DateTime _lastResultTimestamp = new DateTime(1970, 1, 1);
        /// <summary>
        /// Held so the timer is not collected before it fires.
        /// </summary>
        private System.Threading.Timer _doubleResultTimer;

        public CameraZXingController(SurfaceView preview, CamaraZXingScannerSettings settings)
        {
            this._settings = settings;

            this._preview = preview;

            // Registering this object as the holder callback makes the surface events below drive
            // opening, sizing and releasing the camera.
            _preview.Holder.SetType(SurfaceType.PushBuffers);
            _preview.Holder.AddCallback(this);

            // Created here so AutoFocus and ShutdownCamera have a token before initCamera replaces
            // it.
            tokenSource = new System.Threading.CancellationTokenSource();
        }

        public event EventHandler<FinderViewSizeUpdatedEventArgs> FinderViewSizeUpdated;

        private void OnFinderViewSizeUpdated(Size viewSize, Rectangle finderPostion)
        {
            if (this.FinderViewSizeUpdated != null)
            {
                this.FinderViewSizeUpdated(this, new FinderViewSizeUpdatedEventArgs(viewSize, finderPostion));
            }
        }

        public event EventHandler<FoundResultEventArgs> FoundResult;

        private void OnFoundResult(BarcodeFormat barcodeFormat, String text)
        {
            if (this.FoundResult != null)
            {
                this.FoundResult(this, new FoundResultEventArgs(barcodeFormat, text));
            }
        }

        public event EventHandler<FoundResultPointEventArgs> FoundResultPoint;

        private void OnFoundResultPoint(ResultPoint point)
        {
            if (this.FoundResultPoint != null)
            {
                this.FoundResultPoint(this, new FoundResultPointEventArgs(point));
            }
        }

        public enum State
        {
            RESULT,
            NORESULT,
            DONE
        }

        public ScreenOrientation ScreenOrientation
        {
            get
            {
                return _settings.Orientation;
            }
        }

        public void SurfaceCreated(ISurfaceHolder holder)
        {
            BootCamera();
        }

        public void SurfaceDestroyed(ISurfaceHolder holder)
        {
            this.StopZXingReader();
        }

        /// <summary>
        /// Order matters: the image size and scan rectangle must exist before the finder view is
        /// scaled from them and before initCamera applies the size. The camera must already be open
        /// from SurfaceCreated.
        /// </summary>
        public void SurfaceChanged(ISurfaceHolder holder, Android.Graphics.Format format, int width, int height)
        {
            this.updateCameraImageSize(width, height);
            this.updateFinderViewSize(width, height);
            this.initCamera();
        }

        private void BootCamera()
        {
            // A fresh callback is built on every boot because ShutdownCamera disposes the previous
            // one.
            this._cameraPreviewCallback = new CameraZXingPreviewCallback(this, _settings.ZXingReader);
            if (this._camera == null)
            {
                this._camera = global::Android.Hardware.Camera.Open();
            }
            this._camera.SetPreviewDisplay(_preview.Holder);
        }

        private void ShutdownCamera()
        {
            // Cancelling first ends the autofocus loop, so it does not call into a camera that is
            // being released.
            tokenSource.Cancel();

            // The preview callback is detached before stopping and releasing, so no frame reaches
            // the callback after it is disposed.
            this._camera.SetPreviewCallback(null);
            this._camera.StopPreview();
            this._camera.Release();
            this._camera = null;

            this._cameraPreviewCallback.Dispose();
            this._cameraPreviewCallback = null;
        }

        /// <summary>
        /// Example in portrait with a 640×480 preview: width 480, height 640, finder
        /// (40,120,240,240). Width = 480/320×240 = 360, left = 60, top = 640/480×120 = 160. Height
        /// = 640/480×240 = 320, or 360 with FinderFixedRatio. The result is rect (60,160,420,480).
        /// </summary>
        private void updateCameraImageSize(int newWidth, int newHeight)
        {
            global::Android.Hardware.Camera.Parameters cameraParameters = this._camera.GetParameters();

            if (ScreenOrientation == ScreenOrientation.Portrait)
            {
                // A valid forced index wins; an index of -1 or one out of range falls back to the
                // helper's optimal size.
                if (_settings.ForcedPreviewSize >= 0 && _settings.ForcedPreviewSize < cameraParameters.SupportedPreviewSizes.Count)
                {
                    _cameraImageSize = cameraParameters.SupportedPreviewSizes[_settings.ForcedPreviewSize];
                }
                else
                {
                    // Height and width are passed swapped because in portrait the surface is
                    // upright while the sensor size is landscape.
                    _cameraImageSize = CameraHelper.GetOptimalPreviewSize(cameraParameters, newHeight, newWidth);
                }

                _cameraImageSize_width = _cameraImageSize.Height;
                _cameraImageSize_height = _cameraImageSize.Width;
            }
            else
            {
                if (_settings.ForcedPreviewSize >= 0 && _settings.ForcedPreviewSize < cameraParameters.SupportedPreviewSizes.Count)
                {
                    _cameraImageSize = cameraParameters.SupportedPreviewSizes[_settings.ForcedPreviewSize];
                }
                else
                {
                    _cameraImageSize = CameraHelper.GetOptimalPreviewSize(cameraParameters, newWidth, newHeight);
                }

                _cameraImageSize_width = _cameraImageSize.Width;
                _cameraImageSize_height = _cameraImageSize.Height;
            }
            int postionWidth = (int)(_cameraImageSize_width / 320.0 * _settings.FinderPosition.Width);
            int postionHeight;

            if (_settings.FinderFixedRatio)
            {
                postionHeight = (int)(_cameraImageSize_width / 320.0 * _settings.FinderPosition.Height);
            }
            else
            {
                postionHeight = (int)(_cameraImageSize_height / 480.0 * _settings.FinderPosition.Height);

            }
            
            int postionLeft = (int)(_cameraImageSize_width / 320.0 * _settings.FinderPosition.Left);
            int postionTop = (int)(_cameraImageSize_height / 480.0 * _settings.FinderPosition.Top);

            int postionRigth = postionLeft + postionWidth;
            int postionBottom = postionTop + postionHeight;

            _cameraScanRect = new Rect(postionLeft, postionTop, postionRigth, postionBottom);
        }

        private void initCamera()
        {
            global::Android.Hardware.Camera.Parameters parameters = this._camera.GetParameters();

            parameters.SetPreviewSize(_cameraImageSize.Width, _cameraImageSize.Height);
            parameters.PreviewFormat = ImageFormatType.Nv21;

            if (parameters.IsZoomSupported)
            {
                // Zoom is clamped to the device maximum, so a setting of 50 on a camera with
                // MaxZoom 30 becomes 30.
                if (parameters.MaxZoom >= _settings.Zoom)
                {
                    parameters.Zoom = _settings.Zoom;
                }
                else
                {
                    parameters.Zoom = parameters.MaxZoom;
                }
            }
            this._camera.SetParameters(parameters);

            if (ScreenOrientation == ScreenOrientation.Portrait)
            {
                // SetDisplayOrientation rotates only the on-screen preview; the frame data stays
                // in sensor orientation, so the scan rectangle is rotated to match.
                this._camera.SetDisplayOrientation(90);
                this._cameraPreviewCallback.CameraScanRect = rotateRect90deg(_cameraImageSize.Width, _cameraImageSize.Height, this._cameraScanRect);
            }
            else if (ScreenOrientation == ScreenOrientation.Landscape)
            {
                this._camera.SetDisplayOrientation(0);
                this._cameraPreviewCallback.CameraScanRect = this._cameraScanRect;
            }

            // A new token is needed because ShutdownCamera or a found result has cancelled the
            // previous one, which would stop the autofocus loop at once.
            tokenSource = new System.Threading.CancellationTokenSource();

            this._camera.StartPreview();
            // The callback receives a single frame; HandleMessage re-arms it after each miss.
            this._camera.SetOneShotPreviewCallback(_cameraPreviewCallback);

            this.AutoFocus();
        }

        public void AutoFocus()
        {
            // Shares the lock with StopZXingReader, so the camera is not released between the
            // check and the call when the focus loop calls from its own thread.
            lock (_cameraInitialization)
            {
                if (this._camera == null)
                {
                    return;
                }

                // Once the token is cancelled no new focus starts, which ends the loop begun by
                // OnAutoFocus.
                if (!tokenSource.IsCancellationRequested)
                {
                    _camera.AutoFocus(this);
                }
            }
        }

        /// <summary>
        /// The success flag is ignored. After every focus attempt a task waits about one second in
        /// 100 ms steps, checking for cancellation, then focuses again, so focusing repeats until
        /// the token is cancelled.
        /// </summary>
        public void OnAutoFocus(bool success, global::Android.Hardware.Camera camera)
        {
            if (_camera == null)
            {
                return;
            }

            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                for (int i = 0; !tokenSource.IsCancellationRequested && i < 1000; i += 100)
                {
                    System.Threading.Thread.Sleep(100);
                }

                if (!tokenSource.IsCancellationRequested)
                {
                    AutoFocus();
                }
            });
        }

        /// <summary>
        /// Maps a rectangle from portrait preview coordinates to sensor coordinates, using height
        /// as the sensor's short side. With height 480, rect (60,160,420,480) becomes left 160, top
        /// 60, right 480, bottom 420.
        /// </summary>
        private Rect rotateRect90deg(int width, int height, Rect rect)
        {
            return new Rect()
            {
                Left = rect.Top,
                Right = rect.Bottom,
                Top = height - rect.Right,
                Bottom = height - rect.Left
            };
        }

        /// <summary>
        /// Scales the scan rectangle back to surface pixels for the finder overlay. Example: a
        /// 1080×1920 view and scan rect (60,160,420,480) in a 480×640 image give X 135, Y 480,
        /// width 810, height 960.
        /// </summary>
        private void updateFinderViewSize(int viewWidth, int viewHeight)
        {
            _surfaceViewSize.Width = viewWidth;
            _surfaceViewSize.Height = viewHeight;

            _finderViewPosition.Width = (int)(((double)_cameraScanRect.Width() / _cameraImageSize_width) * _surfaceViewSize.Width);
            _finderViewPosition.Height = (int)(((double)_cameraScanRect.Height() / _cameraImageSize_height) * _surfaceViewSize.Height);

            _finderViewPosition.X = (int)(((double)_cameraScanRect.Left / _cameraImageSize_width) * _surfaceViewSize.Width);
            _finderViewPosition.Y = (int)(((double)_cameraScanRect.Top / _cameraImageSize_height) * _surfaceViewSize.Height);

            OnFinderViewSizeUpdated(_surfaceViewSize, _finderViewPosition);
        }

        /// <summary>
        /// The message code is a State value, which the preview callback is expected to send.
        /// </summary>
        public override void HandleMessage(Message msg)
        {
            base.HandleMessage(msg);

            if (msg.What == (int)State.NORESULT)
            {
                if (this._camera != null)
                {
                    this._camera.SetOneShotPreviewCallback(_cameraPreviewCallback);
                }
            }
            else if (msg.What == (int)State.RESULT)
            {
                string text = msg.Data.GetString("Text");

                // Locks on this instance so the last-result fields are read and updated together.
                lock (this)
                {
                    // A repeat of the same text within DoubleResultTimeout seconds is swallowed.
                    // For example, with a 3-second timeout, the same code 2 s later fires no
                    // event, and scanning resumes after one second.
                    if (this._lastResultTimestamp > DateTime.UtcNow.AddSeconds(-_settings.DoubleResultTimeout) && String.Equals(_lastResultText, text))
                    {
                        // The timer fires on a pool thread; the camera is armed on this handler's
                        // thread.
                        _doubleResultTimer = new System.Threading.Timer((state) => Post(() =>
                        {
                            if (this._camera != null)
                            {
                                this._camera.SetOneShotPreviewCallback(_cameraPreviewCallback);
                            }
                        }), null, 1000, System.Threading.Timeout.Infinite);
                        return;
                    }

                    _lastResultText = text;
                    _lastResultTimestamp = DateTime.UtcNow;
                }

                // Stops the autofocus loop. Nothing in this branch re-arms the preview callback;
                // RestartZXingReader does, through initCamera.
                tokenSource.Cancel();

                // The format arrives as the enum member's name and is parsed back; a name that
                // matches no member makes Enum.Parse throw.
                BarcodeFormat format = (BarcodeFormat)Enum.Parse(typeof(BarcodeFormat), msg.Data.GetString("BarcodeFormat"));
                OnFoundResult(format, text);
            }
        }

        private void StartZXingReader()
        {
            // Taken under the same lock as AutoFocus and StopZXingReader. initCamera reuses the
            // size and scan rectangle from the last SurfaceChanged.
            lock (_cameraInitialization)
            {
                if (this._camera == null)
                {
                    BootCamera();
                }
                initCamera();
            }
        }

        public void StopZXingReader()
        {
            lock (_cameraInitialization)
            {
                // The null check makes repeated stops harmless once the camera has been released.
                if (this._camera != null)
                {
                    ShutdownCamera();
                }
            }
        }

        public void RestartZXingReader()
        {
            this.StartZXingReader();
        }

        /// <summary>
        /// Last surface size and finder position in view pixels, kept from the most recent
        /// SurfaceChanged.
        /// </summary>
        private Size _surfaceViewSize = new Size();
        private Rectangle _finderViewPosition = new Rectangle();

        public void foundPossibleResultPoint(ResultPoint point)
        {

        }
    }
}
