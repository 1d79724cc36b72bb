/*
 * Holds fixed English message texts in two branches, one for variable describers and one for
 * instance variables. Each branch has a Common class plus one class per input kind. Every member
 * is a const string with no format placeholders, so each text is used exactly as written and needs
 * no string.Format. C# copies const values into every assembly that reads them at compile time, so
 * an edited text reaches other assemblies only after they are rebuilt. Members are reached through
 * the nested type path, for example Messages.InstanceVariable.CheckMessages.WrongInputType, so
 * none of these classes needs an instance.
 */
using System;



namespace ValvaRex.Workflow.Exceptions
{
    /// <summary>
    /// Outer container only. Its public parameterless constructor creates an object with no state,
    /// because the constants are read through the type name and never through an instance. The same
    /// holds for the VariableDescriber and InstanceVariable constructors below.
    /// </summary>
    public class Messages
    {
        public Messages() { }

        /// <summary>
        /// Texts for variable describers. Most classes here pair an input-type text ("Wrong
        /// variable describer. Must be a ...") with a value-type text ("Wrong variable describer
        /// value. Must be a ..."). Member names repeat across sibling classes, for example
        /// VariableDescriberValueTypeMustBeOfTypeText. They do not clash because each is scoped by
        /// its enclosing class, so the class chosen in the path decides which text is read.
        /// </summary>
        public class VariableDescriber
        {
            public VariableDescriber() { }

            /// <summary>
            /// Texts for rules that compare several describers with each other. The describers must
            /// agree on the variable id, model revision id, step id, PrIndex and UiInstance. These
            /// texts name no input kind, so they apply whatever the input type is.
            /// </summary>
            public class Common
            {
                public const string VariableDescriberMustHaveSameIdVariableOfVariableDescriber = "Variable describer must have same id variable as VariableDescriber";
                public const string VariableDescriberMustHaveSameIdModelRevisionOfVariableDescriber = "Variable describer must have same id model revision as VariableDescriber";
                public const string VariableDescriberMustHaveSameIdStepOfVariableDescriber = "Variable describer must have same id step as VariableDescriber";
                public const string VariableDescriberMustHaveSamePrIndex = "Variable describers must have same PrIndex";
                public const string VariableDescriberMustHaveSameUiInstance = "Variable describers must have same UiInstance";
            }

            /// <summary>
            /// The value-type text here is worded "Wrong variable describer. Must be a 'Text' value
            /// type." and lacks the word "value" after "describer". A search for the prefix "Wrong
            /// variable describer value." does not find it.
            /// </summary>
            public class CategoryListMessages
            {
                public const string VariableDescriberInputTypeMustBeOfTypeCategoryList = "Wrong variable describer. Must be a 'Category List' type.";
                public const string VariableDescriberValueTypeMustBeOfTypeText = "Wrong variable describer. Must be a 'Text' value type.";
            }

            /// <summary>
            /// Check inputs pair a 'Check' input type with a 'Bit' value type.
            /// </summary>
            public class CheckMessages
            {
                public const string VariableDescriberValueTypeMustBeOfTypeBit = "Wrong variable describer value. Must be a 'Bit' type.";
                public const string VariableDescriberInputTypeMustBeOfTypeCheck = "Wrong variable describer. Must be a 'Check' type.";
            }

            /// <summary>
            /// Customer and Product both demand a 'Guid' value. Only the input-type text tells
            /// which of the two kinds was expected.
            /// </summary>
            public class CustomerMessages
            {
                public const string VariableDescriberValueTypeMustBeOfTypeGuid = "Wrong variable describer value. Must be a 'Guid' type.";
                public const string VariableDescriberInputTypeMustBeOfTypeCustomer = "Wrong variable describer. Must be a 'Customer' type.";
            }

            /// <summary>
            /// The input text says 'DateTime' but the value text says 'Date'. These are two
            /// separate names and are not interchangeable.
            /// </summary>
            public class DateTimeMessages
            {
                public const string VariableDescriberInputTypeMustBeOfTypeDateTime = "Wrong variable describer. Must be a 'DateTime' type.";
                public const string VariableDescriberValueTypeMustBeOfTypeDate = "Wrong variable describer value. Must be a 'Date' type.";
            }

