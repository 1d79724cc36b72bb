/*
 * Agenda state of a repeater row: only whether it is completed.
 */
using System;

namespace ValvaRex.Workflow.DocumentModel
{
	public class RepeaterRowAgendaInfo
		{
			public Boolean Completed { get; set; }
			public RepeaterRowAgendaInfo(){}
		}
}
