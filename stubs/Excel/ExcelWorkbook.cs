// Stand-in for Microsoft Excel: a workbook, its sheets and its defined names, on a ClosedXML
// workbook.
using System;
using System.Collections;
using System.Linq;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel.StandIn
{
    internal class ExcelWorkbook : Workbook
    {
        private readonly XLWorkbook workbook;
        private readonly string filePathName;
        private readonly ExcelWorkbooks owner;

        public ExcelWorkbook(XLWorkbook workbook, string filePathName, ExcelWorkbooks owner)
        {
            this.workbook = workbook;
            this.filePathName = filePathName;
            this.owner = owner;
        }

        public Sheets Sheets => new ExcelSheets(this.workbook);

        public Sheets Worksheets => new ExcelSheets(this.workbook);

        public Names Names => new ExcelNames(this.workbook);

        /// <summary>
        /// Only the path is used and the workbook keeps its old path, unlike Excel, where SaveAs
        /// also honours FileFormat and makes the new file the workbook's own.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            this.workbook.SaveAs((string)Filename);
        }

        /// <summary>
        /// SaveChanges true saves to the file the workbook was opened from; otherwise the changes
        /// are dropped.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (SaveChanges is bool saveChanges && saveChanges)
            {
                this.workbook.SaveAs(this.filePathName);
            }

            this.workbook.Dispose();
            this.owner.OpenWorkbooks.Remove(this);
        }
    }

    internal class ExcelSheets : Sheets
    {
        private readonly XLWorkbook workbook;

        public ExcelSheets(XLWorkbook workbook)
        {
            this.workbook = workbook;
        }

        public int Count => this.workbook.Worksheets.Count;

        /// <summary>
        /// Index is one-based, or a worksheet name.
        /// </summary>
        public object this[object Index] =>
            new ExcelWorksheet(Index is string name ? this.workbook.Worksheet(name) : this.workbook.Worksheet(Convert.ToInt32(Index)));

        /// <summary>
        /// Adds one worksheet named "SheetN" after After, before Before, or else first.
        /// </summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            // Count and Type are ignored and one sheet is always added, first when neither Before
            // nor After is given; Excel adds Count sheets, by default before the active sheet.
            var position = After is ExcelWorksheet after ? after.Worksheet.Position + 1
                : Before is ExcelWorksheet before ? before.Worksheet.Position
                : 1;
            var number = this.workbook.Worksheets.Count + 1;
            while (this.workbook.Worksheets.Contains("Sheet" + number))
            {
                number++;
            }

            return new ExcelWorksheet(this.workbook.Worksheets.Add("Sheet" + number, position));
        }

        public IEnumerator GetEnumerator() =>
            this.workbook.Worksheets.Select(worksheet => new ExcelWorksheet(worksheet)).GetEnumerator();
    }

    /// <summary>
    /// The workbook's defined names, a sheet's own names with their "Sheet!" scope.
    /// </summary>
    internal class ExcelNames : Names
    {
        private readonly XLWorkbook workbook;

        public ExcelNames(XLWorkbook workbook)
        {
            this.workbook = workbook;
        }

        /// <summary>
        /// Throws here, unlike Excel, which returns the Name.
        /// </summary>
        public Name _Default(object Index, object IndexLocal, object RefersTo) => throw new NotSupportedException();

        public IEnumerator GetEnumerator() =>
            this.workbook.NamedRanges.Select(namedRange => new ExcelName(namedRange.Name, namedRange))
                .Concat(this.workbook.Worksheets.SelectMany(worksheet =>
                    worksheet.NamedRanges.Select(namedRange => new ExcelName($"{worksheet.Name}!{namedRange.Name}", namedRange))))
                .GetEnumerator();
    }

    internal class ExcelName : Name
    {
        private readonly string nameLocal;
        private readonly IXLNamedRange namedRange;

        public ExcelName(string nameLocal, IXLNamedRange namedRange)
        {
            this.nameLocal = nameLocal;
            this.namedRange = namedRange;
        }

        public string _Default => "=" + this.namedRange.RefersTo;

        public string NameLocal
        {
            get => this.nameLocal;
            set => throw new NotSupportedException();
        }

        public object RefersToLocal
        {
            get => "=" + this.namedRange.RefersTo;
            set => throw new NotSupportedException();
        }
    }
}
