/*
 * Worksheet entry of an aggregation profile. When the name is flagged as a regex, it builds a
 * case-insensitive compiled Regex from it; otherwise WorkSheetNameRegex stays null.
 */
using DataAggregator.Core.Aggregation;
using System.Text.RegularExpressions;

namespace DataAggregator.Implementation.Aggregation
{
	internal class AggregationWorksheetProfile : IAggregationWorksheetProfile
	{
		/// <inheritdoc />
		public AggregationWorksheetProfile(string worksheetName, bool isWorksheetNameRegex, IAggregationCellProfile[] cellProfiles)
		{
			this.WorksheetName = worksheetName;
			this.IsWorksheetNameRegex = isWorksheetNameRegex;
			if (isWorksheetNameRegex)
			{
				// An invalid pattern throws ArgumentException here, and an unanchored pattern such
				// as Data also matches a sheet named MyData.
				this.WorkSheetNameRegex = new Regex(worksheetName, RegexOptions.IgnoreCase | RegexOptions.Compiled);
			}

			this.CellProfiles = cellProfiles;
		}

		public string WorksheetName { get; }
		public bool IsWorksheetNameRegex { get; }
		public Regex WorkSheetNameRegex { get; }
		public IAggregationCellProfile[] CellProfiles { get; }
	}
}
