/*
 * Reads variable definitions of a workflow model revision from the TaltaTor ModelVariable business
 * object and copies them into DTO.ModelVariable. Each definition holds its step, name, order,
 * label, value and input types, and the mandatory and repeater flags. It also holds the list items
 * code and list query, and the visible-condition, value-formula, parameter, filter-category and
 * format-formula settings. GetVariable reads one variable and GetVariables all variables of a
 * revision; both use the same seventeen-argument mapping.
 */
using System;
using System.Collections.Generic;

using TaltaTor.Core;
using TaltaTor.Core.Business;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;
using System.Linq;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Repositories
{
    public class ModelVariableRepository : IModelVariableRepository
    {
        /// <summary>
        /// Returns null when no variable matches the pair of ids.
        /// </summary>
        public IModelVariable GetVariable(long idModelRev, long idVariable)
        {
            // Both ids go through Convert.ToInt32, which throws OverflowException outside the
            // Int32 range, e.g. for idVariable 2147483648. GetVariables passes its revision id as
            // a long without this conversion.
            var modelVariable = ModelVariable.GetModelVariable(Convert.ToInt32(idModelRev), Convert.ToInt32(idVariable));
            if (modelVariable == null)
                return null;

            // The argument order must follow the DTO constructor. The same list appears in
            // GetVariables, so both must be changed together.
            return new DTO.ModelVariable(modelVariable.IdModelRev,
                                           modelVariable.IdVariable,
                                           modelVariable.IdStep,
                                           modelVariable.CdName,
                                           modelVariable.PrOrder,
                                           modelVariable.TxLabel,
                                           modelVariable.CdValueType,
                                           modelVariable.CdInputType,
                                           modelVariable.IsMandatory,
                                           modelVariable.IsRepeater,
                                           modelVariable.CdListItems,
                                           modelVariable.TxListQuery,
                                           modelVariable.TxVisibleCondition,
                                           modelVariable.TxValueFormula,
                                           modelVariable.TxParams,
                                           modelVariable.TxFilterCategories,
                                           modelVariable.TxFormatFormula);
        }


        /// <summary>
        /// Returns null when the business layer returns null. Otherwise it returns a list with one
        /// DTO per variable, in the order of the business list.
        /// </summary>
        public IEnumerable<IModelVariable> GetVariables(long idModelRev)
        {
            var modelVariableList = ModelVariable.GetModelVariables(idModelRev);
            if (modelVariableList == null)
                return null;

            // ToList builds all DTOs at once, so the returned list is not projected again on each
            // enumeration.
            var variables = modelVariableList.Select((modelVariable) => 
                                                   new DTO.ModelVariable(modelVariable.IdModelRev,
                                                                           modelVariable.IdVariable,
                                                                           modelVariable.IdStep,
                                                                           modelVariable.CdName,
                                                                           modelVariable.PrOrder,
                                                                           modelVariable.TxLabel,
                                                                           modelVariable.CdValueType,
                                                                           modelVariable.CdInputType,
                                                                           modelVariable.IsMandatory,
                                                                           modelVariable.IsRepeater,
                                                                           modelVariable.CdListItems,
                                                                           modelVariable.TxListQuery,
                                                                           modelVariable.TxVisibleCondition,
                                                                           modelVariable.TxValueFormula,
                                                                           modelVariable.TxParams,
                                                                           modelVariable.TxFilterCategories,
                                                                           modelVariable.TxFormatFormula))
                                                 .ToList();

            return variables;
        }
    }
}
