/*
 * Turns the in-memory state of one model run into a save record made of a header, a
 * center-revision reference row, step rows, variable rows and user-list change rows. All three
 * public build methods pass fixed flags to a single internal builder. That builder reads the
 * current frame and the navigation order from the navigator, then composes the header and
 * reference row. It then walks every model step to emit one step row plus the rows of each item,
 * and finally chains user-list changes from repository reads. Item-to-row mapping is one type
 * switch, shared with the image pass. That pass rebuilds only photo and signature rows with file
 * bytes and merges them into an earlier record.
 */
using Conditions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ValvaRex.Enums;
using ValvaRex.Enums.Business.UsersLists;
using ValvaRex.Enums.Model.Instance;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.Contracts.Save;
using ValvaRex.Workflow.Contracts.Services;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.Workflow;
using System.IO;
using IModel = ValvaRex.Workflow.DocumentModel.IModel;
using IListItem = ValvaRex.Workflow.DocumentModel.IListItem;
using IUserListSearcherItem = ValvaRex.Workflow.DocumentModel.IUserListSearcherItem;

namespace ValvaRex.Workflow.Save
{
    /// <summary>
    /// Builds the save record for the current run of a model. The record holds the instance header,
    /// a reference to the center's current entity revision, one row per step, the captured variable
    /// rows and the changes to user lists.
    /// </summary>
    internal class WorkflowSaveDataBuilder : IWorkflowSaveDataBuilder
    {
        /// <summary>
        /// The model of the run being saved. Every row built here takes its UiInstance, and the
        /// header takes its begin date and model revision. The step loop walks its Steps and their
        /// items, and the user-list pass reads its step containers. The builder reads it at call
        /// time and keeps no copy, so each call reflects the model as it is at that moment. That is
        /// what lets AppendImagesAsync rebuild photo and signature rows later from the same model.
        /// </summary>
        private readonly IModel _Model;
        /// <summary>
        /// Only IdUser is read. It goes into the header, every step row and the returned record,
        /// and it is passed to both user-list repository queries. Stored list values are therefore
        /// read for this user and center together.
        /// </summary>
        private readonly IUser _User;
        /// <summary>
        /// Only IdCenter is read. It selects the entity revision referenced by the CENTER_REVISION
        /// row, scopes both user-list repository queries and is copied into the returned record.
        /// </summary>
        private readonly ICenter _Center;
        /// <summary>
        /// Source of navigation state, which the builder only reads. CurrentStepFrame gives the
        /// current step id, the next step if there is one, and the describer whose resume flag
        /// decides undoable, depending on the frame's type. GetOrderedSteps gives the order that
        /// numbers step rows, drives the CLOSED test and sorts user-list changes.
        /// </summary>
        private readonly IReadOnlyStepNavigator _Navigator;
        /// <summary>
        /// Queried once per full build, for the current revision of the center; the result fills
        /// the reference row's Guid slot. AppendImagesAsync never calls it, so an appended record
        /// keeps the revision that was current when the record was first built.
        /// </summary>
        private readonly IEntityRevisionRepository _EntityRevisionRepository;
        /// <summary>
        /// Serves two synchronous queries, both run through Task.Run. GetUserListValuesProperties
        /// is called once per item group, to seed the first change row and to tell whether the item
        /// already exists. GetUserListGuid is called only when that result gives no list guid.
        /// </summary>
        private readonly IUserListValuesRepository _UserListValuesRepository;
        /// <summary>
        /// Used only by the photo and signature cases, to supply the base pictures directory and to
        /// read one file as a byte array. With images off, or with a null hash, it is never
        /// touched, so a build without images needs no file access at all.
        /// </summary>
        private readonly IFileManager _FileManager;

        /// <summary>
        /// Stores each collaborator without a null check, so a null argument only surfaces as a
        /// NullReferenceException when a method first uses it. All fields are read-only and are
        /// only read afterwards. One builder can therefore serve several calls, for example
        /// CreateWithoutImagesAsync followed by AppendImagesAsync on its result.
        /// </summary>
        public WorkflowSaveDataBuilder(IModel model, IUser user, ICenter center, IReadOnlyStepNavigator navigator, IEntityRevisionRepository entityRevisionRepository, IUserListValuesRepository userListValuesRepository, IFileManager fileManager)
        {
            this._Model = model;
            this._User = user;
            this._Center = center;
            this._Navigator = navigator;
            this._EntityRevisionRepository = entityRevisionRepository;
            this._UserListValuesRepository = userListValuesRepository;
            this._FileManager = fileManager;
        }

        /// <summary>
        /// Saves a completed or suspended run with photo and signature bytes loaded from disk. Pass
        /// suspend as true to keep the run open for later resumption.
        /// </summary>
        public async Task<IWorkflowSaveData> CreateAsync(bool suspend)
        {
            // The caller decides only suspend: abort is fixed to false and images are always
            // loaded, so a suspended record already carries photo and signature bytes read at this
            // moment. Each call builds an independent record and reads the model, navigator,
            // repositories and files again.
            return await CreateAsyncInternal(abort : false, suspend: suspend, includeImages: true);
        }

        /// <summary>
        /// Saves an aborted run. Photo and signature bytes are loaded, as in CreateAsync.
        /// </summary>
        public async Task<IWorkflowSaveData> AbortAsync()
        {
            // suspend is passed as false, yet the record's suspended flag still comes out true,
            // because the internal builder sets it from abort or suspend. Step states follow the
            // non-suspend rule, so steps before the last in navigation order are CLOSED even in an
            // aborted run. User-list changes are built exactly as for a completed run.
            return await CreateAsyncInternal(abort : true, suspend : false, includeImages: true);
        }

        /// <summary>
        /// Builds a completed-run record with the image bytes left out. Photo and signature rows
        /// are still written with their hashes, so AppendImagesAsync can fill in the bytes later.
        /// </summary>
        public async Task<IWorkflowSaveData> CreateWithoutImagesAsync()
        {
            // Fixed to a completed run: abort and suspend are both false, so the header is Closed
            // and carries the current time as its ending date. The record is built with
            // includeImages false, which is the state AppendImagesAsync expects. An aborted or
            // suspended run has no image-less entry point in this builder.
            return await CreateAsyncInternal(abort: false, suspend: false, includeImages: false);
        }

        /// <summary>
        /// Adds image bytes to a record built without them. Every other part of the record is
        /// carried over from saveData unchanged.
        /// </summary>
        public async Task<IWorkflowSaveData> AppendImagesAsync(IWorkflowSaveData saveData)
        {
            // A null saveData throws ArgumentNullException through Conditions.
            Condition.Requires(saveData, nameof(saveData))
                .IsNotNull();

            // A record that already has images is rejected with ArgumentException, so images are
            // never appended twice.
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(saveData, nameof(saveData))
                .Evaluate(s => !s.HasImages);

            // Starts empty. When the model has no photo or signature items it stays empty, and
            // idVariables below is empty too, so no row of saveData is filtered out. The result
            // then differs from saveData only by the images flag and by any duplicate rows that
            // Union drops.
            var variablesWithImages = new List<IInstanceVariable>();

            // Only photo and signature items are rebuilt here, this time with their bytes read
            // from disk.
            await _Model.Steps.ForEachAsync(async s =>
                await s.GetItems().ForEachAsync(async (v) =>
                {
                    // Photo and signature are the only cases in CreateItemInstanceVariables whose
                    // output depends on includeImages, so rebuilding these two types is enough to
                    // add the bytes. Rows of every other item are kept as saveData holds them,
                    // even if the model has changed since that record was built.
                    if (v is IPhotoItem || v is ISignatureItem)
                    {
                        // includeImages is forced to true, whatever the earlier record used. Each
                        // call yields a Value row and a Hash row. The Value row holds the file
                        // bytes, or null when the item's hash is null, so a photo that still has
                        // no hash gains no bytes here either.
                        var variables = await CreateItemInstanceVariables(v, includeImages: true);
                        // Each photo or signature adds exactly two rows, so a model with three
                        // such items collects six rows here before the merge below.
                        variablesWithImages.AddRange(variables);
                    }
                }));

            // Rows are matched by IdVariable alone. Every row of a photo or signature variable, at
            // every index and key (hash rows included), is dropped from saveData and replaced by
            // the freshly built set.
            var idVariables = variablesWithImages
                .Select(v => v.IdVariable)
                .Distinct()
                .ToArray();

            // Union also removes duplicates among the kept and new rows, using the equality of the
            // row type.
            var instanceVariables = saveData.InstanceVariables
                .Where(v => !idVariables.Contains(v.IdVariable))
                .Union(variablesWithImages)
                .ToList();

            // The header, reference row, step rows, user-list changes, user, center and suspended
            // flag are taken from saveData's properties. Only the variable rows and the images
            // flag differ. saveData itself is not modified here, so the caller can still use it
            // after this returns.
            return new WorkflowSaveData(
                suspended: saveData.Suspended,
                includeImages: true,
                idUser: saveData.IdUser,
                idCenter: saveData.IdCenter,
                instance: saveData.Instance,
                instanceRef: saveData.InstanceReference,
                instanceSteps: saveData.InstanceSteps,
                instanceVariables: instanceVariables,
                instanceUsersListsChanges: saveData.InstanceUsersListsChanges);
        }

