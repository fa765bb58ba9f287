/*
 * Wraps a single ZXing result point for FoundResultPoint listeners.
 */
using System;
using ZXing;

namespace de.brasavik.mobile.android.common.CameraZXingScanner
{
    public class FoundResultPointEventArgs : EventArgs
    {
        private ResultPoint point;

        public FoundResultPointEventArgs(ResultPoint point)
        {
            this.point = point;
        }

        public ResultPoint Point
        {
            get
            {
                return point;
            }
        }
    }
}
