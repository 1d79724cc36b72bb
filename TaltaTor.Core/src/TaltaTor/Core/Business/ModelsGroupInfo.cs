/*
 * Loads the model groups of one center, each with its optional logo file, and wraps groups or
 * models as list entries. GetModelsGroupInfoByCenter builds a subquery of distinct group ids from
 * user links, open instances and, for roles other than EXT, whitelist rows. It nests that subquery
 * in a main SELECT joining group and logo columns and passes it to BObjectList.FromDb. LoadFromDb
 * maps one result row onto the fields, and ModelListItem holds either a ModelInfo or a
 * ModelsGroupInfo so one list can mix both.
 */
using System;
using System.Collections.Generic;
using TaltaTor.Core.Business;
using TaltaTor.Core.Data;
using ValvaRex.Enums.Model.Instance;
using ValvaRex.Enums.Utils;

namespace TaltaTor.Core.Business
{
    public class ModelsGroupInfo : BObject
    {
        [BField("ID_MODEL_GROUP")]
        public long IdModelGroup;

        [BField("ID_CENTER")]
        public long IdCenter;

        [BField("DS_MODEL_GROUP_NAME")]
        public string DsModelGroupName;

        [BField("DS_MODEL_GROUP_DESCRIPTION")]
        public string DsModelGroupDescription;

        [BField("ID_MODEL_GROUP_FILE")]
        public long IdModelGroupFile;

        /// <summary>
        /// Holds the group's logo bytes; for a group without a LOGO_MAX512 file the LEFT JOIN
        /// leaves FILE_CONTENT NULL, so this gets whatever GetBoValueByte returns for NULL.
        /// </summary>
        [BField("FILE_CONTENT")]
        public byte[] Icon;

        [BField("TX_FILE_NAME")]
        public string TxFileName;

        [BField("ID_FILE_TYPE")]
        public long IdFileType;

        [BField("TX_MIME_TYPE")]
        public string TxMimeType;

        /// <summary>
        /// Columns are read by literal name, so these must match the column names selected in
        /// mainSql.
        /// </summary>
        public override void LoadFromDb(System.Data.IDataReader r)
        {
            IdModelGroup = GetBoValueLong(r, "ID_MODEL_GROUP");
            IdCenter = GetBoValueLong(r, "ID_CENTER");
            DsModelGroupName = GetBoValueString(r, "DS_MODEL_GROUP_NAME");
            DsModelGroupDescription = GetBoValueString(r, "DS_MODEL_GROUP_DESCRIPTION");
            IdModelGroupFile = GetBoValueLong(r, "ID_MODEL_GROUP_FILE");
            IdFileType = GetBoValueLong(r, "ID_FILE_TYPE");
            TxMimeType = GetBoValueString(r, "TX_MIME_TYPE");
            Icon = GetBoValueByte(r, "FILE_CONTENT");
            TxFileName = GetBoValueString(r, "TX_FILE_NAME");
        }

