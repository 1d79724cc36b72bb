/*
 * Queues business objects in three lists through the Add methods, and SaveToDb writes them in a
 * fixed order. Each Add call stores the result of Clone(true), not the passed object. SaveToDb
 * never empties the lists, so a second call writes everything again.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using Conditions;
using TaltaTor.Core.Base;

namespace TaltaTor.Core.Data
{
    // Collection of business objects for changes that are batch inserted/updated/deleted
    // when done, then saved to database (instead of object-by-object as in direct calls)

    public class BObjectChangeSet
    {        
        List<BObject> m_InsertList;
        List<BObject> m_UpdateList;
        List<BObject> m_DeleteList;
        public BObjectChangeSet()
        {
            Clear();
        }
        void Clear()
        {
            m_InsertList = new List<BObject>();
            m_UpdateList = new List<BObject>();
            m_DeleteList = new List<BObject>();
        }
        public void AddInsert(BObject bo)
        {
            m_InsertList.Add(bo.Clone(true));
        }
        public void AddUpdate(BObject bo)
        {
            m_UpdateList.Add(bo.Clone(true));
        }
        public void AddDelete(BObject bo)
        {
            m_DeleteList.Add(bo.Clone(true));
        }
        /// <summary>
        /// Each queued entry counts once, so two inserts and one delete give 3, even when they are
        /// the same object.
        /// </summary>
        public int Count { get { return m_InsertList.Count + m_UpdateList.Count + m_DeleteList.Count; } }

        /// <summary>
        /// These properties return the live lists, so edits made through them change what SaveToDb
        /// writes.
        /// </summary>
        public List<BObject> InsertList { get { return m_InsertList; } }
        public List<BObject> UpdateList { get { return m_UpdateList; } }
        public List<BObject> DeleteList { get { return m_DeleteList; } }

        
        public void SaveToDb(bool transaction)
        {
            if (transaction == true)
            {
                App.Instance.Db.BeginTransaction("ChangeSet.SaveToDb");
            }

            try
            {

                // Inserts run before updates and deletes, so an object queued for both insert and
                // delete is written and then removed.
                foreach (BObject bo in m_InsertList)
                {
                    bo.InsertIntoDb();
                }
                foreach (BObject bo in m_UpdateList)
                {
                    bo.UpdateDb();
                }
                foreach (BObject bo in m_DeleteList)
                {
                    bo.DeleteFromDb();
                }


                // The commit happens only after all three loops finish without an exception.
                if (transaction == true)
                {
                    App.Instance.Db.EndTransaction(true);
                }

            }
            catch (Exception e)
            {
                // Without a transaction, rows written before the failing object stay in the
                // database. The exception is passed on in both cases.
                if (transaction == true)
                {
                    App.Instance.Db.EndTransaction(false);
                }
                throw e;
            }


        }

    }

}