            /// <summary>
            /// DoubleText, IntegerText and StringText share the same 'Text' input-type text. They
            /// differ only in the value type they demand: 'Float', 'Number' and 'Text'
            /// respectively. A wrong-input message alone therefore does not show which of the three
            /// classes it came from.
            /// </summary>
            public class DoubleTextMessages
            {
                public const string VariableDescriberInputTypeMustBeOfTypeText = "Wrong variable describer. Must be a 'Text' type.";
                public const string VariableDescriberValueTypeMustBeOfTypeFloat = "Wrong variable describer value. Must be a 'Float' type.";
            }

            /// <summary>
            /// GPS pairs a 'GPS' input with a 'Text' value. Label, List, SerialNumber,
            /// UserListSearcher and PdfPreview use the same value-type wording.
            /// </summary>
            public class GPSMessages
            {
                public const string VariableDescriberInputTypeMustBeOfTypeGPS = "Wrong variable describer. Must be a 'GPS' type.";
                public const string VariableDescriberValueTypeMustBeOfTypeText = "Wrong variable describer value. Must be a 'Text' type.";
            }

            public class IntegerTextMessages
            {
                public const string VariableDescriberInputTypeMustBeOfTypeText = "Wrong variable describer. Must be a 'Text' type.";
                public const string VariableDescriberValueTypeMustBeOfTypeNumber = "Wrong variable describer value. Must be a 'Number' type.";
            }

            /// <summary>
            /// Label inputs take a 'Label' input type and a 'Text' value type.
            /// </summary>
            public class LabelMessages
            {
                public const string VariableDescriberInputTypeMustBeOfTypeLabel = "Wrong variable describer. Must be a 'Label' type.";
                public const string VariableDescriberValueTypeMustBeOfTypeText = "Wrong variable describer value. Must be a 'Text' type.";
            }

            /// <summary>
            /// Besides the type pair, this class has a text for a null CdListItem on a list input
            /// type. It is the only describer text about a missing value rather than a wrong type
            /// or a mismatch.
            /// </summary>
            public class ListMessages
            {
                public const string VariableDescriberInputTypeMustBeOfTypeList = "Wrong variable describer. Must be a 'List' type.";
                public const string VariableDescriberCdListItemOfListInputTypeMustBeNotNull = "CdListItem of ListInputType can not be null";
                public const string VariableDescriberValueTypeMustBeOfTypeText = "Wrong variable describer value. Must be a 'Text' type.";

            }

            /// <summary>
            /// Photo and Signature both demand an 'Image' value, and the input-type text ('Photo'
            /// or 'Sign') is what sets them apart.
            /// </summary>
            public class PhotoMessages
            {
                public const string VariableDescriberInputTypeMustBeOfTypePhoto = "Wrong variable describer. Must be a 'Photo' type.";
                public const string VariableDescriberValueTypeMustBeOfTypeImage = "Wrong variable describer value. Must be a 'Image' type.";

            }

            public class ProductMessages
            {
                public const string VariableDescriberInputTypeMustBeOfTypeProduct = "Wrong variable describer. Must be a 'Product' type.";
                public const string VariableDescriberValueTypeMustBeOfTypeGuid = "Wrong variable describer value. Must be a 'Guid' type.";
            }

            /// <summary>
            /// RepeaterFormula shares the 'Float' value type with DoubleText but has its own
            /// 'RepeaterFormula' input type.
            /// </summary>
            public class RepeaterFormulaMessages
            {
                public const string VariableDescriberInputTypeMustBeOfTypeRepeaterFormula = "Wrong variable describer. Must be a 'RepeaterFormula' type.";
                public const string VariableDescriberValueTypeMustBeOfTypeFloat = "Wrong variable describer value. Must be a 'Float' type.";
            }

            /// <summary>
            /// SerialNumber pairs its own input type with a 'Text' value.
            /// </summary>
            public class SerialNumberMessages
            {
                public const string VariableDescriberInputTypeMustBeOfTypeSerialNumber = "Wrong variable describer. Must be a 'SerialNumber' type.";
                public const string VariableDescriberValueTypeMustBeOfTypeText = "Wrong variable describer value. Must be a 'Text' type.";
            }

