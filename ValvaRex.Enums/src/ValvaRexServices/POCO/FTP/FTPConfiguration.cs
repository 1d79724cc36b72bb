/*
 * Settings for an FTP transfer: the file URI, the credentials, and a flag for using FTPS.
 */
using System;

namespace ValvaRex.Enums.ValvaRexServices.POCO.FTP
{
    public class FTPConfiguration
    {
        public String FTPUriFile { get; set; }
        public String UserName { get; set; }
        public String Password { get; set; }
        public bool FTPS { get; set; }
    }
}
