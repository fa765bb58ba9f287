/*
 * Chooses a camera preview size for a target width and height from the sizes the camera parameters
 * report, using one static method that keeps no state.
 */
using System;
using System.Collections.Generic;

namespace de.brasavik.mobile.android.common.CameraZXingScanner
{
    public static class CameraHelper
    {
        private const double ASPECT_TOLERANCE = 0.1;

        /// <summary>
        /// Among the supported preview sizes whose aspect ratio is within ASPECT_TOLERANCE of w / h,
        /// picks the one whose height is closest to h; without such a size the aspect ratio is
        /// ignored.
        /// </summary>
        public static global::Android.Hardware.Camera.Size GetOptimalPreviewSize(global::Android.Hardware.Camera.Parameters parameters, int w, int h)
        {
            IList<global::Android.Hardware.Camera.Size> sizes = parameters.SupportedPreviewSizes;
            // An empty list also ends in null, because neither loop picks anything; a zero h is
            // rejected before it could be used as a divisor.
            if (sizes == null || h == 0)
            {
                return null;
            }

            double targetRatio = (double)w / h;
            global::Android.Hardware.Camera.Size optimalSize = null;
            double minDiff = double.MaxValue;

            foreach (var size in sizes)
            {
                double ratio = (double)size.Width / size.Height;
                // For w=1280 and h=720, the target is about 1.78, so 1920x1080 (1.78) is kept and
                // 640x480 (1.33) is skipped.
                if (Math.Abs(ratio - targetRatio) > ASPECT_TOLERANCE)
                {
                    continue;
                }
                // The comparison is strict, so among sizes equally far from h the first listed
                // wins; in the example 1280x720 (distance 0) beats 1920x1080 (distance 360).
                if (Math.Abs(size.Height - h) < minDiff)
                {
                    optimalSize = size;
                    minDiff = Math.Abs(size.Height - h);
                }
            }

            // The fallback runs only when no size matched the ratio, and then picks purely by
            // closeness of height.
            if (optimalSize == null)
            {
                minDiff = double.MaxValue;
                foreach (var size in sizes)
                {
                    if (Math.Abs(size.Height - h) < minDiff)
                    {
                        optimalSize = size;
                        minDiff = Math.Abs(size.Height - h);
                    }
                }
            }
            return optimalSize;
        }
    }
}
