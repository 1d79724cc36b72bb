using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TaltaTor.Core.Base;
using TaltaTor.Core.Data;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Utils;

namespace TaltaTor.Core.Business
{
	/// <summary>
    /// Representa un registro de una lista de valores
    /// </summary>
    public class UserListSearcherItem : BObject
	{
        /// <summary>
        /// Palabras no permitidas en filtros, orden y límite
        /// </summary>
        private static readonly string[] _ReservedWords = new string[]
        {
            // Consultas
            "SELECT",
            "DROP",
            "UNION",
            "PRAGMA",
            "ATTACH",
            "DETACH",

            // Modificacion
            "CREATE",
            "DELETE",
            "UPDATE",
            "TRUNCATE",
            "INSERT",
            "ALTER",
            "EXEC"
        };

        /// <summary>
        /// Indica si el texto contiene alguna palabra no permitida
        /// </summary>
        /// <param name="text">Texto</param>
        internal static bool ContainsReservedWord(string text)
        {
            return ContainsReservedWord(text, _ReservedWords);
        }

        /// <summary>
        /// Indica si el texto contiene alguna de las palabras dadas como palabra entera, o alguno de
        /// los signos dados en cualquier lugar, sin distinguir mayúsculas
        /// </summary>
        internal static bool ContainsReservedWord(string text, IEnumerable<string> reservedWords)
        {
            return text != null && reservedWords.Any(s => Regex.IsMatch(text, char.IsLetter(s[0]) ? @"\b" + s + @"\b" : Regex.Escape(s), RegexOptions.IgnoreCase));
        }

		/// <summary>
		/// Devuelve el código del item
        /// </summary>
        public string UserListItemCode { get; set; }

		/// <summary>
		/// Devuelve el valor de Text1
        /// </summary>
        public string Text1 { get; set; }

        /// <summary>
        /// Devuelve el valor de Text2
        /// </summary>
        public string Text2 { get; set; }

        /// <summary>
        /// Devuelve el valor de Text3
        /// </summary>
        public string Text3 { get; set; }

        /// <summary>
        /// Devuelve el valor de Numeric1
        /// </summary>
        public double Numeric1 { get; set; }

        /// <summary>
        /// Devuelve el valor de Numeric2
        /// </summary>
        public double Numeric2 { get; set; }

        /// <summary>
        /// Devuelve el valor de Numeric3
        /// </summary>
        public double Numeric3 { get; set; }

        /// <summary>
        /// Devuelve el valor de Integer1
        /// </summary>
        public int Integer1 { get; set; }

        /// <summary>
        /// Devuelve el valor de Integer2
        /// </summary>
        public int Integer2 { get; set; }

        /// <summary>
        /// Devuelve el valor de Integer3
        /// </summary>
        public int Integer3 { get; set; }

        /// <summary>
        /// Devuelve el valor de Date1
        /// </summary>
        public DateTime Date1 { get; set; }

        /// <summary>
        /// Devuelve el valor de Date2
        /// </summary>
        public DateTime Date2 { get; set; }

        /// <summary>
        /// Devuelve el valor de Date3
        /// </summary>
        public DateTime Date3 { get; set; }

        /// <summary>
        /// Devuelve el valor de Bit1
        /// </summary>
        public bool Bit1 { get; set; }

        /// <summary>
        /// Devuelve el valor de Bit2
        /// </summary>
        public bool Bit2 { get; set; }

        /// <summary>
        /// Devuelve el valor de Bit3
        /// </summary>
        public bool Bit3 { get; set; }

