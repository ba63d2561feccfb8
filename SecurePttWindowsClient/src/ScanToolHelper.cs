using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Scanner;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// Scans one page with the first scanner and saves it as a one-page PDF, for attaching to a
    /// new message.
    /// </summary>
    public static class ScanToolHelper
    {
        public static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private const int ScanResolution = 150;
        private const double PointsPerInch = 72;

        public static bool IsScannerAvailable()
        {
            return ScannerDevice.Devices.Length > 0;
        }

        /// <summary>
        /// Returns 0 when the PDF has been written to fileName; otherwise the HRESULT of what
        /// failed, which is also logged.
        /// </summary>
        public static int ScanDocumentToPdf(string fileName)
        {
            try
            {
                using (Bitmap scan = ScannerDevice.Devices[0].Scan(ScanResolution))
                using (var scanStream = new MemoryStream())
                using (var document = new PdfDocument())
                {
                    scan.Save(scanStream, ImageFormat.Png);
                    scanStream.Position = 0;

                    // The page has the size of the scan: pixels over dots per inch, in points.
                    PdfPage page = document.AddPage();
                    page.Width = XUnit.FromPoint(scan.Width * PointsPerInch / scan.HorizontalResolution);
                    page.Height = XUnit.FromPoint(scan.Height * PointsPerInch / scan.VerticalResolution);
                    using (XGraphics graphics = XGraphics.FromPdfPage(page))
                    using (XImage image = XImage.FromStream(scanStream))
                    {
                        graphics.DrawImage(image, 0, 0, page.Width.Point, page.Height.Point);
                    }
                    document.Save(fileName);
                }
                return 0;
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Unable to scan the document to {0}. Exception: {1}", fileName, ex);
                return ex.HResult;
            }
        }
    }
}
