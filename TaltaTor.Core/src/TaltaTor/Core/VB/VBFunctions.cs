using TaltaTor.Core.Base;
using TaltaTor.Core.Logging;
using System;

namespace TaltaTor.Core.VB
{
    /// <summary>
    /// Helper class incapsulante le conversioni di tipo delle funzioni VB
    /// </summary>
    [Obsolete("Evitare di utilizzare i metodi di questa classe, trovare la scelta consigliata in C#.", false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class StrictOnConvert
    {
        /// <summary>
        /// Metodo equivalente alla Convert.ToType dei vecchi framework (vedi VB6)
        /// </summary>
        [Obsolete("Evitare di utilizzare questo metodo, trovare la scelta consigliata in C#.", false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static bool Equals(object objA, object objB)
        {
            // Null, empty strings and default values of value types all count as null, so for
            // example 0 equals null and "" equals 0.
            if (IsNull(objA) && !IsNull(objB))
                return false;
            if (!IsNull(objA) && IsNull(objB))
                return false;
            if (IsNull(objA) && IsNull(objB))
                return true;

            // Same runtime types use plain equality; otherwise A is converted to B's type, and if
            // that cast fails B is converted to A's type.
            if (objA.GetType().Equals(objB.GetType()))
                return object.Equals(objA, objB);
            else
            {
                object objAConvertedToB;
                try
                {
                    // convert objA to objB
                    objAConvertedToB = System.Convert.ChangeType(objA, objB.GetType(), null);
                    return object.Equals(objAConvertedToB, objB);
                }
                catch (System.Exception)
                {
                    // convert the other
                    try
                    {
                        objAConvertedToB = System.Convert.ChangeType(objB, objA.GetType(), null);
                        return object.Equals(objAConvertedToB, objA);
                    }
                    catch (System.Exception)
                    {
                        return false;
                    }
                }
            }
        }

        private static bool IsNull(object obj)
        {
            if (obj == null)
                return true;
            // A string counts as null only when empty; whitespace is a value.
            if (obj.GetType() == typeof(string))
                if (System.Convert.ToString(obj) == string.Empty || System.Convert.ToString(obj) == null)
                    return true;
            return IsDefaultObject(obj);
        }

        /// <summary>
        /// Compares with default(T) for value types and with null for reference types.
        /// </summary>
        private static bool IsDefaultObject(object obj)
        {
            return obj.Equals(GetDefaultValue(obj.GetType()));
        }

        private static object GetDefaultValue(Type t)
        {
            // else created instance if is valuetype
            if (t.IsValueType)
                return Activator.CreateInstance(t);
            // else return null
            return null;
        }
    }

    /// <summary>
    /// Helper class incapsulante le conversioni di tipo delle funzioni VB
    /// </summary>
    [Obsolete("Evitare di utilizzare i metodi di questa classe, trovare la scelta consigliata in C#.", false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class VBConvert
    {

        /// <summary>
        /// Metodo equivalente alla Fix dei vecchi framework (vedi VB6)
        /// </summary>
        [Obsolete("Evitare di utilizzare questo metodo, trovare la scelta consigliata in C#.", false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static int Fix(int Number)
        {
            return Number;
        }

        /// <summary>
        /// Metodo equivalente alla IsDbNull dei vecchi framework (vedi VB6)
        /// </summary>
        [Obsolete("Evitare di utilizzare questo metodo, trovare la scelta consigliata in C#.", false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static bool IsDBNull(object Expression)
        {
            // A null argument returns false, never throws.
            return (Expression != null) && (Expression is DBNull);
        }

        /// <summary>
        /// Metodo equivalente alla IsNumeric dei vecchi framework (vedi VB6)
        /// </summary>
        [Obsolete("Evitare di utilizzare questo metodo, trovare la scelta consigliata in C#.", false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static bool IsNumeric(string Expression)
        {
            // Only text that parses as Int32 counts, so "1.5" and values beyond Int32 return
            // false.
            try
            {
                int i = System.Convert.ToInt32(Expression);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Metodo equivalente alla ToString dei vecchi framework (vedi VB6)
        /// </summary>
        [Obsolete("Evitare di utilizzare questo metodo, trovare la scelta consigliata in C#.", false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static string ToString(object obj)
        {
            if (obj is string)
            {
                return (string)obj;
            }
            else
            {
                // System.Convert.ToString turns null into an empty string.
                return System.Convert.ToString(obj);
            }
        }

        /// <summary>
        /// Metodo equivalente alla ChrW dei vecchi framework (vedi VB6)
        /// </summary>
        [Obsolete("Evitare di utilizzare questo metodo, trovare la scelta consigliata in C#.", false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static char ChrW(int i)
        {
            // Values outside 0 to 65535 make System.Convert.ToChar throw OverflowException.
            return System.Convert.ToChar(i);
        }

        /// <summary>
        /// Metodo equivalente alla Chr dei vecchi framework (vedi VB6)
        /// </summary>
        [Obsolete("Evitare di utilizzare questo metodo, trovare la scelta consigliata in C#.", false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static char Chr(int CharCode)
        {
            return System.Convert.ToChar(CharCode);
        }

        /// <summary>
        /// Metodo equivalente alla Asc dei vecchi framework (vedi VB6)
        /// </summary>
        [Obsolete("Evitare di utilizzare questo metodo, trovare la scelta consigliata in C#.", false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static int Asc(char c)
        {
            int i = System.Convert.ToInt32(c);
            // Only codes below 128 are accepted; anything else throws ArgumentException.
            if (i < 128)
                return i;
            else
                throw new ArgumentException("Argument out of range");
        }

        /// <summary>
        /// Metodo equivalente alla Asc dei vecchi framework (vedi VB6)
        /// </summary>
        [Obsolete("Evitare di utilizzare questo metodo, trovare la scelta consigliata in C#.", false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static int Asc(string s)
        {
            if (String.IsNullOrEmpty(s))
                throw new ArgumentException("Argomento non valido");
            // Only the first character is used, so "AB" gives the code of "A".
            return Asc(s.ToCharArray()[0]);
        }

        /// <summary>
        /// Metodo equivalente alla Replace dei vecchi framework (vedi VB6)
        /// </summary>
        [Obsolete("Evitare di utilizzare questo metodo, trovare la scelta consigliata in C#.", false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static string Replace(string Expression, string Find, string Replacement)
        {
            // Throws on a null Expression or Find, and on an empty Find.
            return Expression.Replace(Find, Replacement);
        }

        /// <summary>
        /// Metodo equivalente alla Split dei vecchi framework (vedi VB6)
        /// </summary>
        [Obsolete("Evitare di utilizzare questo metodo, trovare la scelta consigliata in C#.", false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static string[] Split(string Expression, string Delimiter)
        {
            // Only the first character of Delimiter is used, so "," and ",;" split the same way;
            // an empty Delimiter throws.
            return Expression.Split(Delimiter.ToCharArray()[0]);
        }

        /// <summary>
        /// Confronta due stringhe considerando uguali null e stringa vuota
        /// </summary>
        [Obsolete("Utilizzare SmartMobilePlatform.Utils.Compare.AreEquals", false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static bool AreEqual(Guid identifier, string a, string b)
        {
            // Null and empty count as equal and the mismatch is only logged at Silent level; any
            // other pair uses an ordinal comparison.
            if (string.IsNullOrEmpty(a))
            {
                if (string.IsNullOrEmpty(b))
                {
                    if (a!=b)
                        App.Instance.Logger.Write("A = " + (a == null ? "null" : "string.Empty") + " | B = " + (b == null ? "null" : "string.Empty"), LogType.Default, LogLevel.Silent, identifier);
                    return true;
                }
                return false;
            }
            return string.Equals(a, b);
        }
    }
}
