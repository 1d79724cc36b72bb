/*
 * A string list on CollectionBase that raises Changed after each mutation through its own Add,
 * Remove, Clear and indexer setter; Subtract, IntersectWith and Clone return new collections.
 */
using System.Collections;

namespace TaltaTor.Core.Utils.Strings
{
    public class StringCollection : CollectionBase
    {
        public delegate void ChangedEventHandler();

        public event ChangedEventHandler Changed;

        public StringCollection()
        {
        }

        public StringCollection(ICollection c) : this()
        {
            Add(c);
        }

        /// <summary>
        /// A string array is an ICollection, so this calls the range overload and raises Changed
        /// once.
        /// </summary>
        public StringCollection(params string[] sa) : this()
        {
            Add(sa);
        }

        public void Add(string s)
        {
            InnerList.Add(s);
            if (Changed != null) Changed();
        }

        public void Add(ICollection c)
        {
            // AddRange does no type check; a non-string item makes the indexer and ToArray casts
            // throw later.
            InnerList.AddRange(c);
            if (Changed != null) Changed();
        }

        public void AddIfMissing(string s)
        {
            // Duplicates are allowed by Add; this only raises Changed when it actually adds.
            if (!InnerList.Contains(s)) Add(s);
        }

        public void AddIfMissing(ICollection c)
        {
            foreach (string s in c) AddIfMissing(s);
        }

        public void Remove(string s)
        {
            // Only the first occurrence goes, and Changed fires even when nothing was removed.
            InnerList.Remove(s);
            if (Changed != null) Changed();
        }

        public void Remove(StringCollection sc)
        {
            // Removes one occurrence per entry: {a,a} minus {a} leaves {a}.
            foreach (string s in sc)
                if (Contains(s))
                    Remove(s);
        }

        /// <summary>
        /// Hides CollectionBase.Clear, so a call through a CollectionBase reference runs the base
        /// Clear without raising Changed.
        /// </summary>
        public new void Clear()
        {
            InnerList.Clear();
            if (Changed != null) Changed();
        }

        public string this[int index]
        {
            get { return (string) InnerList[index]; }
            set
            {
                InnerList[index] = value;
                if (Changed != null) Changed();
            }
        }

        public bool Contains(string s)
        {
            return InnerList.Contains(s);
        }

        public string[] ToArray()
        {
            ArrayList al = new ArrayList(this);
            return (string[]) al.ToArray(typeof(string));
        }

        public override string ToString()
        {
            return string.Join(";", ToArray());
        }

        public string ToString(string separator)
        {
            return string.Join(separator, ToArray());
        }

        public StringCollection Subtract(StringCollection scOther)
        {
            StringCollection scResult = new StringCollection();
            // this is an ICollection, so the range overload copies every item, duplicates
            // included.
            scResult.Add(this);
            scResult.Remove(scOther);
            return scResult;
        }

        public StringCollection IntersectWith(StringCollection scOther)
        {
            StringCollection scResult = new StringCollection();
            // Duplicates in this are kept: {a,a,b} intersected with {a} gives {a,a}.
            foreach (string s in this)
                if (scOther.Contains(s))
                    scResult.Add(s);

            return scResult;
        }

        public StringCollection Clone()
        {
            // Changed subscribers are not copied to the clone.
            return new StringCollection(this);
        }
    }
}