        /// <summary>
        /// Shared builder for complete, suspend and abort. The order of steps matters: step order
        /// and navigation state are read first, then the header, then the per-step rows and
        /// variables, then the user-list changes.
        /// </summary>
        private async Task<IWorkflowSaveData> CreateAsyncInternal(bool abort, bool suspend, bool includeImages)
        {
            // The current frame is read once here. The header's first and current step values are
            // taken from it.
            var currentIdStep = _Navigator.CurrentStepFrame.IdStep;
            // When there is no next step, long.MinValue stands in, and a closed run then stores
            // that as its current step.
            var nextIdStep = _Navigator.CurrentStepFrame.NextStep?.IdStep ?? long.MinValue;

            // Navigation order, not model order, fixes each step's stepOrder and the order of
            // user-list changes.
            var orderedStepIds = _Navigator.GetOrderedSteps()
                .Select(s => s.IdStep)
                .ToList();

            // undoable is true when the current step or summary frame asks to resume on the next
            // step. In that case a suspended run records the next step as current, not the one on
            // screen. Aborts never set it.
            bool undoable = false;

            // undoable is read only by the header's current-step choice, and only when suspend is
            // true, because a completed save takes nextIdStep either way. Step rows and user-list
            // changes never read it, so a frame's resume flag changes nothing but the current step
            // of a suspended run.
            if (!abort)
            {
                // The summary frame is tested first. A summary frame whose describer has the flag
                // off leaves undoable false and is not tested again as a plain frame.
                if (_Navigator.CurrentStepFrame is IStepNavigatorSummaryFrame frame)
                {
                    // When the summary frame's describer has the flag on, a suspend stores
                    // nextIdStep as the current step. For example, with current step 40 and next
                    // step 41, a suspend from such a summary frame records 41; with the flag off
                    // it records 40.
                    if (frame.StepDescriber.SaveAndResumeOnNextStep)
                    {
                        undoable = true;
                    }
                }
                else if (_Navigator.CurrentStepFrame is IStepNavigatorFrame frame2 && frame2.StepDescriber.SaveAndResumeOnNextStep )
                {
                    // A plain frame with the flag on has the same effect as the summary case. A
                    // frame of neither type leaves undoable false, so a suspend on it records the
                    // step on screen as current.
                    undoable = true;
                }
            }

            // Maps a step id to its zero-based position in navigation order. For example, ordered
            // ids [7, 3, 9] give {7:0, 3:1, 9:2}. Add throws if the navigator returns the same
            // step id twice.
            var stepsPrOrders = new Dictionary<long, int>();

            // Walks positions 0 to Count − 1 of the navigation order. An empty order leaves the
            // dictionary empty, and the first model step, if any, then fails its lookup in the
            // step loop.
            for (int i = 0; i < orderedStepIds.Count; i++)
            {
                // Positions come from a plain counter, so they have no gaps. The CLOSED test in
                // the step loop depends on that when it searches the values for a position plus
                // one.
                stepsPrOrders.Add(orderedStepIds[i], i);
            }

            // Declared without a value; each branch below assigns it, so the record returned at
            // the end always carries a header.
            IInstance instance;

            // An aborted run keeps DateTime.MinValue as its ending date and records the current
            // step as both first and current.
            if (abort == true)
            {
                // The abort header uses the same model, user and revision values as the other
                // branch, and only its status, ending date and step ids differ. nextIdStep,
                // computed above, is not used on this path.
                instance = new Instance(
                    uiInstance: _Model.UiInstance,
                    idModelRevision: _Model.ModelDescriber.IdModelRevision,
                    beginDate: _Model.BeginDate,
                    endingDate: DateTime.MinValue,
                    idStatus: InstanceStatus.Aborted.GetValvaRexValue(),
                    idFirstStep: currentIdStep,
                    idCurrentStep: currentIdStep,
                    idUser: _User.IdUser);
            }
            else
            {
                // Completed: ending date now, Closed, current step is the next step. Suspended: no
                // ending date, Open, current step is the current one unless undoable, which
                // moves it to the next step.
                instance = new Instance(
                    uiInstance: _Model.UiInstance,
                    idModelRevision: _Model.ModelDescriber.IdModelRevision,
                    beginDate: _Model.BeginDate,
                    endingDate: suspend ? DateTime.MinValue : DateTime.Now,
                    idStatus: suspend ? InstanceStatus.Open.GetValvaRexValue() : InstanceStatus.Closed.GetValvaRexValue(),
                    idFirstStep: currentIdStep,
                    idCurrentStep: suspend && !undoable ? currentIdStep : nextIdStep,
                    idUser: _User.IdUser);
            }

            // The repository call is synchronous, so it is moved off the calling thread. Its
            // result must not be null, because UiEntityRevision is read right away.
            var entityRevision = await Task.Run(() => _EntityRevisionRepository.GetCenterCurrentEntityRevision(_Center.IdCenter));

            // A single reference row ties the run to the center revision in force at save time.
            // The unused typed slots hold the same sentinels the variable rows use: null, MinValue
            // and false.
            IInstanceRef instanceRef = new InstanceRef(
                uiInstance: _Model.UiInstance,
                code: "CENTER_REVISION",
                idValueType: ValueTypes.Guid.GetValvaRexValue(),
                value: null,
                valueNumeric: double.MinValue,
                valueDate: DateTime.MinValue,
                valueInteger: int.MinValue,
                valueGuid: entityRevision.UiEntityRevision,
                valueImage: null,
                valueBit: false);

            // Step rows are appended in the order the model's Steps are visited, not in navigation
            // order, so a reader that needs navigation order must sort by stepOrder. Every step
            // row gets the result OK, whether the run is completed, suspended or aborted.
            var instanceSteps = new List<IInstanceStep>();
            // Collects the rows of every item of every step, added after that step's own row. A
            // label or PDF preview adds nothing, a photo or signature adds two, a product
            // seventeen and a user-list searcher eighteen.
            var instanceVariables = new List<IInstanceVariable>();

            // One step row is written per model step, followed by the variable rows of that step's
            // items. A model step missing from the navigation order makes the stepsPrOrders lookup
            // throw KeyNotFoundException.
            await _Model.Steps.ForEachAsync(async s =>
            {
                // On a non-suspended save, a step is CLOSED when some step sits at the next
                // position. Only the last step in navigation order stays with a null state. For
                // example, with orders 0, 1 and 2, steps 0 and 1 are CLOSED and step 2 is null. On
                // a suspend, every state is null.
                instanceSteps.Add(new InstanceStep(
                    uiInstance: _Model.UiInstance,
                    idModelRevision: _Model.ModelDescriber.IdModelRevision,
                    idStep: s.Id,
                    idUser: _User.IdUser,
                    stepDate: s.StepDate,
                    stepOrder: stepsPrOrders[s.Id],
                    result: "OK",
                    state: (suspend == true) ? null : (stepsPrOrders.ContainsValue(stepsPrOrders[s.Id] + 1) ? "CLOSED" : null)));

                // includeImages is passed through, so photo and signature rows carry bytes only
                // when the caller asked for them.
                await s.GetItems().ForEachAsync(async (i) =>
                {
                    // With includeImages true, each photo or signature with a hash causes one file
                    // read inside this loop. With it false no file is read, and the image rows
                    // carry null.
                    var variables = await CreateItemInstanceVariables(i, includeImages);
                    instanceVariables.AddRange(variables);
                });
            });

            // Set for aborts and suspends alike and passed on as the record's suspended flag, so
            // only a completed save yields a record with that flag false. This includes a
            // completed save built without images. User-list changes are built for every kind of
            // save, whatever this value is.
            var includeInstanceUserListChanges = abort || suspend;

            // Recorded in the result to show whether image bytes were read. Of the three public
            // build methods, only CreateWithoutImagesAsync passes false.
            var includeInstanceImages = includeImages;

            var idUser = _User.IdUser;

            var idCenter = _Center.IdCenter;

            // The lists filled by the step loop are handed to the record as they are, with no
            // snapshot taken here.
            var instanceVariablesReadOnlyList = instanceVariables;

            var instanceStepsReadOnlyList = instanceSteps;

            // Called after the step loop; it uses the same navigation order to sequence each list
            // item's changes.
            var instanceUsersListsChanges = await CreateInstanceUsersListsChanges(orderedStepIds);

            // The record is built only after every await has finished. An exception from a
            // repository, a file read or an item type with no case therefore escapes before any
            // record exists, and nothing partial is returned.
            return new WorkflowSaveData(
                suspended: includeInstanceUserListChanges,
                includeImages: includeInstanceImages,
                idUser: idUser,
                idCenter: idCenter,
                instance: instance,
                instanceRef: instanceRef,
                instanceSteps: instanceStepsReadOnlyList,
                instanceVariables: instanceVariablesReadOnlyList,
                instanceUsersListsChanges: instanceUsersListsChanges);
        }

