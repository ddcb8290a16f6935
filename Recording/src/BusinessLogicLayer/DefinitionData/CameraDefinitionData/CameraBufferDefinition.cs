/*
 * Defines camera enums, screen constants and two bitrate lookup tables, and offers static helpers
 * that turn camera settings into buffer sizes and buffer usage into colored bar images.
 * GetCameraBuffer picks a table by camera type and returns the per-second figure for one codec,
 * resolution, frame-rate and quality combination, which GetCalculateBuffer multiplies by a
 * recording time. ChangeCalcBufferToPercent turns two buffer sizes into a whole percentage, and
 * GetBufferColorPercent maps that to a color band and bar width before GetBufferColor draws the
 * gradient bitmap. GetIPAddressString is a separate formatting helper. The class holds no mutable
 * state.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;

namespace Recording.BusinessLogicLayer.DefinitionData.CameraDefinitionData
{
    /// <summary>
    /// All members are static or constant, so the class is used without an instance; the two
    /// private tables are read only by GetCameraBuffer. Their integer keys follow the enums: codec
    /// by CodecType, resolution by ResolutionType, quality by QualityType, and frame rate as the
    /// raw fps number.
    /// </summary>
    internal class CameraBufferDefinition
    {
        #region 計算バッファ
        /// <summary>カメラバッファの色付け(ONVIF)用定義です。</summary>
        private static readonly System.Collections.Generic.List<BitrateStruct> BitrateOnvifList = new System.Collections.Generic.List<BitrateStruct>
            {
                new BitrateStruct(0, 3, 10, 2, 0.14),
                new BitrateStruct(0, 3, 10, 1, 0.52),
                new BitrateStruct(0, 3, 10, 0, 2.11),
                new BitrateStruct(0, 3, 30, 2, 0.32),
                new BitrateStruct(0, 3, 30, 1, 1.12),
                new BitrateStruct(0, 3, 30, 0, 4.72),
                new BitrateStruct(0, 2, 10, 2, 0.05),
                new BitrateStruct(0, 2, 10, 1, 0.2),
                new BitrateStruct(0, 2, 10, 0, 0.81),
                new BitrateStruct(0, 2, 30, 2, 0.15),
                new BitrateStruct(0, 2, 30, 1, 0.52),
                new BitrateStruct(0, 2, 30, 0, 2.19),
                new BitrateStruct(0, 2, 120, 2, 0.21),
                new BitrateStruct(0, 2, 120, 1, 0.77),
                new BitrateStruct(0, 2, 120, 0, 2.3),
                new BitrateStruct(0, 2, 180, 2, 3.08),
                new BitrateStruct(0, 2, 180, 1, 6.18),
                new BitrateStruct(0, 2, 180, 0, 6.29),
                new BitrateStruct(0, 1, 10, 2, 0.02),
                new BitrateStruct(0, 1, 10, 1, 0.09),
                new BitrateStruct(0, 1, 10, 0, 0.37),
                new BitrateStruct(0, 1, 30, 2, 0.07),
                new BitrateStruct(0, 1, 30, 1, 0.23),
                new BitrateStruct(0, 1, 30, 0, 0.98),
                new BitrateStruct(0, 1, 120, 2, 0.13),
                new BitrateStruct(0, 1, 120, 1, 0.48),
                new BitrateStruct(0, 1, 120, 0, 1.42),
                new BitrateStruct(0, 1, 180, 2, 1.22),
                new BitrateStruct(0, 1, 180, 1, 3.32),
                new BitrateStruct(0, 1, 180, 0, 5.6),
                new BitrateStruct(0, 4, 10, 2, 0.14),
                new BitrateStruct(0, 4, 10, 1, 0.42),
                new BitrateStruct(0, 4, 10, 0, 1.84),
                new BitrateStruct(0, 4, 30, 2, 0.32),
                new BitrateStruct(0, 4, 30, 1, 1.02),
                new BitrateStruct(0, 4, 30, 0, 4.18),
                new BitrateStruct(1, 3, 10, 2, 1.91),
                new BitrateStruct(1, 3, 10, 1, 3.73),
                new BitrateStruct(1, 3, 10, 0, 6.61),
                new BitrateStruct(1, 3, 30, 2, 3.84),
                new BitrateStruct(1, 3, 30, 1, 7.14),
                new BitrateStruct(1, 3, 30, 0, 10.6),
                new BitrateStruct(1, 2, 10, 2, 0.89),
                new BitrateStruct(1, 2, 10, 1, 1.73),
                new BitrateStruct(1, 2, 10, 0, 3.01),
                new BitrateStruct(1, 2, 30, 2, 1.76),
                new BitrateStruct(1, 2, 30, 1, 3.39),
                new BitrateStruct(1, 2, 30, 0, 5.72),
                new BitrateStruct(1, 2, 120, 2, 6.6),
                new BitrateStruct(1, 2, 120, 1, 12.08),
                new BitrateStruct(1, 2, 120, 0, 12.08),
                new BitrateStruct(1, 1, 10, 2, 0.33),
                new BitrateStruct(1, 1, 10, 1, 0.65),
                new BitrateStruct(1, 1, 10, 0, 1.13),
                new BitrateStruct(1, 1, 30, 2, 0.65),
                new BitrateStruct(1, 1, 30, 1, 1.27),
                new BitrateStruct(1, 1, 30, 0, 2.28),
                new BitrateStruct(1, 1, 120, 2, 2.65),
                new BitrateStruct(1, 1, 120, 1, 4.86),
                new BitrateStruct(1, 1, 120, 0, 7.64),
            };

        /// <summary>カメラバッファの色付け(HighSpeedFA)用定義です。</summary>
        private static readonly System.Collections.Generic.List<BitrateStruct> BitrateHighSpeedFAList = new System.Collections.Generic.List<BitrateStruct>
            {
                new BitrateStruct(1, 1, 10, 2, 0.25),
                new BitrateStruct(1, 1, 10, 1, 0.31),
                new BitrateStruct(1, 1, 10, 0, 0.51),
                new BitrateStruct(1, 1, 30, 2, 0.76),
                new BitrateStruct(1, 1, 30, 1, 0.93),
                new BitrateStruct(1, 1, 30, 0, 1.53),
                new BitrateStruct(1, 1, 120, 2, 3.05),
                new BitrateStruct(1, 1, 120, 1, 3.71),
                new BitrateStruct(1, 1, 120, 0, 6.1),
                new BitrateStruct(1, 1, 200, 2, 5.09),
                new BitrateStruct(1, 1, 200, 1, 6.18),
                new BitrateStruct(1, 1, 200, 0, 10.17),
                new BitrateStruct(1, 4, 10, 2, 1.02),
                new BitrateStruct(1, 4, 10, 1, 1.22),
                new BitrateStruct(1, 4, 10, 0, 2.03),
                new BitrateStruct(1, 4, 30, 2, 3.05),
                new BitrateStruct(1, 4, 30, 1, 3.65),
                new BitrateStruct(1, 4, 30, 0, 6.1),
            };
        #endregion

        #region 定義
        /// <summary>緑______赤 の初期値</summary>
        public const int DefalutGreenArea = 75;

        /// <summary>緑______赤 の初期値</summary>
        public const int DefalutRedArea = 95;

        /// <summary>画面に表示するチェックボックスの幅。</summary>
        public const int CheckBoxWidth = 16;

        /// <summary>画面に表示するチェックボックスの高さ。</summary>
        public const int CheckBoxHight = 18;

        /// <summary>カメラあたりのバッファ最低値</summary>
        public const int MinUseBuffer = 0;

        /// <summary>カメラあたりのバッファ最大値</summary>
        public const int MaxUseBuffer = 65535;

        /// <summary>カメラ画面を表示するユニットの最大台数。</summary>
        public const int MaxUnitCount = 4;

        /// <summary>カメラ画面１ユニットあたりの最大表示台数。</summary>
        public const int MaxCameraRowCount = 4;

        /// <summary>マスタユニットに接続できるカメラの台数</summary>
        public const int MasterUnitCameraCount = 2;

        /// <summary>カメラの種別定義です。</summary>
        public enum CameraType
        {
            /// <summary>ONVIF</summary>
            Onvif = 0,

            /// <summary>HighSpeedFA</summary>
            HighSpeedFA = 1,

            /// <summary>ONVIF(SimpleMode)</summary>
            Onvif_SimpleMode = 2,
        }

        /// <summary>圧縮方式＝コーデックの定義です。</summary>
        public enum CodecType
        {
            /// <summary>H.264</summary>
            H264 = 0,

            /// <summary>MJPEG</summary>
            MotionJPEG = 1,
        }

        /// <summary>解像度の定義です。</summary>
        public enum ResolutionType
        {
            /// <summary>解像度は、QVGA（320 × 240)</summary>
            QVGA = 0,

            /// <summary>解像度は、VGA（640 × 480)</summary>
            VGA = 1,

            /// <summary>解像度は、HD（1280 x 720)</summary>
            HD = 2,

            /// <summary>解像度は、、FullHD（1920 x 1080）</summary>
            FHD = 3,

            /// <summary>解像度は、4:3SXVGA（1280 × 960）</summary>
            SXVGA = 4
        }

        /// <summary>フレームレートの定義です。</summary>
        public enum FrameRateType
        {
            /// <summary>フレームレートは、10fps</summary>
            Type10 = 10,

            /// <summary>フレームレートは、15fps</summary>
            Type15 = 15,

            /// <summary>フレームレートは、25fps</summary>
            Type25 = 25,

            /// <summary>フレームレートは、30fps</summary>
            Type30 = 30,

            /// <summary>フレームレートは、50fps</summary>
            Type50 = 50,

            /// <summary>フレームレートは、60fps</summary>
            Type60 = 60,

            /// <summary>フレームレートは、100fps</summary>
            Type100 = 100,

            /// <summary>フレームレートは、120fps</summary>
            Type120 = 120,

            /// <summary>フレームレートは、180fps</summary>
            Type180 = 180,

            /// <summary>フレームレートは、200fps</summary>
            Type200 = 200,
        }

        /// <summary>品位設定の定義です。</summary>
        public enum QualityType
        {
            /// <summary>品位は、High</summary>
            High = 0,

            /// <summary>品位は、Middle</summary>
            Middle = 1,

            /// <summary>品位は、Low</summary>
            Low = 2,
        }

        /// <summary>バッファ色付け用の定義です。</summary>
        public enum ColorType
        {
            /// <summary>緑色</summary>
            Green = 0,

            /// <summary>黄色</summary>
            Yellow = 1,

            /// <summary>赤色</summary>
            Red = 2,

            /// <summary>白色</summary>
            White = 3,
        }

        /// <summary>ビットレート計算用の定義です。</summary>
        public struct BitrateStruct
        {
            /// <summary>解像度の種類</summary>
            public int Resolution { get; }

            /// <summary>フレームレートの種類</summary>
            public int FrameRate { get; }

            /// <summary>コーデックの種類</summary>
            public int Codec { get; }

            /// <summary>品位の種類</summary>
            public int Quality { get;  }

            /// <summary>ビットレート</summary>
            public double BitrateMbyte { get; }

            /// <summary>各種データを指定して、このクラスの新しいインスタンスを初期化します。</summary>
            /// <param name="codec">コーデックの種類</param>
            /// <param name="resolution">解像度の種類</param>
            /// <param name="frameRate">フレームレートの種類</param>
            /// <param name="quality">品位の種類</param>
            /// <param name="bitrateMbyte">ビットレート</param>
            public BitrateStruct(int codec, int resolution, int frameRate, int quality, double bitrateMbyte)
            {
                // Parameters arrive as codec, resolution, frameRate, quality, bitrate, while the
                // properties are declared in another order; table rows must follow the parameter
                // order.
                this.Resolution = resolution;
                this.FrameRate = frameRate;
                this.Codec = codec;
                this.Quality = quality;
                this.BitrateMbyte = bitrateMbyte;
            }
        }

        #endregion

        #region カメラバッファの色付け
        /// <summary>
        /// The caller owns the returned Bitmap and must dispose it; the Bitmap constructor rejects
        /// a width or height of zero or less with ArgumentException.
        /// </summary>
        public static Bitmap GetBufferColor(int width, int height, ColorType colorType)
        {

            // blackColor is the gradient's end color; both colors start as White, so White or any
            // value without a case gives a flat white image.
            Color blackColor = Color.White;
            Color backColor = Color.White;
            switch (colorType)
            {
                case ColorType.Green:
                    blackColor = Color.Black;
                    backColor = Color.GreenYellow;
                    break;
                case ColorType.Yellow:
                    blackColor = Color.Black;
                    backColor = Color.Yellow;
                    break;
                case ColorType.Red:
                    blackColor = Color.Red;
                    backColor = Color.Pink;
                    break;
            }

            Bitmap bitmap = new Bitmap(width, height);
            Graphics graphics = Graphics.FromImage(bitmap);
            // VisibleClipBounds covers the whole new bitmap, and Vertical mode puts backColor at
            // the top edge fading to blackColor at the bottom, e.g. GreenYellow to Black for
            // Green, Pink to Red for Red.
            LinearGradientBrush brush = new LinearGradientBrush(
                graphics.VisibleClipBounds,
                backColor,
                blackColor,
                LinearGradientMode.Vertical);
            graphics.FillRectangle(brush, graphics.VisibleClipBounds);
            // Brush and Graphics are released here because only the bitmap leaves the method.
            brush.Dispose();
            graphics.Dispose();

            return bitmap;
        }

        /// <summary>カメラビットマップを%の値、設定バッファの値にしたがって、色付けして返します。</summary>
        /// <param name="width">カメラバッファバーの幅</param>
        /// <param name="height">カメラバッファバーの縦幅</param>
        /// <param name="percent">表示する%の値</param>
        /// <param name="cameraRecordingBuffer">録画バッファ：HDカメラあたりの録画用バッファの大きさ</param>
        /// <param name="useBuffer">カメラバッファ：HDカメラあたりに割り当てられている＜投入可能＞のHDカメラバッファの大きさ</param>
        /// <returns>指定された方法で色付けされたカメラビットマップ</returns>
        public static Bitmap GetBufferColorPercent(int width, int height, int percent, int cameraRecordingBuffer, int useBuffer)
        {
            // Color bands: 0 stays White, below 75 is Green, 75 to 94 is Yellow, 95 and above is
            // Red; the last else-if always holds once the first two fail. For example percent 80
            // gives Yellow.
            var colorType = ColorType.White;
            if (percent != 0)
            {
                if (percent < DefalutGreenArea)
                {
                    colorType = ColorType.Green;
                }
                else if (percent < DefalutRedArea)
                {
                    colorType = ColorType.Yellow;
                }
                else if (percent >= DefalutRedArea)
                {
                    colorType = ColorType.Red;
                }
            }

            // Integer arithmetic: width 200 and percent 80 give 160; percent 120 gives 240, which
            // the next check clamps back to 200.
            int barWidth = width * percent / 100;
            // A computed width of 0, from percent 0 or from a small product such as width 50 and
            // percent 1 (50 / 100 = 0), is replaced by the full width, so that bar fills the whole
            // area in its band color and the bitmap width stays positive when width is.
            if ((barWidth > width) ||
                barWidth == 0)
            {
                barWidth = width;
                // No recording buffer with some buffer in use, which ChangeCalcBufferToPercent
                // reports as 0 percent, turns the otherwise white full-width bar Red.
                if (cameraRecordingBuffer == 0 &&
                    useBuffer > 0)
                {
                    colorType = ColorType.Red;
                }
            }

            return GetBufferColor(barWidth, height, colorType);
        }

        /// <summary>カメラバッファの比率を算出し、整数値にして返します。</summary>
        /// <param name="useBuffer">カメラバッファ：HDカメラあたりに割り当てられている＜投入可能＞のHDカメラバッファの大きさ</param>
        /// <param name="cameraRecordingBuffer">録画バッファ：HDカメラあたりの録画用バッファの大きさ</param>
        /// <returns>カメラバッファの割合</returns>
        public static int ChangeCalcBufferToPercent(int useBuffer, int cameraRecordingBuffer)
        {
            // Divides in decimal so the fraction survives; if either argument is 0 the result
            // stays 0 and no division by zero occurs. Example: 30 and 40 give 75.
            decimal result;
            result = 0;
            if (useBuffer != 0 && cameraRecordingBuffer != 0)
            {
                result = ((decimal)useBuffer / (decimal)cameraRecordingBuffer) * 100;
            }

            // A positive ratio under 1 percent, e.g. 1 and 500 giving 0.2, is raised to 1 so any
            // use is reported as non-zero and GetBufferColorPercent draws Green rather than White.
            if (0 < result && result < 1)
            {
                return 1;
            }

            // The cast truncates toward zero, so 99.9 becomes 99 and stays Yellow; a value beyond
            // int range, such as useBuffer int.MaxValue over 1, throws OverflowException.
            return (int)result;
        }

        /// <summary>カメラあたりの投入可能バッファ容量をカメラバッファの比率で計算し、整数値にして返します。</summary>
        /// <param name="cameraBuffer">カメラバッファ：HDカメラあたりの1秒分の稼働時間</param>
        /// <param name="recordingTime">録画バッファ：HDカメラあたりに割り当てられている＜投入可能＞のHDカメラバッファの大きさ</param>
        /// <returns>カメラあたりの投入可能バッファ容量</returns>
        public static int GetCalculateBuffer(double cameraBuffer, int recordingTime)
        {
            // Rounds up so a fractional total counts as a whole unit: 0.52 per second over 60
            // gives 31.2 and returns 32.
            return (int)System.Math.Ceiling(cameraBuffer * recordingTime);
        }

        /// <summary>カメラあたりの１秒分の稼働時間を返します。</summary>
        /// <param name="codec">コーデックの種類</param>
        /// <param name="resolution">解像度の種類</param>
        /// <param name="frameRate">フレームレートの種類</param>
        /// <param name="quality">品位の種類</param>
        /// <param name="type">カメラの種類</param>
        /// <returns>カメラあたりの１秒分の稼働時間</returns>
        public static double GetCameraBuffer(int codec, int resolution, int frameRate, int quality, int type)
        {
            // The result stays 0.0 for Onvif_SimpleMode or any type without a case, and
            // FirstOrDefault also yields 0.0 when no row matches all four keys, so callers get the
            // same 0.0 for an unknown combination as for a zero rate.
            double result = 0.0;

            switch (type)
            {
                case (int)CameraType.Onvif:
                    // Takes the first row matching all four keys; e.g. codec 0, resolution 2,
                    // frameRate 30, quality 1 returns 0.52.
                    result = BitrateOnvifList.Where(w => w.Codec == codec &&
                                                         w.Resolution == resolution &&
                                                         w.FrameRate == frameRate &&
                                                         w.Quality == quality).Select(s => s.BitrateMbyte).FirstOrDefault();
                    break;
                case (int)CameraType.HighSpeedFA:
                    // This table holds only codec 1 rows with resolution 1 or 4, so any other
                    // codec or resolution returns 0.0.
                    result = BitrateHighSpeedFAList.Where(w => w.Codec == codec &&
                                                               w.Resolution == resolution &&
                                                               w.FrameRate == frameRate &&
                                                               w.Quality == quality).Select(s => s.BitrateMbyte).FirstOrDefault();
                    break;
            }

            return result;
        }

        /// <summary>パフォーマンスモニターに表示するIPアドレスを桁ずれが起きないように
        /// スペースで埋めます。</summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <returns>パフォーマンスモニターに表示するIPアドレス</returns>
        public static string GetIPAddressString(string ipAddress)
        {
            // A null ipAddress throws here when Split is called on it.
            string[] ip = ipAddress.Split('.');

            // Any count of dot-separated parts other than four returns the input unchanged.
            if (ip.Length != 4)
            {
                return ipAddress;
            }
            else
            {
                return string.Format(
                    CultureInfo.InvariantCulture,
                    "{0,3:D} . {1,3:D} . {2,3:D} . {3,3:D}",
                    ip[0],
                    ip[1],
                    ip[2],
                    ip[3]);
            }
        }

        #endregion
    }
}
