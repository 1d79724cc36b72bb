/*
 * Feeds a list view with one summary row per row of a repeater view model's data source, using the
 * row's Index value as both item and item id. GetView recycles layouts through a ViewHolder and
 * shows a bullet-separated HTML summary built by GetFormattedText. It also tags the delete, edit
 * and warning images with the list position, so their click handlers can report which row was
 * touched. Row colour and icon visibility depend on whether the row comes from an open agenda
 * entry, whether it is valid and whether it is the selected position. UpdateListItem swaps the
 * view model and redraws.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ValvaRex.Base;
using ValvaRex.Workflow.ViewModels;
using Enums = ValvaRex.Enums;
using Color = Android.Graphics.Color;
using Android.Graphics.Drawables;
using ValvaRex.Workflow.DocumentModel;
using System.Linq.Expressions;
using System.Data;
using TaltaTor.Core.Business;
using ValvaRex.Enums.Model;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;
using Android.Text;

namespace ValvaRex
{
    public class ListRepeaterSummaryAdapter : BaseAdapter<int>
	{
		private Context context;
		private ValvaRex.Workflow.ViewModels.IRepeaterViewModel _RepeaterViewModel;
		private Instance boInstance;
		/// <summary>
		/// Sizes in dip; the matching pixel fields below are converted once per adapter instance,
		/// with truncation.
		/// </summary>
		private const int bigDimConst = 180;
		private const int medDimConst = 100;
		private const int smallDimConst = 50;

		public EventHandler DeleteClick;
		public EventHandler EditClick;

		/// <summary>
		/// Compared against list positions in GetView; int.MinValue, set when UpdateListItem gets
		/// no index, matches no position.
		/// </summary>
		private int _selectedPrIndexPosition;

		private int bigDim = GraphicUtility.ConvertDipToPixelsTruncated(bigDimConst);
		private int medDim = GraphicUtility.ConvertDipToPixelsTruncated(medDimConst);
		private int smallDim = GraphicUtility.ConvertDipToPixelsTruncated(smallDimConst);

		public ListRepeaterSummaryAdapter(Context context, ValvaRex.Workflow.ViewModels.IRepeaterViewModel repeaterViewModel)
		{
			this.context = context;
			_RepeaterViewModel = repeaterViewModel;
		}

		public void UpdateListItem(ValvaRex.Workflow.ViewModels.IRepeaterViewModel repeaterObject, int? indexOfAddedDetail)
		{
			this._RepeaterViewModel = repeaterObject;
			_selectedPrIndexPosition = indexOfAddedDetail != null ? indexOfAddedDetail.Value : int.MinValue;
			NotifyDataSetChanged();
		}

		public void SetSelectedPrIndexPosition(int prIndexSelection)
		{
			_selectedPrIndexPosition = prIndexSelection;
		}

		public override int Count
		{
			get
			{
				return _RepeaterViewModel.DataSource.Rows.Count();
			}
		}

		public override int this[int position]
		{
			get
			{
				return _RepeaterViewModel.DataSource.Rows.ToList()[position].Index;
			}
		}

		public override long GetItemId(int position)
		{
			return _RepeaterViewModel.DataSource.Rows.ToList()[position].Index;
		}

		public int GetPositionByPrIndex(int prIndex)
		{
			// Maps a row Index back to its list position; FindIndex returns -1 when no row has
			// that Index.
			return _RepeaterViewModel.DataSource.Rows.ToList().FindIndex(r => r.Index == prIndex);
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
            bool isFromAgenda = false;

			bool isValid = _RepeaterViewModel.DataSource.Rows.ToList()[position].RowInfo.IsValid;

			int prIndex = _RepeaterViewModel.DataSource.Rows.ToList()[position].Index;
			var formattedText = GetFormattedText(prIndex, out isFromAgenda);

			TextView textView;
			ImageView deleteImage;
			ImageView editImage;
			ImageView warningImage;

			// Inflate new view when it doesn't exist
			if (convertView == null)
			{
				// Click handlers are attached only when a layout is first inflated. Because they
				// read the image's Tag at click time, a recycled view reports the position it
				// currently shows.
				convertView = LayoutInflater.From(context).Inflate(Resource.Layout.lv_summ_item, parent, false);
				textView = convertView.FindViewById<TextView>(Resource.Id.txtValue);
				deleteImage = convertView.FindViewById<ImageView>(Resource.Id.ImgBtnDelete);
				deleteImage.Click += (sender, e) =>
				{
					if (DeleteClick != null)
					{
						// Subscribers receive the list position as the sender and null event
						// arguments.
						DeleteClick((int)((ImageView)sender).Tag, null);
					}

				};

				editImage = convertView.FindViewById<ImageView>(Resource.Id.ImgBtnEdit);
				editImage.Click += (sender, e) =>
				{
					if (EditClick != null)
					{
						EditClick((int)((ImageView)sender).Tag, null);
					}

                };

				warningImage = convertView.FindViewById<ImageView>(Resource.Id.ImgWarning);
				// Tapping the warning icon of an invalid row raises EditClick, the same as the
				// edit icon.
				warningImage.Click += (sender, e) =>
				{
					if (EditClick != null)
					{
						EditClick((int)((ImageView)sender).Tag, null);
					}

				};



				// The holder saves the FindViewById lookups when this layout is reused for another
				// position.
				convertView.Tag = new ViewHolder(deleteImage, editImage, warningImage, textView);
			}
			else
			{
				ViewHolder wrapper = (ViewHolder)convertView.Tag;
				deleteImage = wrapper.DeleteImage;
				editImage = wrapper.EditImage;
				warningImage = wrapper.WarningImage;
				textView = wrapper.TextView;
			}


			textView.TextFormatted = formattedText;
			// Tags are refreshed on every bind, since a recycled view may have shown a different
			// position before.
			textView.Tag = position;
			deleteImage.Tag = position;
			editImage.Tag = position;
			warningImage.Tag = position;

            Color backgroundColor = Color.Transparent;

            // Rows with an uncompleted agenda entry get a yellow background and a hidden delete
            // icon, and skip the validity and selection styling.
            if (isFromAgenda)
            {
                backgroundColor = MPApp.Instance.mainActivity.Resources.GetColor(Resource.Color.postyellow);
                deleteImage.Visibility = ViewStates.Invisible;
                warningImage.Visibility = ViewStates.Gone;
            }
            else
            {
                if (isValid)
                {
                    editImage.Visibility = ViewStates.Visible;
                    warningImage.Visibility = ViewStates.Gone;
                }
                else
                {
                    editImage.Visibility = ViewStates.Gone;
                    warningImage.Visibility = ViewStates.Visible;
                }

                // The selected position is translucent green. Other rows alternate two alpha
                // levels of the same blue: even positions use alpha 30 and odd positions alpha 60.
                if (this._selectedPrIndexPosition == position)
                {
                    backgroundColor = Color.Argb(100, 152, 251, 152);
                    deleteImage.Visibility = ViewStates.Visible;
                }
                else
                {
                    deleteImage.Visibility = ViewStates.Visible;

                    if ((position % 2) == 0)
                    {
                        backgroundColor = Color.Argb(30, 151, 181, 229);
                    }
                    else
                    {
                        backgroundColor = Color.Argb(60, 151, 181, 229);
                    }
                }
            }


			ColorDrawable cd = new ColorDrawable(backgroundColor);
			convertView.SetBackgroundDrawable(cd);
			return convertView;
		}

		public bool DataAreValid()
		{
			// True only when every row is valid, including when there are no rows.
			foreach (var rr in _RepeaterViewModel.DataSource.Rows.ToList())
				if (!rr.RowInfo.IsValid)
					return false;

			return true;
		}

		private ISpanned FromHtml(string source)
		{
			// API 24 and later take the flags overload; legacy mode matches the parsing of the
			// single-argument call used on older versions.
			if ((int)Android.OS.Build.VERSION.SdkInt >= 24)
			{
				return Html.FromHtml(source, FromHtmlOptions.ModeLegacy);
			}
			else
			{
				return Html.FromHtml(source);
			}
		}

		private ISpanned GetFormattedText(int index, out bool isFromAgenda)
        {
            // Get row
            var row = _RepeaterViewModel
				.DataSource
				.Rows
				.Where(r => r.Index == index)
				.FirstOrDefault();

            // An agenda entry counts only while it is not completed; rows without agenda info are
            // never treated as agenda rows.
            isFromAgenda = row.RowInfo.AgendaInfo != null ? !row.RowInfo.AgendaInfo.Completed : false;

			var columnsDefinitionsToDisplay = _RepeaterViewModel
				.DataSource
				.ColumnsDefinitions
				.Where(c => c.IsVisible)
				.ToList();

			// Visible columns are grouped by variable, so a variable spread over several columns
			// contributes at most one value.
			var groupedByVariableId = columnsDefinitionsToDisplay.GroupBy(column => column.IdVariable);

            int i = 0;
            var result = "";

			foreach(var groupColumn in groupedByVariableId)
			{
				var column = groupColumn.FirstOrDefault();

				string value = null;

				// For drop-down variables, the column whose name ends in DESCRIPTION wins over one
				// ending in BARCODE; if neither exists, the variable adds nothing.
				if (column.InputType == ModelVariable.InputTypes.DropDownList)
				{
					var nameDescriptionColumn = groupColumn.Select(row => row.Name).Where(name => name.EndsWith(" DESCRIPTION")).FirstOrDefault();
					var nameBarcodeColumn = groupColumn.Select(row => row.Name).Where(name => name.EndsWith(" BARCODE")).FirstOrDefault();

					if (nameDescriptionColumn is not null)
					{
						value = row[nameDescriptionColumn]?.ToString();
					}
					else if (nameBarcodeColumn is not null)
					{
						value = row[nameBarcodeColumn]?.ToString();
					}
				}
				else
				{
					value = row[column.Name]?.ToString();
				}

				// If number is odd, the string is bold
                if (!string.IsNullOrEmpty(value)) 
                {
					// Encoding happens before the strong tags are added, so any markup inside the
					// data is shown as text rather than parsed.
					value = System.Net.WebUtility.HtmlEncode(value);

					// i counts only values actually appended, so every second shown value is bold:
					// values A, B, C produce A &bull; <strong>B</strong> &bull; C.
					if ((i + 1) % 2 == 0)
					{
						value = "<strong>" + value + "</strong>";
					}
				}

				if (!string.IsNullOrEmpty(value))
				{
					if (!string.IsNullOrEmpty(result))
					{
						result += " &bull; ";
					}


					result += value;
					i++;
				}
			}

			return FromHtml(result);
		}

		/// <summary>
		/// Replaces null and sentinel values (numeric MinValue or MaxValue, Guid.Empty,
		/// DateTime.MinValue) with an empty string through the ref parameter.
		/// </summary>
		private void CheckValue(ref object? value)
		{
			if (value == null)
				value = "";

			if (value is Double)
				if ((Double)value == Double.MinValue || (Double)value == Double.MaxValue)
					value = "";

			if (value is Int32)
				if ((Int32)value == Int32.MinValue || (Int32)value == Int32.MaxValue)
					value = "";

			if (value is Single)
				if ((Single)value == Single.MinValue || (Single)value == Single.MaxValue)
					value = "";

			if (value is Guid)
				if ((Guid)value == Guid.Empty)
					value = "";

			if (value is String)
				if ((String)value == null)
					value = "";

			if (value is DateTime)
				if ((DateTime)value == DateTime.MinValue)
					value = "";
		}

		/// <summary>
		/// Derives from Java.Lang.Object so that an instance can be stored in the view's Tag
		/// property.
		/// </summary>
		private class ViewHolder : Java.Lang.Object
		{
			public readonly ImageView DeleteImage;
			public readonly TextView TextView;
			public readonly ImageView EditImage;
			public readonly ImageView WarningImage;

			public ViewHolder(ImageView deleteImage, ImageView editImage, ImageView warningImage, TextView textView)
			{
				DeleteImage = deleteImage;
				TextView = textView;
				EditImage = editImage;
				WarningImage = warningImage;
			}
		}
	}
}