        /// <summary>
        /// Builds one change row per step container that edits a user-list item. The rows form a
        /// chain per item, where each row's previous values are the values the row before it set.
        /// The first row's previous values come from the stored item.
        /// </summary>
        private async Task<IReadOnlyList<IInstanceUserListChange>> CreateInstanceUsersListsChanges(List<long> orderedStepIds)
        {
            // The result list. It stays empty when no container carries a change action, and in
            // that case no repository call is made at all.
            var instanceUsersListsChanges = new List<IInstanceUserListChange>();
            // Flattens the containers of every step and repeat index, keeps only those with a
            // change action, and groups them by list code and item code. Within a group only the
            // first container per (step, index) is kept. The groups are ordered by navigation
            // position. A step that is not in the navigation order gets IndexOf -1 and so sorts
            // before all the others.
            var userListsContainersGrouped = _Model
                .GetAllStepsUserListValuesContainers()
                .Select(k => new { k.Key, Containers = k.Value.GetUserListValuesContainers() })
                .ToDictionary(v => v.Key, v => v.Containers)
                .SelectMany(k => k.Value, (k, c) => new { IdStep = k.Key.Item1, Index = k.Key.Item2, Container = c })
                .Where(k => k.Container.ChangeAction.HasValue)
                .GroupBy(k => new { Code = k.Container.UserListCode, ItemCode = k.Container.UserListValuesCode }, (key, containers) => new
                {
                    key.Code,
                    key.ItemCode,
                    StepsContainers = containers
                        .GroupBy(c => new { c.IdStep, c.Index }, (key2, containers2) => new { key2.IdStep, key2.Index, containers2.First().Container })
                        .OrderBy(sc => orderedStepIds.IndexOf(sc.IdStep))
                        .ToList()
                })
                .ToList();

            // One repository read is made per distinct list item, and it supplies the stored
            // values before this run.
            foreach (var userListContainersGrouped in userListsContainersGrouped)
            {
                // The result is used three times: for the existence test on UserListValueCode, for
                // the first row's previous values and, when present, for the list guid. Groups are
                // queried one after another, each awaited before the next, so N distinct list
                // items cost N reads.
                var previousValues = await Task.Run(() => this._UserListValuesRepository.GetUserListValuesProperties(
                    idCenter: this._Center.IdCenter,
                    idUser: this._User.IdUser,
                    userListCode: userListContainersGrouped.Code,
                    userListValueCode: userListContainersGrouped.ItemCode));

                // A copy of the group's containers; it is narrowed below when the item does not
                // exist yet.
                var skippedUserListstepContainers = userListContainersGrouped.StepsContainers.ToList();

                // A null code means the item is not stored yet. With no insert among the changes
                // there is nothing to apply, so the whole group is skipped. Otherwise every change
                // before the first insert is dropped. For example, the actions [Update, Insert,
                // Update] become [Insert, Update].
                if (previousValues.UserListValueCode == null)
                {
                    // InsertOrUpdate is the only action treated as creating the item. For example,
                    // take an item that is not stored yet and whose two containers both carry
                    // other actions. It is skipped, and none of its edits reach the record.
                    if (!userListContainersGrouped.StepsContainers.Select(s => s.Container).Any(c => c.ChangeAction == InstanceUsersListChangeAction.InsertOrUpdate))
                    {
                        // Moves on to the next group. Rows already added for earlier groups are
                        // kept, and the skipped item leaves no row at all.
                        continue;
                    }
                    else
                    {
                        // First finds the earliest InsertOrUpdate container in navigation order,
                        // then IndexOf gives its position and Skip drops every container before
                        // it. With four containers and the first InsertOrUpdate at position 2,
                        // IndexOf returns 2 and two containers remain. When the item already
                        // exists this branch is not taken and every container is kept.
                        skippedUserListstepContainers = userListContainersGrouped
                            .StepsContainers
                            .Skip(userListContainersGrouped.StepsContainers.IndexOf(userListContainersGrouped.StepsContainers.First(c => c.Container.ChangeAction == InstanceUsersListChangeAction.InsertOrUpdate)))
                            .ToList();
                    }
                }
                // Holds the row built in the previous pass, so each later row can take its
                // previous values and list guid from it.
                InstanceUserListChange previosInstanceUserListChange = null;
                // Each pass after the first reads the row built in the pass before, so the chain
                // holds only because the list is walked front to back in navigation order. The
                // first row is always built before any other.
                for (int i = 0; i < skippedUserListstepContainers.Count; i++)
                {
                    // ChangeAction.Value is read below without a check. That holds because the
                    // grouping kept only containers whose ChangeAction had a value. Step and index
                    // come from the pair built during grouping, while alias and field values come
                    // from the container.
                    var currentStepContainer = skippedUserListstepContainers[i].Container;

                    // Only the first row reads the stored values. When the stored values give no
                    // list guid, the guid is fetched by list code.
                    if (i == 0)
                    {
                        // Null current numbers, integers and dates are stored as MinValue, the
                        // same sentinel the variable rows use.
                        instanceUsersListsChanges.Add(previosInstanceUserListChange = new InstanceUserListChange(
                            uiInstance: this._Model.UiInstance,
                            idStep: skippedUserListstepContainers[i].IdStep,
                            index: skippedUserListstepContainers[i].Index,
                            stepAlias: currentStepContainer.Alias,
                            uiList: previousValues?.UiList ?? await Task.Run(() => this._UserListValuesRepository.GetUserListGuid(this._Center.IdCenter, this._User.IdUser, currentStepContainer.UserListCode)),
                            userListCode: currentStepContainer.UserListCode,
                            userListValuesCode: currentStepContainer.UserListValuesCode,
                            changeAction: currentStepContainer.ChangeAction.Value.GetValvaRexValue(),
                            text1Previous: previousValues.Text1,
                            text1Current: currentStepContainer.Text1.Value,
                            text1Rule: currentStepContainer.Text1.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            text1VariableNamespace: currentStepContainer.Text1.VariableNamespace,
                            text1VariableName: currentStepContainer.Text1.VariableName,
                            text1VariableKey: currentStepContainer.Text1.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            text2Previous: previousValues.Text2,
                            text2Current: currentStepContainer.Text2.Value,
                            text2Rule: currentStepContainer.Text2.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            text2VariableNamespace: currentStepContainer.Text2.VariableNamespace,
                            text2VariableName: currentStepContainer.Text2.VariableName,
                            text2VariableKey: currentStepContainer.Text2.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            text3Previous: previousValues.Text3,
                            text3Current: currentStepContainer.Text3.Value,
                            text3Rule: currentStepContainer.Text3.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            text3VariableNamespace: currentStepContainer.Text3.VariableNamespace,
                            text3VariableName: currentStepContainer.Text3.VariableName,
                            text3VariableKey: currentStepContainer.Text3.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            numeric1Previous: previousValues.Numeric1,
                            numeric1Current: currentStepContainer.Numeric1.Value ?? double.MinValue,
                            numeric1Rule: currentStepContainer.Numeric1.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            numeric1VariableNamespace: currentStepContainer.Numeric1.VariableNamespace,
                            numeric1VariableName: currentStepContainer.Numeric1.VariableName,
                            numeric1VariableKey: currentStepContainer.Numeric1.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            numeric2Previous: previousValues.Numeric2,
                            numeric2Current: currentStepContainer.Numeric2.Value ?? double.MinValue,
                            numeric2Rule: currentStepContainer.Numeric2.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            numeric2VariableNamespace: currentStepContainer.Numeric2.VariableNamespace,
                            numeric2VariableName: currentStepContainer.Numeric2.VariableName,
                            numeric2VariableKey: currentStepContainer.Numeric2.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            numeric3Previous: previousValues.Numeric3,
                            numeric3Current: currentStepContainer.Numeric3.Value ?? double.MinValue,
                            numeric3Rule: currentStepContainer.Numeric3.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            numeric3VariableNamespace: currentStepContainer.Numeric3.VariableNamespace,
                            numeric3VariableName: currentStepContainer.Numeric3.VariableName,
                            numeric3VariableKey: currentStepContainer.Numeric3.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            integer1Previous: previousValues.Integer1,
                            integer1Current: currentStepContainer.Integer1.Value ?? int.MinValue,
                            integer1Rule: currentStepContainer.Integer1.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            integer1VariableNamespace: currentStepContainer.Integer1.VariableNamespace,
                            integer1VariableName: currentStepContainer.Integer1.VariableName,
                            integer1VariableKey: currentStepContainer.Integer1.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            integer2Previous: previousValues.Integer2,
                            integer2Current: currentStepContainer.Integer2.Value ?? int.MinValue,
                            integer2Rule: currentStepContainer.Integer2.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            integer2VariableNamespace: currentStepContainer.Integer2.VariableNamespace,
                            integer2VariableName: currentStepContainer.Integer2.VariableName,
                            integer2VariableKey: currentStepContainer.Integer2.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            integer3Previous: previousValues.Integer3,
                            integer3Current: currentStepContainer.Integer3.Value ?? int.MinValue,
                            integer3Rule: currentStepContainer.Integer3.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            integer3VariableNamespace: currentStepContainer.Integer3.VariableNamespace,
                            integer3VariableName: currentStepContainer.Integer3.VariableName,
                            integer3VariableKey: currentStepContainer.Integer3.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            bit1Previous: previousValues.Bit1,
                            bit1Current: currentStepContainer.Bit1.Value,
                            bit1Rule: currentStepContainer.Bit1.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            bit1VariableNamespace: currentStepContainer.Bit1.VariableNamespace,
                            bit1VariableName: currentStepContainer.Bit1.VariableName,
                            bit1VariableKey: currentStepContainer.Bit1.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            bit2Previous: previousValues.Bit2,
                            bit2Current: currentStepContainer.Bit2.Value,
                            bit2Rule: currentStepContainer.Bit2.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            bit2VariableNamespace: currentStepContainer.Bit2.VariableNamespace,
                            bit2VariableName: currentStepContainer.Bit2.VariableName,
                            bit2VariableKey: currentStepContainer.Bit2.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            bit3Previous: previousValues.Bit3,
                            bit3Current: currentStepContainer.Bit3.Value,
                            bit3Rule: currentStepContainer.Bit3.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            bit3VariableNamespace: currentStepContainer.Bit3.VariableNamespace,
                            bit3VariableName: currentStepContainer.Bit3.VariableName,
                            bit3VariableKey: currentStepContainer.Bit3.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            date1Previous: previousValues.Date1,
                            date1Current: currentStepContainer.Date1.Value ?? DateTime.MinValue,
                            date1Rule: currentStepContainer.Date1.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            date1VariableNamespace: currentStepContainer.Date1.VariableNamespace,
                            date1VariableName: currentStepContainer.Date1.VariableName,
                            date1VariableKey: currentStepContainer.Date1.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            date2Previous: previousValues.Date2,
                            date2Current: currentStepContainer.Date2.Value ?? DateTime.MinValue,
                            date2Rule: currentStepContainer.Date2.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            date2VariableNamespace: currentStepContainer.Date2.VariableNamespace,
                            date2VariableName: currentStepContainer.Date2.VariableName,
                            date2VariableKey: currentStepContainer.Date2.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            date3Previous: previousValues.Date3,
                            date3Current: currentStepContainer.Date3.Value ?? DateTime.MinValue,
                            date3Rule: currentStepContainer.Date3.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            date3VariableNamespace: currentStepContainer.Date3.VariableNamespace,
                            date3VariableName: currentStepContainer.Date3.VariableName,
                            date3VariableKey: currentStepContainer.Date3.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            isEnabledPrevious: previousValues.IsEnabled,
                            isEnabledCurrent: currentStepContainer.IsEnabled.Value,
                            isEnabledRule: currentStepContainer.IsEnabled.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            isEnabledVariableNamespace: currentStepContainer.IsEnabled.VariableNamespace,
                            isEnabledVariableName: currentStepContainer.IsEnabled.VariableName,
                            isEnabledVariableKey: currentStepContainer.IsEnabled.VariableKey?.GetValvaRexValue<KeyTypes>()));
                    }
                    else
                    {
                        // Later rows reuse the first row's list guid. Their previous values are
                        // the current values of the row before, so replaying the chain in order
                        // reproduces each step's edit.
                        instanceUsersListsChanges.Add(previosInstanceUserListChange = new InstanceUserListChange(
                            uiInstance: this._Model.UiInstance,
                            idStep: skippedUserListstepContainers[i].IdStep,
                            index: skippedUserListstepContainers[i].Index,
                            stepAlias: currentStepContainer.Alias,
                            uiList: previosInstanceUserListChange.UiList,
                            userListCode: currentStepContainer.UserListCode,
                            userListValuesCode: currentStepContainer.UserListValuesCode,
                            changeAction: currentStepContainer.ChangeAction.Value.GetValvaRexValue(),
                            text1Previous: previosInstanceUserListChange.Text1Current,
                            text1Current: currentStepContainer.Text1.Value,
                            text1Rule: currentStepContainer.Text1.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            text1VariableNamespace: currentStepContainer.Text1.VariableNamespace,
                            text1VariableName: currentStepContainer.Text1.VariableName,
                            text1VariableKey: currentStepContainer.Text1.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            text2Previous: previosInstanceUserListChange.Text2Current,
                            text2Current: currentStepContainer.Text2.Value,
                            text2Rule: currentStepContainer.Text2.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            text2VariableNamespace: currentStepContainer.Text2.VariableNamespace,
                            text2VariableName: currentStepContainer.Text2.VariableName,
                            text2VariableKey: currentStepContainer.Text2.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            text3Previous: previosInstanceUserListChange.Text3Current,
                            text3Current: currentStepContainer.Text3.Value,
                            text3Rule: currentStepContainer.Text3.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            text3VariableNamespace: currentStepContainer.Text3.VariableNamespace,
                            text3VariableName: currentStepContainer.Text3.VariableName,
                            text3VariableKey: currentStepContainer.Text3.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            numeric1Previous: previosInstanceUserListChange.Numeric1Current,
                            numeric1Current: currentStepContainer.Numeric1.Value ?? double.MinValue,
                            numeric1Rule: currentStepContainer.Numeric1.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            numeric1VariableNamespace: currentStepContainer.Numeric1.VariableNamespace,
                            numeric1VariableName: currentStepContainer.Numeric1.VariableName,
                            numeric1VariableKey: currentStepContainer.Numeric1.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            numeric2Previous: previosInstanceUserListChange.Numeric2Current,
                            numeric2Current: currentStepContainer.Numeric2.Value ?? double.MinValue,
                            numeric2Rule: currentStepContainer.Numeric2.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            numeric2VariableNamespace: currentStepContainer.Numeric2.VariableNamespace,
                            numeric2VariableName: currentStepContainer.Numeric2.VariableName,
                            numeric2VariableKey: currentStepContainer.Numeric2.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            numeric3Previous: previosInstanceUserListChange.Numeric3Current,
                            numeric3Current: currentStepContainer.Numeric3.Value ?? double.MinValue,
                            numeric3Rule: currentStepContainer.Numeric3.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            numeric3VariableNamespace: currentStepContainer.Numeric3.VariableNamespace,
                            numeric3VariableName: currentStepContainer.Numeric3.VariableName,
                            numeric3VariableKey: currentStepContainer.Numeric3.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            integer1Previous: previosInstanceUserListChange.Integer1Current,
                            integer1Current: currentStepContainer.Integer1.Value ?? int.MinValue,
                            integer1Rule: currentStepContainer.Integer1.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            integer1VariableNamespace: currentStepContainer.Integer1.VariableNamespace,
                            integer1VariableName: currentStepContainer.Integer1.VariableName,
                            integer1VariableKey: currentStepContainer.Integer1.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            integer2Previous: previosInstanceUserListChange.Integer2Current,
                            integer2Current: currentStepContainer.Integer2.Value ?? int.MinValue,
                            integer2Rule: currentStepContainer.Integer2.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            integer2VariableNamespace: currentStepContainer.Integer2.VariableNamespace,
                            integer2VariableName: currentStepContainer.Integer2.VariableName,
                            integer2VariableKey: currentStepContainer.Integer2.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            integer3Previous: previosInstanceUserListChange.Integer3Current,
                            integer3Current: currentStepContainer.Integer3.Value ?? int.MinValue,
                            integer3Rule: currentStepContainer.Integer3.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            integer3VariableNamespace: currentStepContainer.Integer3.VariableNamespace,
                            integer3VariableName: currentStepContainer.Integer3.VariableName,
                            integer3VariableKey: currentStepContainer.Integer3.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            bit1Previous: previosInstanceUserListChange.Bit1Current,
                            bit1Current: currentStepContainer.Bit1.Value,
                            bit1Rule: currentStepContainer.Bit1.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            bit1VariableNamespace: currentStepContainer.Bit1.VariableNamespace,
                            bit1VariableName: currentStepContainer.Bit1.VariableName,
                            bit1VariableKey: currentStepContainer.Bit1.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            bit2Previous: previosInstanceUserListChange.Bit2Current,
                            bit2Current: currentStepContainer.Bit2.Value,
                            bit2Rule: currentStepContainer.Bit2.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            bit2VariableNamespace: currentStepContainer.Bit2.VariableNamespace,
                            bit2VariableName: currentStepContainer.Bit2.VariableName,
                            bit2VariableKey: currentStepContainer.Bit2.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            bit3Previous: previosInstanceUserListChange.Bit3Current,
                            bit3Current: currentStepContainer.Bit3.Value,
                            bit3Rule: currentStepContainer.Bit3.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            bit3VariableNamespace: currentStepContainer.Bit3.VariableNamespace,
                            bit3VariableName: currentStepContainer.Bit3.VariableName,
                            bit3VariableKey: currentStepContainer.Bit3.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            date1Previous: previosInstanceUserListChange.Date1Current,
                            date1Current: currentStepContainer.Date1.Value ?? DateTime.MinValue,
                            date1Rule: currentStepContainer.Date1.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            date1VariableNamespace: currentStepContainer.Date1.VariableNamespace,
                            date1VariableName: currentStepContainer.Date1.VariableName,
                            date1VariableKey: currentStepContainer.Date1.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            date2Previous: previosInstanceUserListChange.Date2Current,
                            date2Current: currentStepContainer.Date2.Value ?? DateTime.MinValue,
                            date2Rule: currentStepContainer.Date2.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            date2VariableNamespace: currentStepContainer.Date2.VariableNamespace,
                            date2VariableName: currentStepContainer.Date2.VariableName,
                            date2VariableKey: currentStepContainer.Date2.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            date3Previous: previosInstanceUserListChange.Date3Current,
                            date3Current: currentStepContainer.Date3.Value ?? DateTime.MinValue,
                            date3Rule: currentStepContainer.Date3.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            date3VariableNamespace: currentStepContainer.Date3.VariableNamespace,
                            date3VariableName: currentStepContainer.Date3.VariableName,
                            date3VariableKey: currentStepContainer.Date3.VariableKey?.GetValvaRexValue<KeyTypes>(),
                            isEnabledPrevious: previosInstanceUserListChange.IsEnabledCurrent,
                            isEnabledCurrent: currentStepContainer.IsEnabled.Value,
                            isEnabledRule: currentStepContainer.IsEnabled.AssignmentRule?.GetValvaRexValue<UsersListsAssignmentsRules>(),
                            isEnabledVariableNamespace: currentStepContainer.IsEnabled.VariableNamespace,
                            isEnabledVariableName: currentStepContainer.IsEnabled.VariableName,
                            isEnabledVariableKey: currentStepContainer.IsEnabled.VariableKey?.GetValvaRexValue<KeyTypes>()));
                    }
                }
            }

            // Groups come out in the order their first container appeared in the flattened
            // sequence, since GroupBy keeps first-seen order, and each group's rows stay together
            // in navigation order. For example, item A edited in steps 1 and 3 and item B in step
            // 2, with A met first, gives rows A1, A3, B2.
            return instanceUsersListsChanges;
        }

