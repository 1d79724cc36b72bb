/*
 * Maps rows of ADM01_USERS onto User objects and offers static lookups over that table. The id and
 * e-mail lookups build a SELECT * whose key value goes through QueryFormatUtility.Q and pass it to
 * BObjectList.ObjectFromDb for a single object. The Get variants call the Try variants and turn a
 * null result into an InputException with a translated message. IsThisUserInFilterCategory runs a
 * list query and reports only whether any row came back. CurrentUserTypeRole is not a mapped
 * column and is never set by LoadFromDb.
 */
namespace TaltaTor.Core.Business
{
    using System;
    using System.Data;
    using TaltaTor.Core.Base;
    using TaltaTor.Core.Base.Exceptions;
    using TaltaTor.Core.Data;
    using ValvaRex.Enums;

    /// <summary>
    /// The table name is written here as a literal rather than through TableName, so renaming the
    /// table means changing both this attribute and the constant.
    /// </summary>
    [BClass("ADM01_USERS")]
    public class User : BObject
    {
        #region Columns
        public const string ColIdUs = "ID_US";
        public const string ColTxPassword = "TX_PASSWORD";
        public const string ColTxPswSalt = "TX_PSW_SALT";
        public const string ColTxFirstName = "TX_FIRST_NAME";
        public const string ColTxLastName = "TX_LAST_NAME";
        public const string ColTxPhone = "TX_PHONE";
        public const string ColTxMobile = "TX_MOBILE";
        public const string ColTxEmail = "TX_EMAIL";
        public const string ColIdLanguage = "ID_LANGUAGE";
        public const string ColDtLastPwChange = "DT_LAST_PW_CHANGE";
        public const string ColIsPwToRenew = "IS_PW_TO_RENEW";
        public const string ColTxOldPasswords = "TX_OLD_PASSWORDS";
        public const string ColPrLoginErrors = "PR_LOGIN_ERRORS";
        public const string ColIsLocked = "IS_LOCKED";
        public const string ColDtLastAccess = "DT_LAST_ACCESS";
        public const string ColIsEnabled = "IS_ENABLED";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";
        #endregion
        #region Table Name
        public const string TableName = "ADM01_USERS";
        #endregion
        #region Fields
        [BField(ColIdUs)]
        public long IdUs;
        [BField(ColTxPassword)]
        public string TxPassword;
        [BField(ColTxPswSalt)]
        public string TxPswSalt;
        [BField(ColTxFirstName)]
        public string TxFirstName;
        [BField(ColTxLastName)]
        public string TxLastName;
        [BField(ColTxPhone)]
        public string TxPhone;
        [BField(ColTxMobile)]
        public string TxMobile;
        [BField(ColTxEmail)]
        public string TxEmail;
        [BField(ColIdLanguage)]
        public int IdLanguage;
        [BField(ColDtLastPwChange)]
        public DateTime DtLastPwChange;
        [BField(ColIsPwToRenew)]
        public bool IsPwToRenew;
        [BField(ColTxOldPasswords)]
        public string TxOldPasswords;
        [BField(ColPrLoginErrors)]
        public int PrLoginErrors;
        [BField(ColIsLocked)]
        public bool IsLocked;
        [BField(ColDtLastAccess)]
        public DateTime DtLastAccess;
        [BField(ColIsEnabled)]
        public bool IsEnabled;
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
        #endregion

