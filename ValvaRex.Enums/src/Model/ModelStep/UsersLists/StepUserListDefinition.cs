/*
 * Data contracts for how a step reads and writes user lists. UserListDefinitions holds a versioned
 * list of StepUserListDefinition entries. Each entry has an alias, a reference, selector formulas
 * for the list and its items, and write settings. Write settings pair a change action with
 * associations that link user-defined fields to a variable by namespace, name and key.
 * UserListConstraints is shaped for both XmlSerializer and the data-contract serializer, under a
 * Constraints root with empty namespaces.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ValvaRex.Enums.Business.UsersLists;
using ValvaRex.Enums.Model.Formula;
using System.Xml.Serialization;

namespace ValvaRex.Enums.Model.ModelStep.UsersLists
{
    [DataContract]
    public class UserListDefinitions
    {
        [DataMember(Name = "version")]
        public string Version { get; set; }
        [DataMember(Name = "stepUserList")]
        public List<StepUserListDefinition> StepUserList { get; set; }
    }

    [DataContract]
    public class StepUserListDefinition
    {
        [DataMember(Name = "aliasName")]
        public string Alias { get; set; }
        /// <summary>
        /// Serialized under the key reference, not under the property name.
        /// </summary>
        [DataMember(Name = "reference")]
        public string UserListSelectorFormulaReference { get; set; }
        [DataMember(Name = "userListSelectorFormula")]
        public FormulaDefinition UserListSelectorFormula { get; set; }
        [DataMember(Name = "userListItemSelectorFormula")]
        public FormulaDefinition UserListItemSelectorFormula { get; set; }
        [DataMember(Name = "userListWriteSettings")]
        public UserListWriteSettings UserListWriteSettings { get; set; }
    }

    [DataContract]
    public class UserListWriteSettings
    {
        [DataMember(Name = "actionType")]
        public InstanceUsersListChangeAction ChangeAction { get; set; }

        /// <summary>
        /// Serialized as fieldsVariablesAssociations; each association carries its own assignment
        /// rule.
        /// </summary>
        [DataMember(Name = "fieldsVariablesAssociations")]
        public List<UserListWriteAssociation> UserListWriteAssociations { get; set; }
    }

    [DataContract]
    public class UserListWriteAssociation
    {
        [DataMember(Name = "userDefinedName")]
        public string UserDefinedName { get; set; }
        [DataMember(Name = "assignmentRule")]
        public UsersListsAssignmentsRules AssignmentRule { get; set; }
        [DataMember(Name = "linkedVariable")]
        public UserListWriteAssociationVariable LinkedVariable { get; set; }
    }

    [DataContract]
    public class UserListWriteAssociationVariable
    {
        [DataMember(Name = "namespace")]
        public string VariableNamespace { get; set; }
        [DataMember(Name = "name")]
        public string VariableName { get; set; }
        [DataMember(Name = "key")]
        public string VariableKey { get; set; }
    }

    /// <summary>
    /// Both attribute sets use the same root and element names, so the XML and data-contract forms
    /// of IsMandatory match.
    /// </summary>
    [XmlRoot(ElementName = "Constraints", Namespace = "")]
    [DataContract(Name = "Constraints", Namespace = "")]
    public class UserListConstraints
    {
        [XmlElement(ElementName = "IsMandatory", Namespace = "")]
        [DataMember(Name = "IsMandatory")]
        public bool IsMandatory { get; set; }
    }
}
