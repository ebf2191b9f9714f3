// Stand-in for PDFsharp: PdfSharp.Drawing.XSmoothingMode (values of System.Drawing.Drawing2D.SmoothingMode).
namespace PdfSharp.Drawing
{
    public enum XSmoothingMode
    {
        Invalid = -1,
        Default = 0,
        HighSpeed = 1,
        HighQuality = 2,
        None = 3,
        AntiAlias = 4
    }
}
