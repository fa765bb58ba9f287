/*
 * Holds the options the scanner controller reads: screen orientation, the finder rectangle in a
 * fixed 320×480 reference frame, zoom, the reader choice, a forced preview-size index, and the
 * duplicate-result timeout in seconds.
 */
using System;
using System.Drawing;
using Android.Content;
using Android.Content.PM;

namespace de.brasavik.mobile.android.common.CameraZXingScanner
{
    public enum ZXingReader {
        QRCodeReader,
        EAN128,
        ITFReader,
        /// <summary>
        /// Tries every format ZXing knows.
        /// </summary>
        ZXing
    }

    public class CamaraZXingScannerSettings
    {
        /// <summary>
        /// The default covers the whole 320×480 reference frame, which the controller scales into
        /// preview-image pixels.
        /// </summary>
        private Rectangle _FinderPosition = new Rectangle(0, 0, 320, 480);
        /// <summary>
        /// -1 means no forced size; any index outside the supported preview sizes also picks the
        /// optimal preview size.
        /// </summary>
        private int _ForcedPreviewSize = -1;

        public ScreenOrientation Orientation { get; set; }
        public Rectangle FinderPosition
        {
            get
            {
                return _FinderPosition;
            }
            set
            {
                // Only the size is checked, so a rectangle with an offset can still reach past
                // 320×480.
                if (value.Height > 480 || value.Width > 320)
                {
                    throw new ArgumentException("FinderPosition cannot be larger than 320*480!");
                }
                _FinderPosition = value;
            }

        }
        /// <summary>
        /// When true, the controller scales the finder height by the width factor, so the finder
        /// keeps its shape.
        /// </summary>
        public bool FinderFixedRatio { get; set; }
        public ZXingReader ZXingReader { get; set; }
        public int Zoom { get; set; }
        /// <summary>
        /// Read in seconds by the controller's duplicate check.
        /// </summary>
        public double DoubleResultTimeout { get; set; }
        public int ForcedPreviewSize {
            get
            {
                return _ForcedPreviewSize;
            }
            set
            {
                _ForcedPreviewSize = value;
            }
        }
    }
}
