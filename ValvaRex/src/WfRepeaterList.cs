/*
 * Custom layout that shows the rows of a repeater view model through a ListRepeaterSummaryAdapter
 * and raises its own EditClick and DeleteClick with a row index as sender. Row deletion first asks
 * for confirmation in a dialog, and only then raises DeleteClick; edit is passed on directly. A
 * nested touch listener stops parent views from intercepting gestures while the list is touched,
 * so it can scroll inside a scrolling parent.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using TaltaTor.Core.Base;
using TaltaTor.Core.Utils.Strings;
using System;
using ValvaRex.Adapters;
using ValvaRex.Base;
using ValvaRex.Workflow.ViewModels;

using Math = System.Math;

namespace ValvaRex
{
    public class WfRepeaterList : LinearLayout
    {
        Context _activityContext;

        ListView lstRepeaterVar;
        LinearLayout llContainer;
        ListRepeaterSummaryAdapter variableListAdapter;
        IRepeaterViewModel repeaterObject;

        public EventHandler EditClick;
        public EventHandler DeleteClick;

       
        public WfRepeaterList(Context context, IRepeaterViewModel repeaterObject) : base(context) {
            this._activityContext = context;
            this.repeaterObject = repeaterObject;
            Initialize();
        }


        void Initialize() {
            Inflate(Context, Resource.Layout.WfRepeaterList, this);
            FindViewById<TextView>(Resource.Id.lblNoInstancesAvilable).Text = App.Instance.Lang.GetTranslation("No_data_available");
            llContainer = FindViewById<LinearLayout>(Resource.Id.llContainer);
            // The minimum height is half the screen height in pixels, so a 1920 px screen gives
            // 960.
            llContainer.SetMinimumHeight((int)Math.Round(GraphicUtility.GetHeightPx() * 0.5f));
            lstRepeaterVar = FindViewById<ListView>(Resource.Id.lstRepeaterVar);
            variableListAdapter = new ListRepeaterSummaryAdapter(Context, repeaterObject);
            lstRepeaterVar.Adapter = variableListAdapter;
            // The list itself takes no clicks or focus, and row actions arrive through the
            // adapter's edit and delete events.
            lstRepeaterVar.Clickable = false;
            lstRepeaterVar.Focusable = false;
            lstRepeaterVar.FocusableInTouchMode = false;
            lstRepeaterVar.SetOnTouchListener(new RepeaterVariableSelectorOnTouchListener(this));

            // handle row removal
            variableListAdapter.DeleteClick += (object sender, EventArgs e) => {
                try {
                    // The adapter passes the row position as sender, and GetItemId turns it into
                    // the index that the dialog shows and that DeleteClick receives.
                    int idxToDelete = (int)variableListAdapter.GetItemId((int)sender);
                    ShowDeleteInstaceDialog(idxToDelete);
                } catch (Exception ex) {
                    ((AppForm)_activityContext).ManageException(ex);
                }
            };

            // open form edit 
            variableListAdapter.EditClick += (object sender, EventArgs e) => {
                try {
                    // The edit is passed on only when someone subscribed, with the boxed index as
                    // sender.
                    if (EditClick != null) {
                        int index = (int)variableListAdapter.GetItemId((int)sender);
                        EditClick(index, e);
                    }
                } catch (Exception ex) {
                    ((AppForm)_activityContext).ManageException(ex);
                }
            };

            lstRepeaterVar.TextFilterEnabled = true;
            // The "No_data_available" label is shown in place of the list while the adapter has no
            // rows.
            lstRepeaterVar.EmptyView = FindViewById<TextView>(Resource.Id.lblNoInstancesAvilable);
        }

        /// <summary>
        /// Refreshes the adapter from the new view model and, when a detail was added, highlights
        /// and scrolls to it.
        /// </summary>
        public void Update(IRepeaterViewModel repeaterObject, int? indexOfAddedDetail) {
            this.variableListAdapter.UpdateListItem(repeaterObject, indexOfAddedDetail);

            if (indexOfAddedDetail != null)
                this.HighlightSelectedRow(indexOfAddedDetail.Value);
        }

        public void HighlightSelectedRow(int index) {
            // The index is mapped to a list position before it is marked as selected.
            // Int32.MinValue skips the scroll below but still reaches the adapter.
            this.variableListAdapter.SetSelectedPrIndexPosition(variableListAdapter.GetPositionByPrIndex(index));

            if (index != Int32.MinValue) {
                lstRepeaterVar.SetSelection(variableListAdapter.GetPositionByPrIndex(index));
            }
        }

        public void ScrollToHightligthedIndex(int index) {
            // Int32.MinValue means there is no row to scroll to.
            if (index != Int32.MinValue) {
                lstRepeaterVar.SetSelection(variableListAdapter.GetPositionByPrIndex(index));
            }
        }

        public void DeleteVariable(int index) {
            // Raises DeleteClick with the index as sender and null args, or does nothing when no
            // one subscribed.
            if (DeleteClick != null) {
                DeleteClick(index, null);
            }
        }

        public bool DataAreValid() {
            // Returns false when there is no adapter.
            if (variableListAdapter != null && variableListAdapter.DataAreValid())
                return true;

            return false;
		}

        private void ShowDeleteInstaceDialog(int indexToDel) {
            Android.App.AlertDialog.Builder dlg = new Android.App.AlertDialog.Builder(_activityContext);
            Android.App.AlertDialog alert = dlg.Create();
            alert.SetTitle(MPApp.Lang.GetTranslation("Delete"));
            string deleteMessageBase = "Do you want to delete row index {0}?";
            alert.SetMessage(MPApp.Lang.GetTranslation(deleteMessageBase, indexToDel.ToString()));
            // Yes deletes the row, routing any error to the activity's ManageException, and No
            // only cancels the dialog.
            alert.SetButton(MPApp.Lang.GetTranslation("Yes"), delegate (object s, DialogClickEventArgs ev) {
                try {
                    DeleteVariable(indexToDel);
                } catch (Exception ex) {
                    ((AppForm)_activityContext).ManageException(ex);
                }
            });
            alert.SetButton2(MPApp.Lang.GetTranslation("No"), delegate (object s, DialogClickEventArgs ev) {
                alert.Cancel();
            });
            alert.Show();
        }



        public class RepeaterVariableSelectorOnTouchListener : Java.Lang.Object, View.IOnTouchListener {

            WfRepeaterList WfRepeaterListRef;

            private bool _isFirstTouch = true;

            public RepeaterVariableSelectorOnTouchListener(WfRepeaterList csRef) {
                this.WfRepeaterListRef = csRef;
            }

            public bool OnTouch(View v, MotionEvent e) {
                switch (e.Action) {
                    case MotionEventActions.Down: {
                            // While a finger is down, parents such as a ScrollView may not take
                            // the gesture, so the list keeps receiving the moves. Up or Cancel
                            // gives interception back.
                            v.Parent.RequestDisallowInterceptTouchEvent(true);
                            break;
                        }
                    case MotionEventActions.Up:
                    case MotionEventActions.Cancel: {
                            v.Parent.RequestDisallowInterceptTouchEvent(false);
                            break;
                        }
                }
                // The event is forwarded to the list's own handling and then reported as consumed.
                v.OnTouchEvent(e);
                return true;
            }
        }


    }
}
