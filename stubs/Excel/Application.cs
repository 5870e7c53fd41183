// Stand-in for Microsoft Excel, the automation server behind Microsoft.Office.Interop.Excel, which
// can't run here. These are the interop types that src/Microsoft/Office/Interop/Excel leaves out;
// the classes beside this file do the work on .xlsx files through ClosedXML.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Excel's application object. "new Application()" creates the stand-in's ExcelApplication,
    /// as it would start Excel through its coclass.
    /// </summary>
    [ComImport]
    [Guid("000208D5-0000-0000-C000-000000000046")]
    [CoClass(typeof(StandIn.ExcelApplication))]
    public interface Application
    {
        Workbooks Workbooks { get; }

        void Quit();
    }

    /// <summary>
    /// A workbook, as Workbooks.Open and Workbooks.Add hand it out.
    /// </summary>
    [ComImport]
    [Guid("00020819-0000-0000-C000-000000000046")]
    public interface Workbook : _Workbook
    {
    }
}
