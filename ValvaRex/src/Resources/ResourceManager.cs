/*
 * Copies a text asset into a file. The Activity overload opens the asset named like the
 * destination file and passes the stream to the Stream overload, which does the copy.
 */
using System;



using System.IO;

using Android.App;


namespace ValvaRex.Resources {
    public class ResourceManager {
        public ResourceManager() {

        }

        public static void CreateTextFileFromAsset( FileInfo destinationFile, Activity activity, bool overrideFile ) {
            using ( Stream asset = activity.Assets.Open( destinationFile.Name ) ) {
                CreateTextFileFromAsset( destinationFile, asset, overrideFile );
            }
        }

        public static void CreateTextFileFromAsset( FileInfo destinationFile, Stream asset, bool overrideFile ) {
            // An existing file is deleted only when overrideFile is true; otherwise it is kept and
            // nothing is read.
            if ( destinationFile.Exists ) {
                if ( overrideFile == true )
                    destinationFile.Delete();
                else
                    return;
            }

            String textFromAsset = String.Empty;
            // The whole asset is read into memory, and disposing the reader also closes the asset
            // stream.
            using ( StreamReader sr = new StreamReader( asset ) ) {
                textFromAsset = sr.ReadToEnd();
            }

            using ( TextWriter tx = File.CreateText( destinationFile.FullName ) ) {
                tx.Write( textFromAsset );
            }
        }
    }
}
