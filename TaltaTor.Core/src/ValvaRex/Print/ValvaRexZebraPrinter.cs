/*
 * Sends ZPL label code to one discovered Zebra printer. PrintZpl opens the printer's connection
 * and first runs CheckPrinterLanguage, which reads the device language and switches it to ZPL when
 * the printer is not a line-print (CPCL) device. It then runs PreCheckPrinterStatus, which turns a
 * not-ready status into a ZebraPrinterException. Finally it rewrites the label through
 * ConvertToCP1252 and writes the bytes. Printer faults propagate immediately, other failures are
 * retried, and PrintFinished is raised after every call whatever the outcome.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

using LinkOS.Plugin;
using LinkOS.Plugin.Abstractions;
using TaltaTor.Core.Utils.Strings;

namespace ValvaRex.Print
{
    /// <summary>
    /// Wraps one IDiscoveredPrinter; it holds no state besides that printer and the PrintFinished
    /// subscribers.
    /// </summary>
    public class ValvaRexZebraPrinter : ITDoxZebraPrinter
    {
        /// <summary>
        /// Set once in the constructor. Its Connection is read again on every print attempt, so
        /// each retry works with whatever connection the printer object hands back.
        /// </summary>
        private IDiscoveredPrinter _Printer;

        public IDiscoveredPrinter Printer
        {
            get { return _Printer; }
        }

        /// <summary>
        /// Raised from the finally block of PrintZpl, so subscribers hear about failed and retried
        /// prints as well as successful ones.
        /// </summary>
        public event PrintFinishedHandler PrintFinished;

        public ValvaRexZebraPrinter(IDiscoveredPrinter printer)
        {
            _Printer = printer;
        }

        /// <summary>
        /// Opens the connection if needed, sends a getvar query for device.languages and decodes
        /// the reply as UTF-8. It either returns true or throws, and never returns false. The query
        /// passes 500 and 100 as the library's response timeouts and no terminator string.
        /// </summary>
        public bool CheckPrinterLanguage(IConnection connection)
        {
            if (!connection.IsConnected)
            {
                connection.Open();
            }

            //Setting printer Language to ZPL because all instructions send after this are ZPL
            //First checking if printer is ZPL or CPCL
            //Getting printer language
            var printerLanguageResponseBytes = connection.SendAndWaitForResponse(GetBytes("! U1 getvar \"device.languages\"\r\n"), 500, 100, null);
            // The check is a plain substring search, so any reply text that contains "zpl" passes,
            // unless it also contains "line_print", which is tested first and wins.
            string printerRawLanguage = Encoding.UTF8.GetString(printerLanguageResponseBytes, 0, printerLanguageResponseBytes.Length);

            //If printer returns "line_print" then it means its CPCL, so we can not set printer to ZPL.
            if (printerRawLanguage.Contains("line_print"))
            {
                throw new Exception("Printer language not set. Not a ZPL printer.".translate());
            }
            else if (printerRawLanguage.Contains("zpl"))
            {
                return true;
            }
            else
            {
                //If we reached here then its not CPCL, so we can set printer language to ZPL
                connection.Write(GetBytes("! U1 setvar \"device.languages\" \"zpl\"\r\n"));
                // The setvar write gets no reply, so the value is queried again to confirm the
                // printer accepted the switch; if the new reply still lacks "zpl", the same
                // exception is thrown as for a line-print printer.
                var printerLanguageResponseBytesAfterSet = connection.SendAndWaitForResponse(GetBytes("! U1 getvar \"device.languages\"\r\n"), 500, 100, null);
                string printerRawLanguageAfterSet = Encoding.UTF8.GetString(printerLanguageResponseBytesAfterSet, 0, printerLanguageResponseBytesAfterSet.Length);

                if (!printerRawLanguageAfterSet.Contains("zpl"))
                {
                    throw new Exception("Printer language not set. Not a ZPL printer.".translate());
                }
                else
                {
                    return true;
                }
            }
        }

        public IPrinterStatus GetPrinterStatus()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Polls CurrentStatus in a tight loop with no delay for as long as formats remain in the
        /// receive buffer and the printer stays ready. It leaves when the buffer empties, returning
        /// true, or when the printer stops being ready, throwing with that last status.
        /// </summary>
        private bool PostPrintCheckStatus(IZebraPrinter zebraPrinter)
        {
            // Check the printer status after print to make sure there were no errors during printing
            var printerStatus = zebraPrinter.CurrentStatus;

            while (printerStatus.NumberOfFormatsInReceiveBuffer > 0 &&
                printerStatus.IsReadyToPrint)
            {
                // Wait for the printer to finish printing.
                printerStatus = zebraPrinter.CurrentStatus;
            }

            if (!printerStatus.IsReadyToPrint)
            {
                throw new ZebraPrinterException(printerStatus);
            }

            return true;
        }

        /// <summary>
        /// Reads CurrentStatus once and throws a ZebraPrinterException built from it when the
        /// printer is not ready, so callers get the individual fault flags instead of a bare false.
        /// </summary>
        private bool PreCheckPrinterStatus(IZebraPrinter zebraPrinter)
        {
            // Check the printer status prior to printing to make sure the printer is ready
            var printerStatus = zebraPrinter.CurrentStatus;

            if (!printerStatus.IsReadyToPrint)
            {
                throw new  ZebraPrinterException(printerStatus);
            }

            return true;
        }

        /// <summary>
        /// Print ZPL code received as an string, without waiting for it to print.
        /// </summary>
        /// <param name="ZplCode">An string with the ZPL code.</param>
        public void PrintZpl(string ZplCode)
        {
            IConnection connection = null;

            try
            {
                // The counter advances only in the general catch, so a successful attempt breaks
                // out on its first pass. Attempts continue while i is 0 through 10, which gives at
                // most 11 tries with 300 ms pauses between them.
                for (int i = 0; i <= 10;)
                {
                    try
                    {
                        connection = _Printer.Connection;
                        connection.Open();

                        var zebraPrinter = ZebraPrinterFactory.Current.GetInstance(connection);

                        // Both checks either return true or throw, so in practice this break is
                        // reached only through an exception path, never through a false result.
                        if (!CheckPrinterLanguage(connection) || !PreCheckPrinterStatus(zebraPrinter))
                        {
                            break;
                        }

                       

                        // Conversion escapes every character in its table to ASCII, so those
                        // characters reach the printer as single bytes. Any character missing from
                        // the table is still sent as multi-byte UTF-8.
                        connection.Write(GetBytes(ConvertToCP1252(ZplCode)));

                        break;
                    }
                    catch (ZebraPrinterException)
                    {
                        // Printer faults such as head open or paper out are not retried; they
                        // reach the caller at once with their error list intact.
                        throw;
                    }
                    catch (System.Exception ex)
                    {
                        // Before another try the connection is closed so the next pass can open it
                        // from scratch. When i is already 10, the last failure's message is
                        // rethrown in a new plain Exception.
                        if (i < 10)
                        {
                            i++;
                            Thread.Sleep(300);

                            if (connection != null && connection.IsConnected)
                            {
                                connection.Close();
                            }
                        }
                        else
                        {
                            throw new Exception(ex.Message);
                        }
                    }
                }
            }
            finally
            {
               

                // Runs on success, printer fault and exhausted retries alike, so a connection left
                // open by any path is always closed before PrintFinished fires.
                if (connection != null && connection.IsConnected)
                {
                    connection.Close();
                }

                if (PrintFinished != null)
                {
                    PrintFinished();
                }
            }
        }

        /// <summary>
        /// Encodes the string as UTF-8. The returned array comes from Encoding.UTF8.GetBytes, so
        /// its length is the UTF-8 byte count, not str.Length.
        /// </summary>
        private static byte[] GetBytes(string str)
        {
            byte[] bytes = new byte[str.Length];

            bytes = Encoding.UTF8.GetBytes(str);

            return bytes;
        }

        /// <summary>
        /// Rewrites a ZPL string so that field data is hex-escaped and the label selects code page
        /// 27. Step 2 removes ^CI commands with a one- or two-digit number and optional two numeric
        /// parameters; the long form is matched first, so "^CI0,21,36" disappears whole rather than
        /// leaving ",21,36" behind, and "^CI28" is also removed.
        /// </summary>
        private string ConvertToCP1252(string zpl)
        {
            // for ZPL CP1252 code page is standard. Any other code page affect on Arabic and Greek languages. FW only supports CP1252 for these languages.

            // Steps explanation:
            /*
            1. Ensure no code page has been used before by replacing "^FH^FD" to "^FD" and then replacing "^FD" to "^FH^FD".
            2. Remove "code page affecter" if it has been enabled before.
            3. Convert text string.
            4. Add "Code page CP1252" after "^XA".
            5. Hex encode starting with "_"
             */

            string conZpl = zpl;

            // Step 1:
            conZpl = conZpl.Replace("^FH^FD", "^FD");
            // Collapsing first and then expanding ensures each ^FD ends up with exactly one ^FH in
            // front of it. For example, "^FH^FDa^FS^FDb" becomes "^FDa^FS^FDb" and then
            // "^FH^FDa^FS^FH^FDb".
            conZpl = conZpl.Replace("^FD", "^FH^FD");

            // Step 2:
            conZpl = Regex.Replace(conZpl, @"(\^CI[0-9]{1,2},[0-9]{1,3},[0-9]{1,3})|(\^CI[0-9]{1,2})", "");

            // Step 4:
            conZpl = conZpl.Replace("^XA", "^XA\r\n^CI27\r\n");

            // Step 5, on field data only: the text after each ^FD up to the next caret, its ^FS, so
            // that command text such as "^BY2,3.0" or "~SD25" stays as written.
            static string HexEncode(string conZpl)
            {
                conZpl = conZpl.Replace("_", "_5F");
                conZpl = conZpl.Replace("!", "_21");
                // Each replacement writes an underscore followed by two hex digits, which ^FH decodes
                // as one byte, since underscore is its default escape indicator; "-" becomes "_2D".
                // The underscore itself is escaped first, before any replacement inserts one. The
                // other inserted text uses only digits and A-F, none of which appear in the table, so
                // the later replacements cannot re-escape each other.
                conZpl = conZpl.Replace("#", "_23");
                conZpl = conZpl.Replace("$", "_24");
                conZpl = conZpl.Replace("%", "_25");
                conZpl = conZpl.Replace("&", "_26");
                conZpl = conZpl.Replace("'", "_27");
                conZpl = conZpl.Replace("(", "_28");
                conZpl = conZpl.Replace(")", "_29");
                conZpl = conZpl.Replace("*", "_2A");
                conZpl = conZpl.Replace("-", "_2D");
                conZpl = conZpl.Replace(".", "_2E");
                conZpl = conZpl.Replace(";", "_3B");
                conZpl = conZpl.Replace("<", "_3C");
                conZpl = conZpl.Replace(">", "_3E");
                conZpl = conZpl.Replace("?", "_3F");
                conZpl = conZpl.Replace("@", "_40");
                conZpl = conZpl.Replace("[", "_5B");
                conZpl = conZpl.Replace("]", "_5D");
                conZpl = conZpl.Replace("`", "_60");
                conZpl = conZpl.Replace("{", "_7B");
                conZpl = conZpl.Replace("|", "_7C");
                conZpl = conZpl.Replace("}", "_7D");
                conZpl = conZpl.Replace("~", "_7E");
                conZpl = conZpl.Replace("€", "_80");
                conZpl = conZpl.Replace("‚", "_82");
                conZpl = conZpl.Replace("ƒ", "_83");
                conZpl = conZpl.Replace("„", "_84");
                conZpl = conZpl.Replace("…", "_85");
                conZpl = conZpl.Replace("†", "_86");
                conZpl = conZpl.Replace("‡", "_87");
                conZpl = conZpl.Replace("ˆ", "_88");
                conZpl = conZpl.Replace("‰", "_89");
                conZpl = conZpl.Replace("Š", "_8A");
                conZpl = conZpl.Replace("‹", "_8B");
                conZpl = conZpl.Replace("Œ", "_8C");
                conZpl = conZpl.Replace("Ž", "_8E");
                conZpl = conZpl.Replace("‘", "_91");
                conZpl = conZpl.Replace("’", "_92");
                conZpl = conZpl.Replace("“", "_93");
                conZpl = conZpl.Replace("”", "_94");
                conZpl = conZpl.Replace("•", "_95");
                conZpl = conZpl.Replace("–", "_96");
                conZpl = conZpl.Replace("—", "_97");
                conZpl = conZpl.Replace("˜", "_98");
                conZpl = conZpl.Replace("™", "_99");
                conZpl = conZpl.Replace("š", "_9A");
                conZpl = conZpl.Replace("›", "_9B");
                conZpl = conZpl.Replace("œ", "_9C");
                conZpl = conZpl.Replace("ž", "_9E");
                conZpl = conZpl.Replace("Ÿ", "_9F");
                conZpl = conZpl.Replace("¡", "_A1");
                conZpl = conZpl.Replace("¢", "_A2");
                conZpl = conZpl.Replace("£", "_A3");
                conZpl = conZpl.Replace("¤", "_A4");
                conZpl = conZpl.Replace("¥", "_A5");
                conZpl = conZpl.Replace("¦", "_A6");
                conZpl = conZpl.Replace("§", "_A7");
                conZpl = conZpl.Replace("¨", "_A8");
                conZpl = conZpl.Replace("©", "_A9");
                conZpl = conZpl.Replace("ª", "_AA");
                conZpl = conZpl.Replace("«", "_AB");
                conZpl = conZpl.Replace("¬", "_AC");
                conZpl = conZpl.Replace("®", "_AE");
                conZpl = conZpl.Replace("¯", "_AF");
                conZpl = conZpl.Replace("°", "_B0");
                conZpl = conZpl.Replace("±", "_B1");
                conZpl = conZpl.Replace("²", "_B2");
                conZpl = conZpl.Replace("³", "_B3");
                conZpl = conZpl.Replace("´", "_B4");
                conZpl = conZpl.Replace("µ", "_B5");
                conZpl = conZpl.Replace("¶", "_B6");
                conZpl = conZpl.Replace("·", "_B7");
                conZpl = conZpl.Replace("¸", "_B8");
                conZpl = conZpl.Replace("¹", "_B9");
                conZpl = conZpl.Replace("º", "_BA");
                conZpl = conZpl.Replace("»", "_BB");
                conZpl = conZpl.Replace("¼", "_BC");
                conZpl = conZpl.Replace("½", "_BD");
                conZpl = conZpl.Replace("¾", "_BE");
                conZpl = conZpl.Replace("¿", "_BF");
                conZpl = conZpl.Replace("À", "_C0");
                conZpl = conZpl.Replace("Á", "_C1");
                conZpl = conZpl.Replace("Â", "_C2");
                conZpl = conZpl.Replace("Ã", "_C3");
                conZpl = conZpl.Replace("Ä", "_C4");
                conZpl = conZpl.Replace("Å", "_C5");
                conZpl = conZpl.Replace("Æ", "_C6");
                conZpl = conZpl.Replace("Ç", "_C7");
                conZpl = conZpl.Replace("È", "_C8");
                conZpl = conZpl.Replace("É", "_C9");
                conZpl = conZpl.Replace("Ê", "_CA");
                conZpl = conZpl.Replace("Ë", "_CB");
                conZpl = conZpl.Replace("Ì", "_CC");
                conZpl = conZpl.Replace("Í", "_CD");
                conZpl = conZpl.Replace("Î", "_CE");
                conZpl = conZpl.Replace("Ï", "_CF");
                conZpl = conZpl.Replace("Ð", "_D0");
                conZpl = conZpl.Replace("Ñ", "_D1");
                conZpl = conZpl.Replace("Ò", "_D2");
                conZpl = conZpl.Replace("Ó", "_D3");
                conZpl = conZpl.Replace("Ô", "_D4");
                conZpl = conZpl.Replace("Õ", "_D5");
                conZpl = conZpl.Replace("Ö", "_D6");
                conZpl = conZpl.Replace("×", "_D7");
                conZpl = conZpl.Replace("Ø", "_D8");
                conZpl = conZpl.Replace("Ù", "_D9");
                conZpl = conZpl.Replace("Ú", "_DA");
                conZpl = conZpl.Replace("Û", "_DB");
                conZpl = conZpl.Replace("Ü", "_DC");
                conZpl = conZpl.Replace("Ý", "_DD");
                conZpl = conZpl.Replace("Þ", "_DE");
                conZpl = conZpl.Replace("ß", "_DF");
                conZpl = conZpl.Replace("à", "_E0");
                conZpl = conZpl.Replace("á", "_E1");
                conZpl = conZpl.Replace("â", "_E2");
                conZpl = conZpl.Replace("ã", "_E3");
                conZpl = conZpl.Replace("ä", "_E4");
                conZpl = conZpl.Replace("å", "_E5");
                conZpl = conZpl.Replace("æ", "_E6");
                conZpl = conZpl.Replace("ç", "_E7");
                conZpl = conZpl.Replace("è", "_E8");
                conZpl = conZpl.Replace("é", "_E9");
                conZpl = conZpl.Replace("ê", "_EA");
                conZpl = conZpl.Replace("ë", "_EB");
                conZpl = conZpl.Replace("ì", "_EC");
                conZpl = conZpl.Replace("í", "_ED");
                conZpl = conZpl.Replace("î", "_EE");
                conZpl = conZpl.Replace("ï", "_EF");
                conZpl = conZpl.Replace("ð", "_F0");
                conZpl = conZpl.Replace("ñ", "_F1");
                conZpl = conZpl.Replace("ò", "_F2");
                conZpl = conZpl.Replace("ó", "_F3");
                conZpl = conZpl.Replace("ô", "_F4");
                conZpl = conZpl.Replace("õ", "_F5");
                conZpl = conZpl.Replace("ö", "_F6");
                conZpl = conZpl.Replace("÷", "_F7");
                conZpl = conZpl.Replace("ø", "_F8");
                conZpl = conZpl.Replace("ù", "_F9");
                conZpl = conZpl.Replace("ú", "_FA");
                conZpl = conZpl.Replace("û", "_FB");
                conZpl = conZpl.Replace("ü", "_FC");
                conZpl = conZpl.Replace("ý", "_FD");
                conZpl = conZpl.Replace("þ", "_FE");
                conZpl = conZpl.Replace("ÿ", "_FF");
                return conZpl;
            }
            conZpl = Regex.Replace(conZpl, @"(?<=\^FD)[^\^]*", field => HexEncode(field.Value));

            // The result still contains the original ^XA markers, each now followed by a CRLF,
            // ^CI27 and another CRLF.
            return conZpl;
        }
    }
}
