using System;

namespace TaltaTor.Core.Base.Exceptions
{
    /// <summary>
    /// Error caused by the user's input or by data the user must fix; its message is shown to the
    /// user as it is. It can carry the sound the device plays with the alert.
    /// </summary>
    public class InputException : Exception
    {
        protected SoundsEnum.Sounds m_sound;
        private readonly string _code;

        public InputException(string message) : this(message, SoundsEnum.Sounds.Egg, string.Empty)
        {
        }

        public InputException(string message, string code) : this(message, SoundsEnum.Sounds.Egg, code)
        {
        }

        public InputException(string message, SoundsEnum.Sounds sound) : this(message, sound, string.Empty)
        {
        }

        public InputException(string message, SoundsEnum.Sounds sound, string code) : base(message)
        {
            m_sound = sound;
            _code = code ?? string.Empty;
        }

        public InputException(string message, Exception innerException) : base(message, innerException)
        {
            m_sound = SoundsEnum.Sounds.Egg;
            _code = string.Empty;
        }

        [Obsolete("This Constructor is deprecated. The parameter noAlert is no more managed.")]
        public InputException(string message, SoundsEnum.Sounds sound, bool noAlert, string code) : this(message, sound, code)
        {
        }

        [Obsolete("This Constructor is deprecated. The parameter noAlert is no more managed.")]
        public InputException(string message, SoundsEnum.Sounds sound, bool noAlert) : this(message, sound, string.Empty)
        {
        }

        public SoundsEnum.Sounds Sound
        {
            get { return m_sound; }
        }

        public string Code
        {
            get { return _code; }
        }
    }
}
