/*
 * Appends each message as one line in the form "id dateTime - text" to a configured file. Paths
 * are tried in the order given. The first path that can be opened and written receives the line. A
 * failure on one path moves on to the next.
 */
using TaltaTor.Core.Logging;
using System.Collections.Generic;


using System.IO;

namespace ValvaRex.Logger
{
    public class FileSystemLogger : AbstractLogger
    {
        public override LoggerType LoggerType {          
            get { return LoggerType.File; }            
        }

        private List<string> Paths = new List<string>();

        public FileSystemLogger( string path )
        {
            Paths.Add( path );
        }

        public FileSystemLogger( List<string> paths )
        {
            Paths.AddRange( paths );
        }


        public override void Write( LogMessage message )
        {
            foreach (var item in Paths) {
                try {
                    FileStream logFile = File.OpenWrite( item );
                    // OpenWrite does not truncate, so seeking to the end turns the write into an
                    // append.
                    logFile.Seek( 0, SeekOrigin.End );
                    using ( StreamWriter fileWriter = new StreamWriter( logFile ) ) {
                        fileWriter.WriteLine(message.id.ToString() + " " + message.dateTime.ToString() + " - " + message.text);
                        fileWriter.Flush();
                        fileWriter.Close();
                    }

                    // Stops after the first success, so each message lands in one file only; if
                    // every path fails, nothing is written.
                    return;
                }
                catch {
                    // provo con il prossimo path
                }
            }
        }
    }
}
