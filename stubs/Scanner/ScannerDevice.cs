// Stand-in for the document scanner (a device), which the client reaches on Windows through WIA
// (Windows Image Acquisition): one flatbed scanner with nothing on its glass, so a scan is one blank page.
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Scanner
{
    public class ScannerDevice
    {
        // An A4 sheet, in inches.
        private const double PageWidthInches = 8.27;
        private const double PageHeightInches = 11.69;

        /// <summary>
        /// The scanners attached: here always the one flatbed.
        /// </summary>
        public static readonly ScannerDevice[] Devices = { new ScannerDevice() };

        /// <summary>
        /// Scans the glass at dpi dots per inch: a white A4 page in 24-bit colour that carries
        /// its resolution, e.g. 1240 x 1754 pixels at 150 dpi.
        /// </summary>
        public Bitmap Scan(int dpi)
        {
            if (dpi <= 0)
                throw new ArgumentOutOfRangeException("dpi");

            var page = new Bitmap((int)Math.Round(PageWidthInches * dpi), (int)Math.Round(PageHeightInches * dpi), PixelFormat.Format24bppRgb);
            page.SetResolution(dpi, dpi);
            using (Graphics graphics = Graphics.FromImage(page))
            {
                graphics.Clear(Color.White);
            }
            return page;
        }
    }
}