        /// <summary>
        /// Maps one captured item to its variable rows. There is one row per KeyTypes key, and all
        /// rows share the item's revision, variable, index and step. Only the slot that matches
        /// idValueType carries data. The other slots hold null, MinValue, Guid.Empty or false, and
        /// a null captured value is stored as the MinValue of its type.
        /// </summary>
        private async Task<IReadOnlyList<InstanceVariable>> CreateItemInstanceVariables(IItem item, bool includeImages)
        {
            // Cases are tested in order. An item that implements more than one of these interfaces
            // takes the first matching case.
            switch (item)
            {
                // The captured value goes to the text slot as it is, with no sentinel, so an empty
                // serial number keeps whatever Value.Value holds, null included. Because this case
                // is tested first, an item that is also a plain text item is saved here.
                case ISerialNumberItem serialNumberItem:
                    {
                        // Every case returns a new array, which satisfies the IReadOnlyList return
                        // type. Callers copy the rows out with AddRange and never append to the
                        // array itself.
                        return new InstanceVariable[]
                        {
                        new InstanceVariable(
                            uiInstance : _Model.UiInstance,
                            idModelRevision : serialNumberItem.VariableDescriber.IdModelRevision,
                            idVariable : serialNumberItem.VariableDescriber.IdVariable,
                            index : serialNumberItem.Index,
                            idStep : serialNumberItem.VariableDescriber.IdStep,
                            name : serialNumberItem.VariableDescriber.Name,
                            key : KeyTypes.Value.GetValvaRexValue(),
                            idValueType : ValueTypes.Text.GetValvaRexValue(),
                            value : serialNumberItem.Value.Value,
                            valueNumeric : double.MinValue,
                            valueDate : DateTime.MinValue,
                            valueInteger : int.MinValue,
                            valueGuid : Guid.Empty,
                            valueImage : null,
                            valueBit: false)
                        };
                    }
                // Plain text uses the same single Text row under the Value key as a serial number.
                // The two differ only in the describer's variable id and name, not in the shape of
                // the row.
                case IStringTextItem stringTextItem:
                    {
                        return new InstanceVariable[]
                        {
                        new InstanceVariable(
                            uiInstance : _Model.UiInstance,
                            idModelRevision : stringTextItem.VariableDescriber.IdModelRevision,
                            idVariable : stringTextItem.VariableDescriber.IdVariable,
                            index : stringTextItem.Index,
                            idStep : stringTextItem.VariableDescriber.IdStep,
                            name : stringTextItem.VariableDescriber.Name,
                            key : KeyTypes.Value.GetValvaRexValue(),
                            idValueType : ValueTypes.Text.GetValvaRexValue(),
                            value : stringTextItem.Value.Value,
                            valueNumeric : double.MinValue,
                            valueDate : DateTime.MinValue,
                            valueInteger : int.MinValue,
                            valueGuid : Guid.Empty,
                            valueImage : null,
                            valueBit: false)
                        };
                    }
                // Three rows are written: classification, description and code. They are told
                // apart only by key.
                case ICategoryListItem listItem:
                    {
                        // The code goes under the Value key, the same key a plain list item uses
                        // for its code, so reading a variable's Value row gives the code for both
                        // list kinds. The description uses Dsc, which plain lists share, and the
                        // classification has a key of its own.
                        return new InstanceVariable[]
                        {
                        new InstanceVariable(
                            uiInstance : _Model.UiInstance,
                            idModelRevision : listItem.VariableDescriber.IdModelRevision,
                            idVariable : listItem.VariableDescriber.IdVariable,
                            index : listItem.Index,
                            idStep : listItem.VariableDescriber.IdStep,
                            name : listItem.VariableDescriber.Name,
                            key : KeyTypes.Classification.GetValvaRexValue(),
                            idValueType : ValueTypes.Text.GetValvaRexValue(),
                            value : listItem.Value.Classification,
                            valueNumeric : double.MinValue,
                            valueDate : DateTime.MinValue,
                            valueInteger : int.MinValue,
                            valueGuid : Guid.Empty,
                            valueImage : null,
                            valueBit: false),

                        new InstanceVariable(
                            uiInstance : _Model.UiInstance,
                            idModelRevision : listItem.VariableDescriber.IdModelRevision,
                            idVariable : listItem.VariableDescriber.IdVariable,
                            index : listItem.Index,
                            idStep : listItem.VariableDescriber.IdStep,
                            name : listItem.VariableDescriber.Name,
                            key : KeyTypes.Dsc.GetValvaRexValue(),
                            idValueType : ValueTypes.Text.GetValvaRexValue(),
                            value : listItem.Value.Description,
                            valueNumeric : double.MinValue,
                            valueDate : DateTime.MinValue,
                            valueInteger : int.MinValue,
                            valueGuid : Guid.Empty,
                            valueImage : null,
                            valueBit: false),

                        new InstanceVariable(
                            uiInstance : _Model.UiInstance,
                            idModelRevision : listItem.VariableDescriber.IdModelRevision,
                            idVariable : listItem.VariableDescriber.IdVariable,
                            index : listItem.Index,
                            idStep : listItem.VariableDescriber.IdStep,
                            name : listItem.VariableDescriber.Name,
                            key : KeyTypes.Value.GetValvaRexValue(),
                            idValueType : ValueTypes.Text.GetValvaRexValue(),
                            value : listItem.Value.Code,
                            valueNumeric : double.MinValue,
                            valueDate : DateTime.MinValue,
                            valueInteger : int.MinValue,
                            valueGuid : Guid.Empty,
                            valueImage : null,
                            valueBit: false)
                        };
                    }
                // A customer with no registry revision is stored as Guid.Empty.
                case ICustomerItem customerItem:
                    {
                        // A single Guid row under the EntityRevision key, with the text slot left
                        // null, so nothing else of the customer value is written. Only the
                        // registry value is consulted for the revision.
                        return new InstanceVariable[]
                        {
                        new InstanceVariable(
                            uiInstance : _Model.UiInstance,
                            idModelRevision : customerItem.VariableDescriber.IdModelRevision,
                            idVariable : customerItem.VariableDescriber.IdVariable,
                            index : customerItem.Index,
                            idStep : customerItem.VariableDescriber.IdStep,
                            name : customerItem.VariableDescriber.Name,
                            key : KeyTypes.EntityRevision.GetValvaRexValue(),
                            idValueType : ValueTypes.Guid.GetValvaRexValue(),
                            value : null,
                            valueNumeric : double.MinValue,
                            valueDate : DateTime.MinValue,
                            valueInteger : int.MinValue,
                            valueGuid : customerItem.Value.RegistryCustomerValue?.CustomerRevision ?? Guid.Empty,
                            valueImage : null,
                            valueBit: false)
                        };
                    }
                // The Float value type pairs with valueNumeric. A cleared field becomes
                // double.MinValue, the same number that fills valueNumeric on every non-numeric
                // row, so only the value type tells a cleared number apart from an unused slot.
                case IDoubleTextItem doubleTextItem:
                    {
                        return new InstanceVariable[]
                        {
                        new InstanceVariable(
                            uiInstance : _Model.UiInstance,
                            idModelRevision : doubleTextItem.VariableDescriber.IdModelRevision,
                            idVariable : doubleTextItem.VariableDescriber.IdVariable,
                            index : doubleTextItem.Index,
                            idStep : doubleTextItem.VariableDescriber.IdStep,
                            name : doubleTextItem.VariableDescriber.Name,
                            key : KeyTypes.Value.GetValvaRexValue(),
                            idValueType : ValueTypes.Float.GetValvaRexValue(),
                            value : null,
                            valueNumeric : doubleTextItem.Value.Value ?? double.MinValue,
                            valueDate : DateTime.MinValue,
                            valueInteger : int.MinValue,
                            valueGuid : Guid.Empty,
                            valueImage : null,
                            valueBit: false)
                        };
                    }
                // The Number value type pairs with valueInteger, not valueNumeric. An empty field
                // becomes int.MinValue, so an entered int.MinValue and an empty field are stored
                // the same way.
                case IIntegerTextItem integerTextItem:
                    {
                        return new InstanceVariable[]
                        {
                        new InstanceVariable(
                            uiInstance : _Model.UiInstance,
                            idModelRevision : integerTextItem.VariableDescriber.IdModelRevision,
                            idVariable : integerTextItem.VariableDescriber.IdVariable,
                            index : integerTextItem.Index,
                            idStep : integerTextItem.VariableDescriber.IdStep,
                            name : integerTextItem.VariableDescriber.Name,
                            key : KeyTypes.Value.GetValvaRexValue(),
                            idValueType : ValueTypes.Number.GetValvaRexValue(),
                            value : null,
                            valueNumeric : double.MinValue,
                            valueDate : DateTime.MinValue,
                            valueInteger : integerTextItem.Value.Value ?? int.MinValue,
                            valueGuid : Guid.Empty,
                            valueImage : null,
                            valueBit: false)
                        };
                    }
                // Labels capture nothing and produce no rows.
                case ILabelItem label:
                    {
                        // Returning an empty array instead of null lets AddRange in the step loop
                        // take the result without a check.
                        return new InstanceVariable[0];
                    }                
                // Three rows are written: code, description and the list item guid. A missing guid
                // is stored as Guid.Empty.
                case IListItem listItem:
                    {
                        // The code and description rows use the same keys as the category case,
                        // Value and Dsc. The third row stores the list item guid in valueGuid
                        // under the Guid key with the Guid value type.
                        return new InstanceVariable[]
                        {
                            new InstanceVariable(
                                uiInstance : _Model.UiInstance,
                                idModelRevision : listItem.VariableDescriber.IdModelRevision,
                                idVariable : listItem.VariableDescriber.IdVariable,
                                index : listItem.Index,
                                idStep : listItem.VariableDescriber.IdStep,
                                name : listItem.VariableDescriber.Name,
                                key : KeyTypes.Value.GetValvaRexValue(),
                                idValueType : ValueTypes.Text.GetValvaRexValue(),
                                value : listItem.Value.Code,
                                valueNumeric : double.MinValue,
                                valueDate : DateTime.MinValue,
                                valueInteger : int.MinValue,
                                valueGuid : Guid.Empty,
                                valueImage : null,
                                valueBit: false),

                            new InstanceVariable(
                                uiInstance : _Model.UiInstance,
                                idModelRevision : listItem.VariableDescriber.IdModelRevision,
                                idVariable : listItem.VariableDescriber.IdVariable,
                                index : listItem.Index,
                                idStep : listItem.VariableDescriber.IdStep,
                                name : listItem.VariableDescriber.Name,
                                key : KeyTypes.Dsc.GetValvaRexValue(),
                                idValueType : ValueTypes.Text.GetValvaRexValue(),
                                value : listItem.Value.Description,
                                valueNumeric : double.MinValue,
                                valueDate : DateTime.MinValue,
                                valueInteger : int.MinValue,
                                valueGuid : Guid.Empty,
                                valueImage : null,
                                valueBit: false),

                            new InstanceVariable(
                                uiInstance : _Model.UiInstance,
                                idModelRevision : listItem.VariableDescriber.IdModelRevision,
                                idVariable : listItem.VariableDescriber.IdVariable,
                                index : listItem.Index,
                                idStep : listItem.VariableDescriber.IdStep,
                                name : listItem.VariableDescriber.Name,
                                key : KeyTypes.Guid.GetValvaRexValue(),
                                idValueType : ValueTypes.Guid.GetValvaRexValue(),
                                value : null,
                                valueNumeric : double.MinValue,
                                valueDate : DateTime.MinValue,
                                valueInteger : int.MinValue,
                                valueGuid : listItem.Value.UiListItem == null ? Guid.Empty : listItem.Value.UiListItem.Value,
                                valueImage : null,
                                valueBit: false)
                        };
                    }
                // Barcode and description are taken from the edited product value and fall back to
                // the registry value. The prices, discounts and quantities come only from the
                // edited value; when it is absent they are stored as MinValue.
                case IProductItem productItem:
                    {
                        // Seventeen rows are written. The registry revision is a Guid row.
                        // Barcode, description, full discount and unit of measure are Text rows.
                        // Twelve Float rows hold the five discounts, VAT, total, subtotal,
                        // quantity, price, calculated price and final discount. The revision row
                        // reads only the registry value, with no fallback to the edited value.
                        // Full discount is a Text row while final discount is a Float row.
                        return new InstanceVariable[]
                        {
                            new InstanceVariable(
                                uiInstance : _Model.UiInstance,
                                idModelRevision : productItem.VariableDescriber.IdModelRevision,
                                idVariable : productItem.VariableDescriber.IdVariable,
                                index : productItem.Index,
                                idStep : productItem.VariableDescriber.IdStep,
                                name : productItem.VariableDescriber.Name,
                                key : KeyTypes.ProductRevision.GetValvaRexValue(),
                                idValueType : ValueTypes.Guid.GetValvaRexValue(),
                                value : null,
                                valueNumeric : double.MinValue,
                                valueDate : DateTime.MinValue,
                                valueInteger : int.MinValue,
                                valueGuid : productItem.Value.RegistryProductValue?.ProductRevision ?? Guid.Empty,
                                valueImage : null,
                                valueBit: false),

                                new InstanceVariable(
                                uiInstance : _Model.UiInstance,
                                idModelRevision : productItem.VariableDescriber.IdModelRevision,
                                idVariable : productItem.VariableDescriber.IdVariable,
                                index : productItem.Index,
                                idStep : productItem.VariableDescriber.IdStep,
                                name : productItem.VariableDescriber.Name,
                                key : KeyTypes.Barcode.GetValvaRexValue(),
                                idValueType : ValueTypes.Text.GetValvaRexValue(),
                                value : productItem.Value.ProductValue?.Barcode ?? productItem.Value.RegistryProductValue?.Barcode,
                                valueNumeric : double.MinValue,
                                valueDate : DateTime.MinValue,
                                valueInteger : int.MinValue,
                                valueGuid : Guid.Empty,
                                valueImage : null,
                                valueBit: false),

                                new InstanceVariable(
                                uiInstance : _Model.UiInstance,
                                idModelRevision : productItem.VariableDescriber.IdModelRevision,
                                idVariable : productItem.VariableDescriber.IdVariable,
                                index : productItem.Index,
                                idStep : productItem.VariableDescriber.IdStep,
                                name : productItem.VariableDescriber.Name,
                                key : KeyTypes.Description.GetValvaRexValue(),
                                idValueType : ValueTypes.Text.GetValvaRexValue(),
                                value : productItem.Value.ProductValue?.Description?? productItem.Value.RegistryProductValue?.Description ,
                                valueNumeric : double.MinValue,
                                valueDate : DateTime.MinValue,
                                valueInteger : int.MinValue,
                                valueGuid : Guid.Empty,
                                valueImage : null,
                                valueBit: false),
                                new InstanceVariable(
                                uiInstance : _Model.UiInstance,
                                idModelRevision : productItem.VariableDescriber.IdModelRevision,
                                idVariable : productItem.VariableDescriber.IdVariable,
                                index : productItem.Index,
                                idStep : productItem.VariableDescriber.IdStep,
                                name : productItem.VariableDescriber.Name,
                                key : KeyTypes.Discount1.GetValvaRexValue(),
                                idValueType : ValueTypes.Float.GetValvaRexValue(),
                                value : null,
                                valueNumeric : productItem.Value.ProductValue?.Discount1 ?? double.MinValue,
                                valueDate : DateTime.MinValue,
                                valueInteger : int.MinValue,
                                valueGuid : Guid.Empty,
                                valueImage : null,
                                valueBit: false),
                                new InstanceVariable(
                                uiInstance : _Model.UiInstance,
                                idModelRevision : productItem.VariableDescriber.IdModelRevision,
                                idVariable : productItem.VariableDescriber.IdVariable,
                                index : productItem.Index,
                                idStep : productItem.VariableDescriber.IdStep,
                                name : productItem.VariableDescriber.Name,
                                key : KeyTypes.Discount2.GetValvaRexValue(),
                                idValueType : ValueTypes.Float.GetValvaRexValue(),
                                value : null,
                                valueNumeric : productItem.Value.ProductValue?.Discount2 ?? double.MinValue,
                                valueDate : DateTime.MinValue,
                                valueInteger : int.MinValue,
                                valueGuid : Guid.Empty,
                                valueImage : null,
                                valueBit: false),
                                new InstanceVariable(
                                uiInstance : _Model.UiInstance,
                                idModelRevision : productItem.VariableDescriber.IdModelRevision,
                                idVariable : productItem.VariableDescriber.IdVariable,
                                index : productItem.Index,
                                idStep : productItem.VariableDescriber.IdStep,
                                name : productItem.VariableDescriber.Name,
                                key : KeyTypes.Discount3.GetValvaRexValue(),
                                idValueType : ValueTypes.Float.GetValvaRexValue(),
                                value : null,
                                valueNumeric : productItem.Value.ProductValue?.Discount3 ?? double.MinValue,
                                valueDate : DateTime.MinValue,
                                valueInteger : int.MinValue,
                                valueGuid : Guid.Empty,
                                valueImage : null,
                                valueBit: false),
                                new InstanceVariable(
                                uiInstance : _Model.UiInstance,
                                idModelRevision : productItem.VariableDescriber.IdModelRevision,
                                idVariable : productItem.VariableDescriber.IdVariable,
                                index : productItem.Index,
                                idStep : productItem.VariableDescriber.IdStep,
                                name : productItem.VariableDescriber.Name,
                                key : KeyTypes.Discount4.GetValvaRexValue(),
                                idValueType : ValueTypes.Float.GetValvaRexValue(),
                                value : null,
                                valueNumeric : productItem.Value.ProductValue?.Discount4 ?? double.MinValue,
                                valueDate : DateTime.MinValue,
                                valueInteger : int.MinValue,
                                valueGuid : Guid.Empty,
                                valueImage : null,
                                valueBit: false),
                                new InstanceVariable(
                                uiInstance : _Model.UiInstance,
                                idModelRevision : productItem.VariableDescriber.IdModelRevision,
                                idVariable : productItem.VariableDescriber.IdVariable,
                                index : productItem.Index,
                                idStep : productItem.VariableDescriber.IdStep,
                                name : productItem.VariableDescriber.Name,
                                key : KeyTypes.Discount5.GetValvaRexValue(),
                                idValueType : ValueTypes.Float.GetValvaRexValue(),
                                value : null,
                                valueNumeric : productItem.Value.ProductValue?.Discount5 ?? double.MinValue,
                                valueDate : DateTime.MinValue,
                                valueInteger : int.MinValue,
                                valueGuid : Guid.Empty,
                                valueImage : null,
                                valueBit: false),
                                new InstanceVariable(
                                uiInstance : _Model.UiInstance,
                                idModelRevision : productItem.VariableDescriber.IdModelRevision,
                                idVariable : productItem.VariableDescriber.IdVariable,
                                index : productItem.Index,
                                idStep : productItem.VariableDescriber.IdStep,
                                name : productItem.VariableDescriber.Name,
                                key : KeyTypes.Vat.GetValvaRexValue(),
                                idValueType : ValueTypes.Float.GetValvaRexValue(),
                                value : null,
                                valueNumeric : productItem.Value.ProductValue?.Vat ?? double.MinValue,
                                valueDate : DateTime.MinValue,
                                valueInteger : int.MinValue,
                                valueGuid : Guid.Empty,
                                valueImage : null,
                                valueBit: false),
                                new InstanceVariable(
                                uiInstance : _Model.UiInstance,
                                idModelRevision : productItem.VariableDescriber.IdModelRevision,
                                idVariable : productItem.VariableDescriber.IdVariable,
                                index : productItem.Index,
                                idStep : productItem.VariableDescriber.IdStep,
                                name : productItem.VariableDescriber.Name,
                                key : KeyTypes.Total.GetValvaRexValue(),
                                idValueType : ValueTypes.Float.GetValvaRexValue(),
                                value : null,
                                valueNumeric : productItem.Value.ProductValue?.Total ?? double.MinValue,
                                valueDate : DateTime.MinValue,
                                valueInteger : int.MinValue,
                                valueGuid : Guid.Empty,
                                valueImage : null,
                                valueBit: false),
                                new InstanceVariable(
                                uiInstance : _Model.UiInstance,
                                idModelRevision : productItem.VariableDescriber.IdModelRevision,
                                idVariable : productItem.VariableDescriber.IdVariable,
                                index : productItem.Index,
                                idStep : productItem.VariableDescriber.IdStep,
                                name : productItem.VariableDescriber.Name,
                                key : KeyTypes.Subtotal.GetValvaRexValue(),
                                idValueType : ValueTypes.Float.GetValvaRexValue(),
                                value : null,
                                valueNumeric : productItem.Value.ProductValue?.SubTotal ?? double.MinValue,
                                valueDate : DateTime.MinValue,
                                valueInteger : int.MinValue,
                                valueGuid : Guid.Empty,
                                valueImage : null,
                                valueBit: false),
                                new InstanceVariable(
                                uiInstance : _Model.UiInstance,
                                idModelRevision : productItem.VariableDescriber.IdModelRevision,
                                idVariable : productItem.VariableDescriber.IdVariable,
                                index : productItem.Index,
                                idStep : productItem.VariableDescriber.IdStep,
                                name : productItem.VariableDescriber.Name,
                                key : KeyTypes.Qty.GetValvaRexValue(),
                                idValueType : ValueTypes.Float.GetValvaRexValue(),
                                value : null,
                                valueNumeric : productItem.Value.ProductValue?.Quantity ?? double.MinValue,
                                valueDate : DateTime.MinValue,
                                valueInteger : int.MinValue,
                                valueGuid : Guid.Empty,
                                valueImage : null,
                                valueBit: false),
                                new InstanceVariable(
                                uiInstance : _Model.UiInstance,
                                idModelRevision : productItem.VariableDescriber.IdModelRevision,
                                idVariable : productItem.VariableDescriber.IdVariable,
                                index : productItem.Index,
                                idStep : productItem.VariableDescriber.IdStep,
                                name : productItem.VariableDescriber.Name,
                                key : KeyTypes.Price.GetValvaRexValue(),
                                idValueType : ValueTypes.Float.GetValvaRexValue(),
                                value : null,
                                valueNumeric : productItem.Value.ProductValue?.Price ?? double.MinValue,
                                valueDate : DateTime.MinValue,
                                valueInteger : int.MinValue,
                                valueGuid : Guid.Empty,
                                valueImage : null,
                                valueBit: false),
                                new InstanceVariable(
                                uiInstance : _Model.UiInstance,
                                idModelRevision : productItem.VariableDescriber.IdModelRevision,
                                idVariable : productItem.VariableDescriber.IdVariable,
                                index : productItem.Index,
                                idStep : productItem.VariableDescriber.IdStep,
                                name : productItem.VariableDescriber.Name,
                                key : KeyTypes.PriceCalculated.GetValvaRexValue(),
                                idValueType : ValueTypes.Float.GetValvaRexValue(),
                                value : null,
                                valueNumeric : productItem.Value.ProductValue?.PriceCalculated ?? double.MinValue,
                                valueDate : DateTime.MinValue,
                                valueInteger : int.MinValue,
                                valueGuid : Guid.Empty,
                                valueImage : null,
                                valueBit: false),
                                new InstanceVariable(
                                uiInstance : _Model.UiInstance,
                                idModelRevision : productItem.VariableDescriber.IdModelRevision,
                                idVariable : productItem.VariableDescriber.IdVariable,
                                index : productItem.Index,
                                idStep : productItem.VariableDescriber.IdStep,
                                name : productItem.VariableDescriber.Name,
                                key : KeyTypes.FinalDiscount.GetValvaRexValue(),
                                idValueType : ValueTypes.Float.GetValvaRexValue(),
                                value : null,
                                valueNumeric : productItem.Value.ProductValue?.FinalDiscount ?? double.MinValue,
                                valueDate : DateTime.MinValue,
                                valueInteger : int.MinValue,
                                valueGuid : Guid.Empty,
                                valueImage : null,
                                valueBit: false),


                            new InstanceVariable(
                                uiInstance : _Model.UiInstance,
                                idModelRevision : productItem.VariableDescriber.IdModelRevision,
                                idVariable : productItem.VariableDescriber.IdVariable,
                                index : productItem.Index,
                                idStep : productItem.VariableDescriber.IdStep,
                                name : productItem.VariableDescriber.Name,
                                key : KeyTypes.FullDiscount.GetValvaRexValue(),
                                idValueType : ValueTypes.Text.GetValvaRexValue(),
                                value : productItem.Value.ProductValue?.FullDiscount,
                                valueNumeric : double.MinValue,
                                valueDate : DateTime.MinValue,
                                valueInteger : int.MinValue,
                                valueGuid : Guid.Empty,
                                valueImage : null,
                                valueBit: false),

                            new InstanceVariable(
                                uiInstance : _Model.UiInstance,
                                idModelRevision : productItem.VariableDescriber.IdModelRevision,
                                idVariable : productItem.VariableDescriber.IdVariable,
                                index : productItem.Index,
                                idStep : productItem.VariableDescriber.IdStep,
                                name : productItem.VariableDescriber.Name,
                                key : KeyTypes.Um.GetValvaRexValue(),
                                idValueType : ValueTypes.Text.GetValvaRexValue(),
                                value : productItem.Value.ProductValue?.UnitOfMeasure,
                                valueNumeric : double.MinValue,
                                valueDate : DateTime.MinValue,
                                valueInteger : int.MinValue,
                                valueGuid : Guid.Empty,
                                valueImage : null,
                                valueBit: false),
                        };
                    }                
                // The bytes are read only when the photo has a hash and images were requested;
                // otherwise the image row carries null. The hash row is always written, which lets
                // AppendImagesAsync find the photo later.
                case IPhotoItem photoItem:
                    {
                        // Holds the bytes for the image row and stays null unless the guarded read
                        // below runs. The hash row never uses it.
                        byte[] imageByteArray = null;

                        // Both conditions must hold for a read. With includeImages false, as in
                        // CreateWithoutImagesAsync, no file is opened even for a photo with a
                        // hash. AppendImagesAsync later runs this same case with includeImages
                        // true.
                        if (photoItem.Value.Hash != null && includeImages)
                        {
                            // The file name is built from step, variable and index. For example,
                            // step 12, variable 34 at index 0 gives "12-34-0.png" in a folder
                            // named after the instance guid under the pictures directory.
                            var fileName = $"{photoItem.VariableDescriber.IdStep}-{photoItem.VariableDescriber.IdVariable}-{photoItem.Index}.png";
                            // Only the folder is built here; the file name is passed to the read
                            // as a separate argument. The instance guid is formatted by
                            // Guid.ToString in its default hyphenated form, so every photo and
                            // signature of one run is looked up in the same folder.
                            var filePath = Path.Combine(_FileManager.ValvaRexPicturesDirectoryName, _Model.UiInstance.ToString());

                            // The returned bytes go into the image row unchanged. The hash row is
                            // built from the item alone and does not depend on this read.
                            imageByteArray = await _FileManager.GetFileByteArrayAsync(filePath, fileName);
                        }

                        // The image row comes first and the hash row second. Both carry the same
                        // IdVariable and Index, which is why AppendImagesAsync, matching on
                        // IdVariable, replaces them as a pair.
                        return new InstanceVariable[]
                        {
                            new InstanceVariable(
                                uiInstance : _Model.UiInstance,
                                idModelRevision : photoItem.VariableDescriber.IdModelRevision,
                                idVariable : photoItem.VariableDescriber.IdVariable,
                                index : photoItem.Index,
                                idStep : photoItem.VariableDescriber.IdStep,
                                name : photoItem.VariableDescriber.Name,
                                key : KeyTypes.Value.GetValvaRexValue(),
                                idValueType : ValueTypes.Image.GetValvaRexValue(),
                                value : null,
                                valueNumeric : double.MinValue,
                                valueDate : DateTime.MinValue,
                                valueInteger : int.MinValue,
                                valueGuid : Guid.Empty,
                                valueImage : imageByteArray,
                                valueBit: false),

                            new InstanceVariable(
                                uiInstance : _Model.UiInstance,
                                idModelRevision : photoItem.VariableDescriber.IdModelRevision,
                                idVariable : photoItem.VariableDescriber.IdVariable,
                                index : photoItem.Index,
                                idStep : photoItem.VariableDescriber.IdStep,
                                name : photoItem.VariableDescriber.Name,
                                key : KeyTypes.Hash.GetValvaRexValue(),
                                idValueType : ValueTypes.Text.GetValvaRexValue(),
                                value : photoItem.Value.Hash,
                                valueNumeric : double.MinValue,
                                valueDate : DateTime.MinValue,
                                valueInteger : int.MinValue,
                                valueGuid : Guid.Empty,
                                valueImage : null,
                                valueBit: false)
                        };
                    }
                // Signatures follow the same rules and file naming as photos.
                case ISignatureItem signatureItem:
                    {
                        // Same role as in the photo case: it stays null unless the guarded read
                        // below runs.
                        byte[] imageByteArray = null;

                        // The same two conditions as for photos: a null hash or includeImages
                        // false leaves the image row without bytes.
                        if (signatureItem.Value.Hash != null && includeImages)
                        {
                            // For example, step 5, variable 8 at index 2 gives 5-8-2.png. Photos
                            // and signatures share one folder and one naming scheme, so a file
                            // name alone does not show which kind of item it belongs to.
                            var fileName = $"{signatureItem.VariableDescriber.IdStep}-{signatureItem.VariableDescriber.IdVariable}-{signatureItem.Index}.png";
                            var filePath = Path.Combine(_FileManager.ValvaRexPicturesDirectoryName, _Model.UiInstance.ToString());

                            imageByteArray = await _FileManager.GetFileByteArrayAsync(filePath, fileName);
                        }

                        // The same two rows as a photo: an Image row under Value with the bytes,
                        // then a Text row under Hash. A photo and a signature differ in their rows
                        // only by the variable they describe.
                        return new InstanceVariable[]
                        {
                            new InstanceVariable(
                                uiInstance : _Model.UiInstance,
                                idModelRevision : signatureItem.VariableDescriber.IdModelRevision,
                                idVariable : signatureItem.VariableDescriber.IdVariable,
                                index : signatureItem.Index,
                                idStep : signatureItem.VariableDescriber.IdStep,
                                name : signatureItem.VariableDescriber.Name,
                                key : KeyTypes.Value.GetValvaRexValue(),
                                idValueType : ValueTypes.Image.GetValvaRexValue(),
                                value : null,
                                valueNumeric : double.MinValue,
                                valueDate : DateTime.MinValue,
                                valueInteger : int.MinValue,
                                valueGuid : Guid.Empty,
                                valueImage : imageByteArray,
                                valueBit: false),
                            new InstanceVariable(
                                uiInstance : _Model.UiInstance,
                                idModelRevision : signatureItem.VariableDescriber.IdModelRevision,
                                idVariable : signatureItem.VariableDescriber.IdVariable,
                                index : signatureItem.Index,
                                idStep : signatureItem.VariableDescriber.IdStep,
                                name : signatureItem.VariableDescriber.Name,
                                key : KeyTypes.Hash.GetValvaRexValue(),
                                idValueType : ValueTypes.Text.GetValvaRexValue(),
                                value : signatureItem.Value.Hash,
                                valueNumeric : double.MinValue,
                                valueDate : DateTime.MinValue,
                                valueInteger : int.MinValue,
                                valueGuid : Guid.Empty,
                                valueImage : null,
                                valueBit: false)
                        };
                    }
                // Three rows keyed Value, Dsc and Guid, in that order. The Dsc row carries the
                // item's description as text.
                case IFixedListItem fixedListItem:
                    {
                        return new InstanceVariable[]
                        {
                        new InstanceVariable(
                            uiInstance : _Model.UiInstance,
                            idModelRevision : fixedListItem.VariableDescriber.IdModelRevision,
                            idVariable : fixedListItem.VariableDescriber.IdVariable,
                            index : fixedListItem.Index,
                            idStep : fixedListItem.VariableDescriber.IdStep,
                            name : fixedListItem.VariableDescriber.Name,
                            key : KeyTypes.Value.GetValvaRexValue(),
                            idValueType : ValueTypes.Text.GetValvaRexValue(),
                            value : null,
                            valueNumeric : double.MinValue,
                            valueDate : DateTime.MinValue,
                            valueInteger : int.MinValue,
                            valueGuid : Guid.Empty,
                            valueImage : null,
                            valueBit: false),
                        new InstanceVariable(
                            uiInstance : _Model.UiInstance,
                            idModelRevision : fixedListItem.VariableDescriber.IdModelRevision,
                            idVariable : fixedListItem.VariableDescriber.IdVariable,
                            index : fixedListItem.Index,
                            idStep : fixedListItem.VariableDescriber.IdStep,
                            name : fixedListItem.VariableDescriber.Name,
                            key : KeyTypes.Dsc.GetValvaRexValue(),
                            idValueType : ValueTypes.Text.GetValvaRexValue(),
                            value : fixedListItem.Value.Description,
                            valueNumeric : double.MinValue,
                            valueDate : DateTime.MinValue,
                            valueInteger : int.MinValue,
                            valueGuid : Guid.Empty,
                            valueImage : null,
                            valueBit: false),                        
                        new InstanceVariable(
                            uiInstance : _Model.UiInstance,
                            idModelRevision : fixedListItem.VariableDescriber.IdModelRevision,
                            idVariable : fixedListItem.VariableDescriber.IdVariable,
                            index : fixedListItem.Index,
                            idStep : fixedListItem.VariableDescriber.IdStep,
                            name : fixedListItem.VariableDescriber.Name,
                            key : KeyTypes.Guid.GetValvaRexValue(),
                            idValueType : ValueTypes.Guid.GetValvaRexValue(),
                            value : null,
                            valueNumeric : double.MinValue,
                            valueDate : DateTime.MinValue,
                            valueInteger : int.MinValue,
                            valueGuid : Guid.Empty,
                            valueImage : null,
                            valueBit: false)
                        };
                    }
                // Four rows are written: address, timestamp, latitude and longitude. A missing
                // timestamp or coordinate is stored as MinValue.
                case IGpsItem gpsItem:
                    {
                        // The address is the row under the Value key, so a reader that only looks
                        // at Value rows gets the address and not the coordinates. Latitude and
                        // longitude are Float rows and the timestamp is a Date row.
                        return new InstanceVariable[]
                        {
                        new InstanceVariable(
                        uiInstance : _Model.UiInstance,
                        idModelRevision : gpsItem.VariableDescriber.IdModelRevision,
                        idVariable : gpsItem.VariableDescriber.IdVariable,
                        index : gpsItem.Index,
                        idStep : gpsItem.VariableDescriber.IdStep,
                        name : gpsItem.VariableDescriber.Name,
                        key : KeyTypes.Value.GetValvaRexValue(),
                        idValueType : ValueTypes.Text.GetValvaRexValue(),
                        value : gpsItem.Value.Address,
                        valueNumeric : double.MinValue,
                        valueDate : DateTime.MinValue,
                        valueInteger : int.MinValue,
                        valueGuid : Guid.Empty,
                        valueImage : null,
                        valueBit: false),
                        new InstanceVariable(
                            uiInstance : _Model.UiInstance,
                            idModelRevision : gpsItem.VariableDescriber.IdModelRevision,
                            idVariable : gpsItem.VariableDescriber.IdVariable,
                            index : gpsItem.Index,
                            idStep : gpsItem.VariableDescriber.IdStep,
                            name : gpsItem.VariableDescriber.Name,
                            key : KeyTypes.Timestamp.GetValvaRexValue(),
                            idValueType : ValueTypes.Date.GetValvaRexValue(),
                            value : null,
                            valueNumeric : double.MinValue,
                            valueDate : gpsItem.Value.Timestamp ?? DateTime.MinValue,
                            valueInteger : int.MinValue,
                            valueGuid : Guid.Empty,
                            valueImage : null,
                            valueBit: false),
                        new InstanceVariable(
                            uiInstance : _Model.UiInstance,
                            idModelRevision : gpsItem.VariableDescriber.IdModelRevision,
                            idVariable : gpsItem.VariableDescriber.IdVariable,
                            index : gpsItem.Index,
                            idStep : gpsItem.VariableDescriber.IdStep,
                            name : gpsItem.VariableDescriber.Name,
                            key : KeyTypes.Latitude.GetValvaRexValue(),
                            idValueType : ValueTypes.Float.GetValvaRexValue(),
                            value : null,
                            valueNumeric : gpsItem.Value.Latitude ?? double.MinValue,
                            valueDate : DateTime.MinValue,
                            valueInteger : int.MinValue,
                            valueGuid : Guid.Empty,
                            valueImage : null,
                            valueBit: false),
                        new InstanceVariable(
                            uiInstance : _Model.UiInstance,
                            idModelRevision : gpsItem.VariableDescriber.IdModelRevision,
                            idVariable : gpsItem.VariableDescriber.IdVariable,
                            index : gpsItem.Index,
                            idStep : gpsItem.VariableDescriber.IdStep,
                            name : gpsItem.VariableDescriber.Name,
                            key : KeyTypes.Longitude.GetValvaRexValue(),
                            idValueType : ValueTypes.Float.GetValvaRexValue(),
                            value : null,
                            valueNumeric : gpsItem.Value.Longitude ?? double.MinValue,
                            valueDate : DateTime.MinValue,
                            valueInteger : int.MinValue,
                            valueGuid : Guid.Empty,
                            valueImage : null,
                            valueBit: false)
                        };
                    }
                // The captured value goes straight into valueBit with no fallback, unlike the
                // user-list searcher bits, which fall back to false.
                case ICheckItem checkItem:
                    {
                        return new InstanceVariable[]
                        {
                        new InstanceVariable(
                        uiInstance : _Model.UiInstance,
                        idModelRevision : checkItem.VariableDescriber.IdModelRevision,
                        idVariable : checkItem.VariableDescriber.IdVariable,
                        index : checkItem.Index,
                        idStep : checkItem.VariableDescriber.IdStep,
                        name : checkItem.VariableDescriber.Name,
                        key : KeyTypes.Value.GetValvaRexValue(),
                        idValueType : ValueTypes.Bit.GetValvaRexValue(),
                        value : null,
                        valueNumeric : double.MinValue,
                        valueDate : DateTime.MinValue,
                        valueInteger : int.MinValue,
                        valueGuid : Guid.Empty,
                        valueImage : null,
                        valueBit: checkItem.Value.Value)
                        };
                    }
                // An empty date becomes DateTime.MinValue, the same value the unused date slot
                // holds on every other row. The Date value type is what marks this row as carrying
                // a date.
                case IDateTimeItem dateTimeItem:
                    {
                        return new InstanceVariable[]
                        {
                        new InstanceVariable(
                        uiInstance : _Model.UiInstance,
                        idModelRevision : dateTimeItem.VariableDescriber.IdModelRevision,
                        idVariable : dateTimeItem.VariableDescriber.IdVariable,
                        index : dateTimeItem.Index,
                        idStep : dateTimeItem.VariableDescriber.IdStep,
                        name : dateTimeItem.VariableDescriber.Name,
                        key : KeyTypes.Value.GetValvaRexValue(),
                        idValueType : ValueTypes.Date.GetValvaRexValue(),
                        value : null,
                        valueNumeric : double.MinValue,
                        valueDate : dateTimeItem.Value.Value ?? DateTime.MinValue,
                        valueInteger : int.MinValue,
                        valueGuid : Guid.Empty,
                        valueImage : null,
                        valueBit: false)
                        };
                    }
                // The formula result is stored like a numeric text item: Float type in
                // valueNumeric, with double.MinValue when there is no result.
                case IRepeaterFormulaItem repeaterFormulaItem:
                    {
                        return new InstanceVariable[]
                        {
                        new InstanceVariable(
                        uiInstance : _Model.UiInstance,
                        idModelRevision : repeaterFormulaItem.VariableDescriber.IdModelRevision,
                        idVariable : repeaterFormulaItem.VariableDescriber.IdVariable,
                        index : repeaterFormulaItem.Index,
                        idStep : repeaterFormulaItem.VariableDescriber.IdStep,
                        name : repeaterFormulaItem.VariableDescriber.Name,
                        key : KeyTypes.Value.GetValvaRexValue(),
                        idValueType : ValueTypes.Float.GetValvaRexValue(),
                        value : null,
                        valueNumeric : repeaterFormulaItem.Value.Value ?? double.MinValue,
                        valueDate : DateTime.MinValue,
                        valueInteger : int.MinValue,
                        valueGuid : Guid.Empty,
                        valueImage : null,
                        valueBit: false)
                        };
                    }
                // PDF previews capture nothing and produce no rows.
                case IPdfPreviewItem pdfPreviewItem:
                    {
                        // The empty array plays the same role as for labels: AddRange in the step
                        // loop takes it without a null check.
                        return new InstanceVariable[0];
                    }
                // One row is written per searcher field. Missing bits, including AvailableItems,
                // are stored as false, so an unset bit cannot be told apart from false.
                case IUserListSearcherItem userListSearcherItem:
                    {
                        // Eighteen rows, one per key. List code, item code and the three texts are
                        // Text rows, the three numerics Float, the three integers Number and the
                        // three dates Date. The three bits and AvailableItems are Bit rows. Empty
                        // numerics, integers and dates fall back to their MinValue sentinels,
                        // while empty texts stay null.
                        return new InstanceVariable[]
                        {
                            new InstanceVariable(
                                uiInstance: this._Model.UiInstance,
                                idModelRevision: userListSearcherItem.VariableDescriber.IdModelRevision,
                                idVariable: userListSearcherItem.VariableDescriber.IdVariable,
                                index: userListSearcherItem.Index,
                                idStep: userListSearcherItem.VariableDescriber.IdStep,
                                name: userListSearcherItem.VariableDescriber.Name,
                                key: KeyTypes.UserListCode.GetValvaRexValue(),
                                idValueType: ValueTypes.Text.GetValvaRexValue(),
                                value: userListSearcherItem.Value.UserListCode,
                                valueNumeric: double.MinValue,
                                valueDate: DateTime.MinValue,
                                valueInteger: int.MinValue,
                                valueGuid: Guid.Empty,
                                valueImage: null,
                                valueBit: false),

                             new InstanceVariable(
                                uiInstance: this._Model.UiInstance,
                                idModelRevision: userListSearcherItem.VariableDescriber.IdModelRevision,
                                idVariable: userListSearcherItem.VariableDescriber.IdVariable,
                                index: userListSearcherItem.Index,
                                idStep: userListSearcherItem.VariableDescriber.IdStep,
                                name: userListSearcherItem.VariableDescriber.Name,
                                key: KeyTypes.UserListItemCode.GetValvaRexValue(),
                                idValueType: ValueTypes.Text.GetValvaRexValue(),
                                value: userListSearcherItem.Value.UserListItemCode,
                                valueNumeric: double.MinValue,
                                valueDate: DateTime.MinValue,
                                valueInteger: int.MinValue,
                                valueGuid: Guid.Empty,
                                valueImage: null,
                                valueBit: false),

                            new InstanceVariable(
                                uiInstance: this._Model.UiInstance,
                                idModelRevision: userListSearcherItem.VariableDescriber.IdModelRevision,
                                idVariable: userListSearcherItem.VariableDescriber.IdVariable,
                                index: userListSearcherItem.Index,
                                idStep: userListSearcherItem.VariableDescriber.IdStep,
                                name: userListSearcherItem.VariableDescriber.Name,
                                key: KeyTypes.Text1.GetValvaRexValue(),
                                idValueType: ValueTypes.Text.GetValvaRexValue(),
                                value: userListSearcherItem.Value.Text1,
                                valueNumeric: double.MinValue,
                                valueDate: DateTime.MinValue,
                                valueInteger: int.MinValue,
                                valueGuid: Guid.Empty,
                                valueImage: null,
                                valueBit: false),

                            new InstanceVariable(
                                uiInstance: this._Model.UiInstance,
                                idModelRevision: userListSearcherItem.VariableDescriber.IdModelRevision,
                                idVariable: userListSearcherItem.VariableDescriber.IdVariable,
                                index: userListSearcherItem.Index,
                                idStep: userListSearcherItem.VariableDescriber.IdStep,
                                name: userListSearcherItem.VariableDescriber.Name,
                                key: KeyTypes.Text2.GetValvaRexValue(),
                                idValueType: ValueTypes.Text.GetValvaRexValue(),
                                value: userListSearcherItem.Value.Text2,
                                valueNumeric: double.MinValue,
                                valueDate: DateTime.MinValue,
                                valueInteger: int.MinValue,
                                valueGuid: Guid.Empty,
                                valueImage: null,
                                valueBit: false),

                            new InstanceVariable(
                                uiInstance: this._Model.UiInstance,
                                idModelRevision: userListSearcherItem.VariableDescriber.IdModelRevision,
                                idVariable: userListSearcherItem.VariableDescriber.IdVariable,
                                index: userListSearcherItem.Index,
                                idStep: userListSearcherItem.VariableDescriber.IdStep,
                                name: userListSearcherItem.VariableDescriber.Name,
                                key: KeyTypes.Text3.GetValvaRexValue(),
                                idValueType: ValueTypes.Text.GetValvaRexValue(),
                                value: userListSearcherItem.Value.Text3,
                                valueNumeric: double.MinValue,
                                valueDate: DateTime.MinValue,
                                valueInteger: int.MinValue,
                                valueGuid: Guid.Empty,
                                valueImage: null,
                                valueBit: false),

                            new InstanceVariable(
                                uiInstance: this._Model.UiInstance,
                                idModelRevision: userListSearcherItem.VariableDescriber.IdModelRevision,
                                idVariable: userListSearcherItem.VariableDescriber.IdVariable,
                                index: userListSearcherItem.Index,
                                idStep: userListSearcherItem.VariableDescriber.IdStep,
                                name: userListSearcherItem.VariableDescriber.Name,
                                key: KeyTypes.Numeric1.GetValvaRexValue(),
                                idValueType: ValueTypes.Float.GetValvaRexValue(),
                                value: null,
                                valueNumeric: userListSearcherItem.Value.Numeric1 ?? double.MinValue,
                                valueDate: DateTime.MinValue,
                                valueInteger: int.MinValue,
                                valueGuid: Guid.Empty,
                                valueImage: null,
                                valueBit: false),

                            new InstanceVariable(
                                uiInstance: this._Model.UiInstance,
                                idModelRevision: userListSearcherItem.VariableDescriber.IdModelRevision,
                                idVariable: userListSearcherItem.VariableDescriber.IdVariable,
                                index: userListSearcherItem.Index,
                                idStep: userListSearcherItem.VariableDescriber.IdStep,
                                name: userListSearcherItem.VariableDescriber.Name,
                                key: KeyTypes.Numeric2.GetValvaRexValue(),
                                idValueType: ValueTypes.Float.GetValvaRexValue(),
                                value: null,
                                valueNumeric: userListSearcherItem.Value.Numeric2 ?? double.MinValue,
                                valueDate: DateTime.MinValue,
                                valueInteger: int.MinValue,
                                valueGuid: Guid.Empty,
                                valueImage: null,
                                valueBit: false),

                            new InstanceVariable(
                                uiInstance: this._Model.UiInstance,
                                idModelRevision: userListSearcherItem.VariableDescriber.IdModelRevision,
                                idVariable: userListSearcherItem.VariableDescriber.IdVariable,
                                index: userListSearcherItem.Index,
                                idStep: userListSearcherItem.VariableDescriber.IdStep,
                                name: userListSearcherItem.VariableDescriber.Name,
                                key: KeyTypes.Numeric3.GetValvaRexValue(),
                                idValueType: ValueTypes.Float.GetValvaRexValue(),
                                value: null,
                                valueNumeric: userListSearcherItem.Value.Numeric3 ?? double.MinValue,
                                valueDate: DateTime.MinValue,
                                valueInteger: int.MinValue,
                                valueGuid: Guid.Empty,
                                valueImage: null,
                                valueBit: false),

                            new InstanceVariable(
                                uiInstance: this._Model.UiInstance,
                                idModelRevision: userListSearcherItem.VariableDescriber.IdModelRevision,
                                idVariable: userListSearcherItem.VariableDescriber.IdVariable,
                                index: userListSearcherItem.Index,
                                idStep: userListSearcherItem.VariableDescriber.IdStep,
                                name: userListSearcherItem.VariableDescriber.Name,
                                key: KeyTypes.Integer1.GetValvaRexValue(),
                                idValueType: ValueTypes.Number.GetValvaRexValue(),
                                value: null,
                                valueNumeric: double.MinValue,
                                valueDate: DateTime.MinValue,
                                valueInteger: userListSearcherItem.Value.Integer1 ?? int.MinValue,
                                valueGuid: Guid.Empty,
                                valueImage: null,
                                valueBit: false),

                            new InstanceVariable(
                                uiInstance: this._Model.UiInstance,
                                idModelRevision: userListSearcherItem.VariableDescriber.IdModelRevision,
                                idVariable: userListSearcherItem.VariableDescriber.IdVariable,
                                index: userListSearcherItem.Index,
                                idStep: userListSearcherItem.VariableDescriber.IdStep,
                                name: userListSearcherItem.VariableDescriber.Name,
                                key: KeyTypes.Integer2.GetValvaRexValue(),
                                idValueType: ValueTypes.Number.GetValvaRexValue(),
                                value: null,
                                valueNumeric: double.MinValue,
                                valueDate: DateTime.MinValue,
                                valueInteger: userListSearcherItem.Value.Integer2 ?? int.MinValue,
                                valueGuid: Guid.Empty,
                                valueImage: null,
                                valueBit: false),

                            new InstanceVariable(
                                uiInstance: this._Model.UiInstance,
                                idModelRevision: userListSearcherItem.VariableDescriber.IdModelRevision,
                                idVariable: userListSearcherItem.VariableDescriber.IdVariable,
                                index: userListSearcherItem.Index,
                                idStep: userListSearcherItem.VariableDescriber.IdStep,
                                name: userListSearcherItem.VariableDescriber.Name,
                                key: KeyTypes.Integer3.GetValvaRexValue(),
                                idValueType: ValueTypes.Number.GetValvaRexValue(),
                                value: null,
                                valueNumeric: double.MinValue,
                                valueDate: DateTime.MinValue,
                                valueInteger: userListSearcherItem.Value.Integer3 ?? int.MinValue,
                                valueGuid: Guid.Empty,
                                valueImage: null,
                                valueBit: false),

                            new InstanceVariable(
                                uiInstance: this._Model.UiInstance,
                                idModelRevision: userListSearcherItem.VariableDescriber.IdModelRevision,
                                idVariable: userListSearcherItem.VariableDescriber.IdVariable,
                                index: userListSearcherItem.Index,
                                idStep: userListSearcherItem.VariableDescriber.IdStep,
                                name: userListSearcherItem.VariableDescriber.Name,
                                key: KeyTypes.Date1.GetValvaRexValue(),
                                idValueType: ValueTypes.Date.GetValvaRexValue(),
                                value: null,
                                valueNumeric: double.MinValue,
                                valueDate: userListSearcherItem.Value.Date1 ?? DateTime.MinValue,
                                valueInteger: int.MinValue,
                                valueGuid: Guid.Empty,
                                valueImage: null,
                                valueBit: false),

                            new InstanceVariable(
                                uiInstance: this._Model.UiInstance,
                                idModelRevision: userListSearcherItem.VariableDescriber.IdModelRevision,
                                idVariable: userListSearcherItem.VariableDescriber.IdVariable,
                                index: userListSearcherItem.Index,
                                idStep: userListSearcherItem.VariableDescriber.IdStep,
                                name: userListSearcherItem.VariableDescriber.Name,
                                key: KeyTypes.Date2.GetValvaRexValue(),
                                idValueType: ValueTypes.Date.GetValvaRexValue(),
                                value: null,
                                valueNumeric: double.MinValue,
                                valueDate: userListSearcherItem.Value.Date2 ?? DateTime.MinValue,
                                valueInteger: int.MinValue,
                                valueGuid: Guid.Empty,
                                valueImage: null,
                                valueBit: false),

                            new InstanceVariable(
                                uiInstance: this._Model.UiInstance,
                                idModelRevision: userListSearcherItem.VariableDescriber.IdModelRevision,
                                idVariable: userListSearcherItem.VariableDescriber.IdVariable,
                                index: userListSearcherItem.Index,
                                idStep: userListSearcherItem.VariableDescriber.IdStep,
                                name: userListSearcherItem.VariableDescriber.Name,
                                key: KeyTypes.Date3.GetValvaRexValue(),
                                idValueType: ValueTypes.Date.GetValvaRexValue(),
                                value: null,
                                valueNumeric: double.MinValue,
                                valueDate: userListSearcherItem.Value.Date3 ?? DateTime.MinValue,
                                valueInteger: int.MinValue,
                                valueGuid: Guid.Empty,
                                valueImage: null,
                                valueBit: false),

                            new InstanceVariable(
                                uiInstance: this._Model.UiInstance,
                                idModelRevision: userListSearcherItem.VariableDescriber.IdModelRevision,
                                idVariable: userListSearcherItem.VariableDescriber.IdVariable,
                                index: userListSearcherItem.Index,
                                idStep: userListSearcherItem.VariableDescriber.IdStep,
                                name: userListSearcherItem.VariableDescriber.Name,
                                key: KeyTypes.Bit1.GetValvaRexValue(),
                                idValueType: ValueTypes.Bit.GetValvaRexValue(),
                                value: null,
                                valueNumeric: double.MinValue,
                                valueDate: DateTime.MinValue,
                                valueInteger: int.MinValue,
                                valueGuid: Guid.Empty,
                                valueImage: null,
                                valueBit: userListSearcherItem.Value.Bit1 ?? false),

                            new InstanceVariable(
                                uiInstance: this._Model.UiInstance,
                                idModelRevision: userListSearcherItem.VariableDescriber.IdModelRevision,
                                idVariable: userListSearcherItem.VariableDescriber.IdVariable,
                                index: userListSearcherItem.Index,
                                idStep: userListSearcherItem.VariableDescriber.IdStep,
                                name: userListSearcherItem.VariableDescriber.Name,
                                key: KeyTypes.Bit2.GetValvaRexValue(),
                                idValueType: ValueTypes.Bit.GetValvaRexValue(),
                                value: null,
                                valueNumeric: double.MinValue,
                                valueDate: DateTime.MinValue,
                                valueInteger: int.MinValue,
                                valueGuid: Guid.Empty,
                                valueImage: null,
                                valueBit: userListSearcherItem.Value.Bit2 ?? false),

                            new InstanceVariable(
                                uiInstance: this._Model.UiInstance,
                                idModelRevision: userListSearcherItem.VariableDescriber.IdModelRevision,
                                idVariable: userListSearcherItem.VariableDescriber.IdVariable,
                                index: userListSearcherItem.Index,
                                idStep: userListSearcherItem.VariableDescriber.IdStep,
                                name: userListSearcherItem.VariableDescriber.Name,
                                key: KeyTypes.Bit3.GetValvaRexValue(),
                                idValueType: ValueTypes.Bit.GetValvaRexValue(),
                                value: null,
                                valueNumeric: double.MinValue,
                                valueDate: DateTime.MinValue,
                                valueInteger: int.MinValue,
                                valueGuid: Guid.Empty,
                                valueImage: null,
                                valueBit: userListSearcherItem.Value.Bit3 ?? false),

                            new InstanceVariable(
                                uiInstance: this._Model.UiInstance,
                                idModelRevision: userListSearcherItem.VariableDescriber.IdModelRevision,
                                idVariable: userListSearcherItem.VariableDescriber.IdVariable,
                                index: userListSearcherItem.Index,
                                idStep: userListSearcherItem.VariableDescriber.IdStep,
                                name: userListSearcherItem.VariableDescriber.Name,
                                key: KeyTypes.AvailableItems.GetValvaRexValue(),
                                idValueType: ValueTypes.Bit.GetValvaRexValue(),
                                value: null,
                                valueNumeric: double.MinValue,
                                valueDate: DateTime.MinValue,
                                valueInteger: int.MinValue,
                                valueGuid: Guid.Empty,
                                valueImage: null,
                                valueBit: userListSearcherItem.Value.AvailableItems ?? false)
                        };
                    }
                // Any item type without a case here fails the whole save. A new item type needs
                // its own case added.
                default:
                    // Thrown as a plain Exception with no message, so callers cannot catch it by a
                    // narrower type. It cannot arise from AppendImagesAsync, because only photo
                    // and signature items reach this method there and each matches a case.
                    throw new Exception();
            }            
        }
    }
}
