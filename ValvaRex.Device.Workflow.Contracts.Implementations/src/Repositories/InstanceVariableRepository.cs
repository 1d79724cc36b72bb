/*
 * Reads the variable values of a workflow instance from the TaltaTor InstanceVariable business
 * object and copies them into DTO.InstanceVariable, which callers receive as IInstanceVariable.
 * Image content is fetched separately as raw bytes through GetImageVariable. The three list
 * methods differ only in which business query supplies the rows: by instance, by instance and
 * variable, or by instance, variable and index. All three map each row with the same
 * sixteen-argument constructor call and keep the order of the business list.
 */
using TaltaTor.Core.Business;
using System;
using System.Collections.Generic;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Repositories
{
    public class InstanceVariableRepository : IInstanceVariableRepository
    {
        /// <summary>
        /// Returns the bytes exactly as the business layer gives them for one value, selected by
        /// instance, step, variable and CdVarKeyValue. The list methods also copy an ImValue field,
        /// but this method performs no mapping at all.
        /// </summary>
        public byte[] GetImageVariable(Guid UIInstance, long IdStep, long IdVariable, string CdVarKeyValue)
        {
            return InstanceVariable.GetImageVariable(UIInstance, IdStep, IdVariable, CdVarKeyValue);
        }

        /// <summary>
        /// Returns every row the business query gives for one variable of one instance, each mapped
        /// to a new DTO.
        /// </summary>
        public IEnumerable<IInstanceVariable> GetInstanceVariable(Guid uiInstance, long idVariable)
        {
            // GetInstancesVariable, used here and in the index overload, and GetInstanceVariables,
            // used in GetInstanceVariables below, are two different business queries.
            List<InstanceVariable> instanceVariables = InstanceVariable.GetInstancesVariable(uiInstance, idVariable);

            // Declared with the interface element type, so it can be returned as
            // IEnumerable<IInstanceVariable> without any further conversion.
            List<IInstanceVariable> instanceVariableList = new List<IInstanceVariable>();
            foreach (var instanceVariable in instanceVariables)
            {
                // PrIndex and PrRow fill neighbouring int positions; the argument order must
                // match the DTO constructor exactly, since several neighbouring parameters share a
                // type.
                instanceVariableList.Add(new DTO.InstanceVariable(instanceVariable.UiInstance,
                                                                  instanceVariable.IdModelRev,
                                                                  instanceVariable.IdVariable,
                                                                  instanceVariable.PrIndex,
                                                                  instanceVariable.PrRow,
                                                                  instanceVariable.IdStep,
                                                                  instanceVariable.CdName,
                                                                  instanceVariable.CdVarKey,
                                                                  instanceVariable.CdValueType,
                                                                  instanceVariable.TxValue,
                                                                  instanceVariable.FlValue,
                                                                  instanceVariable.DtValue,
                                                                  instanceVariable.NrValue,
                                                                  instanceVariable.UiValue,
                                                                  instanceVariable.ImValue,
                                                                  instanceVariable.BitValue));
            }

            return instanceVariableList;
        }


        /// <summary>
        /// Works like the two-argument overload but also passes index to the business query, which
        /// decides which rows match. The mapping is identical.
        /// </summary>
        public IEnumerable<IInstanceVariable> GetInstanceVariable(Guid uiInstance, long idVariable, int index)
        {
            List<InstanceVariable> instanceVariables = InstanceVariable.GetInstancesVariable(uiInstance, idVariable, index);

            List<IInstanceVariable> instanceVariableList = new List<IInstanceVariable>();
            foreach (var instanceVariable in instanceVariables)
            {
                // Same sixteen-argument mapping as the other two methods. It starts with
                // UiInstance, IdModelRev, IdVariable, PrIndex, PrRow and IdStep, then the name,
                // key and type codes, then the seven value fields from TxValue to BitValue. Change
                // all three calls together when the DTO constructor changes.
                instanceVariableList.Add(new DTO.InstanceVariable(instanceVariable.UiInstance,
                                                                  instanceVariable.IdModelRev,
                                                                  instanceVariable.IdVariable,
                                                                  instanceVariable.PrIndex,
                                                                  instanceVariable.PrRow,
                                                                  instanceVariable.IdStep,
                                                                  instanceVariable.CdName,
                                                                  instanceVariable.CdVarKey,
                                                                  instanceVariable.CdValueType,
                                                                  instanceVariable.TxValue,
                                                                  instanceVariable.FlValue,
                                                                  instanceVariable.DtValue,
                                                                  instanceVariable.NrValue,
                                                                  instanceVariable.UiValue,
                                                                  instanceVariable.ImValue,
                                                                  instanceVariable.BitValue));
            }

            return instanceVariableList;
        }

        /// <summary>
        /// Reads the variables of a whole instance in one query, without narrowing by variable id.
        /// </summary>
        public IEnumerable<IInstanceVariable> GetInstanceVariables(Guid uiInstance)
        {
            List<InstanceVariable> instanceVariables = InstanceVariable.GetInstanceVariables(uiInstance);

            List<IInstanceVariable> instanceVariableList = new List<IInstanceVariable>();
            foreach (var instanceVariable in instanceVariables)
            {
                // Each row carries seven value fields of different kinds, with CdValueType passed
                // beside them. The repository copies all seven and does not choose among them by
                // type.
                instanceVariableList.Add(new DTO.InstanceVariable(instanceVariable.UiInstance,
                                                                  instanceVariable.IdModelRev,
                                                                  instanceVariable.IdVariable,
                                                                  instanceVariable.PrIndex,
                                                                  instanceVariable.PrRow,
                                                                  instanceVariable.IdStep,
                                                                  instanceVariable.CdName,
                                                                  instanceVariable.CdVarKey,
                                                                  instanceVariable.CdValueType,
                                                                  instanceVariable.TxValue,
                                                                  instanceVariable.FlValue,
                                                                  instanceVariable.DtValue,
                                                                  instanceVariable.NrValue,
                                                                  instanceVariable.UiValue,
                                                                  instanceVariable.ImValue,
                                                                  instanceVariable.BitValue));
            }

            // An empty business list yields an empty result list.
            return instanceVariableList;
        }
    }
}
