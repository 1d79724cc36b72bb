/*
 * Definition of one variable within a model revision step, with name, order, label, value and
 * input types, list-item code, parameters and flags. Order, MultiValue and Mandatory are nullable,
 * so callers must decide what an unset value means, while the plain bool flags default to false.
 */
using System;

namespace ValvaRex.Enums.CommonTypes
{
    public class SharedModelVariable
    {
        public long IdModelRevision { get; set; }
        public long Id { get; set; }
        public long IdStep { get; set; }
        public string Name { get; set; }
        public int? Order { get; set; }  
        public string Label { get; set; }
        public string ValueType { get; set; }
        public string InputType { get; set; }
        public string ListItemCode { get; set; }
        public string Params { get; set; }
        public Guid UiSync { get; set; }
        public bool? MultiValue { get; set; }      
        public bool? Mandatory { get; set; }
        public bool Repeated { get; set; }
        public string FilterCategories { get; set; }
        public string UsageMode { get; set; }
        /// <summary>
        /// The eight flags that follow form visible and editable pairs for barcode, quantity, unit
        /// (Um) and description.
        /// </summary>
        public bool IsBarcodeVisible { get; set; }
        public bool IsBarcodeEditable { get; set; }
        public bool IsQuantityEditable { get; set; }
        public bool IsQuantityVisible { get; set; }
        public bool IsUmEditable { get; set; }
        public bool IsUmVisible { get; set; }
        public bool IsDescriptionEditable { get; set; }
        public bool IsDescriptionVisible { get; set; }
        /// <summary>
        /// These three flags sit beside the UsageMode string, and nothing here keeps them
        /// consistent with it or with each other.
        /// </summary>
        public bool IsOnlyFromInput { get; set; }
        public bool IsOnlyFromRegistry { get; set; }
        public bool IsUsageModeBoth { get; set; }
    }
}