        /// <summary>
        /// Obtiene el primer registro de una lista de valores con filtros y texto de búsqueda
        /// </summary>
        /// <returns>UserListSearcherItem</returns>
        /// <param name="idCenter">Id center</param>
        /// <param name="idUser">Id User</param>
        /// <param name="userListCode">Code user list</param>
        /// <param name="filter">Filter</param>
        /// <param name="order">Order</param>
        /// <param name="limit">Limit</param>
        /// <param name="fields">Fields</param>
        /// <param name="additionalUserListValues">Additional userlists values</param>
        /// <param name="searchField">Filter field</param>
        /// <param name="searchText">Filter text</param>
        public static UserListSearcherItem GetUserListItem(long idCenter, long idUser, string userListCode, string filter, string order, string limit, IEnumerable<UserListSearcherFields> fields, List<UserListValue> additionalUserListValues, UserListSearcherFields searchField, string searchText)
        {
            var query = GetQuery(idCenter, idUser, userListCode, filter, order, limit, fields, additionalUserListValues);

            query =
                @"select *
                     from
                        (" + query + @") dist
                     where
                        1 = 1
                        " + (string.IsNullOrEmpty(searchText) ? string.Empty : string.Format("and {0} like '%{1}%'", searchField.GetValvaRexValue(), searchText.Replace("'", "''"))) + @"
                     limit 1";

            return BObjectList.ObjectFromDb<UserListSearcherItem>(query);
        }
        /// <summary>
        /// Devuelve el número de registros de una lista de valores con filtros
        /// </summary>
        /// <param name="idCenter">Id center</param>
        /// <param name="idUser">Id User</param>
        /// <param name="userListCode">Code user list</param>
        /// <param name="filter">Filter</param>
        /// <param name="order">Order</param>
        /// <param name="limit">Limit</param>
        /// <param name="fields">Fields</param>
        /// <param name="additionalUserListValues">Additional userlists values</param>
        public static long GetUserListItemsCount(long idCenter, long idUser, string userListCode, string filter, string order, string limit, IEnumerable<UserListSearcherFields> fields, List<UserListValue> additionalUserListValues)
        {
            var query = GetQuery(idCenter, idUser, userListCode, filter, order, limit, fields, additionalUserListValues);

            query =
                @"select count (*)
                     from
                         (" + query + ") dist";

            return App.Instance.Db.QueryValue<int>(query);
        }
        /// <summary>
        /// Devuelve el número de registros de una lista de valores con filtros
        /// </summary>
        /// <param name="idCenter">Id center</param>
        /// <param name="idUser">Id User</param>
        /// <param name="userListCode">Code user list</param>
        /// <param name="filter">Filter</param>
        /// <param name="order">Order</param>
        /// <param name="limit">Limit</param>
        /// <param name="fields">Fields</param>
        /// <param name="additionalUserListValues">Additional userlists values</param>
        /// <param name="searchField">Filter field</param>
        /// <param name="searchText">Filter text</param>
        public static long GetUserListItemsCount(long idCenter, long idUser, string userListCode, string filter, string order, string limit, IEnumerable<UserListSearcherFields> fields, List<UserListValue> additionalUserListValues, UserListSearcherFields searchField, string searchText)
        {
            var query = GetQuery(idCenter, idUser, userListCode, filter, order, limit, fields, additionalUserListValues);

            query =
                @"select count (*)
                    from
                        (" + query + @") dist
                    where
                        1 = 1
                        " + (string.IsNullOrEmpty(searchText) ? string.Empty : string.Format("and {0} like '%{1}%'", searchField.GetValvaRexValue(), searchText.Replace("'", "''")));

            return App.Instance.Db.QueryValue<int>(query);
        }