        public static List<ModelsGroupInfo> GetModelsGroupInfoByCenter(long idCenter, long idUser, string cdRoleCode)
        {

            // First branch: groups with an enabled model linked to idUser in REF00 with
            // ONLY_AGENDA = 0. Second branch: groups with any model, enabled or not, having an
            // instance in Open status, with no user filter. UNION drops ids repeated across
            // branches.
            var idModelGroupUnionQuery = @"SELECT DISTINCT ARC18.ID_MODEL_GROUP
                                 FROM
                                    WFL01_MODELS WFL01
                                    INNER JOIN MODELS_GROUPS_MODELS MGM ON WFL01.ID_MODEL = MGM.ID_MODEL
                                    INNER JOIN ARC18_MODELS_GROUPS ARC18 ON MGM.ID_MODEL_GROUP = ARC18.ID_MODEL_GROUP
                                    INNER JOIN REF00_USERS_MODELS REF00 ON REF00.ID_MODEL = WFL01.ID_MODEL AND REF00.ID_USER = " + QueryFormatUtility.Q(idUser) + @" AND REF00.ONLY_AGENDA = 0
                                WHERE
                                    ARC18.ID_CENTER = " + QueryFormatUtility.Q(idCenter) + @"
                                    AND WFL01.IS_ENABLED = 1
                                UNION
                                SELECT DISTINCT ARC18.ID_MODEL_GROUP
                                FROM
                                    WFL01_MODELS WFL01
                                    INNER JOIN MODELS_GROUPS_MODELS MGM ON WFL01.ID_MODEL = MGM.ID_MODEL
                                    INNER JOIN ARC18_MODELS_GROUPS ARC18 ON MGM.ID_MODEL_GROUP = ARC18.ID_MODEL_GROUP
                                    INNER JOIN WFL02_MODELS_REVISIONS WFL02 ON WFL02.ID_MODEL = WFL01.ID_MODEL
                                    INNER JOIN WFL11_INSTANCES WFL11 ON WFL11.ID_MODEL_REV = WFL02.ID_MODEL_REV
                                WHERE
                                    ARC18.ID_CENTER = " + QueryFormatUtility.Q(idCenter) + @"
                                    AND WFL11.CD_STATUS = " + QueryFormatUtility.Q(InstanceStatus.Open.GetValvaRexValue());

            // The comparison is exact and case-sensitive, so "ext" or a null role still gets the
            // whitelist branch.
            if (cdRoleCode != "EXT")
            {
                // Adds groups with an enabled model that has any REF01 whitelist row with
                // ONLY_AGENDA = 0, whichever user that row names.
                idModelGroupUnionQuery += @"UNION
                        SELECT DISTINCT ARC18.ID_MODEL_GROUP
                        FROM
                            WFL01_MODELS WFL01
                            INNER JOIN MODELS_GROUPS_MODELS MGM ON WFL01.ID_MODEL = MGM.ID_MODEL
                            INNER JOIN ARC18_MODELS_GROUPS ARC18 ON MGM.ID_MODEL_GROUP = ARC18.ID_MODEL_GROUP
                            INNER JOIN REF01_USERS_MODELS_WHITELIST REF01 ON REF01.ID_MODEL = WFL01.ID_MODEL AND REF01.ONLY_AGENDA = 0
                        WHERE
                            ARC18.ID_CENTER = " + QueryFormatUtility.Q(idCenter) + @"
                            AND WFL01.IS_ENABLED = 1";
            }

            // ARC19 is joined only for LOGO_MAX512 types, so TF is either a LOGO_MAX512 row or all
            // NULL; the final OR keeps both, so groups without a logo still return, and a group
            // with two logo files returns two rows.
            var mainSql = @"SELECT ARC18_MG.ID_MODEL_GROUP, ARC18_MG.ID_CENTER, ARC18_MG.DS_MODEL_GROUP_NAME, ARC18_MG.DS_MODEL_GROUP_DESCRIPTION,
            ARC19.ID_MODEL_GROUP_FILE, ARC19.FILE_CONTENT, ARC19.TX_FILE_NAME, ARC19.ID_FILE_TYPE,
            ARC19.TX_MIME_TYPE 
            FROM 
                (" + idModelGroupUnionQuery + @") ARC18_ID
                INNER JOIN ARC18_MODELS_GROUPS ARC18_MG ON ARC18_ID.ID_MODEL_GROUP = ARC18_MG.ID_MODEL_GROUP                    
                LEFT JOIN ARC19_MODELS_GROUPS_FILES ARC19 ON ARC18_MG.ID_MODEL_GROUP = ARC19.ID_MODEL_GROUP
                    AND ARC19.ID_FILE_TYPE IN (SELECT TFL.ID_FILE_TYPE FROM TYPE_FILES TFL WHERE TFL.CD_FILE_TYPE_CODE = 'LOGO_MAX512')
                LEFT JOIN TYPE_FILES TF ON ARC19.ID_FILE_TYPE = TF.ID_FILE_TYPE
            WHERE 
                ARC18_MG.ID_CENTER = " + QueryFormatUtility.Q(idCenter) + @"
                AND (TF.CD_FILE_TYPE_CODE = 'LOGO_MAX512'
	                 OR TF.UI_SYNC IS NULL)";

            return BObjectList.FromDb<ModelsGroupInfo>(mainSql, null);
        }

    }

    /// <summary>
    /// Exactly one of IsGroup and IsModel is true, set by the constructor used, telling callers how
    /// to cast Item.
    /// </summary>
    public class ModelListItem
    {
        public readonly Object Item;
        public readonly Boolean IsGroup;
        public readonly Boolean IsModel;
        public readonly Byte[] Icon;

        public ModelListItem(ModelInfo modelInfo)
        {
            this.Item = modelInfo;
            this.IsModel = true;
            // Icon is copied from the argument at construction, so a null argument throws
            // NullReferenceException here.
            this.Icon = modelInfo.Icon;
        }

        public ModelListItem(ModelsGroupInfo groupInfo)
        {
            this.Item = groupInfo;
            this.IsGroup = true;
            this.Icon = groupInfo.Icon;
        }
    }
}
