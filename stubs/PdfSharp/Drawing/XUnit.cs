// Stand-in for PDFsharp: PdfSharp.Drawing.XUnit, a length in points (1/72 inch).
namespace PdfSharp.Drawing
{
    public struct XUnit
    {
        private readonly double point;

        public XUnit(double point)
        {
            this.point = point;
        }

        public double Point { get { return point; } }
    }
}