            public class SignatureMessages
            {
                public const string VariableDescriberInputTypeMustBeOfTypeSign = "Wrong variable describer. Must be a 'Sign' type.";
                public const string VariableDescriberValueTypeMustBeOfTypeImage = "Wrong variable describer value. Must be a 'Image' type.";
            }

            public class StringTextMessages
            {
                public const string VariableDescriberInputTypeMustBeOfTypeText = "Wrong variable describer. Must be a 'Text' type.";
                public const string VariableDescriberValueTypeMustBeOfTypeText = "Wrong variable describer value. Must be a 'Text' type.";
            }

            /// <summary>
            /// The input-type text here spells the kind with spaces, 'User list searcher'. The
            /// instance-variable branch spells it 'UserListSearcher', so text matching must allow
            /// for both.
            /// </summary>
            public class UserListSearcherMessages
            {
                public const string VariableDescriberInputTypeMustBeOfTypeUserListSearcher = "Wrong variable describer. Must be a 'User list searcher' type.";
                public const string VariableDescriberValueTypeMustBeOfTypeText = "Wrong variable describer value. Must be a 'Text' type.";
            }

            /// <summary>
            /// The input kind is spelled 'Pdf Preview' with a space, and its value is 'Text'.
            /// </summary>
            public class PdfPreviewMessages
            {
                public const string VariableDescriberInputTypeMustBeOfTypePdfPreview = "Wrong variable describer. Must be a 'Pdf Preview' type.";
                public const string VariableDescriberValueTypeMustBeOfTypeText = "Wrong variable describer value. Must be a 'Text' type.";
            }
        }

        /// <summary>
        /// Texts for instance variables. Beyond the type pair, most classes here add an
        /// InstanceVariablesWrongSize text giving the expected number of instance variables for one
        /// input of that kind. Several also add a WrongInputType text. The expected count is
        /// written into the string, so a change in that count means editing the text by hand.
        /// </summary>
        public class InstanceVariable
        {

            public InstanceVariable() { }

            /// <summary>
            /// Texts for rules comparing instance variables with each other. They must share
            /// IdModelRev, IdVariable, IdStep, UiInstance and PrIndex. One more text states that an
            /// instance variable must have Value as its key.
            /// </summary>
            public class Common
            {
                public const string InstanceVariablesMustHaveSameIdModelRev = "Instance variables must have same IdModelRev";
                public const string InstanceVariablesMustHaveSameIdVariable = "Instance variables must have same IdVariable";
                public const string InstanceVariablesMustHaveSameIdStep = "Instance variables must have same IdStep";
                public const string InstanceVariableMustHaveValueAsKey = "Instance Variable must have Value as Key";
                public const string InstanceVariableMustHaveSameUiInstance = "Instance variable must have same UiInstance";
                public const string InstanceVariableMustHaveSamePrIndex = "Instance variable must have same PrIndex";
            }

            /// <summary>
            /// A category-list input expects 3 instance variables. The member
            /// InstanceVariablesInputTypeMustBeOfTypeText carries the 'Radio' or
            /// 'CategoryDropDownList' text, the same wording as WrongInputType, so read the string
            /// and not the member name.
            /// </summary>
            public class CategoryListMessages
            {
                public const string InstanceVariablesInputTypeMustBeOfTypeText = "Wrong instance variable. Must be a 'Radio' or 'CategoryDropDownList' type.";
                public const string InstanceVariablesValueTypeMustBeOfTypeText = "Wrong instance variable value. Must be a 'Text' type.";
                public const string InstanceVariablesWrongSize = "Wrong InstanceVariables size. Expected 3.";

                public const string WrongInputType = "Wrong input type. Must be a 'Radio' or 'CategoryDropDownList' type.";
            }

            /// <summary>
            /// A check input expects exactly 1 instance variable with a 'Bit' value.
            /// </summary>
            public class CheckMessages
            {
                public const string InstanceVariablesInputTypeMustBeOfTypeCheck = "Wrong instance variable. Must be a 'Check' type.";
                public const string InstanceVariablesValueTypeMustBeOfTypeBit = "Wrong instance variable value. Must be a 'Bit' type.";
                public const string InstanceVariablesWrongSize = "Wrong InstanceVariables size. Expected 1.";

