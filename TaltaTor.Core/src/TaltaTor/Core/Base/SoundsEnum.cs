namespace TaltaTor.Core.Base
{
    /// <summary>
    /// Sounds the device plays with an alert.
    /// </summary>
    public class SoundsEnum
    {
        public enum Sounds
        {
            Egg
        }
    }
}
