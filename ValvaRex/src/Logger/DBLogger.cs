/*
 * Writes each log message as an INSERT into SYS12_PDA_LOG through the application's shared Db. An
 * insert that throws is kept in an in-memory queue. Every later Write first retries that queue,
 * then builds and runs its own insert.
 */
using TaltaTor.Core.Base;
using TaltaTor.Core.Data;
using TaltaTor.Core.Logging;
using System;
using System.Collections.Generic;



namespace ValvaRex.Logger
{
    public class DBLogger : AbstractLogger
    {
        /// <summary>
        /// SQL text of inserts that threw; Write appends to it and DispatchQueue removes entries
        /// once they succeed.
        /// </summary>
        private List<string> _logQueue = new List<string>();

  
        public override LoggerType LoggerType {          
            get { return LoggerType.DB; }            
        }
        
        public override void Write( LogMessage message )
        {
            // Retrying first means older failed rows are attempted before the new one; a retry
            // that throws is swallowed and stays queued.
            DispatchQueue();
            String IdUserQuery = String.Empty;
            // With no authenticated user, -1 is recorded in both ID_US_INSERT and ID_US_UPDATE.
            if(TaltaTor.Core.Base.App.Instance.AuthenticatedUser == null ) {
                IdUserQuery = QueryFormatUtility.Q( -1 );
            }
            else
            {
                IdUserQuery = QueryFormatUtility.Q( TaltaTor.Core.Base.App.Instance.AuthenticatedUser.CurrentUser.IdUs );
            }
            
            String sqlQuery = " INSERT INTO SYS12_PDA_LOG( TX_LOG, ID_LOG_TYPE, CD_PDA, ID_US_INSERT, DT_INSERT, ID_US_UPDATE, DT_UPDATE, UI_SYNC ) " +
                "VALUES( " +
                    QueryFormatUtility.Q( QueryFormatUtility.RNT<String>( message.dateTime.ToString() + ": " + message.text, "No Message" ) ) + ", " +              // TX_LOG
                    QueryFormatUtility.Q( 1 ) + ", " +               // ID_LOG_TYPE
                    QueryFormatUtility.Q( TaltaTor.Core.Base.App.Instance.Device.GetCompactDeviceId() )  + ", " +          // CD_PDA
                    IdUserQuery + ", " +        // ID_US_INSERT
                    QueryFormatUtility.Q( DateTime.Now ) + ", " +    // DT_INSERT
                    IdUserQuery + ", " +        // ID_US_UPDATE
                    QueryFormatUtility.Q( DateTime.Now ) + ", " +    // DT_UPDATE
                    QueryFormatUtility.Q( Guid.NewGuid() ) +         // UI_SYNC
                " )";

            // When Db is null or not connected, the statement is neither run nor queued, so the
            // message is not stored.
            if (TaltaTor.Core.Base.App.Instance.Db != null && TaltaTor.Core.Base.App.Instance.Db.IsConnected)
            {
                try
                {
                    TaltaTor.Core.Base.App.Instance.Db.QueryExec(sqlQuery);
                }
                catch (Exception)
                {
                    _logQueue.Add(sqlQuery);
                }
            }
        }

        private void DispatchQueue()
        {
            // Iterates over a copy because successful entries are removed from _logQueue inside
            // the loop.
            new List<string>(_logQueue).ForEach(query =>
            {
                try
                {
                    App.Instance.Db.QueryExec(query);

                    _logQueue.Remove(query);
                }
                catch (Exception)
                {

                }
            });
        }
    }
}
