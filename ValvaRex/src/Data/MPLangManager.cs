/*
 * Translates an Android activity's on-screen text through the inherited GetTranslation lookup, but
 * only for text marked with a leading "^". TranslateActivity handles the title, then hands each
 * direct ViewGroup child of the window's decor view to TranslateControl. TranslateControl walks
 * that view tree recursively.
 */
using System;

using TaltaTor.Core.Data;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;

using Android.App;

namespace ValvaRex.Data {
    public class MPLangManager : LangManager {

        public MPLangManager( TaltaTor.Core.Data.IDb Db, string languageName, string section )
            : base( Db, languageName, section ) { }

        public MPLangManager( TaltaTor.Core.Data.IDb Db, string languageName )
            : base( Db, languageName ) { }


        public void TranslateActivity( Activity act ) {
            //Titolo
            String value = act.Title;
            // The title is translated only when it starts with the "^" marker, which is dropped.
            // An empty title is left as it is.
            if ( value.Length > 0 && value.StartsWith( "^" ) )
                value = GetTranslation( value.Substring( 1 ) );
            act.Title = value;

            // Only ViewGroup children of the decor view are visited, so a TextView placed directly
            // under it is never translated.
            ViewGroup vg = act.Window.DecorView as ViewGroup;
            if ( vg != null ) {
                for ( int i = 0; i < vg.ChildCount; i++ ) {
                    View v = vg.GetChildAt( i );
                    if(v is ViewGroup)
                        TranslateControl((ViewGroup)v );
                }
            }
        }

        public void TranslateControl( ViewGroup ctl)
        {
            if ( ctl != null ) {

                for ( int i = 0; i < ctl.ChildCount; i++ ) {
                    View v = ctl.GetChildAt( i );

                    Type type = v.GetType();

                    // Recursion happens before the text check, so nested views are translated
                    // depth-first; groups with no children are skipped.
                    if ( v is ViewGroup && ((ViewGroup)v).ChildCount > 0)     // Esiste un ramo dello stack figlio
                        TranslateControl( (ViewGroup)v );
                    // Unmarked text is left as is; the key is the text after the marker, so
                    // "^Save" looks up "Save".
                    if(v is TextView && ((TextView)v).Text.StartsWith("^"))
                        ((TextView)v).Text = GetTranslation( ((TextView)v).Text.Substring(1));
                }
            }
           
        }
    }
}
