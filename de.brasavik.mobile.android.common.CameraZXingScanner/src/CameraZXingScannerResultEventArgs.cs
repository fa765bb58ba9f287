/*
 * Carries one decoded ZXing result to scanner result handlers; it is set only in the constructor.
 */
using System;
using ZXing;

namespace de.brasavik.mobile.android.common.CameraZXingScanner
{
    public class CameraZXingScannerResultEventArgs : EventArgs
    {
        public CameraZXingScannerResultEventArgs(Result result)
        {
            this.Result = result;
        }

        public Result Result { get; private set; }
    }
}
