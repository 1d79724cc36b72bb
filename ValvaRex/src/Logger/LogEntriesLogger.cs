/*
 * Builds a Serilog logger that sends events to the Logentries sink, with context added by
 * UserLogEventEnricher. Information, Warning and Error are forwarded to that logger unchanged. The
 * constructor chooses the enricher by whether an authenticated user exists. Advanced also writes
 * only when the database is reachable and the server configuration enables advanced logging.
 */
using TaltaTor.Core.Data;
using TaltaTor.Core.Logging;
using Serilog;
using Serilog.Configuration;
using Serilog.Sinks.Logentries;
using Serilog.Core;
using Serilog.Events;

using System;


namespace ValvaRex.Logger
{
    public class LogEntriesLogger : ISerilogLogger
    {

        /// <summary>
        /// Assigned by the constructor on both branches.
        /// </summary>
        Serilog.Core.Logger _Logger = null;
        public Serilog.Core.Logger Logger {
            get {
                return _Logger;
            }
        }

        public LogEntriesLogger( String userName = "" ) {
            String AppVersion = ValvaRex.Base.MPApp.Instance.VersionNumber;

            // metto loggers

            if ( TaltaTor.Core.Base.App.Instance != null && TaltaTor.Core.Base.App.Instance.AuthenticatedUser != null ) {
                // With an authenticated user, the enricher gets the current user and center
                // objects. The output template's User, UserId, PdaId, Center, ValvaRex, Android
                // and Hardware placeholders are the property names that enricher adds.
                _Logger = new LoggerConfiguration()
                    .Enrich.With( new UserLogEventEnricher( TaltaTor.Core.Base.App.Instance != null ? TaltaTor.Core.Base.App.Instance.AuthenticatedUser.CurrentUser : null,
                    TaltaTor.Core.Base.App.Instance != null ? TaltaTor.Core.Base.App.Instance.AuthenticatedUser.CurrentCenter : null, "v. " + AppVersion + " ", TaltaTor.Core.Base.App.Instance.Device.GetCompactDeviceId() ) )
                    .WriteTo.Logentries(
                            "YOUR_LOGENTRIES_TOKEN",
                            true, 50, null, LogEventLevel.Verbose, "{Timestamp:dd-MM-yyy HH:mm.ss} [{Level}] User={User} UserId={UserId} PdaId={PdaId} Center={CenterDescription} CenterId={CenterId} ValvaRex={ValvaRex} Android={Android} Hardware={Hardware} ~~>  {Message}{NewLine}{Exception}" )
                    .CreateLogger();
            }
            else {
                // Without an authenticated user, only the passed userName is recorded, an empty
                // string by default. The device id is null when no App instance exists.
                _Logger = new LoggerConfiguration()
                    .Enrich.With( new UserLogEventEnricher( userName, "v. " + AppVersion + " ", TaltaTor.Core.Base.App.Instance != null ? TaltaTor.Core.Base.App.Instance.Device.GetCompactDeviceId() : null ) )
                    .WriteTo.Logentries(
                            "YOUR_LOGENTRIES_TOKEN",
                            true, 50, null, LogEventLevel.Verbose, "{Timestamp:dd-MM-yyy HH:mm.ss} [{Level}] User={User} UserId={UserId} PdaId={PdaId} Center={CenterDescription} CenterId={CenterId} ValvaRex={ValvaRex} Android={Android} Hardware={Hardware} ~~>  {Message}{NewLine}{Exception}" )
                    .CreateLogger();
            }
        }

        public void Advanced( string messageTemplate ) {
            // prima di scrivere controlla se sul logserver advanced mode è abilitato
            try {
                // The conditions short-circuit left to right, so ServerConfig.AdvancedLog is read
                // only once the database is connected and SYS01_CONFIG exists.
                if ( TaltaTor.Core.Base.App.Instance.Db.IsConnected &&
                  TaltaTor.Core.Base.App.Instance.Db.ExistsTable( "SYS01_CONFIG" ) &&
                  ServerConfig.AdvancedLog ) {
                    // Advanced messages are written at Information level, so the level alone does
                    // not tell them apart from Information calls.
                    _Logger.Information( messageTemplate );
                }
            }
            catch {
                // Il DB non è ancora stato inizializzato, in questo caso non scrivo nulla.
            }
        }

        /// <summary>
        /// Each string is a Serilog message template, so braces in it are treated as property
        /// placeholders.
        /// </summary>
        public void Information( string messageTemplate ) {
            _Logger.Information( messageTemplate );
        }
        public void Warning( string messageTemplate ) {
            _Logger.Warning( messageTemplate );
        }

        public void Error( string messageTemplate ) {
            _Logger.Error( messageTemplate );
        }
    }
}
