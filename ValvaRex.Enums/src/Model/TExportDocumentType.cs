/*
 * PDF is 0, and so the default, and JPG is 1.
 */
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    public enum TExportDocumentType
    {
        PDF,
        JPG
    }
}