                public const string WrongInputType = "Wrong input type. Must be a 'Check' type.";
            }

            /// <summary>
            /// A customer input expects 1 instance variable with a 'Guid' value. This class has no
            /// WrongInputType text.
            /// </summary>
            public class CustomerMessages
            {
                public const string InstanceVariablesInputTypeMustBeOfTypeCustomer = "Wrong instance variable. Must be a 'Customer' type.";
                public const string InstanceVariablesValueTypeMustBeOfTypeGuid = "Wrong instance variable value. Must be a 'Guid' type.";
                public const string InstanceVariablesWrongSize = "Wrong InstanceVariables size. Expected 1.";
            }

            /// <summary>
            /// A date-time input expects 1 instance variable, and its value text asks for a 'Date'
            /// type.
            /// </summary>
            public class DateTimeMessages
            {
                public const string InstanceVariablesInputTypeMustBeOfTypeDateTime = "Wrong instance variable. Must be a 'DateTime' type.";
                public const string InstanceVariablesValueTypeMustBeOfTypeDate = "Wrong instance variable value. Must be a 'Date' type.";
                public const string InstanceVariablesWrongSize = "Wrong InstanceVariables size. Expected 1.";

                public const string WrongInputType = "Wrong input type. Must be a 'Customer' type.";
            }

            /// <summary>
            /// DoubleText, IntegerText and StringText each expect 1 instance variable. They differ
            /// only in the value text: 'Float', 'Number' or 'Text'.
            /// </summary>
            public class DoubleTextMessages
            {
                public const string InstanceVariablesInputTypeMustBeOfTypeText = "Wrong instance variable. Must be a 'Text' type.";
                public const string InstanceVariablesValueTypeMustBeOfTypeFloat = "Wrong instance variable value. Must be a 'Float' type.";
                public const string InstanceVariablesWrongSize = "Wrong InstanceVariables size. Expected 1.";

                public const string WrongInputType = "Wrong input type. Must be a 'Text' type.";
            }

            /// <summary>
            /// The size text states 4. It is followed by one "Expected only one ..." text for each
            /// named GPS element: Latitude, Longitude, Timestamp, Address and Provider.
            /// </summary>
            public class GPSMessages
            {
                public const string InstanceVariablesWrongSize = "Wrong InstanceVariables size. Expected 4.";

                public const string InstanceVariablesLatitudeWrongElements = "Expected only one Latitude InstanceVariable";
                public const string InstanceVariablesLongitudeWrongElements = "Expected only one Longitude InstanceVariable";
                public const string InstanceVariablesTimestampWrongElements = "Expected only one Timestamp InstanceVariable";
                public const string InstanceVariablesAddressWrongElements = "Expected only one Address InstanceVariable";
                public const string InstanceVariablesProviderWrongElements = "Expected only one Provider InstanceVariable";

                public const string WrongInputType = "Wrong input type. Must be a 'GPS' type.";
            }

            public class IntegerTextMessages
            {
                public const string InstanceVariablesInputTypeMustBeOfTypeText = "Wrong instance variable. Must be a 'Text' type.";
                public const string InstanceVariablesValueTypeMustBeOfTypeNumber = "Wrong instance variable value. Must be a 'Number' type.";
                public const string InstanceVariablesWrongSize = "Wrong InstanceVariables size. Expected 1.";

                public const string WrongInputType = "Wrong input type. Must be a 'Text' type.";
            }

            /// <summary>
            /// A label input expects 1 instance variable with a 'Text' value.
            /// </summary>
            public class LabelMessages
            {
                public const string InstanceVariablesInputTypeMustBeOfTypeLabel = "Wrong instance variable. Must be a 'Label' type.";
                public const string InstanceVariablesValueTypeMustBeOfTypeText = "Wrong instance variable value. Must be a 'Text' type.";
                public const string InstanceVariablesWrongSize = "Wrong InstanceVariables size. Expected 1.";

            }

