/*
 * Pairs FTP connection settings with a string content.
 */
using System;

namespace ValvaRex.Enums.ValvaRexServices.POCO.FTP
{
    public class FTPRequest
    {
        public FTPConfiguration Configuration { get; set; }
        public String Content { get; set; }
    }
}
