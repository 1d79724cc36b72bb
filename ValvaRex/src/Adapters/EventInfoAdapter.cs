/*
 * Binds a list of EventInfo records to ListView rows, drawing each row with one of four layouts:
 * standard or expanded, each with or without dates. GetView picks expanded or standard from the
 * row's checked state, the device agenda setting and a per-center shared preference, and the
 * _ShowDateAndTime flag then picks the date or no-date builder. Each builder inflates its layout
 * only when the recycled view lacks a matching holder, caches the child views in that holder
 * inside the view's Tag, and wires click handlers once. On every bind the builder refills texts,
 * visibilities, status colours and the position Tags that the handlers later read back.
 * UpdateListItem replaces the list and flags on the UI thread and triggers the redraw that runs
 * this path again.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Support.Constraints;
using Android.Views;
using Android.Widget;
using TaltaTor.Core.Business;
using TaltaTor.Core.Base;
using TaltaTor.Core.TitleBuilder;
using ValvaRex.Enums.Model;
using Android.Net;
using Android.Util;
using ValvaRex.Utils;
using Android.App;
using ValvaRex.Base;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.Utils.Strings;

namespace ValvaRex.Adapters
{
    /// <summary>
    /// Adapter over a List&lt;EventInfo&gt;. The list, the ListView, the two display flags and the
    /// activity context are the state that every builder and click handler reads.
    /// </summary>
    class EventInfoAdapter : Android.Widget.BaseAdapter<EventInfo>
    {
        /// <summary>
        /// Starts empty, so Count is 0 until UpdateListItem supplies a list and the ListView has no
        /// rows to request.
        /// </summary>
        protected List<EventInfo> items = new List<EventInfo>();
        /// <summary>
        /// Activity used to inflate rows, to run updates on the UI thread, to start intents, and to
        /// show wait panels and errors.
        /// </summary>
        protected AppForm appFormContext;
        /// <summary>
        /// ListView given to the constructor. OnClickToClose clears its choices and OpenMenu is
        /// raised with it as sender; the one-argument constructor leaves it null.
        /// </summary>
        protected ListView Parent;
        /// <summary>
        /// Read at draw time by GetExpandedView and GetStandardView, and replaced on each
        /// UpdateListItem.
        /// </summary>
        private bool _ShowDateAndTime; //definisce se la view verrà mostrata con la data e orario inserite o no
        /// <summary>
        /// Set by the constructor and by UpdateListItem; the two-flag UpdateListItem overload
        /// resets it to false.
        /// </summary>
        protected bool _DisableEvents;

        /// <summary>
        /// Status colours. The strong colour fills the colorView strip and the light one, the same
        /// RGB at alpha 15 of 255, tints the row background: blue for CONFIRMED, grey for DONE,
        /// green for any other code.
        /// </summary>
        protected Color blue = new Color(34, 166, 179);
        protected Color lightBlue = new Color(34, 166, 179, 15);
        protected Color grey = new Color(83, 92, 104);
        protected Color lightGrey = new Color(83, 92, 104, 15);
        protected Color green = new Color(186, 220, 88);
        protected Color lightGreen = new Color(186, 220, 88, 15);

        /// <summary>
        /// Raised by the menu icon in all four layouts. Sender is Parent, and the args carry
        /// handled true, a null adapter view, the row view, the position taken from the icon's Tag
        /// and the id from GetItemId.
        /// </summary>
        public EventHandler<AdapterView.ItemLongClickEventArgs> OpenMenu;

        /// <summary>
        /// Each shorter constructor fills one default and forwards: no ListView, dates hidden,
        /// events not disabled.
        /// </summary>
        public EventInfoAdapter(AppForm context) : this(context, null)
        {
        }

        public EventInfoAdapter(AppForm context, ListView parent) : this(context, parent, false)
        {
        }

        public EventInfoAdapter(AppForm context, ListView parent, bool showDateAndTime)
                    : this(context, parent, showDateAndTime, false)
        {
        }

        /// <summary>
        /// Only stores its arguments. No list is set here, so the adapter stays empty until
        /// UpdateListItem is called.
        /// </summary>
        public EventInfoAdapter(AppForm context, ListView parent, bool showDateAndTime, bool disableEvents)
        {
            this.appFormContext = context;
            Parent = parent;
            _DisableEvents = disableEvents;
            _ShowDateAndTime = showDateAndTime;
        }

        public override int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// A position outside items throws ArgumentOutOfRangeException, as List&lt;T&gt; does.
        /// </summary>
        public override EventInfo this[int position]
        {
            get { return items[position]; }
        }

        /// <summary>
        /// Same as the three-argument overload with disableEvents set to false, so a call through
        /// here clears any earlier disable flag.
        /// </summary>
        public virtual void UpdateListItem(List<EventInfo> updatedList, bool showDateAndTime)
        {
            UpdateListItem(updatedList, showDateAndTime, false);
        }

        public virtual void UpdateListItem(List<EventInfo> updatedList, bool showDateAndTime, bool disableEvents)
        {
            // The caller's list is kept by reference. Later changes to it show up here only after
            // the next NotifyDataSetChanged.
            // NotifyDataSetChanged has to run on the UI thread, and this method may be called from
            // a background load. The fields are assigned in the same UI-thread call, just before
            // the notify, so the redraw already sees the new list and flags.
            appFormContext.RunOnUiThread(() =>
            {
                this.items = updatedList;
                _DisableEvents = disableEvents;

                _ShowDateAndTime = showDateAndTime;
                this.NotifyDataSetChanged();
            });
        }

        /// <summary>
        /// Every row reports id 0. The menu lambdas pass this value into OpenMenu, so handlers have
        /// to identify the row by its position.
        /// </summary>
        public override long GetItemId(int i)
        {
            return 0;
        }

        /// <summary>
        /// Expanded row without dates: title, customer name, address, phone, e-mail, note and
        /// action buttons. A recycled view is reused only when it already carries an
        /// ExpandedNoDateViewHolder; otherwise ItemEventExpandedNoDate is inflated and its handlers
        /// are attached.
        /// </summary>
        protected virtual View GetNoDateExpandedView(int position, View convertView, ViewGroup parent)
        {
            TextView dsModel;
            TextView customerBusinessName, completeAddress, phoneNumber, emailAddress, note;
            ImageButton play, nav, call, email;
            View colorView;
            LinearLayout container;
            ImageView menuImage;
            ConstraintLayout globalContainer;
            LinearLayout layoutCustomerMail;
            LinearLayout layoutCustomerPhone;
            LinearLayout layoutCustomerAddress;

            // Read before any view work, so a bad position fails before anything is inflated.
            EventInfo eventInfo = items[position];

            // A recycled view is rebuilt unless its Tag already holds a holder of the no-date
            // expanded kind. Standard and expanded rows share one ListView and arrive here through
            // convertView.
            if (convertView == null || !(convertView.Tag is ExpandedNoDateViewHolder))
            {
                // Inflated with attachToRoot false because the ListView adds the row itself.
                // Passing parent still lets the layout's own parameters resolve against it.
                convertView = LayoutInflater.From(appFormContext).Inflate(Resource.Layout.ItemEventExpandedNoDate, parent, false);
                dsModel = convertView.FindViewById<TextView>(Resource.Id.eventTitle);
                customerBusinessName = convertView.FindViewById<TextView>(Resource.Id.txtCustomerBusinessName);
                completeAddress = convertView.FindViewById<TextView>(Resource.Id.txtAddress);
                play = convertView.FindViewById<ImageButton>(Resource.Id.itemEvent_play);
                nav = convertView.FindViewById<ImageButton>(Resource.Id.itemEvent_nav); call = convertView.FindViewById<ImageButton>(Resource.Id.itemEvent_phone);
                email = convertView.FindViewById<ImageButton>(Resource.Id.itemEvent_mail);
                phoneNumber = convertView.FindViewById<TextView>(Resource.Id.txtPhoneNumber);
                emailAddress = convertView.FindViewById<TextView>(Resource.Id.txtEmailAddress);
                colorView = convertView.FindViewById<View>(Resource.Id.colorView);
                container = convertView.FindViewById<LinearLayout>(Resource.Id.container);
                globalContainer = convertView.FindViewById<ConstraintLayout>(Resource.Id.container_global);
                menuImage = convertView.FindViewById<ImageView>(Resource.Id.menuImage);
                note = convertView.FindViewById<TextView>(Resource.Id.txtEventNote);
                layoutCustomerMail = convertView.FindViewById<LinearLayout>(Resource.Id.layoutCutomerMail);
                layoutCustomerPhone = convertView.FindViewById<LinearLayout>(Resource.Id.layoutCustomerPhone);
                layoutCustomerAddress = convertView.FindViewById<LinearLayout>(Resource.Id.layoutCustomerLocation);

                convertView.Tag = new ExpandedNoDateViewHolder(dsModel, customerBusinessName, completeAddress,
                    phoneNumber, emailAddress, note, play, nav, call, email, colorView, container, menuImage, globalContainer,
                    layoutCustomerMail, layoutCustomerPhone, layoutCustomerAddress);

                // Handlers are attached only on inflation and never on the reuse path, so each
                // view holds one subscription. They find their row later through the Tags set at
                // the end of every bind.
                play.Click += OnPlayClick;
                // Tapping the title or the customer name collapses the expanded row through
                // OnClickToClose.
                dsModel.Click += OnClickToClose;
                customerBusinessName.Click += OnClickToClose;
                // The address text works like the nav button, and the phone and e-mail texts work
                // like their buttons. In each pair both views get the same handler and the same
                // position Tag.
                completeAddress.Click += OnNavClick; nav.Click += OnNavClick;
                call.Click += OnPhoneClick; phoneNumber.Click += OnPhoneClick;
                email.Click += OnEmailClick; emailAddress.Click += OnEmailClick;
                // The menu icon reads the position from its own Tag, which is rewritten on each
                // bind, and raises OpenMenu with the view inflated here as the row view.
                menuImage.Click += (object sender, EventArgs e) =>
                {
                    var clickedPosition = (int)((View)sender).Tag;
                    OpenMenu(Parent, new AdapterView.ItemLongClickEventArgs(true, null, convertView, clickedPosition, GetItemId(position)));
                };
            }
            else
            {
                // Reuse path: the cached child views are taken from the holder instead of being
                // found again with FindViewById.
                var holder = (ExpandedNoDateViewHolder)convertView.Tag;
                dsModel = holder.dsModel;
                customerBusinessName = holder.customerBusinessName;
                completeAddress = holder.completeAddress;
                phoneNumber = holder.phoneNumber;
                emailAddress = holder.emailAddress;
                note = holder.note;
                play = holder.play;
                nav = holder.nav;
                call = holder.call;
                email = holder.email;
                colorView = holder.colorView;
                container = holder.container;
                menuImage = holder.menuImage;
                globalContainer = holder.globalContainer;
                layoutCustomerMail = holder.layoutCustomerMail;
                layoutCustomerPhone = holder.layoutCustomerPhone;
                layoutCustomerAddress = holder.layoutCustomerAddress;
            }

            //cambio di stato del layout per ogni email del cliente
            if (string.IsNullOrEmpty(eventInfo.FirstCustomerMail))
            {
                // Each section sets Visibility in both branches because a recycled view may still
                // show a section from the event it displayed before.
                layoutCustomerMail.Visibility = ViewStates.Gone;
            }
            else
            {
                layoutCustomerMail.Visibility = ViewStates.Visible;
                emailAddress.Text = eventInfo.FirstCustomerMail;
            }

            //cambio di stato del layout per ogni numero di telefono del cliente
            if (string.IsNullOrEmpty(eventInfo.FirstCustomerPhone))
            {
                layoutCustomerPhone.Visibility = ViewStates.Gone;
            }
            else
            {
                layoutCustomerPhone.Visibility = ViewStates.Visible;
                phoneNumber.Text = eventInfo.FirstCustomerPhone;
            }

            // A null or empty note hides the note view; otherwise the view is shown with the note
            // text.
            if (string.IsNullOrEmpty(eventInfo.Note))
            {
                note.Visibility = ViewStates.Gone;
            }
            else
            {
                note.Visibility = ViewStates.Visible;
                note.Text = eventInfo.Note;
            }

            //cambio di stato del layout per ogni address del cliente
            if (string.IsNullOrEmpty(eventInfo.FirstCustomerCompleteAddress))
            {
                // With no text address, the address block and nav button still show when both
                // coordinates are set, so navigation can use the position. Double.MinValue in
                // either coordinate hides both. For example, latitude 45.07 with longitude
                // Double.MinValue hides them.
                completeAddress.Visibility = ViewStates.Gone;
                if (eventInfo.FirstCustomerFlLatitude == Double.MinValue || eventInfo.FirstCustomerFlLongitude == Double.MinValue)
                {
                    layoutCustomerAddress.Visibility = ViewStates.Gone;
                    nav.Visibility = ViewStates.Gone;
                }
                else
                {
                    layoutCustomerAddress.Visibility = ViewStates.Visible;
                    nav.Visibility = ViewStates.Visible;
                }
            }
            else
            {
                // A text address always shows the block and the nav button, whatever the
                // coordinates. OnNavClick then prefers the coordinates when both are set.
                completeAddress.Visibility = ViewStates.Visible;
                completeAddress.Text = eventInfo.FirstCustomerCompleteAddress;
                layoutCustomerAddress.Visibility = ViewStates.Visible;
                nav.Visibility = ViewStates.Visible;
            }

            // Positions are stored on every bind because a recycled view's handlers were attached
            // for an earlier row and find the current row only through these Tags.
            menuImage.Tag = position;
            play.Tag = position; nav.Tag = position; completeAddress.Tag = position;
            call.Tag = position; phoneNumber.Tag = position; email.Tag = position; emailAddress.Tag = position;

            // The title text is built by EventTitleBuilder from the whole EventInfo.
            dsModel.Text = EventTitleBuilder.GetCompiledTitle(eventInfo);
            // The customer description is shown when present. When it is null or empty the first
            // serial number is shown instead.
            if (!string.IsNullOrEmpty(eventInfo.FirstCustomerDescription))
            {
                customerBusinessName.Text = eventInfo.FirstCustomerDescription;
            }
            else
            {
                customerBusinessName.Text = eventInfo.FirstSerialNumber;
            }

            // Colour is chosen by comparing the text status code with the enum member names. A
            // code of exactly CONFIRMED gives blue and exactly DONE gives grey; any other value,
            // null included, gives green.
            if (eventInfo.CdStatusCode == TEventStatus.CONFIRMED.ToString())
            {
                colorView.SetBackgroundColor(blue);
                globalContainer.SetBackgroundColor(lightBlue);
            }
            else if (eventInfo.CdStatusCode == TEventStatus.DONE.ToString())
            {
                colorView.SetBackgroundColor(grey);
                globalContainer.SetBackgroundColor(lightGrey);
            }
            else
            {
                colorView.SetBackgroundColor(green);
                globalContainer.SetBackgroundColor(lightGreen);
            }

            return convertView;
        }

        /// <summary>
        /// Expanded row with start and end date and time, plus the same customer blocks and actions
        /// as the no-date expanded row. ItemEventExpanded is inflated when there is no view or when
        /// its Tag holds a different holder kind; otherwise the ExpandedViewHolder is reused.
        /// </summary>
        protected virtual View GetDateExpandedView(int position, View convertView, ViewGroup parent)
        {
            TextView startDate, startTime, endDate, endTime;
            TextView dsModel, customerBusinessName, completeAddress, phoneNumber, emailAddress, note;
            ImageButton play, nav, call, email;
            View colorView;
            ConstraintLayout layoutDateAndTime;
            LinearLayout container;
            ImageView menuImage;
            ConstraintLayout globalContainer;
            LinearLayout layoutCustomerMail;
            LinearLayout layoutCustomerPhone;
            LinearLayout layoutCustomerAddress;
            EventInfo eventInfo = items[position];

            if (convertView == null || convertView.Tag != null && !(convertView.Tag is ExpandedViewHolder))
            {
                convertView = LayoutInflater.From(appFormContext).Inflate(Resource.Layout.ItemEventExpanded, parent, false);
                startDate = convertView.FindViewById<TextView>(Resource.Id.txtStartDate);
                startTime = convertView.FindViewById<TextView>(Resource.Id.txtStartTime);
                endDate = convertView.FindViewById<TextView>(Resource.Id.txtEndDate);
                endTime = convertView.FindViewById<TextView>(Resource.Id.txtEndTime);
                dsModel = convertView.FindViewById<TextView>(Resource.Id.eventTitle);
                customerBusinessName = convertView.FindViewById<TextView>(Resource.Id.txtCustomerBusinessName);
                completeAddress = convertView.FindViewById<TextView>(Resource.Id.txtAddress);
                phoneNumber = convertView.FindViewById<TextView>(Resource.Id.txtPhoneNumber);
                emailAddress = convertView.FindViewById<TextView>(Resource.Id.txtEmailAddress);
                play = convertView.FindViewById<ImageButton>(Resource.Id.itemEvent_play);
                nav = convertView.FindViewById<ImageButton>(Resource.Id.itemEvent_nav);
                call = convertView.FindViewById<ImageButton>(Resource.Id.itemEvent_phone);
                email = convertView.FindViewById<ImageButton>(Resource.Id.itemEvent_mail);
                colorView = convertView.FindViewById<View>(Resource.Id.colorView);
                layoutDateAndTime = convertView.FindViewById<ConstraintLayout>(Resource.Id.layoutStartDate);
                container = convertView.FindViewById<LinearLayout>(Resource.Id.container);
                menuImage = convertView.FindViewById<ImageView>(Resource.Id.menuImage);
                globalContainer = convertView.FindViewById<ConstraintLayout>(Resource.Id.container_global);
                note = convertView.FindViewById<TextView>(Resource.Id.txtEventNote);
                layoutCustomerMail = convertView.FindViewById<LinearLayout>(Resource.Id.layoutCutomerMail);
                layoutCustomerPhone = convertView.FindViewById<LinearLayout>(Resource.Id.layoutCustomerPhone);
                layoutCustomerAddress = convertView.FindViewById<LinearLayout>(Resource.Id.layoutCustomerLocation);

                convertView.Tag = new ExpandedViewHolder(startDate, startTime, endDate, endTime, dsModel, customerBusinessName, completeAddress,
                    phoneNumber, emailAddress, note, play, nav, call, email, colorView, layoutDateAndTime, container, menuImage, globalContainer,
                    layoutCustomerMail, layoutCustomerPhone, layoutCustomerAddress);

                // Same menu wiring as in the no-date expanded row: the position comes from the
                // icon's Tag, and the view inflated here is passed as the row view.
                menuImage.Click += (object sender, EventArgs e) =>
                {
                    var clickedPosition = (int)((View)sender).Tag;
                    OpenMenu(Parent, new AdapterView.ItemLongClickEventArgs(true, null, convertView, clickedPosition, GetItemId(position)));

                };
                play.Click += OnPlayClick;
                nav.Click += OnNavClick; completeAddress.Click += OnNavClick;
                call.Click += OnPhoneClick; phoneNumber.Click += OnPhoneClick;
                email.Click += OnEmailClick; emailAddress.Click += OnEmailClick;
                // In this layout the date block, the title and the customer name all collapse the
                // row.
                layoutDateAndTime.Click += OnClickToClose;
                dsModel.Click += OnClickToClose;
                customerBusinessName.Click += OnClickToClose;
            }
            else
            {
                // Reuse path: all cached child views come from the ExpandedViewHolder.
                var holder = (ExpandedViewHolder)convertView.Tag;
                startDate = holder.StartDate;
                startTime = holder.StartTime;
                endDate = holder.EndDate;
                endTime = holder.EndTime;
                dsModel = holder.DsModel;
                customerBusinessName = holder.CustomerBusinessName;
                completeAddress = holder.CompleteAddress;
                phoneNumber = holder.PhoneNumber;
                emailAddress = holder.EmailAddress;
                note = holder.Note;
                play = holder.Play;
                nav = holder.Nav;
                call = holder.Call;
                email = holder.Email;
                colorView = holder.ColorView;
                layoutDateAndTime = holder.LayoutDateTime;
                container = holder.Container;
                menuImage = holder.MenuImage;
                globalContainer = holder.GlobalContainer;
                layoutCustomerMail = holder.LayoutCustomerMail;
                layoutCustomerPhone = holder.LayoutCustomerPhone;
                layoutCustomerAddress = holder.LayoutCustomerAddress;
            }
            // Positions for every clickable view are refreshed first, so the handlers attached at
            // inflation act on this row.
            menuImage.Tag = position; play.Tag = position; nav.Tag = position;
            completeAddress.Tag = position; call.Tag = position; phoneNumber.Tag = position;
            email.Tag = position; emailAddress.Tag = position;

            //cambio di stato del layout per ogni email del cliente
            if (string.IsNullOrEmpty(eventInfo.FirstCustomerMail))
            {
                layoutCustomerMail.Visibility = ViewStates.Gone;
            }
            else
            {
                layoutCustomerMail.Visibility = ViewStates.Visible;
                emailAddress.Text = eventInfo.FirstCustomerMail;
            }

            //cambio di stato del layout per ogni numero di telefono del cliente
            if (string.IsNullOrEmpty(eventInfo.FirstCustomerPhone))
            {
                layoutCustomerPhone.Visibility = ViewStates.Gone;
            }
            else
            {
                layoutCustomerPhone.Visibility = ViewStates.Visible;
                phoneNumber.Text = eventInfo.FirstCustomerPhone;
            }
            if (string.IsNullOrEmpty(eventInfo.Note))
            {
                note.Visibility = ViewStates.Gone;
            }
            else
            {
                note.Visibility = ViewStates.Visible;
                note.Text = eventInfo.Note;
            }

            //cambio di stato del layout per ogni address del cliente
            if (string.IsNullOrEmpty(eventInfo.FirstCustomerCompleteAddress))
            {
                // Same address rule as in the no-date row: the text is hidden when empty, and the
                // block and nav button stay only when both coordinates are set.
                completeAddress.Visibility = ViewStates.Gone;
                if (eventInfo.FirstCustomerFlLatitude == Double.MinValue || eventInfo.FirstCustomerFlLongitude == Double.MinValue)
                {
                    layoutCustomerAddress.Visibility = ViewStates.Gone;
                    nav.Visibility = ViewStates.Gone;
                }
                else
                {
                    layoutCustomerAddress.Visibility = ViewStates.Visible;
                    nav.Visibility = ViewStates.Visible;
                }
            }
            else
            {
                completeAddress.Visibility = ViewStates.Visible;
                completeAddress.Text = eventInfo.FirstCustomerCompleteAddress;
                layoutCustomerAddress.Visibility = ViewStates.Visible;
                nav.Visibility = ViewStates.Visible;
            }

            dsModel.Text = EventTitleBuilder.GetCompiledTitle(eventInfo);

            if (!string.IsNullOrEmpty(eventInfo.FirstCustomerDescription))
            {
                customerBusinessName.Text = eventInfo.FirstCustomerDescription;
            }
            else
            {
                customerBusinessName.Text = eventInfo.FirstSerialNumber;
            }

            // All-day events hide both times. Timed events show the hours and minutes of the day;
            // the colon must be escaped in a TimeSpan custom format, so a start at 14:05 gives
            // "14:05".
            if (eventInfo.EventAllday)
            {
                startTime.Visibility = ViewStates.Gone;
                endTime.Visibility = ViewStates.Gone;
            }
            else
            {
                startTime.Visibility = ViewStates.Visible;
                endTime.Visibility = ViewStates.Visible;
                startTime.Text = eventInfo.EventStart.TimeOfDay.ToString("hh\\:mm");
                endTime.Text = eventInfo.EventEnd.TimeOfDay.ToString("hh\\:mm");
            }
            // The start date is always shown, in the current culture's short date format.
            startDate.Text = eventInfo.EventStart.ToShortDateString();
            // The end date is hidden only for an all-day event that ends on its start day. An
            // all-day event over three days shows start and end dates without times. A timed event
            // from 09:00 to 11:30 shows both dates and both times, even when the dates are equal.
            if (eventInfo.EventAllday && eventInfo.EventEnd.Date == eventInfo.EventStart.Date)
            {
                endDate.Visibility = ViewStates.Gone;
                endTime.Visibility = ViewStates.Gone;
            }
            else
            {
                endDate.Visibility = ViewStates.Visible;
                // In the shown-end-date branch the all-day rule is applied again to endTime, so
                // all-day events spanning several days keep it hidden.
                endTime.Visibility = eventInfo.EventAllday ? ViewStates.Gone : ViewStates.Visible;
                endDate.Text = eventInfo.EventEnd.ToShortDateString();
            }

            if (eventInfo.CdStatusCode == TEventStatus.CONFIRMED.ToString())
            {
                colorView.SetBackgroundColor(blue);
                globalContainer.SetBackgroundColor(lightBlue);
            }
            else if (eventInfo.CdStatusCode == TEventStatus.DONE.ToString())
            {
                colorView.SetBackgroundColor(grey);
                globalContainer.SetBackgroundColor(lightGrey);
            }
            else
            {
                colorView.SetBackgroundColor(green);
                globalContainer.SetBackgroundColor(lightGreen);
            }

            return convertView;
        }

        protected virtual View GetExpandedView(int position, View convertView, ViewGroup parent)
        {
            if (_ShowDateAndTime)
                return GetDateExpandedView(position, convertView, parent);
            else
                return GetNoDateExpandedView(position, convertView, parent);
        }

        protected virtual View GetStandardView(int position, View convertView, ViewGroup parent)
        {
            if (_ShowDateAndTime)
                return GetDateStandardView(position, convertView, parent);
            else
                return GetNoDateStandardView(position, convertView, parent);
        }

        /// <summary>
        /// Compact row with start date, start time for timed events, title, customer line, note and
        /// menu icon. The reuse test also rejects a null Tag, so any view without a
        /// StandardViewHolder is inflated from ItemEventStandard.
        /// </summary>
        protected virtual View GetDateStandardView(int position, View convertView, ViewGroup parent)
        {
            TextView startDate;
            TextView startTime, firstInfo;
            TextView dsModel;
            ImageView image;
            View colorView;
            ConstraintLayout globalContainer;
            ConstraintLayout layoutDateAndTime;
            TextView note;

            EventInfo eventInfo = items[position];


            if (convertView == null || convertView.Tag == null || !(convertView.Tag is StandardViewHolder))
            {
                convertView = LayoutInflater.From(appFormContext).Inflate(Resource.Layout.ItemEventStandard, parent, false);
                startDate = convertView.FindViewById<TextView>(Resource.Id.txtStartDate);
                startTime = convertView.FindViewById<TextView>(Resource.Id.txtStartTime);
                dsModel = convertView.FindViewById<TextView>(Resource.Id.eventTitle);
                firstInfo = convertView.FindViewById<TextView>(Resource.Id.txtCustomerBusinessName);
                image = convertView.FindViewById<ImageView>(Resource.Id.menuImage);
                colorView = convertView.FindViewById<View>(Resource.Id.colorView);
                // In this layout the view with id container is the row background that gets the
                // light status colour.
                globalContainer = convertView.FindViewById<ConstraintLayout>(Resource.Id.container);
                layoutDateAndTime = convertView.FindViewById<ConstraintLayout>(Resource.Id.layoutStartDate);
                note = convertView.FindViewById<TextView>(Resource.Id.txtEventNote);

                convertView.Tag = new StandardViewHolder(startDate, startTime, dsModel, firstInfo, image, colorView, globalContainer, layoutDateAndTime, note);

                // The menu icon is the only clickable view here. It reads its row from its Tag and
                // raises OpenMenu with the view inflated here.
                image.Click += (object sender, EventArgs e) =>
                {
                    var clickedPosition = (int)((View)sender).Tag;
                    OpenMenu(Parent, new AdapterView.ItemLongClickEventArgs(true, null, convertView, clickedPosition, GetItemId(position)));
                };
            }
            else
            {
                var holder = (StandardViewHolder)convertView.Tag;
                startDate = holder.StartDate;
                startTime = holder.StartTime;
                dsModel = holder.DsModel;
                firstInfo = holder.FirstEventObjectInfo;
                image = holder.MenuImage;
                colorView = holder.ColorView;
                globalContainer = holder.GlobalContainer;
                layoutDateAndTime = holder.LayoutDateTime;
                note = holder.Note;
            }

            // The menu icon is the only view with a handler in this layout, so it is the only one
            // whose Tag needs the position.
            image.Tag = position;

            if (eventInfo.CdStatusCode == TEventStatus.CONFIRMED.ToString())
            {
                colorView.SetBackgroundColor(blue);
                globalContainer.SetBackgroundColor(lightBlue);
            }
            else if (eventInfo.CdStatusCode == TEventStatus.DONE.ToString())
            {
                colorView.SetBackgroundColor(grey);
                globalContainer.SetBackgroundColor(lightGrey);
            }
            else
            {
                colorView.SetBackgroundColor(green);
                globalContainer.SetBackgroundColor(lightGreen);
            }

            // The start time text is filled for every event; the all-day check further down then
            // hides the view when needed.
            startDate.Text = eventInfo.EventStart.ToShortDateString();
            startTime.Text = eventInfo.EventStart.TimeOfDay.ToString("hh\\:mm");
            dsModel.Text = EventTitleBuilder.GetCompiledTitle(eventInfo);
            if (string.IsNullOrEmpty(eventInfo.Note))
            {
                note.Visibility = ViewStates.Gone;
            }
            else
            {
                note.Visibility = ViewStates.Visible;
                note.Text = eventInfo.Note;
            }

            if (!string.IsNullOrEmpty(eventInfo.FirstCustomerDescription))
            {
                firstInfo.Text = eventInfo.FirstCustomerDescription;
            }
            else
            {
                firstInfo.Text = eventInfo.FirstSerialNumber;
            }

            // All-day events hide the start time and keep the start date.
            if (eventInfo.EventAllday)
            {
                startTime.Visibility = ViewStates.Gone;
            }
            else
            {
                startTime.Visibility = ViewStates.Visible;
                startTime.Text = eventInfo.EventStart.TimeOfDay.ToString("hh\\:mm");
            }

            return convertView;
        }

        /// <summary>
        /// Compact row without dates: title, customer line, note and menu icon, coloured by status.
        /// ItemEventStandardNoDate is inflated unless convertView already holds a
        /// StandardNoDateViewHolder.
        /// </summary>
        protected virtual View GetNoDateStandardView(int position, View convertView, ViewGroup parent)
        {
            TextView dsModel;
            TextView firstInfo;
            ImageView image;
            View colorView;
            TextView note;

            EventInfo eventInfo = items[position];

            ConstraintLayout container;

            if (convertView == null || convertView.Tag == null || !(convertView.Tag is StandardNoDateViewHolder))
            {
                convertView = LayoutInflater.From(appFormContext).Inflate(Resource.Layout.ItemEventStandardNoDate, parent, false);
                dsModel = convertView.FindViewById<TextView>(Resource.Id.eventTitle);
                firstInfo = convertView.FindViewById<TextView>(Resource.Id.txtCustomerBusinessName);
                image = convertView.FindViewById<ImageView>(Resource.Id.menuImage);
                colorView = convertView.FindViewById<View>(Resource.Id.colorView);
                container = convertView.FindViewById<ConstraintLayout>(Resource.Id.container);
                note = convertView.FindViewById<TextView>(Resource.Id.txtEventNote);

                convertView.Tag = new StandardNoDateViewHolder(dsModel, firstInfo, image, colorView, container, note);

                // Menu wiring as in the other layouts: the position comes from the icon's Tag,
                // which is set below on every bind.
                image.Click += (object sender, EventArgs e) =>
                {
                    var clickedPosition = (int)((View)sender).Tag;
                    OpenMenu(Parent, new AdapterView.ItemLongClickEventArgs(true, null, convertView, clickedPosition, GetItemId(position)));
                };
            }
            else
            {
                var holder = (StandardNoDateViewHolder)convertView.Tag;
                dsModel = holder.DsModel;
                firstInfo = holder.FirstEventObjectInfo;
                image = holder.MenuImage;
                colorView = holder.ColorView;
                container = holder.Container;
                note = holder.Note;
            }

            // The position is rewritten on each bind for the handler attached at inflation.
            image.Tag = position;

            if (eventInfo.CdStatusCode == TEventStatus.CONFIRMED.ToString())
            {
                colorView.SetBackgroundColor(blue);
                container.SetBackgroundColor(lightBlue);
            }
            else if (eventInfo.CdStatusCode == TEventStatus.DONE.ToString())
            {
                colorView.SetBackgroundColor(grey);
                container.SetBackgroundColor(lightGrey);
            }
            else
            {
                colorView.SetBackgroundColor(green);
                container.SetBackgroundColor(lightGreen);
            }

            dsModel.Text = EventTitleBuilder.GetCompiledTitle(eventInfo);

            if (!string.IsNullOrEmpty(eventInfo.FirstCustomerDescription))
            {
                firstInfo.Text = eventInfo.FirstCustomerDescription;
            }
            else
            {
                firstInfo.Text = eventInfo.FirstSerialNumber;
            }

            if (string.IsNullOrEmpty(eventInfo.Note))
            {
                note.Visibility = ViewStates.Gone;
            }
            else
            {
                note.Text = eventInfo.Note;
                note.Visibility = ViewStates.Visible;
            }

            return convertView;
        }

        /// <summary>
        /// Chooses the layout for one row. The row is expanded when it is the ListView's checked
        /// item, when the device agenda setting is ExpandAlways, or when it is ExpandOnDemand and
        /// the shared preference for the current center's IdCenter is set. The settings are read on
        /// every call, so a change applies at the next redraw. parent is cast to ListView to read
        /// CheckedItemPosition, so the adapter works only inside a ListView.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (((ListView)parent).CheckedItemPosition == position || App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ExpandAgendaEventsView == ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues.AgendaExpandEventsViewValue.ExpandAlways
                || (App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ExpandAgendaEventsView == ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues.AgendaExpandEventsViewValue.ExpandOnDemand && SharedPreferencesUtil.GetShowExpandedEventView(appFormContext, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter)))
            {
                // Events whose numeric IdEventStatus equals DONE stay standard even when expansion
                // applies. This test uses the numeric field, while the colour choice compares the
                // text CdStatusCode.
                if (items[position].IdEventStatus != (int)TEventStatus.DONE)
                {
                    convertView = GetExpandedView(position, convertView, parent);
                }
                else
                    convertView = GetStandardView(position, convertView, parent);
            }
            else
            {
                convertView = GetStandardView(position, convertView, parent);
            }

            return convertView;
        }

        /// <summary>
        /// Collapses an expanded row. Clearing the ListView's choices leaves CheckedItemPosition
        /// matching no row, and NotifyDataSetChanged redraws so GetView picks the standard layout
        /// again, unless the expand settings keep rows expanded.
        /// </summary>
        private void OnClickToClose(Object sender, EventArgs e)
        {
            Parent.ClearChoices();
            NotifyDataSetChanged();
        }

        /// <summary>
        /// async void click handler. It shows the wait panel, checks the event and starts it. An
        /// app version that is too old throws an InputException with a translated message. That
        /// exception, and any failure of the start, go to ManageException, and the finally block
        /// hides the panel after the awaited start ends or fails.
        /// </summary>
        private async void OnPlayClick(Object sender, EventArgs e)
        {
            try
            {
                appFormContext.ShowInfoPanelWait("Please wait loading data".translate());
                // The position comes from the play button's Tag, set during binding.
                int position = (int)((View)sender).Tag;
                EventInfo eventInfo = items[position];

                // The event's TxMinVersion is checked against the store configuration before
                // anything is started.
                if (!App.Instance.StoreConfig.CheckRevisionMinVersion(eventInfo.TxMinVersion))
                {
                    throw new InputException(MPApp.Instance.Lang.GetTranslation("Please note, in order to use this workflow is necessary to check if there is a newer published app version (in the store)"));
                }


                // Starts the agenda instance for the event's UiEvent, passing the current activity
                // and its runtime type.
                await InstanceStarter.StartAgendaInstance(appFormContext, appFormContext.GetType(), eventInfo.UiEvent);
            }
            catch (Exception ex)
            {
                appFormContext.ManageException(ex);
            }
            finally
            {
                appFormContext.HideInfoPanel();
            }
        }

        /// <summary>
        /// Opens a map app by sending a geo: URI with an ActionView intent. The row is found
        /// through the tapped view's Tag, as in the other handlers.
        /// </summary>
        private void OnNavClick(Object sender, EventArgs e)
        {
            int position = (int)((View)sender).Tag;
            EventInfo eventInfo = items[position];
            string locationUri = string.Empty;
            locationUri = $"geo:";
            if (eventInfo.FirstCustomerFlLatitude == Double.MinValue || eventInfo.FirstCustomerFlLongitude == Double.MinValue)
            {
                // Double.MinValue in either coordinate means the customer has no position. The URI
                // then centres on 0,0 and searches by the text address, as in
                // "geo:0,0?q=<address>".
                locationUri += $"0,0?q={eventInfo.FirstCustomerCompleteAddress}";
            }
            else
            {
                // double.ToString() follows the current culture, which may write a decimal comma,
                // so each comma is replaced by a dot. Latitude 45.07 and longitude 7.68 under a
                // comma culture give geo:45.07,7.68?q=45.07,7.68, which centres on and searches
                // for the same point.
                locationUri += $"{eventInfo.FirstCustomerFlLatitude.ToString().Replace(",", ".")},{eventInfo.FirstCustomerFlLongitude.ToString().Replace(",", ".")}?q={eventInfo.FirstCustomerFlLatitude.ToString().Replace(",", ".")},{eventInfo.FirstCustomerFlLongitude.ToString().Replace(",", ".")}";
            }

            var uri = Android.Net.Uri.Parse(locationUri);
            var intent = new Android.Content.Intent(Intent.ActionView, uri);
            appFormContext.StartActivity(intent);
        }

        /// <summary>
        /// Builds a tel: URI from the first customer phone and sends it with ActionCall, which asks
        /// Android to place the call directly instead of opening the dialer.
        /// </summary>
        private void OnPhoneClick(Object sender, EventArgs e)
        {
            int position = (int)((View)sender).Tag;
            EventInfo eventInfo = items[position];
            string phoneUri = $"tel:{eventInfo.FirstCustomerPhone}";
            var uri = Android.Net.Uri.Parse(phoneUri);
            var intent = new Android.Content.Intent(Intent.ActionCall, uri);
            appFormContext.StartActivity(intent);
        }
        /// <summary>
        /// Opens a mail composer addressed to the first customer e-mail by sending a mailto: URI
        /// with ActionSendto.
        /// </summary>
        private void OnEmailClick(Object sender, EventArgs e)
        {
            int position = (int)((View)sender).Tag;
            EventInfo eventInfo = items[position];
            string emailUri = $"mailto:{eventInfo.FirstCustomerMail}";
            var uri = Android.Net.Uri.Parse(emailUri);
            var intent = new Android.Content.Intent(Intent.ActionSendto, uri);
            appFormContext.StartActivity(intent);

        }

        #region ViewHolder
        /// <summary>
        /// Holders extend Java.Lang.Object because View.Tag stores a Java object. The holder type
        /// kept in Tag is also what each builder tests to decide whether a recycled view fits its
        /// layout.
        /// </summary>
        protected class StandardViewHolder : Java.Lang.Object
        {
            public readonly TextView StartDate, StartTime, DsModel, FirstEventObjectInfo, Note;
            public readonly ImageView MenuImage;
            public readonly View ColorView;
            public readonly ConstraintLayout GlobalContainer, LayoutDateTime;

            /// <summary>
            /// Only stores the references; lookup happens once in the builder that inflates the
            /// layout.
            /// </summary>
            public StandardViewHolder(TextView startDate,
                                        TextView startTime,
                                        TextView dsModel,
                                        TextView firstEventObjectInfo,
                                        ImageView menuimage,
                                        View colorView,
                                        ConstraintLayout globalContainer,
                                        ConstraintLayout layoutDateTime,
                                        TextView note)
            {
                this.StartDate = startDate;
                this.StartTime = startTime;
                this.DsModel = dsModel;
                this.FirstEventObjectInfo = firstEventObjectInfo;
                this.MenuImage = menuimage;
                this.ColorView = colorView;
                this.GlobalContainer = globalContainer;
                LayoutDateTime = layoutDateTime;
                Note = note;
            }
        }

        /// <summary>
        /// Holder for ItemEventStandardNoDate. Container is the row background that takes the light
        /// status colour.
        /// </summary>
        protected class StandardNoDateViewHolder : Java.Lang.Object
        {
            public readonly TextView DsModel, FirstEventObjectInfo, Note;
            public readonly ImageView MenuImage;
            public readonly View ColorView;
            public readonly ConstraintLayout Container;

            public StandardNoDateViewHolder(TextView dsModel,
                                            TextView firstEventObjectInfo,
                                            ImageView menuimage,
                                            View colorView,
                                            ConstraintLayout container,
                                            TextView note)
            {
                this.DsModel = dsModel;
                this.FirstEventObjectInfo = firstEventObjectInfo;
                this.MenuImage = menuimage;
                this.ColorView = colorView;
                this.Container = container;
                this.Note = note;

            }
        }

        /// <summary>
        /// Holder for ItemEventExpanded, used by GetDateExpandedView. It adds the four date and
        /// time views and the date block to the fields of the no-date expanded holder.
        /// </summary>
        protected class ExpandedViewHolder : Java.Lang.Object
        {
            public readonly TextView StartDate, StartTime, EndDate, EndTime, DsModel, CustomerBusinessName, CompleteAddress,
                PhoneNumber, EmailAddress, Note;
            public readonly ImageButton Play, Nav, Call, Email;
            public readonly View ColorView;
            public readonly ConstraintLayout LayoutDateTime;
            public readonly LinearLayout Container;
            public readonly ImageView MenuImage;
            public readonly ConstraintLayout GlobalContainer;
            public readonly LinearLayout LayoutCustomerMail;
            public readonly LinearLayout LayoutCustomerPhone;
            public readonly LinearLayout LayoutCustomerAddress;

            public ExpandedViewHolder(TextView startDate, TextView startTime, TextView endDate, TextView endTime,
                TextView dsModel, TextView customerBusinessName, TextView completeAddress, TextView phoneNumber, TextView emailAddress,
                TextView note, ImageButton play, ImageButton nav, ImageButton call, ImageButton email,
                View colorView, ConstraintLayout layoutDateTime, LinearLayout container, ImageView menuImage, ConstraintLayout globalContainer,
                LinearLayout layoutCustomerMail, LinearLayout layoutCustomerPhone, LinearLayout layoutCustomerAddress)
            {
                this.StartDate = startDate;
                this.StartTime = startTime;
                this.EndDate = endDate;
                this.EndTime = endTime;
                this.DsModel = dsModel;
                this.CustomerBusinessName = customerBusinessName;
                this.CompleteAddress = completeAddress;
                this.PhoneNumber = phoneNumber;
                this.EmailAddress = emailAddress;
                Note = note;
                this.Play = play;
                this.Nav = nav;
                this.Call = call;
                this.Email = email;
                this.ColorView = colorView;
                this.LayoutDateTime = layoutDateTime;
                this.Container = container;
                this.MenuImage = menuImage;
                this.GlobalContainer = globalContainer;
                this.LayoutCustomerMail = layoutCustomerMail;
                this.LayoutCustomerPhone = layoutCustomerPhone;
                this.LayoutCustomerAddress = layoutCustomerAddress;

            }
        }

        /// <summary>
        /// Holder for ItemEventExpandedNoDate. It is filled once at inflation and read on every
        /// reuse by GetNoDateExpandedView.
        /// </summary>
        protected class ExpandedNoDateViewHolder : Java.Lang.Object
        {
            public readonly TextView dsModel, customerBusinessName, completeAddress, phoneNumber, emailAddress, note;
            public readonly ImageButton play, nav, call, email;
            public readonly View colorView;
            public readonly LinearLayout container;
            public readonly ImageView menuImage;
            public readonly ConstraintLayout globalContainer;
            public readonly LinearLayout layoutCustomerMail;
            public readonly LinearLayout layoutCustomerPhone;
            public readonly LinearLayout layoutCustomerAddress;

            public ExpandedNoDateViewHolder(TextView dsModel, TextView customerBusinessName, TextView completeAddress,
                TextView phoneNumber, TextView emailAddress, TextView note, ImageButton play, ImageButton nav, ImageButton call, ImageButton email,
                View colorView, LinearLayout container, ImageView menuImage, ConstraintLayout globalContainer,
                LinearLayout layoutCustomerMail, LinearLayout layoutCustomerPhone, LinearLayout layoutCustomerAddress)
            {
                this.dsModel = dsModel;
                this.customerBusinessName = customerBusinessName;
                this.completeAddress = completeAddress;
                this.phoneNumber = phoneNumber;
                this.emailAddress = emailAddress;
                this.note = note;
                this.play = play;
                this.nav = nav;
                this.call = call;
                this.email = email;
                this.colorView = colorView;
                this.container = container;
                this.menuImage = menuImage;
                this.globalContainer = globalContainer;
                this.layoutCustomerMail = layoutCustomerMail;
                this.layoutCustomerPhone = layoutCustomerPhone;
                this.layoutCustomerAddress = layoutCustomerAddress;

            }
        }
        #endregion
    }
}
