/*
 * Carries the preview surface size and the finder rectangle scaled into that surface's pixels, as
 * the controller reports them after each surface change.
 */
using System;
using System.Drawing;

namespace de.brasavik.mobile.android.common.CameraZXingScanner
{
    public class FinderViewSizeUpdatedEventArgs : EventArgs
    {
        private Size _viewSize;
        private Rectangle _finderPostion;

        public FinderViewSizeUpdatedEventArgs(Size _viewSize, Rectangle _finderPostion)
        {
            this._viewSize = _viewSize;
            this._finderPostion = _finderPostion;
        }

        public Size ViewSize
        {
            get
            {
                return _viewSize;
            }
        }

        public Rectangle FinderPosition
        {
            get
            {
                return _finderPostion;
            }
        }
    }
}
