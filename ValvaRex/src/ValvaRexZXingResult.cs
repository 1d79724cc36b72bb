/*
 * Wraps a ZXing decode result and derives the barcode text and a check-digit verdict from it.
 * Assigning Result, directly or through the constructor, resets the verdict and runs
 * AnalyzeResult. For CODE_39 and ITF codes, AnalyzeResult recomputes the check character and
 * compares it with the last scanned character.
 */
using System;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.OneSignal;
using ValvaRex.Base;
using ZXing;

namespace ValvaRex
{
	public class ValvaRexZXingResult
	{
		private Result _result;
		private string _barcode;
		private string _checkdigit;
		private bool _hasvalidcheckdigit;
		private bool ValidateCheckDigit;

		public Result Result
		{
			get { return _result; }
			set { _result = value;
				_hasvalidcheckdigit = true;
				AnalyzeResult();
			}
		}

		public string Barcode
		{
			get { return _barcode; }
		}

		public string CheckDigit
		{
			get { return _checkdigit; }
		}

		public bool HasValidCheckdigit
		{
			get { return _hasvalidcheckdigit; }
		}

		public ValvaRexZXingResult()
		{

		}

		public ValvaRexZXingResult(Result res)
		{
			Result = res;
		}

		public void AnalyzeResult()
		{
			if (_result != null)
			{
				string bc = _result.Text;
				// The last character is treated as the check character; the text needs at least
				// one character for these Substring calls.
				string bc1 = bc.Substring(0, bc.Length - 1);
				string chk = bc.Substring(bc.Length - 1, 1);
				switch (_result.BarcodeFormat)
				{
					case BarcodeFormat.CODE_39:
						_checkdigit = Mod43(bc1);
						_hasvalidcheckdigit = (_checkdigit == chk);
						if (ValidateCheckDigit && _hasvalidcheckdigit)
						{
							bc = bc1;
						}
						break;

					case BarcodeFormat.ITF:
						_checkdigit = Mod10(bc1);
						_hasvalidcheckdigit = (_checkdigit == chk);
						if (ValidateCheckDigit && _hasvalidcheckdigit)
						{
							bc = bc1;
						}
						break;

					default:
						break;

				}

				// With validation off, the verdict is forced true and Barcode keeps the full text,
				// including the check character.
				if (!ValidateCheckDigit)
				{
					_hasvalidcheckdigit = true;
				}

				_barcode = bc;
			}
		}

		private string Mod43(string barcode)
		{
			int total = 0;
			string validCharacters = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%";
			foreach (Char ch in barcode)
			{
				// Characters outside the set add -1, since IndexOf finds nothing. Example: AB sums
				// 10 + 11 = 21, giving check character L.
				total += validCharacters.IndexOf(ch);
			}

			return validCharacters.ElementAt(total % 43).ToString();
		}

		private string Mod10(string barcode)
		{
			int val0 = 0;
			int val1 = 0;
			int total = 0;

			for (int i = 0; i < barcode.Length; i++)
			{
				// Digits at odd 1-based positions weigh 3 and the rest weigh 1. For 123 that is
				// 3*(1+3) + 2 = 14, so the check digit is 6. A non-digit makes Convert throw.
				int val = Convert.ToInt16(barcode.Substring(i, 1));
				if ((i + 1) % 2 == 0)
				{
					val1 += val;
				}
				else
				{
					val0 += val;
				}

			}
			total = (val0 * 3) + val1;

			return ((10 - (total % 10)) % 10).ToString();
		}

		public void BarCodeInvalidMessage()
		{
			MPApp.Instance.Alert(MPApp.Lang.GetTranslation("Invalid Barcode!"));

		}
	}
}
