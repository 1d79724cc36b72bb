/*
 * Loads filtered products page by page on a background task. It builds a temporary table, reads it
 * in slices of the chunk size, raises ChunkLoaded for each non-empty slice and raises
 * FinishedLoading once from finally, on the worker thread. The page query receives only the
 * connection and offsets, so its results depend on the temporary table built just before.
 * StopSearching cancels the single token source made in the constructor, which stops this load and
 * every later one.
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
  public class ProductManager
  {
    private SQLiteConnection _Db;
    private int _ChunkSize;
    private CancellationTokenSource _CancellationTokenSource;
    private CancellationToken _Token;

    public event EventHandler<IEnumerable<ProductsInfo>> ChunkLoaded;

    public event EventHandler FinishedLoading;

    public ProductManager(SQLiteConnection db, int chunkSize)
    {
      _Db = db;
      _ChunkSize = chunkSize;
      _CancellationTokenSource = new CancellationTokenSource();
      _Token = _CancellationTokenSource.Token;
    }

    public void StartGetProductsAsync(string filterCategory, string barcode, string filterWord, long idCenter, Guid UiInstance)
    {
      bool loadMoreProducts = true;
      int startingOffset = 0;


      Task.Run(() =>
     {
       try
       {
       // A null, empty or whitespace barcode selects the CreateTempTable overload without a
       // barcode argument.
       if (String.IsNullOrWhiteSpace(barcode))
       {
         ProductsInfo.CreateTempTable(_Db, filterCategory, filterWord, idCenter, UiInstance, null);
       }
       else
       {
         ProductsInfo.CreateTempTable(_Db, filterCategory, barcode, filterWord, idCenter, UiInstance, null);
       }

       while (loadMoreProducts)
       {
         if (_Token.IsCancellationRequested)
         {
           //whom external calling
           break;

         }
         // With a chunk size of 20 the offsets passed are 0 and 20, then 20 and 40, and so on.
         List<ProductsInfo> listOfCust = ProductsInfo.GetListOfProductsWithFilter
           (_Db, startingOffset, startingOffset + _ChunkSize);



         // Loading ends at the first empty slice.
         loadMoreProducts = listOfCust.Count > 0; //if thers's nothing, stop loading;
         if (loadMoreProducts)
         {
           ChunkLoaded?.Invoke(this, listOfCust);
           startingOffset = startingOffset + _ChunkSize;
         }
       }

       }
       finally
       {
         // Runs even after cancellation or an exception, with null event arguments.
         FinishedLoading?.Invoke(this, null);
       }

     }, CancellationToken.None);

    }
    public void StopSearching()
    {
      _CancellationTokenSource.Cancel();
    }
  }
}
