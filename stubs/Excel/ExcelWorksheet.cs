// Stand-in for Microsoft Excel: a worksheet and its ranges, on ClosedXML.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel.StandIn
{
    internal class ExcelWorksheet : _Worksheet
    {
        /// <summary>
        /// The error value (#NAME?) that Excel's Evaluate gives for a name it does not know.
        /// </summary>
        private const int NameError = -2146826259;

        public ExcelWorksheet(IXLWorksheet worksheet)
        {
            this.Worksheet = worksheet;
        }

        public IXLWorksheet Worksheet { get; }

        public string Name
        {
            get => this.Worksheet.Name;
            set => this.Worksheet.Name = value;
        }

        public Range this[object Cell1, object Cell2] =>
            new ExcelRange(this.Worksheet.Range(Cell2 is string cell2 ? $"{Cell1}:{cell2}" : (string)Cell1));

        /// <summary>
        /// Resolves a defined name, this worksheet's own first, then the workbook's.
        /// </summary>
        public object Evaluate(object Name)
        {
            var name = (string)Name;
            if (this.Worksheet.NamedRanges.TryGetValue(name, out var namedRange) ||
                this.Worksheet.Workbook.NamedRanges.TryGetValue(name, out namedRange))
            {
                var range = namedRange.Ranges.FirstOrDefault();
                if (range != null)
                {
                    return new ExcelRange(range);
                }
            }

            return NameError;
        }
    }

    internal class ExcelRange : Range
    {
        private readonly IXLRange range;

        public ExcelRange(IXLRange range)
        {
            this.range = range;
        }

        public object Formula
        {
            get => throw new NotSupportedException();
            set => this.range.FormulaA1 = (string)value;
        }

        public object NumberFormat
        {
            get => throw new NotSupportedException();
            set => this.range.Style.NumberFormat.Format = (string)value;
        }

        /// <summary>
        /// Numbers and dates come as doubles (dates as serial numbers), text as strings, an empty
        /// cell as null. Only a single cell is read.
        /// </summary>
        public object Value2
        {
            get
            {
                if (this.range.RangeAddress.NumberOfCells != 1)
                {
                    throw new NotSupportedException();
                }

                var cell = this.range.FirstCell();
                if (cell.IsEmpty())
                {
                    return null;
                }

                switch (cell.Value)
                {
                    case DateTime dateTime:
                        return dateTime.ToOADate();
                    case TimeSpan timeSpan:
                        return timeSpan.TotalDays;
                    case string text:
                        return text;
                    case bool boolean:
                        return boolean;
                    default:
                        return Convert.ToDouble(cell.Value, CultureInfo.InvariantCulture);
                }
            }
            set
            {
                if (value is string text)
                {
                    this.range.SetValue(text);
                }
                else
                {
                    this.range.SetValue(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                }
            }
        }

        public IEnumerator GetEnumerator() => throw new NotSupportedException();
    }
}
