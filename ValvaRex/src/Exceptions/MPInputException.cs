/*
 * Extends InputException so that an input error can also carry the Android View it concerns,
 * alongside the message, sound and code the base type already handles. Constructors that take a
 * control store it in m_ctl, and the Control property exposes it to whoever catches the exception.
 * Constructors marked EditorBrowsable Never or Obsolete are hidden from IntelliSense but still
 * compile and still set the same state.
 */
using System;
using Android.Views;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.Base;

namespace ValvaRex.Exceptions
{
    public class MPInputException : InputException
    {
        /// <summary>
        /// Null unless a constructor taking a View was used or Control was set afterwards.
        /// </summary>
        private View m_ctl;

        public MPInputException(string message) : base(message){}

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public MPInputException(string message, string code) : base(message, code){}

        public MPInputException(string message, SoundsEnum.Sounds sound) : base(message, sound){}

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public MPInputException(string message, SoundsEnum.Sounds sound, string code) : base(message, sound, code){}

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [Obsolete("This Constructor is deprecated. The parameter noAlert is no more managed.")]
        public MPInputException(string message, SoundsEnum.Sounds sound, bool noAlert, string code) : base(message, sound, noAlert, code){}
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [Obsolete("This Constructor is deprecated. The parameter noAlert is no more managed.")]
        public MPInputException(string message, SoundsEnum.Sounds sound, bool noAlert) : base(message, sound, noAlert){}
        
        /// <summary>
        /// Only the message goes to the base constructor; the view is kept locally.
        /// </summary>
        public MPInputException(string message, View control) : base(message) { m_ctl = control; }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public MPInputException(string message, View control, string code) : base(message, code) { m_ctl = control; }
        
        /// <summary>
        /// The sound is not passed to the base constructor; it is written to the inherited m_sound
        /// field after base(message) has run.
        /// </summary>
        public MPInputException(string message, View control, SoundsEnum.Sounds sound) : base(message) { m_ctl = control; m_sound = sound; }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public MPInputException(string message, View control, SoundsEnum.Sounds sound, string code) : base(message, code) { m_ctl = control; m_sound = sound; }
       
        /// <summary>
        /// Settable so a handler can attach or replace the view after construction.
        /// </summary>
        public View Control
        {
            get { return m_ctl; }
            set { m_ctl = value; }
        }

        /// <summary>
        /// The noAlert argument is accepted but not passed on; the result matches the overload that
        /// takes message, control, sound and code.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public MPInputException(string message, View control,
            SoundsEnum.Sounds sound, bool noAlert, string code) : base(message, code) { m_ctl = control; m_sound = sound; }

        /// <summary>
        /// Chains to the overload above with an empty code string.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public MPInputException(string message, View control,
            SoundsEnum.Sounds sound, bool noAlert) : this(message, control, sound, noAlert, ""){}
    }
}
