/*
 * Holds one repeater row's cell values keyed by column name, along with its position and a
 * settable RepeaterRowInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValvaRex.Workflow.DocumentModel
{
	public class RepeaterRow
	{
		RepeaterRowInfo _RowInfo;
		Dictionary<string, object> CellObjects;
		int _index;
		
		public IEnumerable<object> Values { get { return CellObjects.Values.AsEnumerable(); } }

		public RepeaterRowInfo RowInfo
		{
			get { return _RowInfo; }
			set { _RowInfo = value; }
		}

		public int Index { get { return _index; } }

		public RepeaterRow(IEnumerable<RepeaterColumnDefinition> columnDefs, int index)
		{
			CellObjects = new Dictionary<string, object>();
			// Each column starts with a null cell, and two columns with the same Name make Add
			// throw.
			foreach (var item in columnDefs.ToList())
			{
				CellObjects.Add(item.Name, null);
			}

			_index = index;
		}

		public object this[string name]
		{
			get
			{
				// Reading an unknown column name throws KeyNotFoundException, while setting one
				// adds a new cell.
				return CellObjects[name];
			}
			set
			{
				CellObjects[name] = value;
			}
		}
	}
}
