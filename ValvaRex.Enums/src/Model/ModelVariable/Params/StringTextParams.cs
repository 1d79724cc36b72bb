using Conditions;
using ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Enums.Model.ModelVariable.Params
{
    /// <summary>
    /// This class is used to manage a type of variable that can only have as a type string and have following parameters.
    /// </summary>
    public class StringTextParams : IParams
    {

        /// <summary>
        /// Only changed through MapValues. The constructor sets the defaults, so an instance that
        /// is never mapped still reports usable values.
        /// </summary>
        private GuiModeValues _GuiMode;
        private bool _IsRecomputingEnabler;
        private bool _AllowScan;
        private bool _AllowPrint;
        private int _NumberOfLines;

        public int NumberOfLines
        {
            get
            {
                return _NumberOfLines;
            }
        }

        /// <summary>
        /// Specific to the Barcode variables, this parameters allow to scan or not a barcode for a certain variable
        /// </summary>
        public bool AllowScan
        {
            get
            {
                return _AllowScan;
            }
        }
        
        /// <summary>
        /// Specific to the Barcode variables, this parameters allow to print or not a barcode for a certain variable
        /// </summary>
        public bool AllowPrint
        {
            get
            {
                return _AllowPrint;
            }
        }
        
        public GuiModeValues GuiMode
        {
            get
            {
                return _GuiMode;
            }
        }
        
        public bool IsRecomputingEnabler
        {
            get
            {
                return _IsRecomputingEnabler;
            }
        }


        /// <summary>
        /// Constructor 
        /// </summary>
        public StringTextParams()
        {
            _NumberOfLines = 1;
            _AllowScan = false;
            _AllowPrint = false;
            _GuiMode = GuiModeValues.Editable;
            _IsRecomputingEnabler = false;
        }



        /// <summary>
        /// This function is used to map always all the needed parameters for the DataType = Text variables
        /// </summary>
        public void MapValues(Params parameters)
        {
            // Conditions throws here when parameters is null, before any field is touched, so a
            // failed call leaves the previous values intact.
            Condition.Requires(parameters, nameof(parameters)).IsNotNull();

            // A missing GuiMode falls back to Editable instead of keeping an earlier mapped mode.
            _GuiMode = parameters.GuiMode ?? GuiModeValues.Editable;
            _IsRecomputingEnabler = parameters.IsRecomputingEnabler;
            _AllowScan = parameters.AllowScan;
            _AllowPrint = parameters.AllowPrint;
            // Zero means "not set" and keeps the current line count. With NumberOfLinesInteger = 0
            // a fresh instance stays at 1. After an earlier call that set 4, a later call with 0
            // keeps 4.
            if(parameters.NumberOfLinesInteger != 0)
            {
                _NumberOfLines = parameters.NumberOfLinesInteger;
            }
        }
    }
}
