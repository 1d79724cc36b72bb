/*
 * Holds a toolbar entry's text, icon name and event name, and builds its image button on first use
 * for the current main activity.
 */
using System;
using Android.Content;
using Android.Widget;
using ValvaRex.Base;

namespace ValvaRex
{
    public class MainToolbarItem
    {
        public MainToolbarItem() { }
        public MainToolbarItem(String testo, String icona, String evento)
        {
            this.Testo = testo;
            this.Icona = icona;
            this.Evento = evento;
        }

        public string Testo;
        public string Icona;
        public string Evento;

        public Android.Widget.ImageView m_button;

        /// <summary>
        /// Created once, 48 by 48 pixels with 5 pixel margins; Icona must equal a field name in
        /// Resource.Drawable, since the icon id is read by reflection.
        /// </summary>
        public Android.Widget.ImageView Button
        {
            get
            {
                if (m_button == null)
                {
                    m_button = new ImageView(MPApp.Instance.mainActivity);

                    var lp = new TableRow.LayoutParams();
                    lp.Width = 48;
                    lp.Height = 48;
                    lp.TopMargin = 5;
                    lp.RightMargin = 5;
                    lp.BottomMargin = 5;
                    lp.LeftMargin = 5;

                    m_button.LayoutParameters = lp;

                    int id = (int)typeof(Resource.Drawable).GetField(this.Icona).GetValue(null);
                    m_button.SetImageResource(id);
                }
                return m_button;
            }
            set { m_button = value; }
        }
    }
}