        /// <summary>
        /// Obtener la consulta lista de valores
        /// </summary>
        /// <param name="idCenter">Id center</param>
        /// <param name="idUser">Id User</param>
        /// <param name="userListCode">Code user list</param>
        /// <param name="filter">Filter</param>
        /// <param name="order">Order</param>
        /// <param name="limit">Limit</param>
        /// <param name="fields">Fields</param>
        /// <param name="additionalUserListValues">Additional userlists values</param>
        private static string GetQuery(long idCenter, long idUser, string userListCode, string filter, string order, string limit, IEnumerable<UserListSearcherFields> fields, List<UserListValue> additionalUserListValues)
        {
            if (ContainsReservedWord(filter))
            {
                throw new Exception();
            }

            if (ContainsReservedWord(order))
            {
                throw new Exception();
            }

            if (ContainsReservedWord(limit))
            {
                throw new Exception();
            }

            var stFields = string.Join(",", fields.Select(f => string.Format("arc09.{0}", f.GetValvaRexValue())));

            var additionalValuesQuery = string.Join(" union ", additionalUserListValues.Select(a =>
                @"select
                " + (a.CdCode == null ? "null" : QueryFormatUtility.Q(a.CdCode.ToString())) + @",
                " + (a.Text1 == null ? "null" : QueryFormatUtility.Q(a.Text1.ToString())) + @",
                " + (a.Text2 == null ? "null" : QueryFormatUtility.Q(a.Text2.ToString())) + @",
                " + (a.Text3 == null ? "null" : QueryFormatUtility.Q(a.Text3.ToString())) + @",
                " + (a.Numeric1 == double.MinValue ? "null" : QueryFormatUtility.Q(a.Numeric1)) + @",
                " + (a.Numeric2 == double.MinValue ? "null" : QueryFormatUtility.Q(a.Numeric2)) + @",
                " + (a.Numeric3 == double.MinValue ? "null" : QueryFormatUtility.Q(a.Numeric3)) + @",
                " + (a.Integer1 == int.MinValue ? "null" : QueryFormatUtility.Q(a.Integer1)) + @",
                " + (a.Integer2 == int.MinValue ? "null" : QueryFormatUtility.Q(a.Integer2)) + @",
                " + (a.Integer3 == int.MinValue ? "null" : QueryFormatUtility.Q(a.Integer3)) + @",
                " + (fields.Contains(UserListSearcherFields.Bit1) ? QueryFormatUtility.Q(a.Bit1) : "null") + @",
                " + (fields.Contains(UserListSearcherFields.Bit2) ? QueryFormatUtility.Q(a.Bit2) : "null") + @",
                " + (fields.Contains(UserListSearcherFields.Bit3) ? QueryFormatUtility.Q(a.Bit3) : "null") + @",
                " + (a.Date1 == DateTime.MinValue ? "null" : QueryFormatUtility.Q(a.Date1)) + @",
                " + (a.Date2 == DateTime.MinValue ? "null" : QueryFormatUtility.Q(a.Date2)) + @",
                " + (a.Date3 == DateTime.MinValue ? "null" : QueryFormatUtility.Q(a.Date3)) + @",
                " + QueryFormatUtility.Q(a.IsEnabled)
                ));

            return
                @"select distinct 
                            " + stFields + @"
                    from
                        (select *
                         from
                            (select
                                arc09.cd_code,
                                arc09.text1,
                                arc09.text2,
                                arc09.text3,
                                arc09.numeric1,
                                arc09.numeric2,
                                arc09.numeric3,
                                arc09.integer1,
                                arc09.integer2,
                                arc09.integer3,
                                arc09.bit1,
                                arc09.bit2,
                                arc09.bit3,
                                arc09.date1,
                                arc09.date2,
                                arc09.date3,
                                arc09.is_enabled
                            from
                                arc07_users_lists arc07
                                inner join arc09_users_list_values arc09 on arc09.ui_list = arc07.ui_sync
                            where
                                arc07.cd_code = " + QueryFormatUtility.Q(userListCode) + @"
                                and arc07.id_center = " + QueryFormatUtility.Q(idCenter) + @"
                                and arc09.cd_code not in (" + (additionalUserListValues.Count > 0 ? string.Join(", ", additionalUserListValues.Select(a => QueryFormatUtility.Q(a.CdCode))) : string.Empty) + @")) arc09
                        where
                            1 = 1
                            " + (string.IsNullOrEmpty(additionalValuesQuery) ? ") arc09" : "union " + additionalValuesQuery + ") arc09") + @"
                    where
                        arc09.is_enabled = 1
                        " + (string.IsNullOrEmpty(filter) ? string.Empty : " and (" + filter.Replace("CD_CODE", "arc09.cd_code") + ")") + @"
                    " + (string.IsNullOrEmpty(order) ? string.Empty : " order by " + order.Replace("CD_CODE", "arc09.cd_code")) + @"
                    " + (string.IsNullOrEmpty(limit) ? string.Empty : " limit " + limit);
        }
        /// <summary>
        /// Comprobar si hay alguna lista para los filtros
        /// </summary>
        /// <param name="idCenter">Id center</param>
        /// <param name="idUser">Id User</param>
        /// <param name="userListCode">Code user list</param>
        /// <param name="filter">Filter</param>
        /// <param name="order">Order</param>
        /// <param name="limit">Limit</param>
        /// <param name="fields">Fields</param>
        /// <param name="values">Values</param>
        /// <param name="additionalUserListValues">Additional userlists values</param>
        public static bool ValidateUserListSearcherValue(long idCenter, long idUser, string userListCode, string filter, string order, string limit, IEnumerable<UserListSearcherFields> fields, IDictionary<UserListSearcherFields, object> values, List<UserListValue> additionalUserListValues)
        {
            var query = GetQuery(idCenter, idUser, userListCode, filter, order, limit, fields, additionalUserListValues);

            var queryValues = values.Where(v => !v.Key.GetValvaRexValue().StartsWith("Date"));

            query =
                @"select count (*)
                    from
                        (" + query + @") dist
                    where
                        1 = 1
                        " + (queryValues.Any() ? " and " + string.Join(" and ", queryValues.Select(v => v.Key.GetValvaRexValue() + " = " + QueryFormatUtility.Q(v.Value))) : string.Empty);

            return App.Instance.Db.QueryValue<int>(query) != 0;
        }

