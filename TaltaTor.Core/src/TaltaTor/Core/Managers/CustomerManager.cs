/*
 * Loads filtered customer entities page by page on a background task and hands each page to
 * listeners. StartGetCustomersAsync first builds a temporary table through
 * EntityInfo.CreateTempTable, then reads slices of the chunk size, raising ChunkLoaded for each
 * non-empty slice on the worker thread. StopSearching cancels the token source made in the
 * constructor; that source is never replaced, so any later start stops before its first slice.
 */
using TaltaTor.Core.SQLNet;
using SQLite.Net;
using TaltaTor.Core.Data;
using System.Threading.Tasks;
using System.Threading;
using System;
using System.Collections.Generic;

namespace TaltaTor.Core.Managers
{
  public class CustomerManager
  {
    private SQLiteConnection _Db;
    private int _ChunkSize;
    private CancellationTokenSource _CancellationTokenSource;
    private CancellationToken _Token;

    public event EventHandler<IEnumerable<EntityInfo>> ChunkLoaded;

    public event EventHandler FinishedLoading;

    public CustomerManager(SQLiteConnection db, int chunkSize)
    {
      _Db = db;
      _ChunkSize = chunkSize;
      _CancellationTokenSource = new CancellationTokenSource();
      _Token = _CancellationTokenSource.Token;
    }

    public void StartGetCustomersAsync(string filterCategory, string filterWord, long idCenter, string entityType, Guid UiInstance, string customerFullName)
    {
      bool loadMoreCustomers = true;
      int startingOffset = 0;


      Task.Run(() =>
           {
             try
             {
             EntityInfo.CreateTempTable(_Db, filterCategory, filterWord, idCenter, entityType, UiInstance, "");

             while (loadMoreCustomers)
             {
               if (_Token.IsCancellationRequested)
               {
                 //whom external calling
                 break;

               }
               // Offsets advance by the chunk size: with a size of 50 the pairs passed are 0 and
               // 50, then 50 and 100, and so on.
               List<EntityInfo> listOfCust = EntityInfo.GetListOfCustomerWithFilter
                 (_Db, filterCategory, filterWord, idCenter, entityType, UiInstance, startingOffset, startingOffset + _ChunkSize);




               // Loading ends at the first empty slice.
               loadMoreCustomers = listOfCust.Count > 0; //if thers's nothing, stop loading;
               if (loadMoreCustomers)
               {
                 this.ChunkLoaded?.Invoke(this, listOfCust);
                 startingOffset = startingOffset + _ChunkSize;
               }
             }

             }
             finally
             {
               // Raised from finally, so listeners are told the load ended after cancellation or
               // an exception too; the event arguments are null.
               this.FinishedLoading?.Invoke(this, null);
             }

           }, CancellationToken.None);

    }
    public void StopSearching()
    {
      _CancellationTokenSource.Cancel();
    }
  }
}
