/*
 * Holds the display settings of a user-list searcher variable, read from a Params object. The
 * constructor sets both flags to false and creates visibility and searchability objects whose
 * flags all start false. MapValues then overwrites every field from the given Params, replacing
 * both objects with new instances. Properties expose the fields without setters, so this class
 * changes its own state only through another MapValues call.
 */
using ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Enums.Model.ModelVariable.Params
{
    /// <summary>
    /// This class is used to manage a type of variable that can only have as a type string and a step properties as Useslistselector definition (except for the variable mapped) and have following parameters.
    /// </summary>
    public class UserListSearcherParams
    {

        private bool _IsRecomputingEnabler;
        private bool _IsUserListSearcherAutoValue;
        private UserListSearcherParamsVisibility _UserListSearcherVisibility;
        private UserListSearcherParamsSearchability _UserListSearcherParamsSearchability;
        public bool IsRecomputingEnabler
        {
            get
            {
                return _IsRecomputingEnabler;
            }
        }
        public bool IsUserListSearcherAutoValue
        {
            get
            {
                return _IsUserListSearcherAutoValue;
            }
        }
        /// <summary>
        /// The returned object has public setters, so code holding it can change its flags without
        /// going through MapValues.
        /// </summary>
        public UserListSearcherParamsVisibility UserListSearcherVisibility
        {
            get
            {
                return _UserListSearcherVisibility;
            }
        }
        /// <summary>
        /// The property has the same name as its type, which C# allows.
        /// </summary>
        public UserListSearcherParamsSearchability UserListSearcherParamsSearchability
        {
            get
            {
                return _UserListSearcherParamsSearchability;
            }
        }

        /// <summary>
        /// Constructor 
        /// </summary>
        public UserListSearcherParams()
        {
            // These defaults keep every getter non-null before MapValues runs, so callers can read
            // the flags right after construction.
            _IsRecomputingEnabler = false;
            _UserListSearcherVisibility = new UserListSearcherParamsVisibility();
            _UserListSearcherParamsSearchability = new UserListSearcherParamsSearchability();
            _IsUserListSearcherAutoValue = false;
        }

        /// <summary>
        /// This function is used to map always all the needed parameters for the DataType = Text variables
        /// </summary>
        public void MapValues(Params parameters)
        {
            // If parameters is null, this first read throws before any field is changed.
            _IsRecomputingEnabler = parameters.IsRecomputingEnabler;
            _IsUserListSearcherAutoValue = parameters.IsUserListSearcherAutoValue;
            // Builds a new object instead of updating the old one, so a reference taken before
            // this call keeps the previous flags. Each of the sixteen flags copies one Params
            // flag: the code column reads UserListSearcherCodeVisible, and the rest follow a
            // type-and-index pattern, for example Date2Visible sets IsVisibleDate2.
            _UserListSearcherVisibility = new UserListSearcherParamsVisibility { 
                IsVisibleCode = parameters.UserListSearcherCodeVisible,
                IsVisibleText1 = parameters.Text1Visible,
                IsVisibleText2 = parameters.Text2Visible,
                IsVisibleText3 = parameters.Text3Visible,
                IsVisibleNumeric1 = parameters.Numeric1Visible,
                IsVisibleNumeric2 = parameters.Numeric2Visible,
                IsVisibleNumeric3 = parameters.Numeric3Visible,
                IsVisibleInteger1 = parameters.Integer1Visible,
                IsVisibleInteger2 = parameters.Integer2Visible,
                IsVisibleInteger3 = parameters.Integer3Visible,
                IsVisibleDate1 = parameters.Date1Visible,
                IsVisibleDate2 = parameters.Date2Visible,
                IsVisibleDate3 = parameters.Date3Visible,
                IsVisibleBit1 = parameters.Bit1Visible,
                IsVisibleBit2 = parameters.Bit2Visible,
                IsVisibleBit3 = parameters.Bit3Visible
            };
            // Searchability mirrors visibility using the Searchable flags, so a column can be
            // shown without being searchable. For example, Text1Visible true with Text1Searchable
            // false gives IsVisibleText1 true and IsSearchableText1 false.
            _UserListSearcherParamsSearchability = new UserListSearcherParamsSearchability
            {
                IsSearchableCode = parameters.UserListSearcherCodeSearchable,
                IsSearchableText1 = parameters.Text1Searchable,
                IsSearchableText2 = parameters.Text2Searchable,
                IsSearchableText3 = parameters.Text3Searchable,
                IsSearchableNumeric1 = parameters.Numeric1Searchable,
                IsSearchableNumeric2 = parameters.Numeric2Searchable,
                IsSearchableNumeric3 = parameters.Numeric3Searchable,
                IsSearchableInteger1 = parameters.Integer1Searchable,
                IsSearchableInteger2 = parameters.Integer2Searchable,
                IsSearchableInteger3 = parameters.Integer3Searchable,
                IsSearchableDate1 = parameters.Date1Searchable,
                IsSearchableDate2 = parameters.Date2Searchable,
                IsSearchableDate3 = parameters.Date3Searchable,
                IsSearchableBit1 = parameters.Bit1Searchable,
                IsSearchableBit2 = parameters.Bit2Searchable,
                IsSearchableBit3 = parameters.Bit3Searchable
            };
        }
    }

    /// <summary>
    /// Sixteen visibility flags for the searcher's columns: a code column plus three each of text,
    /// numeric, integer, date and bit. All default to false.
    /// </summary>
    public class UserListSearcherParamsVisibility
    {
        public bool IsVisibleCode { get; set; }
        public bool IsVisibleText1 { get; set; }
        public bool IsVisibleText2 { get; set; }
        public bool IsVisibleText3 { get; set; }
        public bool IsVisibleNumeric1 { get; set; }
        public bool IsVisibleNumeric2 { get; set; }
        public bool IsVisibleNumeric3 { get; set; }
        public bool IsVisibleInteger1 { get; set; }
        public bool IsVisibleInteger2 { get; set; }
        public bool IsVisibleInteger3 { get; set; }
        public bool IsVisibleDate1 { get; set; }
        public bool IsVisibleDate2 { get; set; }
        public bool IsVisibleDate3 { get; set; }
        public bool IsVisibleBit1 { get; set; }
        public bool IsVisibleBit2 { get; set; }
        public bool IsVisibleBit3 { get; set; }
    }
    /// <summary>
    /// The same sixteen columns as the visibility flags, marking which ones can be searched; all
    /// default to false.
    /// </summary>
    public class UserListSearcherParamsSearchability
    {
        public bool IsSearchableCode { get; set; }
        public bool IsSearchableText1 { get; set; }
        public bool IsSearchableText2 { get; set; }
        public bool IsSearchableText3 { get; set; }
        public bool IsSearchableNumeric1 { get; set; }
        public bool IsSearchableNumeric2 { get; set; }
        public bool IsSearchableNumeric3 { get; set; }
        public bool IsSearchableInteger1 { get; set; }
        public bool IsSearchableInteger2 { get; set; }
        public bool IsSearchableInteger3 { get; set; }
        public bool IsSearchableDate1 { get; set; }
        public bool IsSearchableDate2 { get; set; }
        public bool IsSearchableDate3 { get; set; }
        public bool IsSearchableBit1 { get; set; }
        public bool IsSearchableBit2 { get; set; }
        public bool IsSearchableBit3 { get; set; }
    }
}
