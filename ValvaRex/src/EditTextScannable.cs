/*
 * Provides the text field used inside the scannable input control, adding a fixed layout setup and
 * a different handling of error text. Initialize must be called after construction to apply layout
 * parameters, minimum height and line mode from the stored line count. SetError ignores a null
 * error, and clears the error only when it receives the sentinel string exposed by
 * SetErrorNullValue.
 */
using System;

using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

using Java.Lang;

using Timer = System.Timers.Timer;
using Android.Graphics.Drawables;
using Android.Graphics;

namespace ValvaRex
{
    public class EditTextScannable : EditText
    {
        private Controls.IScannableWorkflowControl _parent;
        private int _numLines;

        /// <summary>
        /// Sentinel that callers pass to SetError to clear the error, because the override below
        /// drops null; each read builds a new Java string, so matching is done on ToString values.
        /// </summary>
        public static Java.Lang.String SetErrorNullValue { get { return new Java.Lang.String("@_NULL_VALUE_@"); } }

        public Controls.IScannableWorkflowControl Parent
        {
            get
            {
                return _parent;
            }
            set
            {
                _parent = value;
            }
        }

        public bool IsScannable
        {
            set
            {
                _isScannable = value;
            }
            get
            {
                return _isScannable;
            }
        }

        private bool _isScannable = true;

        public EditTextScannable(Context context) : base(context)
        {
        }

        public EditTextScannable(Context context, IAttributeSet attr) : base(context, attr)
        {

        }

        public EditTextScannable(Context context, IAttributeSet attr, int defStyle) : base(context, attr, defStyle)
        {

        }

        /// <summary>
        /// Only this constructor sets the parent, scannable flag and line count; the other
        /// constructors leave the line count at 0 and scannable at its default of true.
        /// </summary>
        public EditTextScannable(Context context, bool scannable, int numLines, Controls.IScannableWorkflowControl parent) : base(context)
        {
            this._parent = parent;
            this._isScannable = scannable;
            this._numLines = numLines;
        }


        /// <summary>
        /// Width 0 with weight 1 makes the field take whatever horizontal space the parent
        /// LinearLayout leaves after its other children; margins are 4dp on every side but the
        /// left.
        /// </summary>
        public void Initialize()
        {

            var editPadding = GraphicUtility.ConvertDipToPixels(4);

            var _txtParameters = new LinearLayout.LayoutParams(0, LinearLayout.LayoutParams.WrapContent, 1);
            _txtParameters.SetMargins(0, editPadding, editPadding, editPadding);
            LayoutParameters = _txtParameters;

            SetMinHeight(GraphicUtility.ConvertDipToPixels(30));

            // Exactly 1 selects single-line mode; any other value, including the 0 left by the
            // standard view constructors, is passed to SetLines.
            if (_numLines == 1)
            {
                SetSingleLine();
            }
            else
            {
                SetLines(_numLines);
            }
        }

        public override void SetError(ICharSequence error, Drawable icon)
        {
            // special case where the focus change will display error again even though we set it to CLEAR
            if (error == null)
            {
                return;
            }

            // special case since a null parameter doesn't seem to set the error
            if (error.ToString() == SetErrorNullValue.ToString())
            {
                // Matches the sentinel by its text, so any error message whose text equals it also
                // clears the error instead of being shown.
                base.SetError((ICharSequence)null, icon);
            }
            else
            {
                base.SetError(error, icon);
            }
        }
    }
}