        /// <summary>
        /// Fills each of the 21 mapped fields from the current reader row, one typed getter per
        /// column constant. CurrentUserTypeRole is not touched.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            this.IdUs = GetBoValueLong(r, ColIdUs);
            this.TxPassword = GetBoValueString(r, ColTxPassword);
            this.TxPswSalt = GetBoValueString(r, ColTxPswSalt);
            this.TxFirstName = GetBoValueString(r, ColTxFirstName);
            this.TxLastName = GetBoValueString(r, ColTxLastName);
            this.TxPhone = GetBoValueString(r, ColTxPhone);
            this.TxMobile = GetBoValueString(r, ColTxMobile);
            this.TxEmail = GetBoValueString(r, ColTxEmail);
            this.IdLanguage = GetBoValueInteger(r, ColIdLanguage);
            this.DtLastPwChange = GetBoValueDatetime(r, ColDtLastPwChange);
            this.IsPwToRenew = GetBoValueBoolean(r, ColIsPwToRenew);
            this.TxOldPasswords = GetBoValueString(r, ColTxOldPasswords);
            this.PrLoginErrors = GetBoValueInteger(r, ColPrLoginErrors);
            this.IsLocked = GetBoValueBoolean(r, ColIsLocked);
            this.DtLastAccess = GetBoValueDatetime(r, ColDtLastAccess);
            this.IsEnabled = GetBoValueBoolean(r, ColIsEnabled);
            this.IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            this.DtInsert = GetBoValueDatetime(r, ColDtInsert);
            this.IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            this.DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            this.UiSync = GetBoValueGuid(r, ColUiSync);
        }

        /// <summary>
        /// Carries no BField attribute and is not loaded from the row, so after a load it stays
        /// null until a caller assigns it.
        /// </summary>
        public TypeRole CurrentUserTypeRole { get; set; }

        /// <summary>
        /// Returns whatever ObjectFromDb yields for the id match. Callers such as GetUser read a
        /// null result as "no such user".
        /// </summary>
        public static User TryGetUser(long idUs)
        {
            var sql = $@" SELECT 	*
                          FROM 	{User.TableName}
                          WHERE 	{User.ColIdUs} = {QueryFormatUtility.Q(idUs)}";

            return BObjectList.ObjectFromDb<User>(sql);
        }

        /// <summary>
        /// Example: GetUser(42) with no matching row throws an InputException whose message is the
        /// translation of "User not found: " followed by 42.
        /// </summary>
        public static User GetUser(long idUs)
        {
            var u = User.TryGetUser(idUs);

            if (u == null)
            {
                throw new InputException(
                    $"{App.Instance.Lang.GetTranslation("User not found: ")}{idUs}");
            }

            return u;
        }

        /// <summary>
        /// Same contract as GetUser, but keyed on TX_EMAIL. The message ends with the e-mail that
        /// was searched for.
        /// </summary>
        public static User GetUserFromMail(string eMail)
        {
            var u = User.TryGetUserFromMail(eMail);

            if (u == null)
            {
                throw new InputException(
                    $"{App.Instance.Lang.GetTranslation("User not found: ")}{eMail}");
            }

            return u;
        }

        /// <summary>
        /// Matches the e-mail with SQL equality on TX_EMAIL, so whether letter case matters is
        /// decided by the database comparison.
        /// </summary>
        public static User TryGetUserFromMail(string eMail)
        {
            var sql = $@" SELECT 	*
                          FROM 	{User.TableName}
                          WHERE 	{User.ColTxEmail} = {QueryFormatUtility.Q(eMail)}";

            return BObjectList.ObjectFromDb<User>(sql);
        }

        /// <summary>
        /// Returns true only when a row with this id exists, has IS_ENABLED = 1 and also meets
        /// filterCategory. filterCategory is SQL condition text evaluated against the ADM01 alias
        /// of this table.
        /// </summary>
        public static bool IsThisUserInFilterCategory(string filterCategory, long idUs)
        {
            string sql = string.Empty;

            sql = $@" SELECT ADM01.*
                  FROM  {User.TableName} ADM01
                  WHERE  ADM01.{User.ColIsEnabled} = 1
                  AND ADM01.{User.ColIdUs} =  {QueryFormatUtility.Q(idUs)}";

            // A null or empty filterCategory adds no condition. In that case the method only
            // checks that the user exists and is enabled.
            if (!string.IsNullOrEmpty(filterCategory))
            {
                sql += $@" AND ({filterCategory}) ";
            }

            var users = BObjectList.FromDb<User>(sql);

            // A null list and an empty list both count as no match. One or more returned rows give
            // true.
            if (users == null || users.Count == 0)
            {
                return false;
            }

            return true;
        }


    }
}
