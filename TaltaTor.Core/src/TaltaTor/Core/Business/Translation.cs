/*
 * Maps one row of the SYS05_TRANSLATIONS table onto a plain object. Each column name is held in a
 * constant, and the same constant tags the matching public field through a BField attribute.
 * LoadFromDb then copies the reader's current row into those fields, column by column. The BClass
 * attribute ties the class to TableName. Besides a page code, a label, two flags and the insert,
 * update and sync audit columns, the row carries one text column per culture code.
 */
using System;
using System.Data;
using TaltaTor.Core.Data;
using TaltaTor.Core.Base;

namespace TaltaTor.Core.Business
{
    /// <summary>
    /// The class represents the SYS05_TRANSLATIONS table.
    /// </summary>
    [BClass(TableName)]
    public class Translation : BObject
    {
        /// <summary>
        /// Column names are const strings because attribute arguments such as those of BField must
        /// be compile-time constants. LoadFromDb reuses the same constants, so the attribute and
        /// the read cannot name different columns.
        /// </summary>
        public const string ColCdPage = "CD_PAGE";
        public const string ColTxLabel = "TX_LABEL";
        public const string ColIsHtml = "IS_HTML";
        public const string ColIsNotListed = "IS_NOT_LISTED";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";
        /// <summary>
        /// From here on the column names are culture codes containing a hyphen, which a C#
        /// identifier cannot hold. The constants and fields drop it (en-GB becomes ColEnGb and
        /// EnGb), while the database name keeps it.
        /// </summary>
        public const string ColEnGb = "en-GB";
        public const string ColItIt = "it-IT";
        public const string ColDeDe = "de-DE";
        public const string ColFrFr = "fr-FR";
        public const string ColDeAt = "de-AT";
        public const string ColFrBe = "fr-BE";
        public const string ColSlSi = "sl-SI";
        public const string ColBgBg = "bg-BG";
        public const string ColNlNl = "nl-NL";
        public const string ColEsEs = "es-ES";
        public const string ColHuHu = "hu-HU";
        public const string ColSkSk = "sk-SK";
        public const string ColElGr = "el-GR";
        public const string ColRoRo = "ro-RO";
        public const string ColSrSr = "sr-SR";

        public const string TableName = "SYS05_TRANSLATIONS";

        [BField(ColCdPage)]
        public string CdPage;
        [BField(ColTxLabel)]
        public string TxLabel;
        [BField(ColIsHtml)]
        public bool IsHtml;
        [BField(ColIsNotListed)]
        public bool IsNotListed;
        [BField(ColIdUsInsert)]
        public long IdUsInsert;
        [BField(ColDtInsert)]
        public DateTime DtInsert;
        [BField(ColIdUsUpdate)]
        public long IdUsUpdate;
        [BField(ColDtUpdate)]
        public DateTime DtUpdate;
        [BField(ColUiSync)]
        public Guid UiSync;
        [BField(ColEnGb)]
        public string EnGb;
        [BField(ColItIt)]
        public string ItIt;
        [BField(ColDeDe)]
        public string DeDe;
        [BField(ColFrFr)]
        public string FrFr;
        [BField(ColDeAt)]
        public string DeAt;
        [BField(ColFrBe)]
        public string FrBe;
        [BField(ColSlSi)]
        public string SlSi;
        [BField(ColBgBg)]
        public string BgBg;
        [BField(ColNlNl)]
        public string NlNl;
        [BField(ColEsEs)]
        public string EsEs;
        [BField(ColHuHu)]
        public string HuHu;
        [BField(ColSkSk)]
        public string SkSk;
        [BField(ColElGr)]
        public string ElGr;
        [BField(ColRoRo)]
        public string RoRo;
        [BField(ColSrSr)]
        public string SrSr;

        #region BObject implementation

        /// <summary>
        /// Fills every field from the row r is currently positioned on, using one typed helper per
        /// column type (string, Boolean, long, DateTime, Guid). A language column added to the
        /// table needs its constant, its BField field and a line here, or it is never read into the
        /// object.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            CdPage = GetBoValueString(r, ColCdPage);
            TxLabel = GetBoValueString(r, ColTxLabel);
            IsHtml = GetBoValueBoolean(r, ColIsHtml);
            IsNotListed = GetBoValueBoolean(r, ColIsNotListed);
            IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            DtInsert = GetBoValueDatetime(r, ColDtInsert);
            IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            UiSync = GetBoValueGuid(r, ColUiSync);
            EnGb = GetBoValueString(r, ColEnGb);
            ItIt = GetBoValueString(r, ColItIt);
            DeDe = GetBoValueString(r, ColDeDe);
            FrFr = GetBoValueString(r, ColFrFr);
            DeAt = GetBoValueString(r, ColDeAt);
            FrBe = GetBoValueString(r, ColFrBe);
            SlSi = GetBoValueString(r, ColSlSi);
            BgBg = GetBoValueString(r, ColBgBg);
            NlNl = GetBoValueString(r, ColNlNl);
            EsEs = GetBoValueString(r, ColEsEs);
            HuHu = GetBoValueString(r, ColHuHu);
            SkSk = GetBoValueString(r, ColSkSk);
            ElGr = GetBoValueString(r, ColElGr);
            RoRo = GetBoValueString(r, ColRoRo);
            SrSr = GetBoValueString(r, ColSrSr);
        }
        #endregion
    }
}
