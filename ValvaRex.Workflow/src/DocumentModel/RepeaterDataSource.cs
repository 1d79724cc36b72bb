/*
 * Holds a repeater's column definitions and rows. The constructor copies both sequences into
 * lists, so later changes to the source collections are not seen, and a null argument makes ToList
 * throw.
 */
using System.Collections.Generic;
using System.Linq;

namespace ValvaRex.Workflow.DocumentModel
{
	public class RepeaterDataSource
	{
		List<RepeaterColumnDefinition> _ColumnsDefinitions;
		List<RepeaterRow> _Rows;

		public IEnumerable<RepeaterColumnDefinition> ColumnsDefinitions { get { return _ColumnsDefinitions.AsEnumerable(); } }
		public IEnumerable<RepeaterRow> Rows { get { return _Rows.AsEnumerable(); } }

		public RepeaterDataSource(IEnumerable<RepeaterColumnDefinition> columnDefs, IEnumerable<RepeaterRow> rows)
		{
			_ColumnsDefinitions = columnDefs.ToList();
			_Rows = rows.ToList();
		}
	}
}
