/*
 * Gives short physical feedback: a 300 ms vibration followed by the default notification sound,
 * with any error silently ignored.
 */
using System;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Widget;

namespace de.brasavik.mobile.android.qualanor.freimeldeapp
{
    public static class UIHelper
    {
        public static void BeepAndVibrate(Context context)
        {
            try
            {
                Android.Net.Uri notificationUri = RingtoneManager.GetDefaultUri(RingtoneType.Notification);
                var ringtone = RingtoneManager.GetRingtone(context, notificationUri);
                var vibrator = (Vibrator)context.GetSystemService(Context.VibratorService);
                // If vibrating throws, for example without vibrate permission, the catch skips
                // ringtone.Play so no sound plays.
                vibrator.Vibrate(300);
                ringtone.Play();
            }
            catch (Exception)
            {
            }
        }
    }
}
