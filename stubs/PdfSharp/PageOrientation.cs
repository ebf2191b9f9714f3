// Stand-in for PDFsharp: PdfSharp.PageOrientation.
namespace PdfSharp
{
    public enum PageOrientation
    {
        Portrait,
        Landscape
    }
}
