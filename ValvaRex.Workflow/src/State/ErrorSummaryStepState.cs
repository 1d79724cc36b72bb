/*
 * Represents a summary step state that also carries the workflow exception tied to it. The
 * constructor hands every dependency unchanged and in the same order to SummaryStepState, then
 * checks the exception and stores it. The class adds no other behaviour, so all summary handling
 * comes from the base class.
 */
using System;
using System.Collections.Generic;
using ValvaRex.Workflow.Contracts.Deserializer;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Formula;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.Contracts.Services;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.Session;
using ValvaRex.Workflow.ViewModels;
using ValvaRex.Workflow.Workflow;

namespace ValvaRex.Workflow.State
{
    using Conditions;

    internal class ErrorSummaryStepState : SummaryStepState, IErrorSummaryStepState
    {
        /// <summary>
        /// Assigned only in the constructor, after the null check, so once construction succeeds it
        /// always holds a non-null exception. Being readonly, it stays fixed for the object's life,
        /// and the property below returns this same reference.
        /// </summary>
        private readonly WorkflowException _SummaryWorkflowException;
        public WorkflowException SummaryWorkflowException { get { return _SummaryWorkflowException; } }

        public ErrorSummaryStepState(
            WorkflowConfiguration configuration,
            ISummaryStep step,
            IStepNavigator navigator,
            IUser user,
            ICenter center,
            IModelSession modelSession,
            IDeserializerFactory deserializerFactory,
            IFormula formula,
            IUserListValuesRepository userListValuesRepository,
            IUserListFieldsRepository userListFieldsRepository,
            IEntityRevisionRepository customerRevisionRepository,
            IProductRevisionRepository productRevisionRepository,
            ICategoryRepository categoryRepository,
            IListRepository listRepository,
            IUserListSearcherItemRepository userListSearcherItemRepository,
            IEnumerable<IAgendaItem> agendaItems,
            IRepeaterViewModel repeaterViewModel,
            IRepeaterSummaryViewModel summaryViewModel,
            IFileManager fileManager,
            ITDoxGps gpsManager,
            IMediaManager mediaManager,
            IImageCompressor imageCompressor,
            IInstanceVariableRepository instanceVariableRepository,
            TimeZoneInfo clientTimeZoneInfo,
            TimeZoneInfo engineTimeZoneInfo,
            WorkflowException ex
            ) : base(
                configuration,
                step,
                navigator,
                user,
                center,
                modelSession,
                deserializerFactory,
                formula,
                userListValuesRepository,
                userListFieldsRepository,
                customerRevisionRepository,
                productRevisionRepository,
                categoryRepository,
                listRepository,
                userListSearcherItemRepository,
                agendaItems,
                repeaterViewModel,
                summaryViewModel,
                fileManager,
                gpsManager,
                mediaManager,
                imageCompressor,
                instanceVariableRepository,
                clientTimeZoneInfo,
                engineTimeZoneInfo
                )
        {
            // This check runs only after the base constructor has finished, because C# executes
            // the base call first. A null exception therefore still builds the base state, then
            // construction fails here and no object is returned. nameof(ex) puts the parameter
            // name into the failure.
            Condition.Requires<WorkflowException>(ex, nameof(ex)).IsNotNull();

            _SummaryWorkflowException = ex;
        }
    }
}