        /// <summary>
        /// Comprueba que el datareader contenga esa propiedad
        /// </summary>
        /// <param name="r">R</param>
        /// <param name="columnName">Column</param>
        private static bool HasColumn(IDataReader r, string columnName)
        {
            for (int i = 0; i < r.FieldCount; i++)
            {
                if (r.GetName(i).Equals(columnName, StringComparison.InvariantCultureIgnoreCase))
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Representa un registro de una lista de valores
        /// </summary>
        /// <param name="r">R.</param>
        public override void LoadFromDb(IDataReader r)
        {
            this.UserListItemCode = HasColumn(r, "CD_CODE") ? GetBoValueString(r, "CD_CODE") : null;
            this.Text1 = HasColumn(r, "Text1") ? GetBoValueString(r, "Text1") : null;
            this.Text2 = HasColumn(r, "Text2") ? GetBoValueString(r, "Text2") : null;
            this.Text3 = HasColumn(r, "Text3") ? GetBoValueString(r, "Text3") : null;
            this.Numeric1 = HasColumn(r, "Numeric1") ? GetBoValueDouble(r, "Numeric1") : double.MinValue;
            this.Numeric2 = HasColumn(r, "Numeric2") ? GetBoValueDouble(r, "Numeric2") : double.MinValue;
            this.Numeric3 = HasColumn(r, "Numeric3") ? GetBoValueDouble(r, "Numeric3") : double.MinValue;
            this.Integer1 = HasColumn(r, "Integer1") ? GetBoValueInteger(r, "Integer1") : int.MinValue;
            this.Integer2 = HasColumn(r, "Integer2") ? GetBoValueInteger(r, "Integer2") : int.MinValue;
            this.Integer3 = HasColumn(r, "Integer3") ? GetBoValueInteger(r, "Integer3") : int.MinValue;
            this.Date1 = HasColumn(r, "Date1") ? GetBoValueDatetime(r, "Date1") : DateTime.MinValue;
            this.Date2 = HasColumn(r, "Date2") ? GetBoValueDatetime(r, "Date2") : DateTime.MinValue;
            this.Date3 = HasColumn(r, "Date3") ? GetBoValueDatetime(r, "Date3") : DateTime.MinValue;
            this.Bit1 = HasColumn(r, "Bit1") ? GetBoValueBoolean(r, "Bit1") : false;
            this.Bit2 = HasColumn(r, "Bit2") ? GetBoValueBoolean(r, "Bit2") : false;
            this.Bit3 = HasColumn(r, "Bit3") ? GetBoValueBoolean(r, "Bit3") : false;
        }
	}
}
