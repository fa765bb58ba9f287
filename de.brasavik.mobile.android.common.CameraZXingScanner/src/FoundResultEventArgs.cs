/*
 * Carries one decoded barcode to FoundResult listeners: its format and text, which the controller
 * raises only for results that pass its duplicate check.
 */
using System;
using ZXing;

namespace de.brasavik.mobile.android.common.CameraZXingScanner
{
    public class FoundResultEventArgs : EventArgs
    {
        private BarcodeFormat barcodeFormat;
        private string text;

        public FoundResultEventArgs(BarcodeFormat barcodeFormat, String text)
        {
            this.barcodeFormat = barcodeFormat;
            this.text = text;
        }

        public BarcodeFormat BarcodeFormat
        {
            get
            {
                return barcodeFormat;
            }
        }

        public string Text
        {
            get
            {
                return text;
            }
        }
    }
}
