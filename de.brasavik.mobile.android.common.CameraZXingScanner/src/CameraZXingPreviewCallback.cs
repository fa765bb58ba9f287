/*
 * Turns each camera preview frame into one handler message, so the controller learns once per
 * frame whether a barcode was read. The constructor fixes the reader type and the handler. Each
 * frame is cut to the scan rectangle, binarized and decoded. The reader is reset before the
 * outcome is posted, and after Dispose the handler is gone, so later frames are dropped.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.OS;
using ZXing;
using ZXing.Common;

namespace de.brasavik.mobile.android.common.CameraZXingScanner
{
    /// <summary>
    /// Decodes one NV21 preview frame inside CameraScanRect and tells the controller's handler
    /// the outcome: State.RESULT with Text and BarcodeFormat (its enum name) in the message data,
    /// or State.NORESULT.
    /// </summary>
    public class CameraZXingPreviewCallback : Java.Lang.Object, global::Android.Hardware.Camera.IPreviewCallback
    {
        /// <summary>
        /// Nulled in Dispose; OnPreviewFrame checks it first so frames arriving afterwards send
        /// nothing.
        /// </summary>
        private Handler _handler;
        private Reader _reader;
        /// <summary>
        /// The same hints are passed to every decode call.
        /// </summary>
        private readonly IDictionary<DecodeHintType, object> _hints = new Dictionary<DecodeHintType, object>
        {
            { DecodeHintType.TRY_HARDER, true }
        };

        public CameraZXingPreviewCallback(Handler handler, ZXingReader zxingReader)
        {
            _handler = handler;
            // EAN128 is served by the Code 128 reader, and any other value falls to
            // MultiFormatReader, which tries several formats.
            switch (zxingReader)
            {
                case ZXingReader.QRCodeReader: _reader = new ZXing.QrCode.QRCodeReader(); break;
                case ZXingReader.EAN128: _reader = new ZXing.OneD.Code128Reader(); break;
                case ZXingReader.ITFReader: _reader = new ZXing.OneD.ITFReader(); break;
                default: _reader = new MultiFormatReader(); break;
            }
        }

        /// <summary>
        /// The part of the camera image that is decoded, in camera image coordinates.
        /// </summary>
        public Rect CameraScanRect { get; set; }

        public void OnPreviewFrame(byte[] data, global::Android.Hardware.Camera camera)
        {
            if (_handler == null)
            {
                return;
            }

            Result result = null;
            try
            {
                global::Android.Hardware.Camera.Size size = camera.GetParameters().PreviewSize;
                // Without a scan rectangle the whole frame is decoded; a 640x480 preview gives
                // Rect(0, 0, 640, 480).
                Rect rect = CameraScanRect ?? new Rect(0, 0, size.Width, size.Height);
                // PlanarYUVLuminanceSource reads only the luminance bytes at the start of the NV21
                // buffer, cropped to the rectangle; false means no horizontal mirroring.
                var source = new PlanarYUVLuminanceSource(data, size.Width, size.Height, rect.Left, rect.Top, rect.Width(), rect.Height(), false);
                // ZXing.Net returns null here when no code is found, which leads to the NORESULT
                // branch.
                result = _reader.decode(new BinaryBitmap(new HybridBinarizer(source)), _hints);
            }
            catch (ArgumentException)
            {
                // scan rectangle outside the frame: no result
            }
            finally
            {
                // Reset runs even when decoding threw, so no reader state carries over into the
                // next frame.
                _reader.reset();
            }

            if (result == null)
            {
                Message.Obtain(_handler, (int)CameraZXingController.State.NORESULT).SendToTarget();
                return;
            }

            Message message = Message.Obtain(_handler, (int)CameraZXingController.State.RESULT);
            Bundle bundle = new Bundle();
            bundle.PutString("Text", result.Text);
            // The enum name is sent as text, for example "QR_CODE".
            bundle.PutString("BarcodeFormat", result.BarcodeFormat.ToString());
            message.Data = bundle;
            message.SendToTarget();
        }

        protected override void Dispose(bool disposing)
        {
            _handler = null;
            base.Dispose(disposing);
        }
    }
}
