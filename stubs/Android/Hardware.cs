// Stand-in for Android.Hardware.Camera: preview frames (NV21) come from the grayscale image "in
// front of the lens" (a binary PGM, P5, set with Device.SetCameraImage or the device's camera
// command): Y plane = the image's gray values, chroma = 128. No image: blank (black) frames of
// 640x480. The image is the sensor frame as it is (no rotation). The supported preview size is
// the image's size. Frames and autofocus answers arrive on the UI queue.
using System;
using System.Collections.Generic;
using System.IO;
using Android.OS;
using Android.Views;

namespace Android.Hardware
{
    public class Camera : Java.Lang.Object
    {
        public interface IPreviewCallback { void OnPreviewFrame(byte[] data, Camera camera); }
        public interface IAutoFocusCallback { void OnAutoFocus(bool success, Camera camera); }

        public class Size : Java.Lang.Object
        {
            internal Size(int width, int height) { Width = width; Height = height; }
            public int Width { get; }
            public int Height { get; }
        }

        public class Parameters : Java.Lang.Object
        {
            internal int PreviewWidth, PreviewHeight;
            public IList<Size> SupportedPreviewSizes { get; internal set; }
            public Size PreviewSize { get { return new Size(PreviewWidth, PreviewHeight); } }
            public void SetPreviewSize(int width, int height) { PreviewWidth = width; PreviewHeight = height; }
            public Android.Graphics.ImageFormatType PreviewFormat { get; set; } = Android.Graphics.ImageFormatType.Nv21;
            public bool IsZoomSupported { get { return false; } }
            public int MaxZoom { get { return 0; } }
            public int Zoom { get; set; }
        }

        static Camera open;
        bool released, previewing, framePending;
        int previewWidth, previewHeight;
        IPreviewCallback oneShot, continuous;

        Camera() { var s = ImageSize(); previewWidth = s.Width; previewHeight = s.Height; }

        /// <summary>Needs the CAMERA permission in the manifest; one camera, open until Release().</summary>
        public static Camera Open()
        {
            if (!Android.ConsoleDevice.AppResources.HasPermission(Android.Manifest.Permission.Camera) || open != null)
                throw new Java.Lang.RuntimeException("Fail to connect to camera service");
            return open = new Camera();
        }

        public Parameters GetParameters()
        {
            Check();
            var sizes = new List<Size> { ImageSize() };
            return new Parameters { PreviewWidth = previewWidth, PreviewHeight = previewHeight, SupportedPreviewSizes = sizes };
        }
        public void SetParameters(Parameters p) { Check(); previewWidth = p.PreviewWidth; previewHeight = p.PreviewHeight; }
        public void SetPreviewDisplay(ISurfaceHolder holder) { Check(); }
        public void SetDisplayOrientation(int degrees) { Check(); }
        public void StartPreview() { Check(); previewing = true; ScheduleFrame(); }
        public void StopPreview() { Check(); previewing = false; }
        public void SetOneShotPreviewCallback(IPreviewCallback cb) { Check(); oneShot = cb; ScheduleFrame(); }
        public void SetPreviewCallback(IPreviewCallback cb) { Check(); continuous = cb; ScheduleFrame(); }
        /// <summary>Answers at once (success), on the UI queue.</summary>
        public void AutoFocus(IAutoFocusCallback cb) { Check(); UiQueue.Post(() => { if (!released) cb.OnAutoFocus(true, this); }, 0, true); }
        public void Release() { released = true; previewing = false; oneShot = continuous = null; if (open == this) open = null; }

        void Check() { if (released) throw new Java.Lang.RuntimeException("Camera is being used after Camera.release() was called"); }

        void ScheduleFrame()
        {
            if (framePending || !previewing || (oneShot == null && continuous == null)) return;
            framePending = true;
            UiQueue.Post(() =>
            {
                framePending = false;
                if (!previewing) return;
                var cb = oneShot ?? continuous;
                if (cb == null) return;
                oneShot = null;
                cb.OnPreviewFrame(Frame(previewWidth, previewHeight), this);
                ScheduleFrame();
            }, 50, true);
        }

        // ---- the image in front of the lens ----
        static byte[] gray;
        static int grayWidth, grayHeight;
        internal static string ImageName { get; private set; }

        internal static void Reset() { open = null; SetImage(null); }

        static Size ImageSize() { return gray == null ? new Size(640, 480) : new Size(grayWidth, grayHeight); }

        internal static void SetImage(string pgmPath)
        {
            if (pgmPath == null) { gray = null; ImageName = null; return; }
            var bytes = File.ReadAllBytes(pgmPath);
            int pos = 0;
            string Token()
            {
                while (pos < bytes.Length && (char.IsWhiteSpace((char)bytes[pos]) || bytes[pos] == '#'))
                    if (bytes[pos] == '#') while (pos < bytes.Length && bytes[pos] != '\n') pos++; else pos++;
                int start = pos;
                while (pos < bytes.Length && !char.IsWhiteSpace((char)bytes[pos])) pos++;
                return System.Text.Encoding.ASCII.GetString(bytes, start, pos - start);
            }
            if (Token() != "P5") throw new InvalidDataException(pgmPath + " is not a binary PGM (P5) image");
            int w = int.Parse(Token()), h = int.Parse(Token()), max = int.Parse(Token());
            pos++;
            int bpp = max > 255 ? 2 : 1;
            if (bytes.Length - pos < w * h * bpp) throw new InvalidDataException(pgmPath + " is too short");
            var g = new byte[w * h];
            for (int i = 0; i < g.Length; i++) g[i] = (byte)(bytes[pos + i * bpp] * 255 / (bpp == 2 ? Math.Max(1, max >> 8) : max));
            gray = g; grayWidth = w; grayHeight = h; ImageName = Path.GetFileName(pgmPath);
        }

        /// <summary>NV21: w*h luminance bytes (the image, scaled to the size), then w*h/2 chroma bytes of 128.</summary>
        static byte[] Frame(int w, int h)
        {
            var frame = new byte[w * h + w * h / 2];
            for (int i = w * h; i < frame.Length; i++) frame[i] = 128;
            var g = gray;
            if (g == null) return frame;
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    frame[y * w + x] = g[(y * grayHeight / h) * grayWidth + x * grayWidth / w];
            return frame;
        }
    }
}