            /// <summary>
            /// A list input expects 3 instance variables. Its allowed kinds are 'Radio' or
            /// 'DropDownList', unlike the 'CategoryDropDownList' named for category lists.
            /// </summary>
            public class ListMessages
            {
                public const string InstanceVariablesInputTypeMustBeOfTypeRadioOrDropDown = "Wrong instance variable. Must be a 'Radio' or 'DropDownList' type.";
                public const string InstanceVariablesValueTypeMustBeOfTypeText = "Wrong instance variable value. Must be a 'Text' type.";
                public const string InstanceVariablesWrongSize = "Wrong InstanceVariables size. Expected 3.";

                public const string WrongInputType = "Wrong input type. Must be a 'Radio' or 'DropDownList' type.";
            }

            /// <summary>
            /// Photo and Signature each expect 2 instance variables with an 'Image' value.
            /// </summary>
            public class PhotoMessages
            {
                public const string InstanceVariablesInputTypeMustBeOfTypePhoto = "Wrong instance variable. Must be a 'Photo' type.";
                public const string InstanceVariablesValueTypeMustBeOfTypeImage = "Wrong instance variable value. Must be a 'Image' type.";
                public const string InstanceVariablesWrongSize = "Wrong InstanceVariables size. Expected 2.";

            }

            /// <summary>
            /// The size text states 17, and exactly 17 per-field texts follow, from Barcode through
            /// FlVat. Adding a field therefore means updating the count inside the size string as
            /// well as adding a text.
            /// </summary>
            public class ProductMessages
            {
                public const string InstanceVariablesInputTypeMustBeOfTypeProduct = "Wrong instance variable. Must be a 'Product' type.";
                public const string InstanceVariablesValueTypeMustBeOfTypeGuid = "Wrong instance variable value. Must be a 'Guid' type.";
                public const string InstanceVariablesWrongSize = "Wrong InstanceVariables size. Expected 17.";

                public const string InstanceVariablesBarcodeWrongElements = "Expected only one Barcode InstanceVariable";
                public const string InstanceVariablesDescriptionWrongElements = "Expected only one Description InstanceVariable";
                public const string InstanceVariablesProductRevisionWrongElements = "Expected only one ProductRevision InstanceVariable";
                public const string InstanceVariablesFlPriceWrongElements = "Expected only one FlPrice InstanceVariable";
                public const string InstanceVariablesFlQtyWrongElements = "Expected only one FlQty InstanceVariable";
                public const string InstanceVariablesPriceCalculatedWrongElements = "Expected only one PriceCalculated InstanceVariable";
                public const string InstanceVariablesFlDiscount1WrongElements = "Expected only one FlDiscount1 InstanceVariable";
                public const string InstanceVariablesFlDiscount2WrongElements = "Expected only one FlDiscount2 InstanceVariable";
                public const string InstanceVariablesFlDiscount3WrongElements = "Expected only one FlDiscount3 InstanceVariable";
                public const string InstanceVariablesFlDiscount4WrongElements = "Expected only one FlDiscount4 InstanceVariable";
                public const string InstanceVariablesFlDiscount5WrongElements = "Expected only one FlDiscount5 InstanceVariable";
                public const string InstanceVariablesFinalDiscountWrongElements = "Expected only one FinalDiscount InstanceVariable";
                public const string InstanceVariablesFullDiscountWrongElements = "Expected only one FullDiscount InstanceVariable";
                public const string InstanceVariablesSubtotalWrongElements = "Expected only one Subtotal InstanceVariable";
                public const string InstanceVariablesTotalWrongElements = "Expected only one Total InstanceVariable";
                public const string InstanceVariablesTxUmWrongElements = "Expected only one TxUm InstanceVariable";
                public const string InstanceVariablesFlVatWrongElements = "Expected only one FlVat InstanceVariable";
            }

            /// <summary>
            /// The size text states 18, and 18 per-field texts follow: 2 for the list and item
            /// codes, 3 each for Text, Numeric, Integer, Date and Bit, and 1 for AvailableItems, so
            /// 2 + 15 + 1 = 18.
            /// </summary>
            public class UserListSearcherMessages
            {
                public const string InstanceVariablesInputTypeMustBeOfTypeUserListSearcher = "Wrong instance variable. Must be a 'UserListSearcher' type.";
                public const string InstanceVariablesValueTypeMustBeOfTypeText = "Wrong instance variable value. Must be a 'Text' type.";
                public const string InstanceVariablesWrongSize = "Wrong InstanceVariables size. Expected 18.";

