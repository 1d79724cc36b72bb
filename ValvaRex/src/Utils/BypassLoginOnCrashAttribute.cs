using System;

namespace ValvaRex.Utils
{
    /// <summary>
    /// Marks a screen class (read from the activity's type); BypassLogin defaults to true when the attribute is used without arguments.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class BypassLoginOnCrashAttribute : Attribute
    {
        private bool _bypassLogin;

        public bool BypassLogin
        {
            get { return _bypassLogin; }
            set { _bypassLogin = value; }
        }

        public BypassLoginOnCrashAttribute() : this(true) { }

        public BypassLoginOnCrashAttribute(bool bypass)
        {
            _bypassLogin = bypass;
        }
    }
}
