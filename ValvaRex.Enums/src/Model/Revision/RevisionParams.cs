/*
 * Groups per-revision settings into four sections: multiple scanning, PDF output, agenda and
 * single-instance. Params is the container and builds every section in its constructor. Each
 * section sets its own defaults, so a freshly created Params already carries complete values.
 * Every value not assigned afterwards keeps the default set here.
 */
using System.Xml.Serialization;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.Revision
{
    public class Params
    {
        public MultipleScanning MultipleScanning { get; set; }
        public PdfSetting PdfSetting { get; set; }
        public AgendaParams AgendaParams { get; set; }
        public SingleInstanceModel SingleInstanceModel { get; set; }
        
        /// <summary>
        /// Creating all four sections here keeps chained reads such as Params.PdfSetting.PdfRequest
        /// from hitting null, unless a caller later replaces a section with null.
        /// </summary>
        public Params()
        {
            this.MultipleScanning = new MultipleScanning();
            this.PdfSetting = new PdfSetting();
            this.AgendaParams = new AgendaParams();
            this.SingleInstanceModel = new SingleInstanceModel();
        }
    }

    public class MultipleScanning : IRevisionParams
    {
        public bool AgendaEnabled { get; set; }
        public bool ModelEnabled { set; get; }
        /// <summary>
        /// Starts as null rather than a number, so callers must handle the unset case before doing
        /// arithmetic with it.
        /// </summary>
        public int? ValidityMinutes { set; get; }
        public MultipleScanning()
        {
            AgendaEnabled = false;
            ModelEnabled = false;
            ValidityMinutes = null;
        }
    }

    public class PdfSetting : IRevisionParams
    {
        public PdfRequestSettingEnum PdfRequest { get; set; }
        /// <summary>
        /// The filename formula is null by default and must be checked before it is evaluated.
        /// </summary>
        public FormulaDefinition PdfFilenameFormula { get; set; }
        public PdfSetting()
        {
            PdfRequest = PdfRequestSettingEnum.Never;
            PdfFilenameFormula = null;
        }
    }

    public class AgendaParams : IRevisionParams
    {
        public bool EnableAgendaDocumentDeletion { get; set; }
        public AgendaParams()
        {
            // This is the only flag in these sections whose default is true. Agenda document
            // deletion is on unless it is turned off.
            EnableAgendaDocumentDeletion = true;
        }
    }

    public class SingleInstanceModel : IRevisionParams
    {
        public bool IsSingleInstanceModel { get; set; }
        public SingleInstanceModel()
        {
            IsSingleInstanceModel = false;
        }
    }
}