                public const string InstanceVariablesUserListCodeWrongElements = "Expected only one UserListCode InstanceVariable";
                public const string InstanceVariablesUserListItemCodeWrongElements = "Expected only one UserListItemCode InstanceVariable";
                public const string InstanceVariablesText1WrongElements = "Expected only one Text1 InstanceVariable";
                public const string InstanceVariablesText2WrongElements = "Expected only one Text2 InstanceVariable";
                public const string InstanceVariablesText3WrongElements = "Expected only one Text3 InstanceVariable";
                public const string InstanceVariablesNumeric1WrongElements = "Expected only one Numeric1 InstanceVariable";
                public const string InstanceVariablesNumeric2WrongElements = "Expected only one Numeric2 InstanceVariable";
                public const string InstanceVariablesNumeric3WrongElements = "Expected only one Numeric3 InstanceVariable";
                public const string InstanceVariablesInteger1WrongElements = "Expected only one Integer1 InstanceVariable";
                public const string InstanceVariablesInteger2WrongElements = "Expected only one Integer2 InstanceVariable";
                public const string InstanceVariablesInteger3WrongElements = "Expected only one Integer3 InstanceVariable";
                public const string InstanceVariablesDate1WrongElements = "Expected only one Date1 InstanceVariable";
                public const string InstanceVariablesDate2WrongElements = "Expected only one Date2 InstanceVariable";
                public const string InstanceVariablesDate3WrongElements = "Expected only one Date3 InstanceVariable";
                public const string InstanceVariablesBit1WrongElements = "Expected only one Bit1 InstanceVariable";
                public const string InstanceVariablesBit2WrongElements = "Expected only one Bit2 InstanceVariable";
                public const string InstanceVariablesBit3WrongElements = "Expected only one Bit3 InstanceVariable";
                public const string InstanceVariablesAvailableItemsWrongElements = "Expected only one AvailableItems InstanceVariable";
            }

            /// <summary>
            /// PdfPreview has only the input-type and value-type texts, with no size or
            /// WrongInputType text.
            /// </summary>
            public class PdfPreviewMessages
            {

                public const string InstanceVariablesInputTypeMustBeOfTypePdfPreview = "Wrong instance variable. Must be a 'Pdf Preview' type.";
                public const string InstanceVariablesValueTypeMustBeOfTypeText = "Wrong instance variable value. Must be a 'Text' type.";

            }

            /// <summary>
            /// RepeaterFormula has only a size text, expecting 1 instance variable.
            /// </summary>
            public class RepeaterFormulaMessages
            {
                public const string InstanceVariablesWrongSize = "Wrong InstanceVariables size. Expected 1.";
            }

            /// <summary>
            /// A serial-number input expects 1 instance variable with a 'Text' value.
            /// </summary>
            public class SerialNumberMessages
            {
                public const string InstanceVariablesInputTypeMustBeOfTypeSerialNumber = "Wrong instance variable. Must be a 'SerialNumber' type.";
                public const string InstanceVariablesValueTypeMustBeOfTypeText = "Wrong instance variable value. Must be a 'Text' type.";
                public const string InstanceVariablesWrongSize = "Wrong InstanceVariables size. Expected 1.";

            }

            public class SignatureMessages
            {
                public const string InstanceVariablesInputTypeMustBeOfTypeSign = "Wrong instance variable. Must be a 'Sign' type.";
                public const string InstanceVariablesValueTypeMustBeOfTypeImage = "Wrong instance variable value. Must be a 'Image' type.";
                public const string InstanceVariablesWrongSize = "Wrong InstanceVariables size. Expected 2.";
            }

            public class StringTextMessages
            {
                public const string InstanceVariablesInputTypeMustBeOfTypeText = "Wrong instance variable. Must be a 'Text' type.";
                public const string InstanceVariablesValueTypeMustBeOfTypeText = "Wrong instance variable value. Must be a 'Text' type.";
                public const string InstanceVariablesWrongSize = "Wrong InstanceVariables size. Expected 1.";

                public const string WrongInputType = "Wrong input type. Must be a 'Text' type.";
            }
        }
    }
}
