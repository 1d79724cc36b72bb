/*
 * Bundles everything needed to save one workflow instance into a single immutable object behind
 * IWorkflowSaveData. This covers the instance, its reference values, steps, variables and
 * user-list changes, plus a suspended flag, an images flag, and user and center ids. The
 * constructor rejects null for every reference argument before storing anything.
 */
namespace ValvaRex.Workflow.Infrastructure
{
    using System.Collections.Generic;

    using Conditions;

    using ValvaRex.Workflow.Contracts.DTO;
    using ValvaRex.Workflow.Contracts.Save;

    internal class WorkflowSaveData : IWorkflowSaveData
    {
        public WorkflowSaveData(
            bool suspended,
            bool includeImages,
            long idUser,
            long idCenter,
            IInstance instance,
            IInstanceRef instanceRef,
            IReadOnlyList<IInstanceStep> instanceSteps,
            IReadOnlyList<IInstanceVariable> instanceVariables,
            IReadOnlyList<IInstanceUserListChange> instanceUsersListsChanges)
        {
            // Each check throws an argument exception naming the parameter when the value is null.
            // All checks run before any assignment, so a failing call builds no object. Empty
            // lists pass.
            Condition.Requires(instance, "instance")
                     .IsNotNull();
            Condition.Requires(instanceRef, "instanceRef")
                     .IsNotNull();
            Condition.Requires(instanceSteps, "instanceSteps")
                     .IsNotNull();
            Condition.Requires(instanceVariables, "instanceVariables")
                     .IsNotNull();
            Condition.Requires(instanceUsersListsChanges, "instanceUsersListsChanges")
                     .IsNotNull();

            this.Suspended = suspended;
            // The caller's includeImages flag is stored as HasImages as given; it is not compared
            // with the variables' image slots.
            this.HasImages = includeImages;
            this.IdUser = idUser;
            this.IdCenter = idCenter;
            this.Instance = instance;
            this.InstanceReference = instanceRef;
            // The lists are kept by reference, not copied, so changes the caller makes to the
            // underlying collections remain visible here.
            this.InstanceSteps = instanceSteps;
            this.InstanceVariables = instanceVariables;
            this.InstanceUsersListsChanges = instanceUsersListsChanges;
        }

        public bool Suspended { get; }
        public bool HasImages { get; }
        public long IdUser { get; }
        public long IdCenter { get; }
        public IInstance Instance { get; }
        public IInstanceRef InstanceReference { get; }
        public IReadOnlyList<IInstanceStep> InstanceSteps { get; }
        public IReadOnlyList<IInstanceVariable> InstanceVariables { get; }
        public IReadOnlyList<IInstanceUserListChange> InstanceUsersListsChanges { get; }
    }
}
