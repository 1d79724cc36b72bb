/*
 * Reads an instance's variable values, optionally narrowed to one variable or to one index, and
 * fetches image bytes through a separate call.
 */
using System;
using System.Collections.Generic;

using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.Contracts.Repositories
{
    public interface IInstanceVariableRepository
    {
        IEnumerable<IInstanceVariable> GetInstanceVariables(Guid uiInstance);

        /// <summary>
        /// Both single-variable overloads still return an enumerable, so callers must handle zero
        /// rows or several rows.
        /// </summary>
        IEnumerable<IInstanceVariable> GetInstanceVariable(Guid uiInstance, long idVariable);

        IEnumerable<IInstanceVariable> GetInstanceVariable(Guid uiInstance, long idVariable, int index);

        /// <summary>
        /// GetImageVariable returns raw bytes addressed by step, variable and var key, the same
        /// kind of data as IInstanceVariable.ImValue.
        /// </summary>
        byte[] GetImageVariable(Guid UIInstance, long IdStep, long IdVariable, string CdVarKeyValue);
    }
}
