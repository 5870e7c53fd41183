// Stand-in for Microsoft Excel: the application and its open workbooks, kept as ClosedXML
// workbooks in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel.StandIn
{
    internal class ExcelApplication : Application
    {
        private readonly ExcelWorkbooks workbooks = new ExcelWorkbooks();

        public Workbooks Workbooks => this.workbooks;

        /// <summary>
        /// Closes every workbook that is still open, without saving.
        /// </summary>
        public void Quit()
        {
            foreach (var workbook in this.workbooks.OpenWorkbooks.ToArray())
            {
                workbook.Close(false, Type.Missing, Type.Missing);
            }
        }
    }

    internal class ExcelWorkbooks : Workbooks
    {
        public List<ExcelWorkbook> OpenWorkbooks { get; } = new List<ExcelWorkbook>();

        /// <summary>
        /// Every template gives a new workbook with one worksheet.
        /// </summary>
        public Workbook Add(object Template)
        {
            var workbook = new XLWorkbook();
            workbook.AddWorksheet("Sheet1");
            return this.Track(new ExcelWorkbook(workbook, null, this));
        }

        /// <summary>
        /// Reads the whole file; the file itself is never written unless SaveAs names it.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            return this.Track(new ExcelWorkbook(new XLWorkbook(Filename), Filename, this));
        }

        public IEnumerator GetEnumerator() => this.OpenWorkbooks.GetEnumerator();

        private Workbook Track(ExcelWorkbook workbook)
        {
            this.OpenWorkbooks.Add(workbook);
            return workbook;
        }
    }
}
