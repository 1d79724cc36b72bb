/*
 * Maps business objects to database rows by reflection: each instance field carrying a
 * BFieldAttribute is tied to a column named by its DbFieldName, and a BClassAttribute on the class
 * gives the table. Loading reads those columns from an IDataReader or DataRow into the fields.
 * Inserting, updating, deleting and existence checks build SQL text from the same fields and pass
 * it to App.Instance.Db. Update, delete and exists all need a field mapped to UI_SYNC, whose Guid
 * is the row key in the WHERE clause. Numeric and date fields use MinValue sentinels for "no
 * value", set at construction and on null columns. The static GetBoValue helpers read single
 * reader columns with the same sentinels.
 */
using System;
using System.Data;
using System.Reflection;
using System.Text;
using System.Linq;
using TaltaTor.Core.Data;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.Base;
using TaltaTor.Core.Logging;
using System.ComponentModel;
using System.Data.Common;
using TaltaTor.Core.VB;
using TaltaTor.Core.Utils;
using TaltaTor.Core.Utils.Strings;

namespace TaltaTor.Core.Data
{
    /// <summary>
    /// Classe base per i business object
    /// </summary>
    public abstract class BObject
    {
        /// <summary>
        /// Runs after a derived class's field initializers but before its constructor body. An
        /// initializer on a mapped DateTime, Int32, long, Single or Double field is therefore
        /// overwritten here, while assignments in the derived constructor body stick. Other field
        /// types keep their CLR defaults (null, 0, false, Guid.Empty). For example, an int field
        /// mapped to a column starts as -2147483648.
        /// </summary>
        public BObject()
        {
            //Imposto il default di tutte le properties con attributi
            try
            {
                // GetMembers with NonPublic returns this type's own private fields and inherited
                // protected or public ones, but not private fields declared in a base class, so
                // those are never initialised here. The same applies to every reflection loop
                // below.
                MemberInfo[] myMemberOld = this.GetType().GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                for (int i = 0; i <= myMemberOld.Length - 1; i++)
                {
                    if (myMemberOld[i].MemberType == MemberTypes.Field)
                    {
                        BFieldAttribute myAttribute = (BFieldAttribute)Attribute.GetCustomAttribute(myMemberOld[i], typeof(BFieldAttribute));
                        FieldInfo myField = (FieldInfo)myMemberOld[i];
                        if (myAttribute != null)
                        {
                            if (myField.FieldType == typeof(DateTime))
                            {
                                myField.SetValue(this, DateTime.MinValue);
                            }
                            else if (myField.FieldType == typeof(Int32))
                            {
                                myField.SetValue(this, Int32.MinValue);
                            }
                            else if (myField.FieldType == typeof(long))
                            {
                                myField.SetValue(this, long.MinValue);
                            }
                            else if (myField.FieldType == typeof(Single))
                            {
                                myField.SetValue(this, Single.MinValue);
                            }
                            else if (myField.FieldType == typeof(Double))
                            {
                                myField.SetValue(this, Double.MinValue);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any reflection failure is wrapped so callers only see GenericException from
                // construction.
                throw new TaltaTor.Core.Base.Exceptions.GenericException("BObject.New:" + ex.Message, ex, "$000 000 000 040");
            }
        }
        /// <summary>
        /// For every mapped field it reads the column named by DbFieldName from the current reader
        /// row. A null or DBNull column gives the sentinel for DateTime, Int32, Single, Double or
        /// Guid. Any other type (long, string, bool…) keeps its current value. A value of a
        /// different runtime type is converted to the field type first. The reader must already be
        /// positioned on a row.
        /// </summary>
        public virtual void LoadFromDb(IDataReader r)
        {
            FieldInfo myField = null;
            BFieldAttribute myAttribute = null;
            object myValue = null;
            try
            {
                MemberInfo[] myMemberOld = this.GetType().GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                for (int i = 0; i <= myMemberOld.Length - 1; i++)
                {
                    // Reset on each pass so that, if something throws, the catch block reports
                    // only the field and value that failed, not those of an earlier iteration.
                    myField = null;
                    myAttribute = null;
                    myValue = null;
                    if (myMemberOld[i].MemberType == MemberTypes.Field)
                    {
                        myAttribute = (BFieldAttribute)Attribute.GetCustomAttribute(myMemberOld[i], typeof(BFieldAttribute));
                        myField = (FieldInfo)myMemberOld[i];
                        if (myAttribute != null)
                        {
                            try
                            {
                                // A column missing from the reader makes the indexer throw. It is
                                // rethrown with "Field not found" appended and then wrapped again
                                // by the outer catch with class, field and value details.
                                myValue = r[myAttribute.DbFieldName];
                            }
                            catch (Exception exgenEx)
                            {
                                throw new Exception(exgenEx.Message + "\r\nField not found");
                            }
                            // Null and DBNull are treated the same, so the object cannot tell a
                            // missing value from a real MinValue stored in the column.
                            if ((myValue == null) || (VBConvert.IsDBNull(myValue)))
                            {
                                if (myField.FieldType == typeof(DateTime))
                                {
                                    myField.SetValue(this, DateTime.MinValue);
                                }
                                else if (myField.FieldType == typeof(Int32))
                                {
                                    myField.SetValue(this, Int32.MinValue);
                                }
                                else if (myField.FieldType == typeof(Single))
                                {
                                    myField.SetValue(this, Single.MinValue);
                                }
                                else if (myField.FieldType == typeof(Double))
                                {
                                    myField.SetValue(this, Double.MinValue);
                                }
                                else if (myField.FieldType == typeof(Guid))
                                {
                                    myField.SetValue(this, Guid.Empty);
                                }
                            }
                            else
                            {
                                // Only types that differ are converted, e.g. a reader returning
                                // Int64 3 for an Int32 field yields Int32 3 through
                                // Convert.ChangeType. A value outside the target range (Int64
                                // 5000000000 into Int32) throws OverflowException, which ends in
                                // the outer catch.
                                if (myField.FieldType != myValue.GetType())
                                {
                                    // Binary columns holding a Guid are turned into a Guid from
                                    // the byte array; the Guid constructor throws unless the array
                                    // has exactly 16 bytes.
                                    if (myField.FieldType == typeof(Guid) && myValue.GetType() == typeof(Byte[]))
                                        myValue = new Guid((byte[])myValue);
                                    else
                                        myValue = Convert.ChangeType(myValue, myField.FieldType);
                                }
                                myField.SetValue(this, myValue);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Builds a diagnostic block: class name, then field name and type, then value and
                // its runtime type, or "Nothing" when no value was read. It is logged silently and
                // put in the thrown message.
                string S = "";
                S += " cls:" + this.GetType().Name + "\r\n";
                if (myField != null)
                {
                    S += "  fld:" + myField.Name + "(" + myField.FieldType.Name + ")\r\n";
                }
                if (myValue == null)
                {
                    S += "  val:Nothing\r\n";
                }
                else
                {
                    S += "  val:" + myValue.ToString() + "(" + myValue.GetType().Name + ")\r\n";
                }
                App.Instance.Logger.Write("BObject.LoadFromDb:" + ex.Message + "\r\n" + S, LogType.Default, LogLevel.Silent);
                throw new TaltaTor.Core.Base.Exceptions.GenericException("BObject.LoadFromDb:" + ex.Message + "\r\n" + S, ex, "$000 000 000 041");
            }
        }
        /// <summary>
        /// Same mapping as LoadFromDb but from a DataRow. It has no type conversion, and it has no
        /// Guid case for null columns, so a null Guid column leaves the field as it was.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual void LoadFromDr(DataRow dr)
        {
            FieldInfo myField = null;
            BFieldAttribute myAttribute = null;
            object myValue = null;
            try
            {
                MemberInfo[] myMemberOld = this.GetType().GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                for (int i = 0; i <= myMemberOld.Length - 1; i++)
                {
                    myField = null;
                    myAttribute = null;
                    myValue = null;
                    if (myMemberOld[i].MemberType == MemberTypes.Field)
                    {
                        myAttribute = (BFieldAttribute)Attribute.GetCustomAttribute(myMemberOld[i], typeof(BFieldAttribute));
                        myField = (FieldInfo)myMemberOld[i];
                        if (myAttribute != null)
                        {
                            try
                            {
                                // A DataRow indexer with an unknown column name throws
                                // ArgumentException, rewrapped here the same way as in LoadFromDb.
                                myValue = dr[myAttribute.DbFieldName];
                            }
                            catch (Exception exgenEx)
                            {
                                throw new Exception(exgenEx.Message + "\r\nField not found");
                            }
                            if ((myValue == null) || (VBConvert.IsDBNull(myValue)))
                            {
                                if (myField.FieldType == typeof(DateTime))
                                {
                                    myField.SetValue(this, DateTime.MinValue);
                                }
                                else if (myField.FieldType == typeof(Int32))
                                {
                                    myField.SetValue(this, Int32.MinValue);
                                }
                                else if (myField.FieldType == typeof(Single))
                                {
                                    myField.SetValue(this, Single.MinValue);
                                }
                                else if (myField.FieldType == typeof(Double))
                                {
                                    myField.SetValue(this, Double.MinValue);
                                }
                            }
                            else
                            {
                                // Assigned as is: the column's runtime type must be assignable to
                                // the field (e.g. a decimal column into a double field throws
                                // ArgumentException), which ends in the outer catch.
                                myField.SetValue(this, myValue);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string S = "";
                S += " cls:" + this.GetType().Name + "\r\n";
                if (myField != null)
                {
                    S += "  fld:" + myField.Name + "(" + myField.FieldType.Name + ")\r\n";
                }
                if (myValue == null)
                {
                    S += "  val:Nothing\r\n";
                }
                else
                {
                    S += "  val:" + myValue.ToString() + "(" + myValue.GetType().Name + ")\r\n";
                }
                App.Instance.Logger.Write("BObject.LoadFromDb:" + ex.Message + "\r\n" + S, LogType.Default, LogLevel.Silent);
                throw new TaltaTor.Core.Base.Exceptions.GenericException("BObject.LoadFromDb:" + ex.Message + "\r\n" + S, ex, "$000 000 000 042");
            }
        }
        /// <summary>
        /// The public entry points discard the affected-row count returned by the private versions;
        /// callers that need it only get the log entry written when the count is not 1.
        /// </summary>
        public virtual void DeleteFromDb()
        {
            DeleteFromDbInternal();
        }
        /// <summary>
        /// Names in propertyToExclude are C# field names, not DbFieldName values. Called with no
        /// arguments, params passes an empty array, so nothing is excluded.
        /// </summary>
        public virtual void InsertIntoDb(params string[] propertyToExclude)
        {
            InsertIntoDbInternal(propertyToExclude);
        }
        public virtual void UpdateDb(params string[] propertyToExclude)
        {
            UpdateDbInternal(propertyToExclude);
        }
        public virtual bool ExistsIntoDb()
        {
            return ExistsIntoDbInternal();
        }
        /// <summary>
        /// Locates the UI_SYNC-mapped field and deletes the matching row. If several fields map to
        /// UI_SYNC, the last one in member order supplies the key. The returned count comes
        /// straight from QueryExec.
        /// </summary>
        private int DeleteFromDbInternal()
        {
            try
            {
                BClassAttribute myClassAttribute = (BClassAttribute)Attribute.GetCustomAttribute(this.GetType(), typeof(BClassAttribute));
                if (myClassAttribute == null)
                {
                    throw new TaltaTor.Core.Base.Exceptions.GenericException("Class " + this.GetType().Name + " doesn't have BClass attribute", "$000 000 000 043");
                }
                bool bFoundUiSync = false;
                Guid UiSync = new Guid();
                MemberInfo[] myMemberOld = this.GetType().GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                for (int i = 0; i <= myMemberOld.Length - 1; i++)
                {
                    if (myMemberOld[i].MemberType == MemberTypes.Field)
                    {
                        BFieldAttribute myAttribute = (BFieldAttribute)Attribute.GetCustomAttribute(myMemberOld[i], typeof(BFieldAttribute));
                        FieldInfo myField = (FieldInfo)myMemberOld[i];
                        // The column name is compared after ToUpper, so "ui_sync" or "Ui_Sync" in
                        // the attribute also match.
                        if (myAttribute != null && myAttribute.DbFieldName.ToUpper() == "UI_SYNC")
                        {
                            bFoundUiSync = true;
                            object myObjUiSync = myField.GetValue(this);
                            // A null value becomes Guid.Empty. A boxed value that is not a Guid
                            // makes the cast throw InvalidCastException, which is wrapped below.
                            UiSync = myObjUiSync == null ? Guid.Empty : (Guid)myObjUiSync;
                        }
                    }
                }
                if (!bFoundUiSync)
                {
                    throw new TaltaTor.Core.Base.Exceptions.GenericException("Class " + this.GetType().Name + " doesn't have UI_SYNC field", "$000 000 000 044");
                }
                // The key is inserted as the string returned by Q() on the Guid, giving text such
                // as "DELETE FROM <table> WHERE UI_SYNC = " followed by that string.
                String query = "DELETE FROM " + myClassAttribute.DbTableName + " WHERE UI_SYNC = " + UiSync.Q();
                var nrec = App.Instance.Db.QueryExec(query);
                // Zero or more than one affected row is not an error; it is only logged at Normal
                // level with the query text.
                if (nrec != 1)
                {
                    App.Instance.Logger.Write("DeleteFromDb: nRec=" + nrec.ToString() + "\r\n" + query, LogType.Default, LogLevel.Normal);
                }
                return nrec;
            }
            catch (Exception ex)
            {
                throw new TaltaTor.Core.Base.Exceptions.GenericException("BObject.DeleteFromDb:" + ex.Message, ex, "$000 000 000 045");
            }
        }
        /// <summary>
        /// Builds one INSERT over all mapped, non-excluded fields in member order, filling audit
        /// columns on the object first. Returns the count from QueryExec.
        /// </summary>
        private int InsertIntoDbInternal(params string[] propertyToExclude)
        {
            try
            {
                BClassAttribute myClassAttribute = (BClassAttribute)Attribute.GetCustomAttribute(this.GetType(), typeof(BClassAttribute));
                if (myClassAttribute == null)
                {
                    throw new TaltaTor.Core.Base.Exceptions.GenericException("Class " + this.GetType().Name + " doesn't have BClass attribute", "$000 000 000 046");
                }
                DateTime dtUpdate = DateTime.Now;
                // Read once before the loop, so both ID_US_UPDATE and ID_US_INSERT get the same
                // user id. This throws if there is no authenticated user.
                long IdUsUpdate = App.Instance.AuthenticatedUser.CurrentUser.IdUs;
                StringBuilder SB = new StringBuilder("INSERT INTO " + myClassAttribute.DbTableName + "(");
                StringBuilder SBValues = new StringBuilder(" VALUES (");
                MemberInfo[] myMemberOld = this.GetType().GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                for (int i = 0; i <= myMemberOld.Length - 1; i++)
                {
                    if (myMemberOld[i].MemberType == MemberTypes.Field)
                    {
                        BFieldAttribute myAttribute = (BFieldAttribute)Attribute.GetCustomAttribute(myMemberOld[i], typeof(BFieldAttribute));
                        FieldInfo myField = (FieldInfo)myMemberOld[i];
                        if (myAttribute != null)
                        {
                            // An excluded field is left out of both the column list and the values
                            // list, so the table's own default applies to that column.
                            if ((propertyToExclude == null) || (!propertyToExclude.Contains(myField.Name)))
                            {
                                // The audit columns are written into the object itself, so after
                                // the call the instance holds the new UI_SYNC, the UTC timestamps
                                // and the user id that were inserted. A UI_SYNC field must be of
                                // type Guid, or the unboxing cast throws.
                                if (myAttribute.DbFieldName.ToUpper() == "UI_SYNC")
                                {
                                    Guid v = (Guid)myField.GetValue(this);
                                    if (v == System.Guid.Empty)
                                    {
                                        myField.SetValue(this, System.Guid.NewGuid());
                                    }
                                }
                                else if (myAttribute.DbFieldName.ToUpper() == "DT_UPDATE")
                                {
                                    myField.SetValue(this, DateTime.UtcNow);
                                }
                                else if (myAttribute.DbFieldName.ToUpper() == "ID_US_UPDATE")
                                {
                                    // SetValue boxes a long, so fields mapped to ID_US_UPDATE or
                                    // ID_US_INSERT have to be declared as long, or reflection
                                    // throws ArgumentException.
                                    myField.SetValue(this, IdUsUpdate);
                                }
                                else if (myAttribute.DbFieldName.ToUpper() == "DT_INSERT")
                                {
                                    myField.SetValue(this, DateTime.UtcNow);
                                }
                                else if (myAttribute.DbFieldName.ToUpper() == "ID_US_INSERT")
                                {
                                    myField.SetValue(this, IdUsUpdate);
                                }

                                // Each DateTime is converted to UTC before it is written. Values
                                // of Utc kind, such as the audit timestamps just set, pass through
                                // unchanged. Local or Unspecified values are shifted by the local
                                // offset, and the converted value is also stored back in the
                                // field.
                                if (myField.FieldType == typeof(DateTime))
                                {
                                    myField.SetValue(this, TimeZoneInfo.ConvertTime((DateTime)myField.GetValue(this), TimeZoneInfo.Utc));
                                }
                                SB.Append(myAttribute.DbFieldName + ",");
                                // The value is read back after the audit and UTC steps above, so
                                // the SQL holds the updated values.
                                SBValues.Append(myField.GetValue(this).Q() + ",");
                            }
                        }
                    }
                }
                // TrimEnd drops the trailing comma from each list. For two fields A and B on table
                // T the text is "INSERT INTO T(A,B) VALUES (" followed by the two Q() strings and
                // ")". With no mapped fields it becomes "INSERT INTO T() VALUES ()".
                String v2 = SB.ToString().TrimEnd(Convert.ToChar(",")) + ")" + SBValues.ToString().TrimEnd(Convert.ToChar(",")) + ")";
                return App.Instance.Db.QueryExec(v2);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw new TaltaTor.Core.Base.Exceptions.GenericException("BObject.InsertIntoDb:" + ex.Message, ex, "$000 000 000 047");
            }
        }
        /// <summary>
        /// Sets every mapped, non-excluded field except UI_SYNC, which is used only in the WHERE
        /// clause. Returns the affected-row count.
        /// </summary>
        private int UpdateDbInternal(params string[] propertyToExclude)
        {
            try
            {
                BClassAttribute myClassAttribute = (BClassAttribute)Attribute.GetCustomAttribute(this.GetType(), typeof(BClassAttribute));
                if (myClassAttribute == null)
                {
                    throw new TaltaTor.Core.Base.Exceptions.GenericException("Class " + this.GetType().Name + " doesn't have BClass attribute", "$000 000 000 048");
                }
                System.Text.StringBuilder SB = new System.Text.StringBuilder("UPDATE " + myClassAttribute.DbTableName + " SET ");
                bool bFoundUiSync = false;

                Guid UiSync = new Guid();
                // Taken once, so every DT_UPDATE column in this statement gets the same UTC
                // instant. Unlike insert, the object's own DT_UPDATE and ID_US_UPDATE fields are
                // not changed.
                DateTime dtUpdate = DateTime.UtcNow;
                long IdUsUpdate = App.Instance.AuthenticatedUser.CurrentUser.IdUs;
                MemberInfo[] myMemberOld = this.GetType().GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                for (int i = 0; i <= myMemberOld.Length - 1; i++)
                {
                    if (myMemberOld[i].MemberType == MemberTypes.Field)
                    {
                        BFieldAttribute myAttribute = (BFieldAttribute)Attribute.GetCustomAttribute(myMemberOld[i], typeof(BFieldAttribute));
                        FieldInfo myField = (FieldInfo)myMemberOld[i];
                        if (myAttribute != null)
                        {
                            // Excluding the UI_SYNC field by name also hides it from the key
                            // search, so the call then fails with the missing UI_SYNC exception.
                            if ((propertyToExclude == null) || (!propertyToExclude.Contains(myField.Name)))
                            {
                                if (myAttribute.DbFieldName.ToUpper() == "UI_SYNC")
                                {
                                    bFoundUiSync = true;
                                    object myObjUiSync = myField.GetValue(this);
                                    UiSync = myObjUiSync == null ? Guid.Empty : (Guid)myObjUiSync;
                                }
                                else if (myAttribute.DbFieldName.ToUpper() == "DT_UPDATE")
                                {
                                    // The audit columns ignore the field's current value and use
                                    // the UTC timestamp and current user id taken above.
                                    SB.Append(myAttribute.DbFieldName + "=");
                                    SB.Append(dtUpdate.Q() + ",");
                                }
                                else if (myAttribute.DbFieldName.ToUpper() == "ID_US_UPDATE")
                                {
                                    SB.Append(myAttribute.DbFieldName + "=");
                                    SB.Append(IdUsUpdate.Q() + ",");
                                }
                                else // Campo utente
                                {
                                    // Ordinary fields are written with their current value as is;
                                    // DateTime values are not converted to UTC here, unlike in
                                    // InsertIntoDbInternal.
                                    SB.Append(myAttribute.DbFieldName + "=");
                                    SB.Append(myField.GetValue(this).Q() + ",");
                                }
                            }
                        }
                    }
                }
                // Checked only after the loop, so the whole SET list is built before a class
                // without a key is rejected.
                if (!bFoundUiSync)
                {
                    throw new TaltaTor.Core.Base.Exceptions.GenericException("Class " + this.GetType().Name + " doesn't have UI_SYNC field", "$000 000 000 049");
                }
                // Example: "UPDATE T SET NAME=" plus Q() of the name, then ",DT_UPDATE=" plus Q()
                // of the timestamp, then " WHERE UI_SYNC = " plus Q() of the key. With no columns
                // other than UI_SYNC the text reads "UPDATE T SET  WHERE ...".
                String v = SB.ToString().TrimEnd(Convert.ToChar(",")) + " WHERE UI_SYNC = " + UiSync.Q();
                var nrec = App.Instance.Db.QueryExec(v);
                if (nrec != 1)
                {
                    App.Instance.Logger.Write("UpdateDb: nRec=" + nrec.ToString() + "\r\n" + v, LogType.Default, LogLevel.Normal);
                }
                return nrec;
            }
            catch (Exception ex)
            {
                throw new TaltaTor.Core.Base.Exceptions.GenericException("BObject.UpdateDb:" + ex.Message, ex, "$000 000 000 050");
            }
        }

        /// <summary>
        /// Uses the same UI_SYNC key search as delete and asks QueryExists whether the SELECT on
        /// that key returns a row.
        /// </summary>
        private bool ExistsIntoDbInternal()
        {
            try
            {
                BClassAttribute myClassAttribute = (BClassAttribute)Attribute.GetCustomAttribute(this.GetType(), typeof(BClassAttribute));
                if (myClassAttribute == null)
                {
                    throw new TaltaTor.Core.Base.Exceptions.GenericException("Class " + this.GetType().Name + " doesn't have BClass attribute", "$000 000 000 051");
                }
                bool bFoundUiSync = false;
                Guid UiSync = new Guid();
                MemberInfo[] myMemberOld = this.GetType().GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                for (int i = 0; i <= myMemberOld.Length - 1; i++)
                {
                    if (myMemberOld[i].MemberType == MemberTypes.Field)
                    {
                        BFieldAttribute myAttribute = (BFieldAttribute)Attribute.GetCustomAttribute(myMemberOld[i], typeof(BFieldAttribute));
                        FieldInfo myField = (FieldInfo)myMemberOld[i];
                        if (myAttribute != null && myAttribute.DbFieldName.ToUpper() == "UI_SYNC")
                        {
                            bFoundUiSync = true;
                            object myObjUiSync = myField.GetValue(this);
                            UiSync = myObjUiSync == null ? Guid.Empty : (Guid)myObjUiSync;
                        }
                    }
                }
                if (!bFoundUiSync)
                {
                    throw new TaltaTor.Core.Base.Exceptions.GenericException("Class " + this.GetType().Name + " doesn't have UI_SYNC field", "$000 000 000 052");
                }
                String query = "SELECT UI_SYNC FROM " + myClassAttribute.DbTableName + " WHERE UI_SYNC = " + UiSync.Q();
                return App.Instance.Db.QueryExists(query);
            }
            catch (Exception ex)
            {
                throw new TaltaTor.Core.Base.Exceptions.GenericException("BObject.ExistsIntoDb:" + ex.Message, ex, "$000 000 000 053");
            }
        }
        /// <summary>
        /// Inserisce l'oggetto dentro la DataTable
        /// </summary>
        /// <param name="dt"></param>
        public void InsertIntoDataTable(DataTable dt)
        {
            try
            {
                // NewRow fills every column with its DataColumn default; mapped fields whose value
                // is skipped below keep that default.
                DataRow dr = dt.NewRow();
                MemberInfo[] myMemberOld = this.GetType().GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                for (int i = 0; i <= myMemberOld.Length - 1; i++)
                {
                    if (myMemberOld[i].MemberType == MemberTypes.Field)
                    {
                        BFieldAttribute myAttribute = (BFieldAttribute)Attribute.GetCustomAttribute(myMemberOld[i], typeof(BFieldAttribute));
                        FieldInfo myField = (FieldInfo)myMemberOld[i];
                        if (myAttribute != null)
                        {
                            object v = myField.GetValue(this);
                            // Values that BObjectList.IsNullValue reports as null are not copied,
                            // so sentinels do not reach the row if that check treats them as null.
                            // Every copied DbFieldName must exist as a column, or the indexer
                            // throws and no row is added.
                            if (!BObjectList.IsNullValue(v))
                            {
                                dr[myAttribute.DbFieldName] = myField.GetValue(this);
                            }
                        }
                    }
                }
                // The row is added only after every field is copied, so a failure part way leaves
                // the table unchanged.
                dt.Rows.Add(dr);
            }
            catch (Exception ex)
            {
                throw new TaltaTor.Core.Base.Exceptions.GenericException("BObject.InsertIntoDataTable: " + dt.TableName + " " + ex.Message, ex, "$000 000 000 054");
            }
        }
        /// <summary>
        /// The base version always throws; derived classes that are compared by key must override
        /// it.
        /// </summary>
        public virtual bool IsKeyEqual(BObject bo)
        {
            throw new TaltaTor.Core.Base.Exceptions.GenericException("IsKeyEqual is not implemented for class " + this.GetType().Name, "$000 000 000 055");
        }
        public static bool Equals(BObject bo1, BObject bo2)
        {
            return Equals(bo1, bo2, false);
        }
        public static bool Equals(BObject bo1, BObject bo2, bool OnlyBAttributes)
        {
            return Equals(bo1, bo2, OnlyBAttributes, null);
        }
        public static bool Equals(BObject bo1, BObject bo2, StringCollection CompareOnlyFields)
        {
            return Equals(bo1, bo2, false, CompareOnlyFields);
        }
        /// <summary>
        /// Compares field values of two objects of the same type and returns false at the first
        /// difference. Both filters can apply together: a field is compared only if it passes each
        /// one that is active.
        /// </summary>
        public static bool Equals(BObject bo1, BObject bo2, bool OnlyBAttributes, StringCollection CompareOnlyFields)
        {
            try
            {
                // Only the simple type names are compared. A null bo1 or bo2 throws
                // NullReferenceException here, which comes out as a GenericException.
                if (bo1.GetType().Name != bo2.GetType().Name)
                {
                    throw new TaltaTor.Core.Base.Exceptions.GenericException("BObject are different: " + bo1.GetType().Name + "," + bo2.GetType().Name, "$000 000 000 056");
                }
                MemberInfo[] myMemberOld = bo1.GetType().GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                for (int i = 0; i <= myMemberOld.Length - 1; i++)
                {
                    if (myMemberOld[i].MemberType == MemberTypes.Field)
                    {
                        FieldInfo myField = (FieldInfo)myMemberOld[i];
                        bool bCheck = true;
                        // CompareOnlyFields holds C# field names; a null collection means no name
                        // filter.
                        if (CompareOnlyFields != null)
                        {
                            if (!CompareOnlyFields.Contains(myField.Name))
                            {
                                bCheck = false;
                            }
                        }
                        // With OnlyBAttributes false, private and compiler-generated fields (such
                        // as property backing fields) are compared too.
                        if (OnlyBAttributes)
                        {
                            BFieldAttribute myAttribute = (BFieldAttribute)Attribute.GetCustomAttribute(myMemberOld[i], typeof(BFieldAttribute));
                            if (myAttribute == null)
                            {
                                bCheck = false;
                            }
                        }
                        if (bCheck)
                        {
                            object v1 = myField.GetValue(bo1);
                            object v2 = myField.GetValue(bo2);
                            // Two nulls count as equal and the loop moves on; a single null makes
                            // the objects differ.
                            if (v1 == null)
                            {
                                if (v2 == null)
                                {
                                    continue;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            if (v2 == null)
                            {
                                return false;
                            }
                            // Uses the field value's own Equals: boxed values compare by value and
                            // strings by content, while arrays and other reference types without
                            // an override compare by reference.
                            if (v1.Equals(v2) == false)
                            {
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                throw new TaltaTor.Core.Base.Exceptions.GenericException("BObject.Compare:" + ex.Message, ex, "$000 000 000 057");
            }
        }
        /// <summary>
        /// Clona il BObject corrente in un nuovo oggetto.
        /// </summary>
        /// <param name="OnlyBAttributes"></param>
        /// <returns></returns>
        public BObject Clone(bool OnlyBAttributes)
        {
            // The type needs a public parameterless constructor for Activator.CreateInstance.
            // Fields not copied keep what that constructor set, including the sentinels from the
            // BObject constructor.
            try
            {
                BObject newBO = (BObject)Activator.CreateInstance(this.GetType());
                MemberInfo[] myMemberOld = this.GetType().GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                for (int i = 0; i <= myMemberOld.Length - 1; i++)
                {
                    if (myMemberOld[i].MemberType == MemberTypes.Field)
                    {
                        FieldInfo myField = (FieldInfo)myMemberOld[i];
                        bool bCheck = true;
                        if (OnlyBAttributes)
                        {
                            BFieldAttribute myAttribute = (BFieldAttribute)Attribute.GetCustomAttribute(myMemberOld[i], typeof(BFieldAttribute));
                            if (myAttribute == null)
                            {
                                bCheck = false;
                            }
                        }
                        if (bCheck)
                        {
                            // Copies values one level deep: reference-type fields end up shared
                            // between the original and the clone.
                            myField.SetValue(newBO, myField.GetValue(this));
                        }
                    }
                }
                return newBO;
            }
            catch (Exception ex)
            {
                throw new TaltaTor.Core.Base.Exceptions.GenericException("BObject.Clone:" + ex.Message, ex, "$000 000 000 058");
            }
        }
        /// <summary>
        /// Restituisce il nome della proprietà dal nome del campo del database
        /// </summary>
        /// <param name="dbFieldName"></param>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string GetPropName(string dbFieldName)
        {
            try
            {
                MemberInfo[] myMemberOld = this.GetType().GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                for (int i = 0; i <= myMemberOld.Length - 1; i++)
                {
                    if (myMemberOld[i].MemberType == MemberTypes.Field)
                    {
                        FieldInfo myField = (FieldInfo)myMemberOld[i];
                        BFieldAttribute myBFieldAttribute = (BFieldAttribute)Attribute.GetCustomAttribute(myMemberOld[i], typeof(BFieldAttribute));
                        if (myBFieldAttribute != null)
                        {
                            // Matching ignores case and treats a null name as an empty string, so
                            // "ui_sync" finds the field mapped to "UI_SYNC". The first match in
                            // member order wins, and no match returns "".
                            if (((myBFieldAttribute.DbFieldName ?? "") ?? "").ToLower() == ((dbFieldName ?? "") ?? "").ToLower())
                            {
                                return myField.Name;
                            }
                        }
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                throw new TaltaTor.Core.Base.Exceptions.GenericException("BObject.GetPropName(" + dbFieldName + "):" + ex.Message, ex, "$000 000 000 059");
            }
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public object GetValue(string propName)
        {
            // Only public instance fields are found, by exact case-sensitive name; properties and
            // non-public fields are not, so this throws for them.
            FieldInfo finfo = this.GetType().GetField(propName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetField);
            if (finfo == null)
            {
                throw new Exception(this.GetType().Name + " does not have property " + propName);
            }
            return finfo.GetValue(this);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void SetValue(string propName, object value)
        {
            // Like GetValue, only public instance fields are reachable. The value must be
            // assignable to the field type, or FieldInfo.SetValue throws.
            FieldInfo finfo = this.GetType().GetField(propName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetField);
            if (finfo == null)
            {
                throw new Exception(this.GetType().Name + " does not have property " + propName);
            }
            finfo.SetValue(this, value);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool HasField(string propName)
        {
            // Uses the same lookup as GetValue, so true means GetValue and SetValue will find the
            // name.
            FieldInfo finfo = this.GetType().GetField(propName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetField);
            return finfo != null;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Type GetFieldType(string propName)
        {
            // Returns null instead of throwing, unlike GetValue and SetValue.
            FieldInfo finfo = this.GetType().GetField(propName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetField);
            if (finfo == null) return null;
            return finfo.FieldType;
        }
        /// <summary>
        /// Restituisce il nome della tabella alla quale appartiene l'oggetto
        /// </summary>
        /// <returns></returns>
        public string DbTableName
        {
            get
            {
                // The attribute is looked up on every access; a class without BClassAttribute
                // throws here.
                BClassAttribute myClassAttribute = (BClassAttribute)Attribute.GetCustomAttribute(this.GetType(), typeof(BClassAttribute));
                if (myClassAttribute == null)
                {
                    throw new TaltaTor.Core.Base.Exceptions.GenericException("Class " + this.GetType().Name + " doesn't have BClass attribute", "$000 000 000 060");
                }
                return myClassAttribute.DbTableName;
            }
        }
        /// <summary>
        /// Restits una stringa descrittiva del BObject
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Without a BClassAttribute or a DefaultFormat, object.ToString gives the full type
            // name. Otherwise the default format is expanded with ToString(string).
            BClassAttribute myClassAttribute = (BClassAttribute)Attribute.GetCustomAttribute(this.GetType(), typeof(BClassAttribute));
            if (myClassAttribute == null)
            {
                return base.ToString();
            }

            if (string.IsNullOrEmpty(myClassAttribute.DefaultFormat))
            {
                return base.ToString();
            }
            else
            {
                return this.ToString(myClassAttribute.DefaultFormat);
            }
        }
        /// <summary>
        /// Expands "{field}" and "{field:format}" placeholders with public field values and copies
        /// the text between them unchanged. For example, "Code {Code} - {Price:0.00}" with Code
        /// "A1" and Price 3.5 gives "Code A1 - 3.50" in a culture using a dot decimal separator.
        /// </summary>
        public string ToString(string fmt)
        {
            fmt = fmt ?? "";
            // An empty or null format falls back to ToString(), which only calls back here with a
            // non-empty DefaultFormat, so the two cannot recurse endlessly.
            if (string.IsNullOrEmpty(fmt) == true)
            {
                return this.ToString();
            }
            else
            {
                StringBuilder R = new StringBuilder();
                int curPos = 0;
                while (true)
                {
                    // When no further "{" is found, the rest of the string is appended and the
                    // loop ends. A "}" with no "{" before it is copied as plain text.
                    int p1 = fmt.IndexOf("{", curPos);
                    if (p1 == -1)
                    {
                        R.Append(fmt.Substring(curPos));
                        break;
                    }
                    R.Append(fmt.Substring(curPos, p1 - curPos));
                    p1 = p1 + 1;
                    int p2 = fmt.IndexOf("}", p1);
                    if (p2 == -1)
                    {
                        throw new TaltaTor.Core.Base.Exceptions.GenericException("Errore nella stringa di formato: '{' senza '}'", "$000 000 000 061");
                    }
                    curPos = p2 + 1;
                    // p1 now points just past "{", so s2 is the placeholder body; for
                    // "{Price:0.00}" it is "Price:0.00".
                    string s2 = fmt.Substring(p1, p2 - p1);
                    string outFmt = null;
                    string pName = null;
                    // Splits at the first colon: the name is on the left and the rest is the
                    // format. This leaves "{Created:HH:mm}" as name "Created" and format "HH:mm".
                    int p3 = s2.IndexOf(":");
                    if (p3 == -1)
                    {
                        pName = s2;
                        outFmt = "";
                    }
                    else
                    {
                        pName = s2.Substring(0, p3);
                        outFmt = s2.Substring(p3 + 1);
                    }

                    // An unknown or non-public field name throws from GetValue, and this method
                    // does not catch it.
                    object myValue = this.GetValue(pName);
                    // Null and DBNull values add nothing, so the surrounding literal text still
                    // appears with nothing between it.
                    if (myValue != null)
                    {
                        if (VBConvert.IsDBNull(myValue) == false)
                        {
                            string S = null;
                            if (string.IsNullOrEmpty(outFmt) == false)
                            {
                                // The format "@" is a special case handed to Converter.FormatVar
                                // instead of a .NET format string.
                                if (outFmt == "@")
                                {
                                    S = Converter.FormatVar(myValue);
                                }
                                else
                                {
                                    // Any other format is passed as a composite format item, so it
                                    // follows the usual .NET rules for the value's type and the
                                    // current culture.
                                    S = string.Format("{0:" + outFmt + "}", myValue);
                                }
                            }
                            else
                            {
                                S = myValue.ToString();
                            }
                            R.Append(S);
                        }
                    }
                }
                return R.ToString();
            }
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static string GetBoValueString(IDataReader r, string fieldName)
        {
            try
            {
                // A null or DBNull column returns null; any other value is converted with
                // VBConvert.ToString. A missing column is logged silently and rethrown as a
                // GenericException, as in every GetBoValue helper.
                object myValue = r[fieldName];
                if (myValue == null || VBConvert.IsDBNull(myValue))
                {
                    return null;
                }
                else
                {
                    return VBConvert.ToString(myValue);
                }
            }
            catch (Exception ex)
            {
                App.Instance.Logger.Write("BObject.GetBoValueString:" + ex.Message, LogType.Default, LogLevel.Silent);
                throw new TaltaTor.Core.Base.Exceptions.GenericException("BObject.GetBoValueString:" + ex.Message, ex, "$000 000 000 062");
            }
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static int GetBoValueInteger(IDataReader r, string fieldName)
        {
            try
            {
                // A null column gives Int32.MinValue, the same sentinel the constructor and
                // LoadFromDb use. Convert.ToInt32 rounds fractional values and throws on overflow.
                object myValue = r[fieldName];
                if (myValue == null || VBConvert.IsDBNull(myValue))
                {
                    return Int32.MinValue;
                }
                else
                {
                    return Convert.ToInt32(myValue);
                }
            }
            catch (Exception ex)
            {
                App.Instance.Logger.Write("BObject.GetBoValueInteger:" + ex.Message, LogType.Default, LogLevel.Silent);
                throw new TaltaTor.Core.Base.Exceptions.GenericException("BObject.GetBoValueInteger:" + ex.Message, ex, "$000 000 000 063");
            }
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        public static Int64 GetBoValueLong(IDataReader r, string fieldName)
        {
            try
            {
                // A null column gives Int64.MinValue; other values go through Convert.ToInt64.
                object myValue = r[fieldName];
                if (myValue == null || VBConvert.IsDBNull(myValue))
                {
                    return Int64.MinValue;
                }
                else
                {
                    return Convert.ToInt64(myValue);
                }
            }
            catch (Exception ex)
            {
                App.Instance.Logger.Write("BObject.GetBoValueLong:" + ex.Message, LogType.Default, LogLevel.Silent);
                throw new TaltaTor.Core.Base.Exceptions.GenericException("BObject.GetBoValueLong:" + ex.Message, ex, "$000 000 000 070");
            }
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static DateTime GetBoValueDatetime(IDataReader r, string fieldName)
        {
            try
            {
                // A null column gives DateTime.MinValue without any time zone conversion.
                object myValue = r[fieldName];
                if (myValue == null || VBConvert.IsDBNull(myValue))
                {
                    return DateTime.MinValue;
                }
                else
                {
                    // The stored value is taken as UTC and returned in local time. With a local
                    // zone at UTC+1, a stored 10:00 comes back as 11:00 of kind Local. LoadFromDb,
                    // by contrast, stores DateTime values as they are read.
                    DateTime dt = DateTime.SpecifyKind(Convert.ToDateTime(myValue), DateTimeKind.Utc);
                    dt = TimeZoneInfo.ConvertTime(dt, TimeZoneInfo.Local);
                    return dt;
                }
            }
            catch (Exception ex)
            {
                App.Instance.Logger.Write("BObject.GetBoValueDatetime:" + ex.Message, LogType.Default, LogLevel.Silent);
                throw new TaltaTor.Core.Base.Exceptions.GenericException("BObject.GetBoValueDatetime:" + ex.Message, ex, "$000 000 000 064");
            }
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static bool GetBoValueBoolean(IDataReader r, string fieldName)
        {
            try
            {
                // A null column reads as false, so it cannot be told apart from a stored false.
                object myValue = r[fieldName];
                if (myValue == null || VBConvert.IsDBNull(myValue))
                {
                    return false;
                }
                else
                {
                    return Convert.ToBoolean(myValue);
                }
            }
            catch (Exception ex)
            {
                App.Instance.Logger.Write("BObject.GetBoValueBoolean:" + ex.Message, LogType.Default, LogLevel.Silent);
                throw new TaltaTor.Core.Base.Exceptions.GenericException("BObject.GetBoValueBoolean:" + ex.Message, ex, "$000 000 000 065");
            }
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static double GetBoValueDouble(IDataReader r, string fieldName)
        {
            try
            {
                // A null column gives double.MinValue, matching the LoadFromDb sentinel for Double
                // fields.
                object myValue = r[fieldName];
                if (myValue == null || VBConvert.IsDBNull(myValue))
                {
                    return double.MinValue;
                }
                else
                {
                    return Convert.ToDouble(myValue);
                }
            }
            catch (Exception ex)
            {
                App.Instance.Logger.Write("BObject.GetBoValueDouble:" + ex.Message, LogType.Default, LogLevel.Silent);
                throw new TaltaTor.Core.Base.Exceptions.GenericException("BObject.GetBoValueDouble:" + ex.Message, ex, "$000 000 000 066");
            }
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static float GetBoValueSingle(IDataReader r, string fieldName)
        {
            try
            {
                // A null column gives Single.MinValue; values outside the float range follow
                // Convert.ToSingle.
                object myValue = r[fieldName];
                if (myValue == null || VBConvert.IsDBNull(myValue))
                {
                    return Single.MinValue;
                }
                else
                {
                    return Convert.ToSingle(myValue);
                }
            }
            catch (Exception ex)
            {
                App.Instance.Logger.Write("BObject.GetBoValueSingle:" + ex.Message, LogType.Default, LogLevel.Silent);
                throw new TaltaTor.Core.Base.Exceptions.GenericException("BObject.GetBoValueSingle:" + ex.Message, ex, "$000 000 000 067");
            }
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Guid GetBoValueGuid(IDataReader r, string fieldName)
        {
            try
            {
                object myValue = r[fieldName];
                if (myValue == null || VBConvert.IsDBNull(myValue))
                {
                    return Guid.Empty;
                }
                else
                {
                    // Binary columns are turned into a Guid from the byte array, which must be
                    // exactly 16 bytes long. Other values must already be a boxed Guid, or the
                    // cast throws.
                    if (myValue is byte[])
                        return new Guid((byte[])myValue);

                    return (Guid)myValue;
                }
            }
            catch (Exception ex)
            {
                App.Instance.Logger.Write("BObject.GetBoValueGuid:" + ex.Message, LogType.Default, LogLevel.Silent);
                throw new TaltaTor.Core.Base.Exceptions.GenericException("BObject.GetBoValueGuid:" + ex.Message, ex, "$000 000 000 068");
            }
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static byte[] GetBoValueByte(IDataReader r, string fieldName)
        {
            try
            {
                object myValue = r[fieldName];
                if (myValue == null || VBConvert.IsDBNull(myValue))
                {
                    return null;
                }
                else
                {
                    // A column of any other type than byte[] makes the cast throw
                    // InvalidCastException, which is logged and wrapped.
                    return (Byte[])myValue;
                }
            }
            catch (Exception ex)
            {
                App.Instance.Logger.Write("BObject.GetBoValueByte:" + ex.Message, LogType.Default, LogLevel.Silent);
                throw new TaltaTor.Core.Base.Exceptions.GenericException("BObject.GetBoValueByte:" + ex.Message, ex, "$000 000 000 069");
            }
        }
    }
}
