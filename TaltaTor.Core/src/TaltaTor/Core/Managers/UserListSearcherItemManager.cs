/*
 * Loads user-list search items page by page on a background task. StartGetUserListItemsAsync
 * builds a temporary table from the center, user, list code, filter, order, limit, fields and the
 * extra values given at construction. It then requests slices of the chunk size with the same
 * criteria and raises ChunkLoaded for each non-empty slice. FinishedLoading is raised once from
 * finally, whether the loop ended, was cancelled or failed. StopSearching cancels the one token
 * source made in the constructor, so every later start stops before its first slice.
 */
using TaltaTor.Core.Data;
using TaltaTor.Core.SQLNet;
using SQLite.Net;
using System.Threading.Tasks;
using System.Threading;
using System;
using System.Collections.Generic;
using ValvaRex.Enums.Model.ModelVariable;
using TaltaTor.Core.Business;
using UserListSearcherItem = TaltaTor.Core.SQLNet.UserListSearcherItem;

namespace TaltaTor.Core.Managers
{
  public class UserListSearcherItemManager
  {
    private SQLiteConnection _Db;
    private int _ChunkSize;
    private CancellationTokenSource _CancellationTokenSource;
    private CancellationToken _Token;
    /// <summary>
    /// Used only when the temporary table is built, not in the page queries.
    /// </summary>
    private List<UserListValue> _AdditionalUserListValues;

    public event EventHandler<IEnumerable<UserListSearcherItem>> ChunkLoaded;
    public event EventHandler FinishedLoading;

    public UserListSearcherItemManager(SQLiteConnection db, int chunkSize, List<UserListValue> additionalUserListValues)
    {
      _Db = db;
      _ChunkSize = chunkSize;
      _AdditionalUserListValues = additionalUserListValues;
      _CancellationTokenSource = new CancellationTokenSource();
      _Token = _CancellationTokenSource.Token;
    }

    public void StartGetUserListItemsAsync(long idCenter, long idUser, string userListCode, string filter, string order, string limit, IEnumerable<UserListSearcherFields> fields)
    {
      bool loadMoreCustomers = true;
      int startingOffset = 0;

      Task.Run(() =>
            {
              try
              {
              UserListSearcherItem.CreateTempTable(_Db, idCenter, idUser, userListCode, filter, order, limit, fields, _AdditionalUserListValues);

              while (loadMoreCustomers)
              {
                // Cancellation is checked only between slices, so a slice already being read still
                // completes and is delivered.
                if (_Token.IsCancellationRequested)
                {
                  break;
                }

                // The offsets grow by the chunk size; with 100 they are 0 and 100, then 100 and
                // 200. The limit argument is passed unchanged alongside them.
                List<UserListSearcherItem> list = UserListSearcherItem.GetUserListSearcherItems(_Db, idCenter, idUser, userListCode, filter, order, limit, fields, startingOffset, startingOffset + _ChunkSize);
                // Loading stops at the first empty slice.
                loadMoreCustomers = list.Count > 0;

                if (loadMoreCustomers)
                {
                  this.ChunkLoaded?.Invoke(this, list);
                  startingOffset = startingOffset + _ChunkSize;
                }
              }

              }
              finally
              {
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
