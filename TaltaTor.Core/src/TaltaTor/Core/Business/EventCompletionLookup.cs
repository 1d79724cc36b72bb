/*
 * Builds, for one object name and a list of candidate values, a table showing whether each value
 * still has open work. It joins events to their event objects, keeping only TXT, SN and LABEL
 * inputs with that name and one of the given values. It then groups the rows by value and flags
 * the value when the lowest event status in its group is 2 or 3. BObjectList.FromDb maps each
 * grouped row onto this class through its BField columns.
 */
using TaltaTor.Core.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TaltaTor.Core.Business
{
	public class EventCompletionLookup : BObject
	{
		private const string OBJECT_VALUE = "OBJECT_VALUE";
		private const string AT_LEAST_ONE_TO_DO = "AT_LEAST_ONE_TO_DO";

		[BField(OBJECT_VALUE)]
		public string ObjectValue;

		[BField(AT_LEAST_ONE_TO_DO)]
		public bool AtLeastOneToDo;

		public static List<EventCompletionLookup> GetLookupTable(string objectName, List<String> objectValues)
		{
			string sqlTxValues = string.Empty;
			// Each value is quoted with Q and followed by a comma, and the next line strips the
			// trailing comma: two values A and B become their quoted forms joined by one comma. An
			// empty list leaves the string empty, so the IN clause has nothing between its
			// parentheses.
			objectValues.ForEach(v => { sqlTxValues += QueryFormatUtility.Q(v) + ","; });
			sqlTxValues = sqlTxValues.TrimEnd(',');


			string temp =
					" SELECT EVT02.TX_VALUE AS TX_VALUE," +
					" EVT01.ID_EVENT_STATUS AS ID_EVENT_STATUS " +
						"FROM EVT01_EVENTS EVT01 " +
						"INNER JOIN EVT02_EVENTS_OBJECTS EVT02 " +
							"ON EVT01.UI_SYNC = EVT02.UI_EVENT " +
						"WHERE EVT02.CD_INPUT_TYPE IN ( 'TXT', 'SN', 'LABEL' )" +
							" AND EVT02.CD_NAME = " + objectName.Q() +
                                                        " AND EVT02.TX_VALUE IN ( "+sqlTxValues+" )";

			// The flag depends only on the minimum status. Statuses {3, 5} give MIN 3 and a flag
			// of 1. Statuses {1, 2} give MIN 1 and a flag of 0, even though one event has status
			// 2. A value with no matching event has no group, so it is absent from the returned
			// list.
			string s =
				" SELECT TEMP.TX_VALUE AS OBJECT_VALUE, 					" +
					"CAST( CASE WHEN MIN( TEMP.ID_EVENT_STATUS ) = 2 THEN 1  WHEN MIN( TEMP.ID_EVENT_STATUS ) = 3 THEN 1  ELSE 0 END AS BIT) AS AT_LEAST_ONE_TO_DO " +
					"FROM  " +
					"( " +
						temp +
					" ) TEMP " +
					"GROUP BY TEMP.TX_VALUE";

			return BObjectList.FromDb<EventCompletionLookup>(s).ToList();
		}
	}
}
