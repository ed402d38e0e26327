/*
 * Converts millimetre measurements to device units and back through two per-axis factors that
 * every conversion method shares. It also formats Roman numerals, makes grayscale and
 * proportionally resized copies of images, maps grid alignment to string alignment, runs a
 * weighted checksum test on a ten-digit number and checks text against an e-mail pattern. The
 * factors are first set from the display DPI when the type initialises. CorectScale then
 * overwrites them from a printer paper size, so later conversions follow the page rather than the
 * screen. Because the factors are static, every caller in the process sees whatever the latest
 * CorectScale call set.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SharedTools
{
    public class LocalBraroRaTools
    {

        private const double MM_PER_INCH = 25.4;        // przeliczenie mm na cale 

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern IntPtr GetDC(IntPtr hwnd);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

        /// <summary>
        /// Device units per millimetre along X. It starts as screen DPI / 25.4, so 96 DPI gives
        /// about 3.78, and CorectScale replaces it.
        /// </summary>
        private static double wspułczynnik_X_DPItoMM;
        private static double wspułczynnik_Y_DPItoMM;

        static LocalBraroRaTools()
        {
            wspułczynnik_X_DPItoMM = Double.NaN;
            wspułczynnik_Y_DPItoMM = Double.NaN;


            try
            {
                // GetDC with a zero handle returns the whole screen's device context, which is
                // released only after the Graphics built on it has been disposed.
                IntPtr hdc = GetDC(IntPtr.Zero);
                using (Graphics g = Graphics.FromHdc(hdc))
                {
                    wspułczynnik_X_DPItoMM = g.DpiX / MM_PER_INCH;
                    wspułczynnik_Y_DPItoMM = g.DpiY / MM_PER_INCH;
                }
                ReleaseDC(IntPtr.Zero, hdc);
            }
            catch (Exception)
            {
                // No user32.dll on this platform: the DPI of a bitmap's graphics is used instead.
                using (Bitmap b = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(b))
                {
                    wspułczynnik_X_DPItoMM = g.DpiX / MM_PER_INCH;
                    wspułczynnik_Y_DPItoMM = g.DpiY / MM_PER_INCH;
                }
            }
        }

        public static void CorectScale(Graphics gg, PaperSize page)
        {
            CorectScale(gg, page, false);
        }

        /// <summary>
        /// Rescales to page units per millimetre; the factors stay for every later conversion.
        /// </summary>
        public static void CorectScale(Graphics gg, PaperSize page, bool landscape)
        {
            float widthpage = 0;
            float heightpage = 0;

            PaperKind pageKind = page.Kind;
            // A4 is taken as exactly 210 × 297 mm instead of being converted from the paper's
            // whole hundredths of an inch.
            if (pageKind == PaperKind.A4)
            {
                widthpage = 210;
                heightpage = 297;
            }
            else
            {
                // Other paper kinds (Mono reports an A4 of a CUPS queue as Custom) by their own
                // size, given in hundredths of an inch.
                widthpage = page.Width * 0.254f;
                heightpage = page.Height * 0.254f;
            }
            // In landscape the page's height in device units lies along the horizontal axis, so X
            // takes the height ratio and Y the width ratio.
            if (landscape)
            {
                wspułczynnik_X_DPItoMM = page.Height / heightpage;
                wspułczynnik_Y_DPItoMM = page.Width / widthpage;
            }
            else
            {
                // Each factor is hundredths of an inch per millimetre. A non-A4 page 850 wide
                // gives 850 / 215.9 ≈ 3.937 (= 1 / 0.254) on both axes, so only the fixed A4
                // branch can give X and Y slightly different values.
                wspułczynnik_X_DPItoMM = page.Width / widthpage;
                wspułczynnik_Y_DPItoMM = page.Height / heightpage;
            }
        }

        /// <summary>
        /// Convert.ToInt32 rounds to the nearest integer, with halves going to the even neighbour.
        /// For example, 10 mm × 3.937 = 39.37 gives 39.
        /// </summary>
        public static int ConvertToPixelX(int valueIn_mm)
        {
            return Convert.ToInt32(valueIn_mm * wspułczynnik_X_DPItoMM);
        }

        public static int ConvertToPixelY(int valueIn_mm)
        {
            return Convert.ToInt32(valueIn_mm * wspułczynnik_Y_DPItoMM);
        }

        public static int ConvertToPixelX(double valueIn_mm)
        {
            return Convert.ToInt32(valueIn_mm * wspułczynnik_X_DPItoMM);
        }
        public static int ConvertToPixelY(double valueIn_mm)
        {
            return Convert.ToInt32(valueIn_mm * wspułczynnik_Y_DPItoMM);
        }

        /// <summary>
        /// Decimal input goes through double before scaling, so digits beyond double precision are
        /// lost.
        /// </summary>
        public static int ConvertToPixelX(decimal valueIn_mm)
        {
            return Convert.ToInt32(Decimal.ToDouble(valueIn_mm) * wspułczynnik_X_DPItoMM);
        }
        public static int ConvertToPixelY(decimal valueIn_mm)
        {
            return Convert.ToInt32(Decimal.ToDouble(valueIn_mm) * wspułczynnik_Y_DPItoMM);
        }

        /// <summary>
        /// The float variants skip rounding and keep fractions of a device unit for drawing
        /// coordinates, so 10 mm gives 39.37.
        /// </summary>
        public static float ConvertToPixelXf(int valueIn_mm)
        {
            return Convert.ToSingle(valueIn_mm * wspułczynnik_X_DPItoMM);
        }

        public static float ConvertToPixelYf(int valueIn_mm)
        {
            return Convert.ToSingle(valueIn_mm * wspułczynnik_Y_DPItoMM);
        }

        public static float ConvertToPixelXf(double valueIn_mm)
        {
            return Convert.ToSingle(valueIn_mm * wspułczynnik_X_DPItoMM);
        }
        public static float ConvertToPixelYf(double valueIn_mm)
        {
            return Convert.ToSingle(valueIn_mm * wspułczynnik_Y_DPItoMM);
        }

        public static float ConvertToPixelXf(decimal valueIn_mm)
        {
            return Convert.ToSingle(Decimal.ToDouble(valueIn_mm) * wspułczynnik_X_DPItoMM);
        }
        public static float ConvertToPixelYf(decimal valueIn_mm)
        {
            return Convert.ToSingle(Decimal.ToDouble(valueIn_mm) * wspułczynnik_Y_DPItoMM);
        }
        /// <summary>
        /// This is the inverse of ConvertToPixelX: it divides and rounds. For example, 100 units at
        /// 3.937 per mm gives 25.4, which rounds to 25 mm.
        /// </summary>
        public static int ConvertPixelXToMM(int valueInPixel)
        {
            return Convert.ToInt32(valueInPixel / wspułczynnik_X_DPItoMM);
        }

        public static int ConvertPixelYToMM(int valueInPixel)
        {
            return Convert.ToInt32(valueInPixel / wspułczynnik_Y_DPItoMM);
        }

        public static int ConvertPixelXToMM(double valueInPixel)
        {
            return Convert.ToInt32(valueInPixel / wspułczynnik_X_DPItoMM);
        }
        public static int ConvertPixelYToMM(double valueInPixel)
        {
            return Convert.ToInt32(valueInPixel / wspułczynnik_Y_DPItoMM);
        }

        /// <summary>
        /// Zero and negative values also give an empty string, because no digit ever comes out
        /// positive.
        /// </summary>
        public static string ToRomaValueString(int value)
        {
            if (value > 3000)
                return "";


            // Rows are digit values 1–9 and columns are thousands, hundreds, tens and units. The
            // thousands column needs only rows 1–3 because of the 3000 limit.
            string[,] roma = {
                                 { "M", "C", "X", "I" },
                                 { "MM", "CC", "XX", "II" },
                                 { "MMM", "CCC", "XXX", "III" },
                                 { null, "CD", "XL", "IV" },
                                 { null, "D", "L", "V" },
                                 { null, "DC", "LX", "VI" },
                                 { null, "DCC", "LXX", "VII" },
                                 { null, "DCCC", "LXXX", "VIII" },
                                 { null, "CM", "XC", "IX" },
                             };

            System.Text.StringBuilder stringB = new System.Text.StringBuilder(15);
            // Each pass takes one decimal digit, from thousands down. For 1994 the digits 1, 9, 9,
            // 4 give M, CM, XC, IV, i.e. MCMXCIV.
            for (int i = 0; i < 4; i++)
            {
                int intValue = Convert.ToInt32(Math.Pow(10, 3 - i));
                int wynik = value / intValue;
                value -= wynik * intValue;
                if (wynik > 0)
                    stringB.Append(roma[wynik - 1, i]);
            }
            return stringB.ToString();
            
        }



        /// <summary>
        /// The matrix rows weight source red, green and blue by 0.3, 0.59 and 0.11 into all three
        /// output channels. Each pixel therefore becomes 0.3R + 0.59G + 0.11B on every channel,
        /// while alpha is kept. The original is left unchanged, and the returned bitmap belongs to
        /// the caller.
        /// </summary>
        public static Bitmap MakeColorImageToGrayscale(Bitmap original)
        {
            //create a blank bitmap the same size as original

            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            //get a graphics object from the new image
            Graphics g = Graphics.FromImage(newBitmap);

            //create the grayscale ColorMatrix
            System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix(
               new float[][] { 
                   new float[] { .3f, .3f, .3f, 0, 0 },
                   new float[] { .59f, .59f, .59f, 0, 0 }, 
                   new float[] { .11f, .11f, .11f, 0, 0 }, 
                   new float[] { 0, 0, 0, 1, 0 },
                   new float[] { 0, 0, 0, 0, 1 }
                   }
                   );

            //create some image attributes
            System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();

            //set the color matrix attribute
            attributes.SetColorMatrix(colorMatrix);

            //draw the original image on the new image
            //using the grayscale color matrix
            g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height), 0, 0,
                        original.Width, original.Height, GraphicsUnit.Pixel, attributes);

            //dispose the Graphics object
            g.Dispose();
            return newBitmap;

        }

        public static Image MakeColorImageToGrayscale(Image original)
        {
            return MakeColorImageToGrayscale(new Bitmap(original));
        }

        /// <summary>
        /// Scales by the smaller of the width and height ratios, so the image fits inside size
        /// without distortion. A null image yields a white bitmap of exactly the requested size
        /// instead.
        /// </summary>
        public static System.Drawing.Image ResizeProportionalImage(System.Drawing.Image imgToResize, System.Drawing.Size size)
        {
            if (imgToResize == null)
            {
                imgToResize = new System.Drawing.Bitmap(size.Width, size.Height);
                Graphics gl = Graphics.FromImage(imgToResize);
                gl.Clear(Color.White);
                gl.Flush();
                gl.Dispose();
                return imgToResize;
            }
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;
            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = ((float)size.Width / (float)sourceWidth);
            nPercentH = ((float)size.Height / (float)sourceHeight);

            // Example: fitting 400 × 300 into 200 × 200 gives ratios 0.5 and 0.667, so 0.5 is used
            // and the size starts as 200 × 150.
            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;

            int destWidth = (int)(sourceWidth * nPercent);
            // This adds the remainder modulo 4 rather than rounding to a multiple of 4. So 150
            // becomes 152, 201 becomes 202 and 203 becomes 206, and an axis may exceed size by up
            // to 3 pixels.
            destWidth += destWidth % 4;
            int destHeight = (int)(sourceHeight * nPercent);
            destHeight += destHeight % 4;

            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage((Image)b);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Flush();
            g.Dispose();
            return (Image)b;
        }

        /// <summary>
        /// Only the horizontal part counts. Left alignments give Near and right alignments give
        /// Far; centre alignments and any other value give Center.
        /// </summary>
        public static StringAlignment ConvertAlignment(DataGridViewContentAlignment wyrownanie)
        {
            switch (wyrownanie)
            {
                case DataGridViewContentAlignment.TopLeft:
                case DataGridViewContentAlignment.MiddleLeft:
                case DataGridViewContentAlignment.BottomLeft:
                    return StringAlignment.Near;

                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    return StringAlignment.Far;

                default:
                    return StringAlignment.Center;
            }
        }

        /// <summary>
        /// After trimming and removing dashes, the text must be ten digits. The first nine,
        /// weighted 6,5,7,2,3,4,5,6,7 and summed modulo 11, must equal the last digit. Any
        /// exception ends in false, for example a null argument, or a sign that Int64.TryParse
        /// accepts but int.Parse rejects.
        /// </summary>
        public static bool ValidateNIP(string nip)
        {
            try
            {
                nip = nip.Trim().Replace("-", null); 
                // sprawdzanie długości
                if (nip.Length != 10)
                    return false;

                //sprawdzanie czy są tylko cyfry
                long _t;
                if (!Int64.TryParse(nip, out _t))
                    return false;

                // Example: 1234563218 gives 6+10+21+8+15+24+15+12+7 = 118, and 118 mod 11 = 8,
                // which matches the final 8.
                _t = (int.Parse(nip[0].ToString()) * 6 +
                    int.Parse(nip[1].ToString()) * 5 +
                    int.Parse(nip[2].ToString()) * 7 +
                    int.Parse(nip[3].ToString()) * 2 +
                    int.Parse(nip[4].ToString()) * 3 +
                    int.Parse(nip[5].ToString()) * 4 +
                    int.Parse(nip[6].ToString()) * 5 +
                    int.Parse(nip[7].ToString()) * 6 +
                    int.Parse(nip[8].ToString()) * 7) % 11;
                // A remainder of 10 counts as 0, so it passes when the check digit is 0.
                if (_t == 10)
                    _t = 0;
                if (_t != int.Parse(nip[9].ToString()))
                    return false;

                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// The local part is either dot-separated runs without brackets, commas, semicolons,
        /// colons, whitespace, @ or quotes, or else a quoted string. The domain is either four
        /// bracketed groups of one to three digits, or dot-separated labels of letters, digits and
        /// hyphens ending in two or more letters. A null argument makes IsMatch throw
        /// ArgumentNullException.
        /// </summary>
        public static bool ValidateEMail(string email)
        {
            Regex myRegex = new Regex(@"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$");
            return myRegex.IsMatch(email);
        }

    }
}
