/*
 * Holds one row of a user list as sixteen typed column objects, together with a list code, a row
 * code, an alias and an optional change action, and turns that row into the item used for formula
 * evaluation. A row is built in one of four public ways: empty; from stored list properties plus
 * optional write settings; from a logged change plus the list's field definitions; or from another
 * row plus fresh write settings. A private constructor serves the two Clone methods. Write
 * settings bind a column to a workflow variable only when their action is InsertOrUpdate, and the
 * match is by the column's user-defined name. Constraint JSON is deserialized only to read a
 * mandatory flag. GetDataContainer exports the row, and it hides the item code when the properties
 * constructor found no stored item code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Conditions;
using ValvaRex.Enums.Business.UsersLists;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelStep.UsersLists;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Deserializer;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// One row of a user list: three columns each of bit, date, integer, numeric and text, plus
    /// IsEnabled. Every column holds its name, value, mandatory flag and optional workflow-variable
    /// binding. Every constructor except the default one assigns all sixteen columns, so the column
    /// properties are never null after construction.
    /// </summary>
    internal class UserListValuesContainer : IUserListValuesContainer
    {
        #region fields

        /// <summary>
        /// List code. The properties constructor reads it from the stored properties, the
        /// change-log constructor from CdUserListCodeLog, and the copy constructor from the source
        /// row. The empty constructor stores its argument without any check.
        /// </summary>
        private string _UserListCode;
        /// <summary>
        /// Row code. In the properties constructor it is the userListValueCode argument, not the
        /// code held in the stored properties, so it is filled even when the item-code flag turns
        /// false. GetDataContainer always hands it to the container, but puts it on the item only
        /// when the flag is true.
        /// </summary>
        private string _UserListValuesCode;
        /// <summary>
        /// Alias handed to DataContainerUserListVariables by GetDataContainer. The three public
        /// constructors that take an alias argument reject null. The change-log constructor copies
        /// TxAlias without any check.
        /// </summary>
        private string _Alias;
        /// <summary>
        /// Null when no write settings were given or when they carry no action. The change-log
        /// constructor converts the logged action text instead. Only the InsertOrUpdate value makes
        /// the constructors look up write associations, so any other value leaves every column
        /// unbound.
        /// </summary>
        private InstanceUsersListChangeAction? _ChangeAction;
        /// <summary>
        /// The bit columns use non-nullable Boolean, so unlike the date, integer and numeric
        /// columns they have no null marker for an unset value. The properties constructor passes
        /// the stored bit through as it is.
        /// </summary>
        private IUserListColumnValue<Boolean> _Bit1;
        private IUserListColumnValue<Boolean> _Bit2;
        private IUserListColumnValue<Boolean> _Bit3;
        /// <summary>
        /// Date columns are nullable. The properties constructor maps DateTime.MinValue to null
        /// before building the column. The change-log and copy constructors pass their value
        /// through without that mapping.
        /// </summary>
        private IUserListColumnValue<DateTime?> _Date1;
        private IUserListColumnValue<DateTime?> _Date2;
        private IUserListColumnValue<DateTime?> _Date3;
        /// <summary>
        /// Integer columns are nullable. A stored Int32.MinValue becomes null only in the
        /// properties constructor. The other constructors take the value they are given.
        /// </summary>
        private IUserListColumnValue<Int32?> _Integer1;
        private IUserListColumnValue<Int32?> _Integer2;
        private IUserListColumnValue<Int32?> _Integer3;
        /// <summary>
        /// Numeric columns are nullable doubles. Only the properties constructor turns
        /// Double.MinValue into null.
        /// </summary>
        private IUserListColumnValue<Double?> _Numeric1;
        private IUserListColumnValue<Double?> _Numeric2;
        private IUserListColumnValue<Double?> _Numeric3;
        /// <summary>
        /// Text columns hold String values. Null passes through unchanged from every source, and no
        /// mapping of empty strings is applied anywhere in this class.
        /// </summary>
        private IUserListColumnValue<String> _Text1;
        private IUserListColumnValue<String> _Text2;
        private IUserListColumnValue<String> _Text3;
        /// <summary>
        /// IsEnabled is handled apart from the fifteen data columns. In the three constructors that
        /// read data, it always exists, carries the fixed name "IsEnabled" and is mandatory.
        /// GetDataContainer leaves it out of the exported item.
        /// </summary>
        private IUserListColumnValue<Boolean> _IsEnabled;
        /// <summary>
        /// Defaults to true. Only the properties constructor can clear it, and Clone carries it
        /// over.
        /// </summary>
        private Boolean _UserListItemCodeFound = true;

        #endregion

        #region properties

        /// <summary>
        /// The class has no setters, so the only way to get a row with other values is one of the
        /// Clone overloads.
        /// </summary>
        public String UserListCode
        {
            get
            {
                return _UserListCode;
            }
        }

        /// <summary>
        /// GetDataContainer passes this code to the container even when the item's own Code is
        /// null.
        /// </summary>
        public String UserListValuesCode
        {
            get
            {
                return _UserListValuesCode;
            }
        }

        /// <summary>
        /// Never null for a row built by a public constructor that takes an alias argument, because
        /// those constructors reject a null alias. It may still be empty.
        /// </summary>
        public String Alias
        {
            get
            {
                return _Alias;
            }
        }

        /// <summary>
        /// Both Clone overloads carry this value over unchanged. In the copy constructor, by
        /// contrast, the action comes from the new settings and the source's action is not read.
        /// </summary>
        public InstanceUsersListChangeAction? ChangeAction
        {
            get
            {
                return _ChangeAction;
            }
        }

        /// <summary>
        /// Column objects are returned by reference, so a caller shares the very instance this row
        /// holds. Clone() is the way to get separate column objects.
        /// </summary>
        public IUserListColumnValue<Boolean> Bit1
        {
            get
            {
                return _Bit1;
            }
        }

        public IUserListColumnValue<Boolean> Bit2
        {
            get
            {
                return _Bit2;
            }
        }

        public IUserListColumnValue<Boolean> Bit3
        {
            get
            {
                return _Bit3;
            }
        }

        /// <summary>
        /// Holds null where the properties constructor met DateTime.MinValue.
        /// </summary>
        public IUserListColumnValue<DateTime?> Date1
        {
            get
            {
                return _Date1;
            }
        }

        public IUserListColumnValue<DateTime?> Date2
        {
            get
            {
                return _Date2;
            }
        }

        public IUserListColumnValue<DateTime?> Date3
        {
            get
            {
                return _Date3;
            }
        }

        /// <summary>
        /// Holds null where the properties constructor met Int32.MinValue.
        /// </summary>
        public IUserListColumnValue<Int32?> Integer1
        {
            get
            {
                return _Integer1;
            }
        }

        public IUserListColumnValue<Int32?> Integer2
        {
            get
            {
                return _Integer2;
            }
        }

        public IUserListColumnValue<Int32?> Integer3
        {
            get
            {
                return _Integer3;
            }
        }

        /// <summary>
        /// Holds null where the properties constructor met Double.MinValue.
        /// </summary>
        public IUserListColumnValue<Double?> Numeric1
        {
            get
            {
                return _Numeric1;
            }
        }

        public IUserListColumnValue<Double?> Numeric2
        {
            get
            {
                return _Numeric2;
            }
        }

        public IUserListColumnValue<Double?> Numeric3
        {
            get
            {
                return _Numeric3;
            }
        }

        /// <summary>
        /// Text values are never mapped, so a null or empty text is kept exactly as given.
        /// </summary>
        public IUserListColumnValue<String> Text1
        {
            get
            {
                return _Text1;
            }
        }

        public IUserListColumnValue<String> Text2
        {
            get
            {
                return _Text2;
            }
        }

        public IUserListColumnValue<String> Text3
        {
            get
            {
                return _Text3;
            }
        }

        /// <summary>
        /// IsEnabled has a value, a binding and a mandatory flag like the other columns, but
        /// GetDataContainer does not read it.
        /// </summary>
        public IUserListColumnValue<Boolean> IsEnabled
        {
            get
            {
                return _IsEnabled;
            }
        }


        #endregion

        #region constructors

        /// <summary>
        /// Builds an empty row: every column comes from its parameterless constructor. The item
        /// code counts as found.
        /// </summary>
        public UserListValuesContainer(string userListCode, String userListValuesCode, String alias, InstanceUsersListChangeAction? changeAction)
        {
            _UserListItemCodeFound = true;
            // alias must not be null, but it may be empty. The list and values codes are not
            // checked at all.
            Condition.Requires(alias, "alias").IsNotNull();

            // The codes are stored as given. If the row code is null, GetDataContainer puts null
            // on the item even though the flag here stays true.
            _UserListCode = userListCode;
            _UserListValuesCode = userListValuesCode;
            _Alias = alias;
            // A null action is allowed and stored as it is. This constructor binds no columns,
            // whatever action it receives.
            _ChangeAction = changeAction;

            // Each column is a separate parameterless instance, so no two columns, and no two
            // rows, share an object. What Exists, the name and the value default to is decided by
            // UserListColumnValue.
            _Bit1 = new UserListColumnValue<Boolean>();
            _Bit2 = new UserListColumnValue<Boolean>();
            _Bit3 = new UserListColumnValue<Boolean>();
            _Date1 = new UserListColumnValue<DateTime?>();
            _Date2 = new UserListColumnValue<DateTime?>();
            _Date3 = new UserListColumnValue<DateTime?>();
            _Integer1 = new UserListColumnValue<Int32?>();
            _Integer2 = new UserListColumnValue<Int32?>();
            _Integer3 = new UserListColumnValue<Int32?>();
            _Numeric1 = new UserListColumnValue<Double?>();
            _Numeric2 = new UserListColumnValue<Double?>();
            _Numeric3 = new UserListColumnValue<Double?>();
            _Text1 = new UserListColumnValue<String>();
            _Text2 = new UserListColumnValue<String>();
            _Text3 = new UserListColumnValue<String>();
            // IsEnabled also gets a parameterless instance here, unlike the three constructors
            // that read data, which force its name, its existence and its mandatory flag.
            _IsEnabled = new UserListColumnValue<Boolean>();
        }

        /// <summary>
        /// Builds a row from stored list properties. Optional write settings bind columns to
        /// workflow variables when the action is New. Column names, values and constraint JSON are
        /// read from the properties.
        /// </summary>
        public UserListValuesContainer(string alias, UserListWriteSettings userListWriteSettings, IUserListValuesProperties userListValuesProperties, string userListValueCode,
            IDeserializerFactory deserializerFactory)
        {
            _UserListItemCodeFound = true;
            // The alias check runs first, so a null alias fails before the properties are looked
            // at.
            Condition.Requires(alias, "alias").IsNotNull();
            // Null properties are rejected before any column is read. userListWriteSettings is not
            // checked, and null settings simply lead to no bindings.
            Condition.Requires(userListValuesProperties, "userListValuesProperties").IsNotNull();
            // The values code must be non-empty here, even though the stored properties may carry
            // a null code; see the not-found check below.
            Condition.Requires(userListValueCode, "userListValueCode").IsNotNullOrEmpty();
            // The factory is required even when every constraint text is empty and the
            // deserializer is never called.
            Condition.Requires(deserializerFactory, "deserializerFactory").IsNotNull();

            // A single JSON deserializer is shared by all columns' constraint text. Deserializing
            // malformed constraint text is not caught here, so it fails the whole construction.
            var deserializer = deserializerFactory.GetDeserializer<UserListConstraints>(DeserializerTypes.Json);

            // The null-conditional lets userListWriteSettings be null. changeAction is then null,
            // which skips the association lookup and allows the not-found check below.
            var changeAction = userListWriteSettings?.ChangeAction;
            // All sixteen associations start as null, so a column keeps no binding unless the
            // InsertOrUpdate branch finds a match for it. The null-conditional reads below depend
            // on this start value.
            UserListWriteAssociation isEnabledWrite = null;
            UserListWriteAssociation bit1Write = null;
            UserListWriteAssociation bit2Write = null;
            UserListWriteAssociation bit3Write = null;
            UserListWriteAssociation date1Write = null;
            UserListWriteAssociation date2Write = null;
            UserListWriteAssociation date3Write = null;
            UserListWriteAssociation int1Write = null;
            UserListWriteAssociation int2Write = null;
            UserListWriteAssociation int3Write = null;
            UserListWriteAssociation num1Write = null;
            UserListWriteAssociation num2Write = null;
            UserListWriteAssociation num3Write = null;
            UserListWriteAssociation text1Write = null;
            UserListWriteAssociation text2Write = null;
            UserListWriteAssociation text3Write = null;

            // Write associations are looked up only for a New change. For any other action, or
            // when userListWriteSettings is null, every column gets a null assignment rule,
            // namespace, variable name and key role.
            if (changeAction == InstanceUsersListChangeAction.InsertOrUpdate)
            {
                // FirstOrDefault means that if several associations share a UserDefinedName, only
                // the first one is used. A column with no matching association gets null here.
                // IsEnabled is matched by its fixed name, not by a column name from the
                // properties.
                isEnabledWrite = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == "IsEnabled");
                // A column whose CdFieldUser name is null matches an association whose
                // UserDefinedName is also null, because string equality treats two nulls as equal.
                // userListWriteSettings cannot be null here, since a null settings object gives a
                // null changeAction and skips this branch.
                text1Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValuesProperties.CdFieldUserText1);
                text2Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValuesProperties.CdFieldUserText2);
                text3Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValuesProperties.CdFieldUserText3);
                // The bit, integer, numeric and date lookups follow the same first-match rule.
                // Each call scans the association list from its start, so the branch makes sixteen
                // separate scans.
                bit1Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValuesProperties.CdFieldUserBit1);
                bit2Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValuesProperties.CdFieldUserBit2);
                bit3Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValuesProperties.CdFieldUserBit3);
                int1Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValuesProperties.CdFieldUserInteger1);
                int2Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValuesProperties.CdFieldUserInteger2);
                int3Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValuesProperties.CdFieldUserInteger3);
                num1Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValuesProperties.CdFieldUserNumeric1);
                num2Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValuesProperties.CdFieldUserNumeric2);
                num3Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValuesProperties.CdFieldUserNumeric3);
                date1Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValuesProperties.CdFieldUserDate1);
                date2Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValuesProperties.CdFieldUserDate2);
                date3Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValuesProperties.CdFieldUserDate3);
            }

            // The list code comes from the properties, while the values code below comes from the
            // argument. The row code can therefore differ from
            // userListValuesProperties.UserListValueCode.
            _UserListCode = userListValuesProperties.UserListCode;
            // Stored even when the properties hold no item code. GetDataContainer decides later
            // whether the item shows it.
            _UserListValuesCode = userListValueCode;
            _Alias = alias;
            // changeAction is null when userListWriteSettings is null or carries no action. Such
            // rows have no action and no bindings.
            _ChangeAction = changeAction;

            // This is the only place where the flag turns false. It needs both no change action
            // and no stored item code. When it is false, GetDataContainer exports a null Code
            // instead of UserListValuesCode, even though _UserListValuesCode still holds the
            // userListValueCode argument.
            if (!_ChangeAction.HasValue && userListValuesProperties.UserListValueCode == null)
            {
                // Example: with null settings and a null UserListValueCode, the flag becomes
                // false. With InsertOrUpdate settings and a null UserListValueCode, it stays true,
                // because the action has a value. Any other non-null action also keeps it true.
                _UserListItemCodeFound = false;
            }

            // A column "exists" only when its user-defined field name is non-empty. Its value is
            // still read from the properties either way.
            Boolean text1Exists = !String.IsNullOrEmpty(userListValuesProperties.CdFieldUserText1);
            // The name is stored even when it is empty or null, so a column that does not exist
            // can still carry a null or empty name. That name is later used for lookups in the
            // copy constructor.
            String text1Name = userListValuesProperties.CdFieldUserText1;
            // Text is taken as stored, null included. No sentinel value applies to text columns.
            String text1Value = userListValuesProperties.Text1;
            // Null unless the InsertOrUpdate branch found an association for this column's name.
            UsersListsAssignmentsRules? text1Rule = text1Write?.AssignmentRule;
            String text1Namespace = text1Write?.LinkedVariable?.VariableNamespace;
            // The namespace and the variable name are read separately. An association with no
            // linked variable therefore leaves both null, while its assignment rule may still be
            // set.
            String text1VariableName = text1Write?.LinkedVariable?.VariableName;
            // The key text becomes a KeyTypes value through the OrDefault conversion, and it stays
            // null when there is no association, linked variable or key.
            KeyTypes? text1Role = text1Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>();
            // The short-circuit keeps empty or null constraint text from ever reaching the
            // deserializer. Such a column is simply not mandatory. The same pattern repeats for
            // every column below.
            Boolean text1Mandatory = !String.IsNullOrEmpty(userListValuesProperties.TxConstraintsText1) && deserializer.Deserialize(userListValuesProperties.TxConstraintsText1).IsMandatory;

            // The argument order is exists, name, value, rule, namespace, variable name, key role,
            // mandatory. Every eight-argument column construction in this class uses this order.
            _Text1 = new UserListColumnValue<String>(text1Exists, text1Name, text1Value, text1Rule, text1Namespace, text1VariableName, text1Role, text1Mandatory);

            // Text2 and Text3 repeat the Text1 steps, each with its own field-name, value and
            // constraint properties.
            Boolean text2Exists = !String.IsNullOrEmpty(userListValuesProperties.CdFieldUserText2);
            String text2Name = userListValuesProperties.CdFieldUserText2;
            String text2Value = userListValuesProperties.Text2;
            UsersListsAssignmentsRules? text2Rule = text2Write?.AssignmentRule;
            String text2Namespace = text2Write?.LinkedVariable?.VariableNamespace;
            String text2VariableName = text2Write?.LinkedVariable?.VariableName;
            KeyTypes? text2Role = text2Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>();
            Boolean text2Mandatory = !String.IsNullOrEmpty(userListValuesProperties.TxConstraintsText2) && deserializer.Deserialize(userListValuesProperties.TxConstraintsText2).IsMandatory;

            _Text2 = new UserListColumnValue<String>(text2Exists, text2Name, text2Value, text2Rule, text2Namespace, text2VariableName, text2Role, text2Mandatory);

            Boolean text3Exists = !String.IsNullOrEmpty(userListValuesProperties.CdFieldUserText3);
            String text3Name = userListValuesProperties.CdFieldUserText3;
            String text3Value = userListValuesProperties.Text3;
            UsersListsAssignmentsRules? text3Rule = text3Write?.AssignmentRule;
            String text3Namespace = text3Write?.LinkedVariable?.VariableNamespace;
            String text3VariableName = text3Write?.LinkedVariable?.VariableName;
            KeyTypes? text3Role = text3Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>();
            Boolean text3Mandatory = !String.IsNullOrEmpty(userListValuesProperties.TxConstraintsText3) && deserializer.Deserialize(userListValuesProperties.TxConstraintsText3).IsMandatory;

            _Text3 = new UserListColumnValue<String>(text3Exists, text3Name, text3Value, text3Rule, text3Namespace, text3VariableName, text3Role, text3Mandatory);

            // Bit values are plain Booleans, so a stored false is kept as a real value and cannot
            // stand for unset.
            Boolean bit1Exists = !String.IsNullOrEmpty(userListValuesProperties.CdFieldUserBit1);
            String bit1Name = userListValuesProperties.CdFieldUserBit1;
            Boolean bit1Value = userListValuesProperties.Bit1;
            UsersListsAssignmentsRules? bit1Rule = bit1Write?.AssignmentRule;
            String bit1Namespace = bit1Write?.LinkedVariable?.VariableNamespace;
            String bit1VariableName = bit1Write?.LinkedVariable?.VariableName;
            KeyTypes? bit1Role = bit1Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>();
            Boolean bit1Mandatory = !String.IsNullOrEmpty(userListValuesProperties.TxConstraintsBit1) && deserializer.Deserialize(userListValuesProperties.TxConstraintsBit1).IsMandatory;

            // Bit2 and Bit3 below follow the same steps with their own properties.
            _Bit1 = new UserListColumnValue<Boolean>(bit1Exists, bit1Name, bit1Value, bit1Rule, bit1Namespace, bit1VariableName, bit1Role, bit1Mandatory);

            Boolean bit2Exists = !String.IsNullOrEmpty(userListValuesProperties.CdFieldUserBit2);
            String bit2Name = userListValuesProperties.CdFieldUserBit2;
            Boolean bit2Value = userListValuesProperties.Bit2;
            UsersListsAssignmentsRules? bit2Rule = bit2Write?.AssignmentRule;
            String bit2Namespace = bit2Write?.LinkedVariable?.VariableNamespace;
            String bit2VariableName = bit2Write?.LinkedVariable?.VariableName;
            KeyTypes? bit2Role = bit2Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>();
            Boolean bit2Mandatory = !String.IsNullOrEmpty(userListValuesProperties.TxConstraintsBit2) && deserializer.Deserialize(userListValuesProperties.TxConstraintsBit2).IsMandatory;

            // Each column deserializes its own constraint text, so one malformed text anywhere
            // stops the whole row from being built.
            _Bit2 = new UserListColumnValue<Boolean>(bit2Exists, bit2Name, bit2Value, bit2Rule, bit2Namespace, bit2VariableName, bit2Role, bit2Mandatory);

            Boolean bit3Exists = !String.IsNullOrEmpty(userListValuesProperties.CdFieldUserBit3);
            String bit3Name = userListValuesProperties.CdFieldUserBit3;
            Boolean bit3Value = userListValuesProperties.Bit3;
            UsersListsAssignmentsRules? bit3Rule = bit3Write?.AssignmentRule;
            String bit3Namespace = bit3Write?.LinkedVariable?.VariableNamespace;
            String bit3VariableName = bit3Write?.LinkedVariable?.VariableName;
            KeyTypes? bit3Role = bit3Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>();
            Boolean bit3Mandatory = !String.IsNullOrEmpty(userListValuesProperties.TxConstraintsBit3) && deserializer.Deserialize(userListValuesProperties.TxConstraintsBit3).IsMandatory;

            _Bit3 = new UserListColumnValue<Boolean>(bit3Exists, bit3Name, bit3Value, bit3Rule, bit3Namespace, bit3VariableName, bit3Role, bit3Mandatory);

            Boolean int1Exists = !String.IsNullOrEmpty(userListValuesProperties.CdFieldUserInteger1);
            String int1Name = userListValuesProperties.CdFieldUserInteger1;
            // Int32.MinValue is read as "no value" and becomes null. For example, Integer1 =
            // -2147483648 gives null, while Integer1 = 0 stays 0. So a stored Int32.MinValue can
            // never reach the column as a real number.
            Int32? int1Value = userListValuesProperties.Integer1 != Int32.MinValue ? userListValuesProperties.Integer1 : (Int32?)null;
            UsersListsAssignmentsRules? int1Rule = int1Write?.AssignmentRule;
            String int1Namespace = int1Write?.LinkedVariable?.VariableNamespace;
            String int1VariableName = int1Write?.LinkedVariable?.VariableName;
            KeyTypes? int1Role = int1Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>();
            Boolean int1Mandatory = !String.IsNullOrEmpty(userListValuesProperties.TxConstraintsInteger1) && deserializer.Deserialize(userListValuesProperties.TxConstraintsInteger1).IsMandatory;

            // Example: Integer1 = 0 gives a column value of 0, and Integer1 = Int32.MinValue gives
            // a column value of null.
            _Integer1 = new UserListColumnValue<Int32?>(int1Exists, int1Name, int1Value, int1Rule, int1Namespace, int1VariableName, int1Role, int1Mandatory);

            Boolean int2Exists = !String.IsNullOrEmpty(userListValuesProperties.CdFieldUserInteger2);
            String int2Name = userListValuesProperties.CdFieldUserInteger2;
            // Uses the same Int32.MinValue rule as Integer1.
            Int32? int2Value = userListValuesProperties.Integer2 != Int32.MinValue ? userListValuesProperties.Integer2 : (Int32?)null;
            UsersListsAssignmentsRules? int2Rule = int2Write?.AssignmentRule;
            String int2Namespace = int2Write?.LinkedVariable?.VariableNamespace;
            String int2VariableName = int2Write?.LinkedVariable?.VariableName;
            KeyTypes? int2Role = int2Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>();
            Boolean int2Mandatory = !String.IsNullOrEmpty(userListValuesProperties.TxConstraintsInteger2) && deserializer.Deserialize(userListValuesProperties.TxConstraintsInteger2).IsMandatory;

            _Integer2 = new UserListColumnValue<Int32?>(int2Exists, int2Name, int2Value, int2Rule, int2Namespace, int2VariableName, int2Role, int2Mandatory);

            Boolean int3Exists = !String.IsNullOrEmpty(userListValuesProperties.CdFieldUserInteger3);
            String int3Name = userListValuesProperties.CdFieldUserInteger3;
            // Uses the same Int32.MinValue rule as Integer1 and Integer2.
            Int32? int3Value = userListValuesProperties.Integer3 != Int32.MinValue ? userListValuesProperties.Integer3 : (Int32?)null;
            UsersListsAssignmentsRules? int3Rule = int3Write?.AssignmentRule;
            String int3Namespace = int3Write?.LinkedVariable?.VariableNamespace;
            String int3VariableName = int3Write?.LinkedVariable?.VariableName;
            KeyTypes? int3Role = int3Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>();
            Boolean int3Mandatory = !String.IsNullOrEmpty(userListValuesProperties.TxConstraintsInteger3) && deserializer.Deserialize(userListValuesProperties.TxConstraintsInteger3).IsMandatory;

            _Integer3 = new UserListColumnValue<Int32?>(int3Exists, int3Name, int3Value, int3Rule, int3Namespace, int3VariableName, int3Role, int3Mandatory);

            Boolean num1Exists = !String.IsNullOrEmpty(userListValuesProperties.CdFieldUserNumeric1);
            String num1Name = userListValuesProperties.CdFieldUserNumeric1;
            // Double.MinValue is read as "no value" and becomes null. Any other double, including
            // 0.0 and NaN, is kept as it is.
            Double? num1Value = userListValuesProperties.Numeric1 != Double.MinValue ? userListValuesProperties.Numeric1 : (Double?)null;
            UsersListsAssignmentsRules? num1Rule = num1Write?.AssignmentRule;
            String num1Namespace = num1Write?.LinkedVariable?.VariableNamespace;
            String num1VariableName = num1Write?.LinkedVariable?.VariableName;
            KeyTypes? num1Role = num1Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>();
            Boolean num1Mandatory = !String.IsNullOrEmpty(userListValuesProperties.TxConstraintsNumeric1) && deserializer.Deserialize(userListValuesProperties.TxConstraintsNumeric1).IsMandatory;

            // A stored Double.MinValue becomes null. A value such as -1.0 or Double.MaxValue
            // passes through unchanged.
            _Numeric1 = new UserListColumnValue<Double?>(num1Exists, num1Name, num1Value, num1Rule, num1Namespace, num1VariableName, num1Role, num1Mandatory);

            Boolean num2Exists = !String.IsNullOrEmpty(userListValuesProperties.CdFieldUserNumeric2);
            String num2Name = userListValuesProperties.CdFieldUserNumeric2;
            // Uses the same Double.MinValue rule as Numeric1.
            Double? num2Value = userListValuesProperties.Numeric2 != Double.MinValue ? userListValuesProperties.Numeric2 : (Double?)null;
            UsersListsAssignmentsRules? num2Rule = num2Write?.AssignmentRule;
            String num2Namespace = num2Write?.LinkedVariable?.VariableNamespace;
            String num2VariableName = num2Write?.LinkedVariable?.VariableName;
            KeyTypes? num2Role = num2Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>();
            Boolean num2Mandatory = !String.IsNullOrEmpty(userListValuesProperties.TxConstraintsNumeric2) && deserializer.Deserialize(userListValuesProperties.TxConstraintsNumeric2).IsMandatory;

            _Numeric2 = new UserListColumnValue<Double?>(num2Exists, num2Name, num2Value, num2Rule, num2Namespace, num2VariableName, num2Role, num2Mandatory);

            Boolean num3Exists = !String.IsNullOrEmpty(userListValuesProperties.CdFieldUserNumeric3);
            String num3Name = userListValuesProperties.CdFieldUserNumeric3;
            // Uses the same Double.MinValue rule as Numeric1 and Numeric2.
            Double? num3Value = userListValuesProperties.Numeric3 != Double.MinValue ? userListValuesProperties.Numeric3 : (Double?)null;
            UsersListsAssignmentsRules? num3Rule = num3Write?.AssignmentRule;
            String num3Namespace = num3Write?.LinkedVariable?.VariableNamespace;
            String num3VariableName = num3Write?.LinkedVariable?.VariableName;
            KeyTypes? num3Role = num3Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>();
            Boolean num3Mandatory = !String.IsNullOrEmpty(userListValuesProperties.TxConstraintsNumeric3) && deserializer.Deserialize(userListValuesProperties.TxConstraintsNumeric3).IsMandatory;

            _Numeric3 = new UserListColumnValue<Double?>(num3Exists, num3Name, num3Value, num3Rule, num3Namespace, num3VariableName, num3Role, num3Mandatory);

            Boolean date1Exists = !String.IsNullOrEmpty(userListValuesProperties.CdFieldUserDate1);
            String date1Name = userListValuesProperties.CdFieldUserDate1;
            // DateTime.MinValue is read as "no value" and becomes null. Every other date passes
            // through unchanged.
            DateTime? date1Value = userListValuesProperties.Date1 != DateTime.MinValue ? userListValuesProperties.Date1 : (DateTime?)null;
            UsersListsAssignmentsRules? date1Rule = date1Write?.AssignmentRule;
            String date1Namespace = date1Write?.LinkedVariable?.VariableNamespace;
            String date1VariableName = date1Write?.LinkedVariable?.VariableName;
            KeyTypes? date1Role = date1Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>();
            Boolean date1Mandatory = !String.IsNullOrEmpty(userListValuesProperties.TxConstraintsDate1) && deserializer.Deserialize(userListValuesProperties.TxConstraintsDate1).IsMandatory;

            _Date1 = new UserListColumnValue<DateTime?>(date1Exists, date1Name, date1Value, date1Rule, date1Namespace, date1VariableName, date1Role, date1Mandatory);

            Boolean date2Exists = !String.IsNullOrEmpty(userListValuesProperties.CdFieldUserDate2);
            String date2Name = userListValuesProperties.CdFieldUserDate2;
            // Uses the same DateTime.MinValue rule as Date1. DateTime equality compares only
            // ticks, so a MinValue of any DateTimeKind also becomes null.
            DateTime? date2Value = userListValuesProperties.Date2 != DateTime.MinValue ? userListValuesProperties.Date2 : (DateTime?)null;
            UsersListsAssignmentsRules? date2Rule = date2Write?.AssignmentRule;
            String date2Namespace = date2Write?.LinkedVariable?.VariableNamespace;
            String date2VariableName = date2Write?.LinkedVariable?.VariableName;
            KeyTypes? date2Role = date2Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>();
            Boolean date2Mandatory = !String.IsNullOrEmpty(userListValuesProperties.TxConstraintsDate2) && deserializer.Deserialize(userListValuesProperties.TxConstraintsDate2).IsMandatory;

            _Date2 = new UserListColumnValue<DateTime?>(date2Exists, date2Name, date2Value, date2Rule, date2Namespace, date2VariableName, date2Role, date2Mandatory);

            Boolean date3Exists = !String.IsNullOrEmpty(userListValuesProperties.CdFieldUserDate3);
            String date3Name = userListValuesProperties.CdFieldUserDate3;
            // Uses the same DateTime.MinValue rule as Date1 and Date2.
            DateTime? date3Value = userListValuesProperties.Date3 != DateTime.MinValue ? userListValuesProperties.Date3 : (DateTime?)null;
            UsersListsAssignmentsRules? date3Rule = date3Write?.AssignmentRule;
            String date3Namespace = date3Write?.LinkedVariable?.VariableNamespace;
            String date3VariableName = date3Write?.LinkedVariable?.VariableName;
            KeyTypes? date3Role = date3Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>();
            Boolean date3Mandatory = !String.IsNullOrEmpty(userListValuesProperties.TxConstraintsDate3) && deserializer.Deserialize(userListValuesProperties.TxConstraintsDate3).IsMandatory;

            _Date3 = new UserListColumnValue<DateTime?>(date3Exists, date3Name, date3Value, date3Rule, date3Namespace, date3VariableName, date3Role, date3Mandatory);

            // IsEnabled is always present and always mandatory, whatever the list definition says.
            // Its name is the fixed string also used to match its write association.
            Boolean isEnabledExists = true;
            String isEnabledName = "IsEnabled";
            // Only the value of IsEnabled comes from the stored properties. Its binding still
            // depends on an association named "IsEnabled".
            Boolean isEnabledValue = userListValuesProperties.IsEnabled;
            UsersListsAssignmentsRules? isEnabledRule = isEnabledWrite?.AssignmentRule;
            String isEnabledNamespace = isEnabledWrite?.LinkedVariable?.VariableNamespace;
            String isEnabledVariableName = isEnabledWrite?.LinkedVariable?.VariableName;
            KeyTypes? isEnabledRole = isEnabledWrite?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>();
            Boolean isEnabledMandatory = true;

            _IsEnabled = new UserListColumnValue<Boolean>(isEnabledExists, isEnabledName, isEnabledValue, isEnabledRule, isEnabledNamespace, isEnabledVariableName, isEnabledRole, isEnabledMandatory);
        }

        /// <summary>
        /// Builds a row from a logged change. The field list describes which columns the list
        /// defines and which of them are mandatory.
        /// </summary>
        public UserListValuesContainer(IInstanceUserListChange instanceUserListChange, IEnumerable<IUserListField> usersListsFields, IDeserializerFactory deserializerFactory)
        {
            // The change, the field list and the factory are required. No alias check is made
            // here, and TxAlias is stored as it is.
            Condition.Requires(instanceUserListChange, "instanceUserListChange").IsNotNull();
            Condition.Requires(usersListsFields, "usersListsFields").IsNotNull();
            Condition.Requires(deserializerFactory, "deserializerFactory").IsNotNull();
            // Every field must belong to the same UiList as the change, otherwise an
            // ArgumentException is thrown. An empty field list passes this check, because All over
            // an empty sequence is true. Every column then ends up non-existent, with a null name
            // and not mandatory.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(usersListsFields, "usersListsFields").Evaluate(usersListsFields.All(u => u.UiList == instanceUserListChange.UiList));

            // Built before any field lookup and used only when a matched field has non-null
            // constraint text.
            var deserializer = deserializerFactory.GetDeserializer<UserListConstraints>(DeserializerTypes.Json);

            // The list code comes from the logged change, not from the field definitions.
            _UserListCode = instanceUserListChange.CdUserListCodeLog;
            // The row code comes straight from the log. The item-code flag keeps its initializer
            // value of true, so GetDataContainer always puts this code on the item for rows built
            // here.
            _UserListValuesCode = instanceUserListChange.CdUserListValueCode;
            // The alias is not checked in this path, so a null TxAlias becomes a null Alias.
            _Alias = instanceUserListChange.TxAlias;
            // The stored action text is converted with the non-OrDefault conversion, unlike the
            // rule and key conversions in this constructor.
            _ChangeAction = instanceUserListChange.ChangeAction.AsValvaRexValue<InstanceUsersListChangeAction>();

            // Fields are matched by their fixed table column name. If no field has that name, the
            // column does not exist and has a null name. If two fields share a name, the first one
            // wins.
            var text1Field = usersListsFields.FirstOrDefault(u => u.CdFieldTable == "Text1");
            // Matching uses string equality on CdFieldTable, which is ordinal and case-sensitive.
            // A field named "text2", for example, would not be found for Text2.
            var text2Field = usersListsFields.FirstOrDefault(u => u.CdFieldTable == "Text2");
            var text3Field = usersListsFields.FirstOrDefault(u => u.CdFieldTable == "Text3");
            var bit1Field = usersListsFields.FirstOrDefault(u => u.CdFieldTable == "Bit1");
            var bit2Field = usersListsFields.FirstOrDefault(u => u.CdFieldTable == "Bit2");
            var bit3Field = usersListsFields.FirstOrDefault(u => u.CdFieldTable == "Bit3");
            // The Integer, Numeric and Date fields are found the same way. The lookups do not
            // depend on position, so the field list may come in any order.
            var int1Field = usersListsFields.FirstOrDefault(u => u.CdFieldTable == "Integer1");
            var int2Field = usersListsFields.FirstOrDefault(u => u.CdFieldTable == "Integer2");
            var int3Field = usersListsFields.FirstOrDefault(u => u.CdFieldTable == "Integer3");
            var num1Field = usersListsFields.FirstOrDefault(u => u.CdFieldTable == "Numeric1");
            var num2Field = usersListsFields.FirstOrDefault(u => u.CdFieldTable == "Numeric2");
            var num3Field = usersListsFields.FirstOrDefault(u => u.CdFieldTable == "Numeric3");
            var date1Field = usersListsFields.FirstOrDefault(u => u.CdFieldTable == "Date1");
            var date2Field = usersListsFields.FirstOrDefault(u => u.CdFieldTable == "Date2");
            var date3Field = usersListsFields.FirstOrDefault(u => u.CdFieldTable == "Date3");

            // Here the value, assignment rule and linked variable all come from the logged change.
            // The field definition supplies only existence, the user name and the mandatory flag.
            // This is unlike the other constructors, which read the rule from write settings.
            _Bit1 = new UserListColumnValue<Boolean>(
                bit1Field != null,
                bit1Field != null ? bit1Field.CdFieldUser : null,
                instanceUserListChange.Bit1Current,
                instanceUserListChange.CdBit1AssignmentRule != null ? instanceUserListChange.CdBit1AssignmentRule.AsValvaRexValueOrDefault<UsersListsAssignmentsRules>() : (UsersListsAssignmentsRules?)null,
                instanceUserListChange.TxBit1VariableNamespace,
                instanceUserListChange.TxBit1VariableName,
                instanceUserListChange.TxBit1VariableKey != null ? instanceUserListChange.TxBit1VariableKey.AsValvaRexValueOrDefault<KeyTypes>() : (KeyTypes?)null,
                bit1Field != null && bit1Field.TxConstraints != null && deserializer.Deserialize(bit1Field.TxConstraints).IsMandatory
                );

            // A column exists here whenever its field is non-null. A field with an empty
            // CdFieldUser still counts as existing, unlike in the properties constructor, which
            // tests the name.
            _Bit2 = new UserListColumnValue<Boolean>(
                bit2Field != null,
                bit2Field != null ? bit2Field.CdFieldUser : null,
                instanceUserListChange.Bit2Current,
                instanceUserListChange.CdBit2AssignmentRule != null ? instanceUserListChange.CdBit2AssignmentRule.AsValvaRexValueOrDefault<UsersListsAssignmentsRules>() : (UsersListsAssignmentsRules?)null,
                instanceUserListChange.TxBit2VariableNamespace,
                instanceUserListChange.TxBit2VariableName,
                instanceUserListChange.TxBit2VariableKey != null ? instanceUserListChange.TxBit2VariableKey.AsValvaRexValueOrDefault<KeyTypes>() : (KeyTypes?)null,
                bit2Field != null && bit2Field.TxConstraints != null && deserializer.Deserialize(bit2Field.TxConstraints).IsMandatory
                );

            // Bit3Current is used as it is. The rule text is converted with the OrDefault
            // conversion only when it is non-null; a null rule text gives a null rule.
            _Bit3 = new UserListColumnValue<Boolean>(
                bit3Field != null,
                bit3Field != null ? bit3Field.CdFieldUser : null,
                instanceUserListChange.Bit3Current,
                instanceUserListChange.CdBit3AssignmentRule != null ? instanceUserListChange.CdBit3AssignmentRule.AsValvaRexValueOrDefault<UsersListsAssignmentsRules>() : (UsersListsAssignmentsRules?)null,
                instanceUserListChange.TxBit3VariableNamespace,
                instanceUserListChange.TxBit3VariableName,
                instanceUserListChange.TxBit3VariableKey != null ? instanceUserListChange.TxBit3VariableKey.AsValvaRexValueOrDefault<KeyTypes>() : (KeyTypes?)null,
                bit3Field != null && bit3Field.TxConstraints != null && deserializer.Deserialize(bit3Field.TxConstraints).IsMandatory
                );

            // Date1Current is taken without any DateTime.MinValue check, unlike in the properties
            // constructor.
            _Date1 = new UserListColumnValue<DateTime?>(
                date1Field != null,
                date1Field != null ? date1Field.CdFieldUser : null,
                instanceUserListChange.Date1Current,
                instanceUserListChange.CdDate1AssignmentRule != null ? instanceUserListChange.CdDate1AssignmentRule.AsValvaRexValueOrDefault<UsersListsAssignmentsRules>() : (UsersListsAssignmentsRules?)null,
                instanceUserListChange.TxDate1VariableNamespace,
                instanceUserListChange.TxDate1VariableName,
                instanceUserListChange.TxDate1VariableKey != null ? instanceUserListChange.TxDate1VariableKey.AsValvaRexValueOrDefault<KeyTypes>() : (KeyTypes?)null,
                date1Field != null && date1Field.TxConstraints != null && deserializer.Deserialize(date1Field.TxConstraints).IsMandatory
                );

            // The mandatory test skips only null constraint text. An empty string reaches the
            // deserializer here, whereas the properties constructor also skips empty text.
            _Date2 = new UserListColumnValue<DateTime?>(
                date2Field != null,
                date2Field != null ? date2Field.CdFieldUser : null,
                instanceUserListChange.Date2Current,
                instanceUserListChange.CdDate2AssignmentRule != null ? instanceUserListChange.CdDate2AssignmentRule.AsValvaRexValueOrDefault<UsersListsAssignmentsRules>() : (UsersListsAssignmentsRules?)null,
                instanceUserListChange.TxDate2VariableNamespace,
                instanceUserListChange.TxDate2VariableName,
                instanceUserListChange.TxDate2VariableKey != null ? instanceUserListChange.TxDate2VariableKey.AsValvaRexValueOrDefault<KeyTypes>() : (KeyTypes?)null,
                date2Field != null && date2Field.TxConstraints != null && deserializer.Deserialize(date2Field.TxConstraints).IsMandatory
                );

            _Date3 = new UserListColumnValue<DateTime?>(
                date3Field != null,
                date3Field != null ? date3Field.CdFieldUser : null,
                instanceUserListChange.Date3Current,
                instanceUserListChange.CdDate3AssignmentRule != null ? instanceUserListChange.CdDate3AssignmentRule.AsValvaRexValueOrDefault<UsersListsAssignmentsRules>() : (UsersListsAssignmentsRules?)null,
                instanceUserListChange.TxDate3VariableNamespace,
                instanceUserListChange.TxDate3VariableName,
                instanceUserListChange.TxDate3VariableKey != null ? instanceUserListChange.TxDate3VariableKey.AsValvaRexValueOrDefault<KeyTypes>() : (KeyTypes?)null,
                date3Field != null && date3Field.TxConstraints != null && deserializer.Deserialize(date3Field.TxConstraints).IsMandatory
                );

            // Integer1Current is used as it is, so Int32.MinValue does not become null in this
            // path.
            _Integer1 = new UserListColumnValue<Int32?>(
                int1Field != null,
                int1Field != null ? int1Field.CdFieldUser : null,
                instanceUserListChange.Integer1Current,
                instanceUserListChange.CdInteger1AssignmentRule != null ? instanceUserListChange.CdInteger1AssignmentRule.AsValvaRexValueOrDefault<UsersListsAssignmentsRules>() : (UsersListsAssignmentsRules?)null,
                instanceUserListChange.TxInteger1VariableNamespace,
                instanceUserListChange.TxInteger1VariableName,
                instanceUserListChange.TxInteger1VariableKey != null ? instanceUserListChange.TxInteger1VariableKey.AsValvaRexValueOrDefault<KeyTypes>() : (KeyTypes?)null,
                int1Field != null && int1Field.TxConstraints != null && deserializer.Deserialize(int1Field.TxConstraints).IsMandatory
                );

            // Integer2 and Integer3 take the logged value the same way as Integer1.
            _Integer2 = new UserListColumnValue<Int32?>(
                int2Field != null,
                int2Field != null ? int2Field.CdFieldUser : null,
                instanceUserListChange.Integer2Current,
                instanceUserListChange.CdInteger2AssignmentRule != null ? instanceUserListChange.CdInteger2AssignmentRule.AsValvaRexValueOrDefault<UsersListsAssignmentsRules>() : (UsersListsAssignmentsRules?)null,
                instanceUserListChange.TxInteger2VariableNamespace,
                instanceUserListChange.TxInteger2VariableName,
                instanceUserListChange.TxInteger2VariableKey != null ? instanceUserListChange.TxInteger2VariableKey.AsValvaRexValueOrDefault<KeyTypes>() : (KeyTypes?)null,
                int2Field != null && int2Field.TxConstraints != null && deserializer.Deserialize(int2Field.TxConstraints).IsMandatory
                );

            _Integer3 = new UserListColumnValue<Int32?>(
                int3Field != null,
                int3Field != null ? int3Field.CdFieldUser : null,
                instanceUserListChange.Integer3Current,
                instanceUserListChange.CdInteger3AssignmentRule != null ? instanceUserListChange.CdInteger3AssignmentRule.AsValvaRexValueOrDefault<UsersListsAssignmentsRules>() : (UsersListsAssignmentsRules?)null,
                instanceUserListChange.TxInteger3VariableNamespace,
                instanceUserListChange.TxInteger3VariableName,
                instanceUserListChange.TxInteger3VariableKey != null ? instanceUserListChange.TxInteger3VariableKey.AsValvaRexValueOrDefault<KeyTypes>() : (KeyTypes?)null,
                int3Field != null && int3Field.TxConstraints != null && deserializer.Deserialize(int3Field.TxConstraints).IsMandatory
                );

            // Numeric values also skip the Double.MinValue mapping. Whatever the log holds reaches
            // the column.
            _Numeric1 = new UserListColumnValue<double?>(
                num1Field != null,
                num1Field != null ? num1Field.CdFieldUser : null,
                instanceUserListChange.Numeric1Current,
                instanceUserListChange.CdNumeric1AssignmentRule != null ? instanceUserListChange.CdNumeric1AssignmentRule.AsValvaRexValueOrDefault<UsersListsAssignmentsRules>() : (UsersListsAssignmentsRules?)null,
                instanceUserListChange.TxNumeric1VariableNamespace,
                instanceUserListChange.TxNumeric1VariableName,
                instanceUserListChange.TxNumeric1VariableKey != null ? instanceUserListChange.TxNumeric1VariableKey.AsValvaRexValueOrDefault<KeyTypes>() : (KeyTypes?)null,
                num1Field != null && num1Field.TxConstraints != null && deserializer.Deserialize(num1Field.TxConstraints).IsMandatory
                );

            _Numeric2 = new UserListColumnValue<double?>(
                num2Field != null,
                num2Field != null ? num2Field.CdFieldUser : null,
                instanceUserListChange.Numeric2Current,
                instanceUserListChange.CdNumeric2AssignmentRule != null ? instanceUserListChange.CdNumeric2AssignmentRule.AsValvaRexValueOrDefault<UsersListsAssignmentsRules>() : (UsersListsAssignmentsRules?)null,
                instanceUserListChange.TxNumeric2VariableNamespace,
                instanceUserListChange.TxNumeric2VariableName,
                instanceUserListChange.TxNumeric2VariableKey != null ? instanceUserListChange.TxNumeric2VariableKey.AsValvaRexValueOrDefault<KeyTypes>() : (KeyTypes?)null,
                num2Field != null && num2Field.TxConstraints != null && deserializer.Deserialize(num2Field.TxConstraints).IsMandatory
                );

            _Numeric3 = new UserListColumnValue<double?>(
                num3Field != null,
                num3Field != null ? num3Field.CdFieldUser : null,
                instanceUserListChange.Numeric3Current,
                instanceUserListChange.CdNumeric3AssignmentRule != null ? instanceUserListChange.CdNumeric3AssignmentRule.AsValvaRexValueOrDefault<UsersListsAssignmentsRules>() : (UsersListsAssignmentsRules?)null,
                instanceUserListChange.TxNumeric3VariableNamespace,
                instanceUserListChange.TxNumeric3VariableName,
                instanceUserListChange.TxNumeric3VariableKey != null ? instanceUserListChange.TxNumeric3VariableKey.AsValvaRexValueOrDefault<KeyTypes>() : (KeyTypes?)null,
                num3Field != null && num3Field.TxConstraints != null && deserializer.Deserialize(num3Field.TxConstraints).IsMandatory
                );

            // Text1Current is taken as it is. The namespace and variable name are copied straight
            // from the log and may be null whether or not a rule is present.
            _Text1 = new UserListColumnValue<String>(
                text1Field != null,
                text1Field != null ? text1Field.CdFieldUser : null,
                instanceUserListChange.Text1Current,
                instanceUserListChange.CdText1AssignmentRule != null ? instanceUserListChange.CdText1AssignmentRule.AsValvaRexValueOrDefault<UsersListsAssignmentsRules>() : (UsersListsAssignmentsRules?)null,
                instanceUserListChange.TxText1VariableNamespace,
                instanceUserListChange.TxText1VariableName,
                instanceUserListChange.TxText1VariableKey != null ? instanceUserListChange.TxText1VariableKey.AsValvaRexValueOrDefault<KeyTypes>() : (KeyTypes?)null,
                text1Field != null && text1Field.TxConstraints != null && deserializer.Deserialize(text1Field.TxConstraints).IsMandatory
                );

            // Text2 and Text3 follow the same pattern as Text1, each with its own logged fields.
            _Text2 = new UserListColumnValue<String>(
                text2Field != null,
                text2Field != null ? text2Field.CdFieldUser : null,
                instanceUserListChange.Text2Current,
                instanceUserListChange.CdText2AssignmentRule != null ? instanceUserListChange.CdText2AssignmentRule.AsValvaRexValueOrDefault<UsersListsAssignmentsRules>() : (UsersListsAssignmentsRules?)null,
                instanceUserListChange.TxText2VariableNamespace,
                instanceUserListChange.TxText2VariableName,
                instanceUserListChange.TxText2VariableKey != null ? instanceUserListChange.TxText2VariableKey.AsValvaRexValueOrDefault<KeyTypes>() : (KeyTypes?)null,
                text2Field != null && text2Field.TxConstraints != null && deserializer.Deserialize(text2Field.TxConstraints).IsMandatory
                );

            _Text3 = new UserListColumnValue<String>(
                text3Field != null,
                text3Field != null ? text3Field.CdFieldUser : null,
                instanceUserListChange.Text3Current,
                instanceUserListChange.CdText3AssignmentRule != null ? instanceUserListChange.CdText3AssignmentRule.AsValvaRexValueOrDefault<UsersListsAssignmentsRules>() : (UsersListsAssignmentsRules?)null,
                instanceUserListChange.TxText3VariableNamespace,
                instanceUserListChange.TxText3VariableName,
                instanceUserListChange.TxText3VariableKey != null ? instanceUserListChange.TxText3VariableKey.AsValvaRexValueOrDefault<KeyTypes>() : (KeyTypes?)null,
                text3Field != null && text3Field.TxConstraints != null && deserializer.Deserialize(text3Field.TxConstraints).IsMandatory
                );


            // IsEnabled is forced to exist, to carry the fixed name and to be mandatory, whatever
            // the field list contains.
            _IsEnabled = new UserListColumnValue<bool>(
                true,
                "IsEnabled",
                instanceUserListChange.IsEnabledCurrent,
                instanceUserListChange.CdIsEnabledAssignmentRule != null ? instanceUserListChange.CdIsEnabledAssignmentRule.AsValvaRexValueOrDefault<UsersListsAssignmentsRules>() : (UsersListsAssignmentsRules?)null,
                instanceUserListChange.TxIsEnabledVariableNamespace,
                instanceUserListChange.TxIsEnabledVariableName,
                instanceUserListChange.TxIsEnabledVariableKey != null ? instanceUserListChange.TxIsEnabledVariableKey.AsValvaRexValueOrDefault<KeyTypes>() : (KeyTypes?)null,
                true
                );
        }

        /// <summary>
        /// Builds a row from another container. It copies each column's existence, name, value and
        /// mandatory flag, but takes the rule and linked variable only from the new write settings.
        /// The source's own assignments are therefore dropped, and unless the action is New every
        /// column ends up unbound. _UserListItemCodeFound is not taken from the source; it stays
        /// true.
        /// </summary>
        public UserListValuesContainer(string alias, UserListWriteSettings userListWriteSettings, IUserListValuesContainer userListValueContainer)
        {
            _UserListItemCodeFound = true;
            Condition.Requires(alias, "alias").IsNotNull();
            // No deserializer is needed in this path, because mandatory flags are copied from the
            // source rather than worked out again from constraint text.
            Condition.Requires(userListValueContainer, "userListValueContainer").IsNotNull();

            // Null settings give a null action. That action both skips the lookups and becomes the
            // new row's ChangeAction, replacing whatever action the source had.
            var changeAction = userListWriteSettings?.ChangeAction;
            // Every association starts as null, which leaves the columns unbound when the action
            // is anything other than InsertOrUpdate.
            UserListWriteAssociation isEnabledWrite = null;
            UserListWriteAssociation text1Write = null;
            UserListWriteAssociation text2Write = null;
            UserListWriteAssociation text3Write = null;
            UserListWriteAssociation bit1Write = null;
            UserListWriteAssociation bit2Write = null;
            UserListWriteAssociation bit3Write = null;
            UserListWriteAssociation int1Write = null;
            UserListWriteAssociation int2Write = null;
            UserListWriteAssociation int3Write = null;
            UserListWriteAssociation num1Write = null;
            UserListWriteAssociation num2Write = null;
            UserListWriteAssociation num3Write = null;
            UserListWriteAssociation date1Write = null;
            UserListWriteAssociation date2Write = null;
            UserListWriteAssociation date3Write = null;

            if (changeAction == InstanceUsersListChangeAction.InsertOrUpdate)
            {
                // IsEnabled is matched by its fixed name rather than by the source's
                // IsEnabled.UserDefinedName.
                isEnabledWrite = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == "IsEnabled");

                // The lookup uses the source column's user-defined name. For a non-existent column
                // that name comes straight from the source container.
                text1Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValueContainer.Text1.UserDefinedName);
                // A source column with a null name matches an association whose UserDefinedName is
                // null, because string equality treats two nulls as equal. Only the first match
                // counts.
                text2Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValueContainer.Text2.UserDefinedName);
                text3Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValueContainer.Text3.UserDefinedName);
                bit1Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValueContainer.Bit1.UserDefinedName);
                bit2Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValueContainer.Bit2.UserDefinedName);
                bit3Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValueContainer.Bit3.UserDefinedName);
                int1Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValueContainer.Integer1.UserDefinedName);
                int2Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValueContainer.Integer2.UserDefinedName);
                int3Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValueContainer.Integer3.UserDefinedName);
                num1Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValueContainer.Numeric1.UserDefinedName);
                num2Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValueContainer.Numeric2.UserDefinedName);
                num3Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValueContainer.Numeric3.UserDefinedName);
                date1Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValueContainer.Date1.UserDefinedName);
                date2Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValueContainer.Date2.UserDefinedName);
                date3Write = userListWriteSettings.UserListWriteAssociations.FirstOrDefault(u => u.UserDefinedName == userListValueContainer.Date3.UserDefinedName);
            }

            // List code and values code are taken from the source. Only the alias and the change
            // action come from the arguments.
            _UserListCode = userListValueContainer.UserListCode;
            // The source's values code is kept even when the source's item-code flag was false.
            // That flag is private and not read here, so the new row shows the code on its item.
            // Example: a source built from properties with no stored item code exports a null item
            // Code, while a row copied from it exports the code.
            _UserListValuesCode = userListValueContainer.UserListValuesCode;
            _Alias = alias;
            // The source's ChangeAction is not read. Only the new settings decide the action.
            _ChangeAction = changeAction;

            _Text1 = new UserListColumnValue<string>(
                userListValueContainer.Text1.Exists,
                userListValueContainer.Text1.UserDefinedName,
                userListValueContainer.Text1.Value,
                text1Write?.AssignmentRule,
                text1Write?.LinkedVariable?.VariableNamespace,
                text1Write?.LinkedVariable?.VariableName,
                text1Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>(),
                userListValueContainer.Text1.Mandatory
                );

            // Exists and Mandatory are copied, not worked out again, so the source's list
            // definition decides them.
            _Text2 = new UserListColumnValue<string>(
                userListValueContainer.Text2.Exists,
                userListValueContainer.Text2.UserDefinedName,
                userListValueContainer.Text2.Value,
                text2Write?.AssignmentRule,
                text2Write?.LinkedVariable?.VariableNamespace,
                text2Write?.LinkedVariable?.VariableName,
                text2Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>(),
                userListValueContainer.Text2.Mandatory
                );

            _Text3 = new UserListColumnValue<string>(
                userListValueContainer.Text3.Exists,
                userListValueContainer.Text3.UserDefinedName,
                userListValueContainer.Text3.Value,
                text3Write?.AssignmentRule,
                text3Write?.LinkedVariable?.VariableNamespace,
                text3Write?.LinkedVariable?.VariableName,
                text3Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>(),
                userListValueContainer.Text3.Mandatory
                );

            // The key text is converted with the OrDefault conversion only when an association and
            // its linked variable carry one; otherwise the key role is null.
            _Bit1 = new UserListColumnValue<bool>(
                userListValueContainer.Bit1.Exists,
                userListValueContainer.Bit1.UserDefinedName,
                userListValueContainer.Bit1.Value,
                bit1Write?.AssignmentRule,
                bit1Write?.LinkedVariable?.VariableNamespace,
                bit1Write?.LinkedVariable?.VariableName,
                bit1Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>(),
                userListValueContainer.Bit1.Mandatory
                );

            _Bit2 = new UserListColumnValue<bool>(
                userListValueContainer.Bit2.Exists,
                userListValueContainer.Bit2.UserDefinedName,
                userListValueContainer.Bit2.Value,
                bit2Write?.AssignmentRule,
                bit2Write?.LinkedVariable?.VariableNamespace,
                bit2Write?.LinkedVariable?.VariableName,
                bit2Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>(),
                userListValueContainer.Bit2.Mandatory
                );

            _Bit3 = new UserListColumnValue<bool>(
                userListValueContainer.Bit3.Exists,
                userListValueContainer.Bit3.UserDefinedName,
                userListValueContainer.Bit3.Value,
                bit3Write?.AssignmentRule,
                bit3Write?.LinkedVariable?.VariableNamespace,
                bit3Write?.LinkedVariable?.VariableName,
                bit3Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>(),
                userListValueContainer.Bit3.Mandatory
                );

            // The source's value is copied as it is, so a null integer stays null and no sentinel
            // mapping is applied again.
            _Integer1 = new UserListColumnValue<int?>(
                userListValueContainer.Integer1.Exists,
                userListValueContainer.Integer1.UserDefinedName,
                userListValueContainer.Integer1.Value,
                int1Write?.AssignmentRule,
                int1Write?.LinkedVariable?.VariableNamespace,
                int1Write?.LinkedVariable?.VariableName,
                int1Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>(),
                userListValueContainer.Integer1.Mandatory
                );

            _Integer2 = new UserListColumnValue<int?>(
                userListValueContainer.Integer2.Exists,
                userListValueContainer.Integer2.UserDefinedName,
                userListValueContainer.Integer2.Value,
                int2Write?.AssignmentRule,
                int2Write?.LinkedVariable?.VariableNamespace,
                int2Write?.LinkedVariable?.VariableName,
                int2Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>(),
                userListValueContainer.Integer2.Mandatory
                );

            _Integer3 = new UserListColumnValue<int?>(
                userListValueContainer.Integer3.Exists,
                userListValueContainer.Integer3.UserDefinedName,
                userListValueContainer.Integer3.Value,
                int3Write?.AssignmentRule,
                int3Write?.LinkedVariable?.VariableNamespace,
                int3Write?.LinkedVariable?.VariableName,
                int3Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>(),
                userListValueContainer.Integer3.Mandatory
                );

            // Numeric values are copied unchanged, null included.
            _Numeric1 = new UserListColumnValue<double?>(
                userListValueContainer.Numeric1.Exists,
                userListValueContainer.Numeric1.UserDefinedName,
                userListValueContainer.Numeric1.Value,
                num1Write?.AssignmentRule,
                num1Write?.LinkedVariable?.VariableNamespace,
                num1Write?.LinkedVariable?.VariableName,
                num1Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>(),
                userListValueContainer.Numeric1.Mandatory
                );

            _Numeric2 = new UserListColumnValue<double?>(
                userListValueContainer.Numeric2.Exists,
                userListValueContainer.Numeric2.UserDefinedName,
                userListValueContainer.Numeric2.Value,
                num2Write?.AssignmentRule,
                num2Write?.LinkedVariable?.VariableNamespace,
                num2Write?.LinkedVariable?.VariableName,
                num2Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>(),
                userListValueContainer.Numeric2.Mandatory
                );

            _Numeric3 = new UserListColumnValue<double?>(
                userListValueContainer.Numeric3.Exists,
                userListValueContainer.Numeric3.UserDefinedName,
                userListValueContainer.Numeric3.Value,
                num3Write?.AssignmentRule,
                num3Write?.LinkedVariable?.VariableNamespace,
                num3Write?.LinkedVariable?.VariableName,
                num3Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>(),
                userListValueContainer.Numeric3.Mandatory
                );

            // Dates also keep the source's value, null included.
            _Date1 = new UserListColumnValue<DateTime?>(
                userListValueContainer.Date1.Exists,
                userListValueContainer.Date1.UserDefinedName,
                userListValueContainer.Date1.Value,
                date1Write?.AssignmentRule,
                date1Write?.LinkedVariable?.VariableNamespace,
                date1Write?.LinkedVariable?.VariableName,
                date1Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>(),
                userListValueContainer.Date1.Mandatory
                );

            _Date2 = new UserListColumnValue<DateTime?>(
                userListValueContainer.Date2.Exists,
                userListValueContainer.Date2.UserDefinedName,
                userListValueContainer.Date2.Value,
                date2Write?.AssignmentRule,
                date2Write?.LinkedVariable?.VariableNamespace,
                date2Write?.LinkedVariable?.VariableName,
                date2Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>(),
                userListValueContainer.Date2.Mandatory
                );

            _Date3 = new UserListColumnValue<DateTime?>(
                userListValueContainer.Date3.Exists,
                userListValueContainer.Date3.UserDefinedName,
                userListValueContainer.Date3.Value,
                date3Write?.AssignmentRule,
                date3Write?.LinkedVariable?.VariableNamespace,
                date3Write?.LinkedVariable?.VariableName,
                date3Write?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>(),
                userListValueContainer.Date3.Mandatory
                );

            // IsEnabled keeps its fixed name and is mandatory here too; only its value is taken
            // from the source.
            _IsEnabled = new UserListColumnValue<bool>(
                true,
                "IsEnabled",
                userListValueContainer.IsEnabled.Value,
                isEnabledWrite?.AssignmentRule,
                isEnabledWrite?.LinkedVariable?.VariableNamespace,
                isEnabledWrite?.LinkedVariable?.VariableName,
                isEnabledWrite?.LinkedVariable?.VariableKey?.AsValvaRexValueOrDefault<KeyTypes>(),
                true
                );
        }

        /// <summary>
        /// This constructor assigns the given column objects as they are, with no checks. Clone
        /// relies on it to keep _UserListItemCodeFound, which no public constructor accepts.
        /// </summary>
        private UserListValuesContainer(String userListCode, String userListValuesCode, String alias, InstanceUsersListChangeAction? changeAction, Boolean userListItemCodeFound,
            IUserListColumnValue<Boolean> bit1, IUserListColumnValue<Boolean> bit2, IUserListColumnValue<Boolean> bit3, IUserListColumnValue<DateTime?> date1, IUserListColumnValue<DateTime?> date2,
            IUserListColumnValue<DateTime?> date3, IUserListColumnValue<Int32?> integer1, IUserListColumnValue<Int32?> integer2, IUserListColumnValue<Int32?> integer3, IUserListColumnValue<Double?> numeric1,
            IUserListColumnValue<Double?> numeric2, IUserListColumnValue<Double?> numeric3, IUserListColumnValue<String> text1, IUserListColumnValue<String> text2, IUserListColumnValue<String> text3, IUserListColumnValue<Boolean> isEnabled)
        {
            // Each argument is stored as given. Unlike the public constructors, this one rejects
            // neither a null alias nor null column objects. Its two callers in this class both
            // pass sixteen column objects made by Clone or by the copying column constructor.
            _UserListCode = userListCode;
            _UserListValuesCode = userListValuesCode;
            _Alias = alias;
            _ChangeAction = changeAction;
            // This is the only constructor that takes the flag from its caller. That is how a row
            // whose flag is false keeps hiding its item code after it is cloned.
            _UserListItemCodeFound = userListItemCodeFound;
            _Bit1 = bit1;
            _Bit2 = bit2;
            _Bit3 = bit3;
            _Date1 = date1;
            _Date2 = date2;
            _Date3 = date3;
            _Integer1 = integer1;
            _Integer2 = integer2;
            _Integer3 = integer3;
            _Numeric1 = numeric1;
            _Numeric2 = numeric2;
            _Numeric3 = numeric3;
            _Text1 = text1;
            _Text2 = text2;
            _Text3 = text3;
            _IsEnabled = isEnabled;
        }

        #endregion

        #region methods

        /// <summary>
        /// Keeps the codes, alias, change action and item-code flag. Each column is produced by its
        /// own Clone, so the copies do not share column references with this row.
        /// </summary>
        public IUserListValuesContainer Clone()
        {
            // The column properties are read through their getters. A row built by any public
            // constructor has all sixteen set, so each Clone call has an object to work on.
            return new UserListValuesContainer(
                _UserListCode, _UserListValuesCode, _Alias, _ChangeAction, _UserListItemCodeFound, Bit1.Clone(), Bit2.Clone(), Bit3.Clone(), Date1.Clone(), Date2.Clone(), Date3.Clone(), Integer1.Clone(), Integer2.Clone(), Integer3.Clone(), Numeric1.Clone(), Numeric2.Clone(), Numeric3.Clone(), Text1.Clone(), Text2.Clone(), Text3.Clone(), IsEnabled.Clone());
        }

        /// <summary>
        /// Builds a row with new values for every column. The inner constructor takes each old
        /// column together with its new value. The codes, alias, change action and item-code flag
        /// carry over unchanged. All sixteen values must be supplied; there is no way to keep some
        /// of them as they are.
        /// </summary>
        public IUserListValuesContainer Clone(bool newBit1, bool newBit2, bool newBit3, DateTime? newDate1, DateTime? newDate2, DateTime? newDate3, int? newInt1, int? newInt2, int? newInt3,
            double? newDouble1, double? newDouble2, double? newDouble3, string newText1, string newText2, string newText3, bool newIsEnabled)
        {
            // Each new column is built from the current column and one replacement value. What it
            // keeps from the old column besides the value is decided by UserListColumnValue.
            var bit1 = new UserListColumnValue<Boolean>(Bit1, newBit1);
            var bit2 = new UserListColumnValue<Boolean>(Bit2, newBit2);
            var bit3 = new UserListColumnValue<Boolean>(Bit3, newBit3);
            var date1 = new UserListColumnValue<DateTime?>(Date1, newDate1);
            var date2 = new UserListColumnValue<DateTime?>(Date2, newDate2);
            var date3 = new UserListColumnValue<DateTime?>(Date3, newDate3);
            // This method maps no values. newInt1 goes to the column constructor as given, whether
            // it is null, zero or Int32.MinValue.
            var integer1 = new UserListColumnValue<Int32?>(Integer1, newInt1);
            var integer2 = new UserListColumnValue<Int32?>(Integer2, newInt2);
            var integer3 = new UserListColumnValue<Int32?>(Integer3, newInt3);
            var numeric1 = new UserListColumnValue<Double?>(Numeric1, newDouble1);
            var numeric2 = new UserListColumnValue<Double?>(Numeric2, newDouble2);
            var numeric3 = new UserListColumnValue<Double?>(Numeric3, newDouble3);
            // Text values are passed as given, null included.
            var text1 = new UserListColumnValue<String>(Text1, newText1);
            var text2 = new UserListColumnValue<String>(Text2, newText2);
            var text3 = new UserListColumnValue<String>(Text3, newText3);
            // The IsEnabled value is replaced too, even though GetDataContainer never exports it.
            var isEnabled = new UserListColumnValue<Boolean>(IsEnabled, newIsEnabled);

            // The codes, alias, action and item-code flag come from this row's fields, so a hidden
            // item code stays hidden in the new row.
            return new UserListValuesContainer(
                _UserListCode, _UserListValuesCode, _Alias, _ChangeAction, _UserListItemCodeFound, bit1, bit2, bit3, date1, date2, date3, integer1, integer2, integer3, numeric1, numeric2, numeric3, text1, text2, text3, isEnabled);
        }

        /// <summary>
        /// Exports the fifteen data columns for formula evaluation. IsEnabled is not part of the
        /// exported item.
        /// </summary>
        public DataContainerUserListVariables GetDataContainer()
        {
            // A new item is built on each call, and values are copied into it, so later changes to
            // the item do not reach this row's columns. Code follows the item-code flag: for a row
            // built from stored properties with no settings and no stored item code, Code is null
            // even though UserListValuesCode holds the argument.
            var dataContainerItem = new DataContainerUserListVariablesItem()
            {
                Code = _UserListItemCodeFound ? UserListValuesCode : null,
                Bit1 = Bit1.Value,
                Bit2 = Bit2.Value,
                Bit3 = Bit3.Value,
                Text1 = Text1.Value,
                Text2 = Text2.Value,
                Text3 = Text3.Value,
                Integer1 = Integer1.Value,
                Integer2 = Integer2.Value,
                Integer3 = Integer3.Value,
                Numeric1 = Numeric1.Value,
                Numeric2 = Numeric2.Value,
                Numeric3 = Numeric3.Value,
                Date1 = Date1.Value,
                Date2 = Date2.Value,
                Date3 = Date3.Value
            };
            // The container receives UserListValuesCode whatever the flag is. Example: with a row
            // code of "A1" and the flag false, the container holds "A1" while its item's Code is
            // null.
            var dataContainerUserListVariables = new DataContainerUserListVariables(Alias, UserListCode, UserListValuesCode, dataContainerItem);

            // A new container is returned on every call, and the row keeps no reference to it.
            return dataContainerUserListVariables;
        }

        #endregion
    }
}
