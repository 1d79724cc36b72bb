/*
 * Carries the status flags of a printer that is not ready as a list of fixed string codes, one for
 * each flag that is set on the IPrinterStatus it was built from.
 */
using System;
using System.Collections.Generic;

using LinkOS.Plugin.Abstractions;

namespace ValvaRex.Print
{
	public class ZebraPrinterException : Exception
	{
		public const string HeadColdMessage = "HEAD_COLD";
		public const string HeadOpenMessage = "HEAD_OPEN";
		public const string HeadTooHotMessage = "HEAD_TOO_HOT";
		public const string PaperOutMessage = "PAPER_OUT";
		public const string PartialFormatInProgressMessage = "PARTIAL_FORMAT_IN_PROGRESS";
		public const string PausedMessage = "PAUSED";
		public const string ReadyToPrintMessage = "READY_TO_PRINT";
		public const string ReceiveBufferFullMessage = "RECEIVE_BUFFER_FULL";
		public const string RibbonOutMessage = "RIBBON_OUT";

		private List<string> _Errors;

		public List<string> Errors
		{
			get { return _Errors; }
		}

		/// <summary>
		/// Checks the flags in a fixed order and adds one code per true flag; a status with head
		/// open and paper out yields ["HEAD_OPEN", "PAPER_OUT"]. READY_TO_PRINT is listed too when
		/// that flag is set. No message is passed to the base class, so Message keeps the default
		/// Exception text.
		/// </summary>
		public ZebraPrinterException(
			IPrinterStatus printerStatus
			)
		{
			_Errors = new List<string>();
			if (
				printerStatus.IsHeadCold
				)
			{
				_Errors.Add(HeadColdMessage);
			}
			if (
				printerStatus.IsHeadOpen
				)
			{
				_Errors.Add(HeadOpenMessage);
			}
			if (
				printerStatus.IsHeadTooHot
				)
			{
				_Errors.Add(HeadTooHotMessage);
			}
			if (
				printerStatus.IsPaperOut
				)
			{
				_Errors.Add(PaperOutMessage);
			}
			if (
				printerStatus.IsPartialFormatInProgress
				)
			{
				_Errors.Add(PartialFormatInProgressMessage);
			}
			if (
				printerStatus.IsPaused
				)
			{
				_Errors.Add(PausedMessage);
			}
			if (
				printerStatus.IsReadyToPrint
				)
			{
				_Errors.Add(ReadyToPrintMessage);
			}
			if (
				printerStatus.IsReceiveBufferFull
				)
			{
				_Errors.Add(ReceiveBufferFullMessage);
			}
			if (
				printerStatus.IsRibbonOut
				)
			{
				_Errors.Add(RibbonOutMessage);
			}
		}
	}
}
