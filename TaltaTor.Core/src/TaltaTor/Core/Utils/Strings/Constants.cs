/*
 * CrLf and NewLine both hold carriage return plus line feed on every platform.
 */
#region Namespaces

using System;

#endregion

namespace TaltaTor.Core.Utils.Strings
{
    public class Constants
    {
        public const String CrLf = "\r\n";
        public const String NewLine = "\r\n";
        public const Char Cr = '\r';
        public const Char Lf = '\n';
        public const Char FormFeed = '\f';
        public const Char Tab = '\t';
    }
}
