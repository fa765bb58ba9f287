/*
 * Exercises reel capture by camera on the console device. PGM images holding a Code 128 barcode
 * are set as the camera frame, and either the scan screen or a bare CameraZXingController has to
 * decode them. One test walks from the reel overview through scanning, a duplicate number, a wrong
 * check digit and manual entry. The other tests isolate the scan area, the choice of preview size
 * and the suppression of repeated results. Images are written into the fixture's temp folder,
 * which Dispose deletes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.ConsoleDevice;
using Android.Hardware;
using Android.OS;
using Android.Views;
using Android.Widget;
using de.brasavik.mobile.android.common.CameraZXingScanner;
using de.brasavik.mobile.android.qualanor.freimeldeapp;
using Xunit;

namespace Freimeldung.Tests
{
    /// <summary>Adding reels by scan, and the rules the scanner rests on.</summary>
    public class SpulenScanTests : System.IDisposable
    {
        /// <summary>
        /// The fixture also supplies TempDir, which Barcodebild writes into.
        /// </summary>
        private readonly ServiceFixture _f = new ServiceFixture();
        public void Dispose() => _f.Dispose();

        // 123456789 and 100000001 lie in the range 100000000–149999999; MTV check digits 5 and 4.
        private const string Spule1 = "1234567895", Spule2 = "1000000014", FalschePruefziffer = "1234567894";

        [Fact]
        public void Scan_SpuleErfasstDoppeltUngueltigManuellFertig()
        {
            Geraet.BisZurSpulenuebersicht();
            Device.Tap("spulenuebersicht_spulen_scannen_button");
            Geraet.Warten<SpulenScanViewActivity>();

            // The barcode is placed 200 rows down. The counter text is polled until it shows one
            // reel, and the log must show both vibration and a beep as scan feedback.
            Device.SetCameraImage(Barcodebild(Spule1, 200));
            Assert.True(Device.RunUntil(() => Device.Find<TextView>("spule_spulenanzahl_textview").Text.Contains(": 1 ")), Device.ScreenText());
            Assert.Contains(Device.Log, l => l.StartsWith("vibrates"));
            Assert.Contains(Device.Log, l => l.StartsWith("beeps"));
            Device.Tap("spule_fertig_button");
            Geraet.Warten<SpulenUebersichtViewActivity>();
            // The overview lists the reel by its nine-digit number, without the check digit.
            Assert.Contains("Spule 123456789", Device.ScreenText());

            Device.Tap("spulenuebersicht_spulen_scannen_button");
            Geraet.Warten<SpulenScanViewActivity>();
            // The camera still shows the first barcode, so reopening the scan screen reads it
            // again and reports it as already captured.
            Assert.Contains("Spule bereits erfasst", Geraet.WartenAufDialog());
            Device.Press("OK");
            Device.SetCameraImage(Barcodebild(Spule2, 200));
            Assert.True(Device.RunUntil(() => Device.Find<TextView>("spule_spulenanzahl_textview").Text.Contains(": 2 ")), Device.ScreenText());

            // A wrong check digit brings up the invalid-number dialog and adds nothing to the
            // count.
            Device.SetCameraImage(Barcodebild(FalschePruefziffer, 200));
            Assert.Contains("Ungültige Spulennummer", Geraet.WartenAufDialog());
            Device.Press("OK");
            // Clearing the image stops further reads before the test switches to manual input.
            Device.SetCameraImage(null);
            Device.Tap("spule_manuelle_eingabe_button");
            Geraet.Warten<ManuelleAuswahlViewActivity>();
            Device.Back();
            Geraet.Warten<SpulenUebersichtViewActivity>();
            // Backing out of manual input returns to the overview, which now lists the second reel
            // as well.
            Assert.Contains("Spule 100000001", Device.ScreenText());
        }

        [Fact]
        public void Scanbereich_AusFinderPositionMitFestemSeitenverhaeltnis()
        {
            // 640x480 image, finder (0,75,320,160) of 320x480 with fixed ratio: rows 75 to 395.
            var gefunden = new List<string>();
            var controller = ScannerStarten(new CamaraZXingScannerSettings { FinderPosition = new Rectangle(0, 75, 320, 160), FinderFixedRatio = true, ZXingReader = ZXingReader.ZXing }, gefunden);
            // Rows 0 to 59 lie above row 75, so nothing may be found within one second.
            Device.SetCameraImage(Barcodebild(Spule1, 0));
            Assert.False(Device.RunUntil(() => gefunden.Count > 0, 1000));
            // Rows 320 to 379 lie inside rows 75 to 395, so the same code is now found.
            Device.SetCameraImage(Barcodebild(Spule1, 320));
            Assert.True(Device.RunUntil(() => gefunden.Count > 0));
            controller.StopZXingReader();
        }

        [Fact]
        public void Vorschaugroesse_SeitenverhaeltnisVorHoehe()
        {
            var parameter = new Camera.Parameters();
            // Camera.Size is built through its non-public constructor, and the supported sizes are
            // set through the property's setter, both by reflection.
            var neu = typeof(Camera.Size).GetConstructors(BindingFlags.NonPublic | BindingFlags.Instance)[0];
            typeof(Camera.Parameters).GetProperty("SupportedPreviewSizes").SetValue(parameter,
                new[] { (640, 480), (1280, 720), (1920, 1080), (720, 480) }.Select(g => (Camera.Size)neu.Invoke(new object[] { g.Item1, g.Item2 })).ToList());

            // A 640x360 request is 16:9, and of the two 16:9 sizes 1280x720 wins over 1920x1080
            // because its height is nearer 360. Aspect ratio is matched first and height second.
            Camera.Size breit = CameraHelper.GetOptimalPreviewSize(parameter, 640, 360);
            Assert.Equal((1280, 720), (breit.Width, breit.Height));
            // 300x500 matches no supported ratio, and the fallback picks 640x480, whose height 480
            // is among those nearest 500.
            Camera.Size ohnePassendesVerhaeltnis = CameraHelper.GetOptimalPreviewSize(parameter, 300, 500);
            Assert.Equal((640, 480), (ohnePassendesVerhaeltnis.Width, ohnePassendesVerhaeltnis.Height));
        }

        [Fact]
        public void GleicherCodeInnerhalbDoubleResultTimeout_Ignoriert()
        {
            var gefunden = new List<string>();
            // Results go as RESULT messages straight into HandleMessage, so no camera is needed.
            // The repeated first code arrives within the 5 timeout and is dropped, while a
            // different code passes.
            var controller = new CameraZXingController(new SurfaceView(null), new CamaraZXingScannerSettings { DoubleResultTimeout = 5 });
            controller.FoundResult += (s, e) => gefunden.Add(e.Text);
            foreach (string text in new[] { Spule1, Spule1, Spule2 })
            {
                Message m = Message.Obtain(controller, (int)CameraZXingController.State.RESULT);
                m.Data.PutString("Text", text);
                m.Data.PutString("BarcodeFormat", "CODE_128");
                controller.HandleMessage(m);
            }
            Assert.Equal(new[] { Spule1, Spule2 }, gefunden);
        }

        /// <summary>The scanner on its own on a 480x800 preview surface, as the scan screen has it.</summary>
        private static CameraZXingController ScannerStarten(CamaraZXingScannerSettings settings, List<string> gefunden)
        {
            Device.Reset();
            Device.FindLauncher(typeof(SpulenScanViewActivity).Assembly);
            var preview = new SurfaceView(null);
            var controller = new CameraZXingController(preview, settings);
            controller.FoundResult += (s, e) => gefunden.Add(e.Text);
            // Calling the surface callbacks by hand starts preview and reading as the scan screen
            // would, at the device's fixed SurfaceView size.
            controller.SurfaceCreated(preview.Holder);
            controller.SurfaceChanged(preview.Holder, Android.Graphics.Format.Rgb565, SurfaceView.Width, SurfaceView.Height);
            return controller;
        }

        /// <summary>A 640x480 PGM (P5) with the Code 128 of text, 60 rows high from row top, made with ZXing.Net's writer.</summary>
        private string Barcodebild(string text, int top)
        {
            const int breite = 640, hoehe = 480;
            // Centring uses the width the writer actually returned, not the 400 that was
            // requested.
            var code = new ZXing.OneD.Code128Writer().encode(text, ZXing.BarcodeFormat.CODE_128, 400, 60);
            var pixel = Enumerable.Repeat((byte)255, breite * hoehe).ToArray();
            int links = (breite - code.Width) / 2;
            // top plus the code height must stay within 480 rows, or the pixel index runs past the
            // array.
            for (int y = 0; y < code.Height; y++)
                for (int x = 0; x < code.Width; x++)
                    if (code[x, y]) pixel[(top + y) * breite + links + x] = 0;
            string pfad = Path.Combine(_f.TempDir, text + "-" + top + ".pgm");
            // Binary PGM: an ASCII header with width, height and maximum value 255, then one byte
            // per pixel, 0 for black and 255 for white.
            File.WriteAllBytes(pfad, Encoding.ASCII.GetBytes("P5\n" + breite + " " + hoehe + "\n255\n").Concat(pixel).ToArray());
            return pfad;
        }
    }
}
