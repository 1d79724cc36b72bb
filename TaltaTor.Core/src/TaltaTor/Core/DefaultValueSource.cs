/*
 * Bundles a default value with the quick serial number flag, instance variables and events that
 * came with it, and classes the value under one of four sources derived from those inputs.
 */
using System.Collections.Generic;

namespace TaltaTor.Core
{
    public enum DefaultValueSource
    {
        Instance = 1,
        QuickSerialNumber = 2,
        Agenda = 3,
        Formula = 4
    }

    public class DefaultValueBundle
    {
        private object _Value;
        private bool _IsFromQuickSN;
        private List<Business.InstanceVariable> _InstanceVariables;
        private List<Business.EventObject> _Events;

        public object Value { get { return _Value; } }

        public List<Business.InstanceVariable> InstanceVariables { get { return _InstanceVariables; } }
        public bool IsFromQuickSN { get { return _IsFromQuickSN; } }
        public List<Business.EventObject> Events { get { return _Events; } }

        public DefaultValueBundle(object value, bool isFromQuickScan, List<Business.InstanceVariable> instanceVariables, List<Business.EventObject> events)
        {
            _Value = value;
            _IsFromQuickSN = isFromQuickScan;
            _InstanceVariables = instanceVariables;
            _Events = events;
        }

        public DefaultValueSource Source
        {
            get
            {
                // The first match wins: the quick serial number flag beats all, then a non-empty
                // instance variable list, then a non-empty event list; null and empty lists fall
                // through, so a bundle with none of these counts as Formula.
                if (_IsFromQuickSN) return DefaultValueSource.QuickSerialNumber;

                if (_InstanceVariables != null && _InstanceVariables.Count > 0)
                {
                    return DefaultValueSource.Instance;
                }

                if (_Events != null && _Events.Count > 0)
                {
                    return DefaultValueSource.Agenda;
                }

                return DefaultValueSource.Formula;
            }
        }
    }
}
