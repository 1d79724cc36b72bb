/*
 * Holds one process-wide Application reference behind a static property, with no locking or lazy
 * creation.
 */
using System;
using TaltaTor.Core.Data;
using Environment = System.Environment;

namespace TaltaTor.Core.Base
{
    public class App
    {
        private static Application _instance;

        public static Application Instance
        {
            get
            {
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }
    }

}
