/*
 * Holds an ordered list of Param entries. The list can be filled from semicolon-separated
 * KEY=VALUE text, from arrays or from other lists, and is written back as text by ToString.
 * Entries keep insertion order and duplicate keys are allowed. Lookups by key scan the list
 * linearly and are case-sensitive.
 */
using System;
using System.Collections;
using System.Net;
using System.Text;

namespace ValvaRex.Workflows.Parameters.ParamList
{
    public class ParamList : CollectionBase
    {
        public ParamList()
        {
        }

        public ParamList(Param[] parms) : this()
        {
            // A null or empty array leaves the list empty. The array's Param objects themselves
            // are stored, not copies.
            if (parms == null || parms.Length == 0)
                return;

            Add(parms);
        }

        /// <summary>
        /// Esempio:
        /// * TYPE=T;DESCRIPTION=Testo di Prova;FILTER_VALUES=x;
        /// </summary>
        public ParamList(string parms)
            : this()
        {
            if (string.IsNullOrEmpty(parms)) return;

            // HTML entities are decoded before splitting, so an entity-encoded semicolon or equals
            // sign acts as a real separator.
            parms = WebUtility.HtmlDecode(parms);

            var prop = parms.Split(new char[] { ';' });
            if (prop == null) return;
            if (prop.Length == 0) return;

            foreach (var sProp in prop)
            {
                // Splitting only on the first = lets values contain =, and pieces without = are
                // dropped. For example, "A=1; B=x=y;C" yields A→1 and B→x=y, ignores C and trims
                // surrounding spaces.
                var coppia = sProp.Split(new char[] { '=' }, 2);
                if (coppia.Length == 2)
                {
                    var key = coppia[0];
                    var val = coppia[1];

                    Add(key.Trim(), val.Trim());
                }
            }
        }

        /// <summary>
        /// Add a Param into the collection
        /// </summary>
        /// <param name="param">Param to add</param>
        public void Add(Param param)
        {
            InnerList.Add(param);
        }

        /// <summary>
        /// Add a Param[] array into the collection
        /// </summary>
        /// <param name="parms">Param[] array to add</param>
        public void Add(Param[] parms)
        {
            InnerList.AddRange(parms);
        }

        /// <summary>
        /// Add a ParamList collection into the collection
        /// </summary>
        /// <param name="parms">Param[] array to add</param>
        public void Add(ParamList parms)
        {
            // The other list's entries are added by reference, so a change to a shared Param shows
            // in both lists.
            InnerList.AddRange(parms);
        }

        /// <summary>
        /// Add a Param defined by key and value
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="value">Value</param>
        public void Add(string key, string value)
        {
            Param objParam = new Param();
            objParam.Key = key;
            objParam.Value = value;
            Add(objParam);
        }

        /// <summary>
        /// Remove the item
        /// </summary>
        /// <param name="param">Param item to remove</param>
        public void Remove(Param param)
        {
            InnerList.Remove(param);
        }

        /// <summary>
        /// Return the Param object fot the sprcified Index
        /// </summary>
        /// <param name="index">Param index</param>
        /// <returns>Param object</returns>
        public Param this[int index]
        {
            get
            {
                return (Param)InnerList[index];
            }
        }

        /// <summary>
        /// Return the Param objec fot the specified key
        /// </summary>
        /// <param name="key">Param key</param>
        /// <returns>Param object or NULL</returns>
        public string this[string key]
        {
            get
            {
                // Returns the first entry whose key matches exactly, or null. Later entries with
                // the same key can't be reached here.
                foreach (Param objProp in InnerList)
                {
                    if (objProp.Key == key)
                    {
                        return objProp.Value;
                    }
                }
                return null;
            }
            set
            {
                bool found = false;
                // Every entry with the key is updated, not only the first. A key that isn't
                // present is appended at the end.
                foreach (Param objProp in InnerList)
                {
                    if (objProp.Key == key)
                    {
                        objProp.Value = value;
                        found = true;
                    }
                }
                if (!found)
                {
                    Param objParam = new Param();
                    objParam.Key = key;
                    objParam.Value = value;
                    Add(objParam);
                }
            }
        }

        /// <summary>
        /// Return the index of the first occurrence of param
        /// </summary>
        /// <param name="param">Param object</param>
        /// <returns>Param index</returns>
        public int IndexOf(Param param)
        {
            return InnerList.IndexOf(param);
        }

        /// <summary>
        /// Check if key exists into the list
        /// </summary>
        /// <param name="key">Param key to cerca</param>
        /// <returns>TRUE if key exists</returns>
        public bool Contains(string key)
        {
            foreach (Object objParam in InnerList)
            {
                if (((Param)objParam).Key == key)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        /// <returns>Serialize list</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (Param param in InnerList)
            {
                if (param != null)
                {
                    // Each entry is written as "KEY=VALUE; " with a trailing space. The string
                    // constructor trims, so the output parses back to the same pairs unless a key
                    // or value contains ; or has its own edge spaces.
                    sb.Append(param.Key + "=" + param.Value + "; ");
                }
            }
            return sb.ToString();
        }

        public Param[] ToArray()
        {
            // Copies the entries into a new array, so later changes to the list don't affect it,
            // though the Param objects are shared.
            return (Param[])InnerList.ToArray(typeof(Param));
        }
    }
}
