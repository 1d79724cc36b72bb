/*
 * Per-row repeater state: selection, validity and agenda info. Rows start valid, and selection can
 * only be changed from inside this assembly.
 */
using System;

namespace ValvaRex.Workflow.DocumentModel
{
	public class RepeaterRowInfo
	{
		Boolean _Selected;
		Boolean _isValid;
		RepeaterRowAgendaInfo _agendaInfo;

		public Boolean Selected { get { return _Selected; } }

		internal void SetSelectedProperty(Boolean selected)
		{
			_Selected = selected;
		}

		public Boolean IsValid
		{
			get { return _isValid; }
			set { _isValid = value; }
		}

		public RepeaterRowAgendaInfo AgendaInfo
		{
			get { return _agendaInfo; }
		}

		public RepeaterRowInfo(RepeaterRowAgendaInfo agendaInfo)
		{
			_agendaInfo = agendaInfo;
			IsValid = true;
		}
	}
}
