/*
 * Runs a data-entry workflow one step at a time inside a single Android activity. The workflow
 * repository holds the shared current step state, and each step is shown as a fragment swapped
 * into the placeholder. The navigation commands (next, previous, add, edit, remove) work the same
 * way: they compute the new state off the UI thread, store it as the current state, replace the
 * fragment, and then keep advancing while the new step asks for an automatic next. Every command
 * except remove runs inside ManageWorkflowExceptions, which turns workflow exceptions into dialogs
 * or exit actions and always runs a callback that hides the wait panel. Barcode scans go either to
 * a summary fragment or to the focused scannable text field.
 */
namespace ValvaRex.Forms
{
    using Android.App;
    using Android.Content.PM;
    using Android.OS;
    using Android.Views;
    using System;
    using Environment = System.Environment;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Base;
    using Conditions;
    using Enums.Model.PaymentProfile;
    using Fragments;
    using Newtonsoft.Json;
    using TaltaTor.Core.Base;
    using TaltaTor.Core.Base.Exceptions;
    using TaltaTor.Core.Barcode;
    using TaltaTor.Core.Utils.Strings;
    using ValvaRex.Workflows.Serializators;
    using ValvaRex.Device.Workflow.Caching;
    using ValvaRex.Workflow;
    using ValvaRex.Workflow.Exceptions;
    using ValvaRex.Workflow.State;
    using ValvaRex.Workflow.WorkflowUtils;
    using ZXing.Mobile;
#pragma warning disable CS1998 // Async method lacks 'await' operators and will run synchronously
#pragma warning disable CS0618 // Type or member is obsolete
#pragma warning disable 0168
    /// <summary>
    /// Orientation and ScreenSize are declared as handled configuration changes, so rotation does
    /// not recreate the activity; a non-null saved state in OnCreate therefore comes from
    /// recreation for other reasons.
    /// </summary>
    [Activity(Label = "^Workflow", Name = "com.ValvaRex.ValvaRex.ActivityWorkflow",
        WindowSoftInputMode = SoftInput.AdjustResize, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class ActivityWorkflow : AppForm
    {
        #region Private Fields
        
        /// <summary>
        /// Set only through SetCurrentFragment, which FragmentTransaction calls with each fragment
        /// it builds; back presses go to this fragment first, and barcode routing checks its type.
        /// </summary>
        private WorkflowFragment _CurrentFragment;
        /// <summary>
        /// Filled by SetPdfSettings during the first OnResume and handed to the exit manager when
        /// the workflow reports it has finished.
        /// </summary>
        private Enums.Model.Revision.PdfSetting _PdfSetting;
        /// <summary>
        /// Created on the first BarcodeScan call and reused by later scans.
        /// </summary>
        private MobileBarcodeScanner _Scanner;
        /// <summary>
        /// Set true only after both loading phases of OnResume complete; an early return or an
        /// exception leaves it false, so the next resume runs the whole setup again.
        /// </summary>
        private bool _IsInitialized;

        /// <summary>
        /// When set, GlobalCurrentFocus reads the focused view from this dialog instead of from the
        /// activity window.
        /// </summary>
        private Dialog _ChoiceAlertDialog;

        /// <summary>
        /// Flag that makes NextCommand ignore calls made while a forward move is still running (for
        /// example, a double tap); it is cleared in a finally block so a failure does not leave it
        /// stuck.
        /// </summary>
        private bool _GoingAhead;
        /// <summary>
        /// Same guard for PreviousCommand, kept separate so a back move is not blocked by a forward
        /// move.
        /// </summary>
        private bool _GoingBack;

        #endregion
        
        #region Protected Properties
        public Dialog ChoiceAlertDialog
        {
            get => _ChoiceAlertDialog;
            set => _ChoiceAlertDialog = value;
        }
        /// <summary>
        /// Used by OnBarcodeScan to find the field that should receive a scanned value; a shown
        /// dialog has its own window, so its focus takes precedence over the activity's.
        /// </summary>
        View GlobalCurrentFocus
        {
            get
            {
                if (_ChoiceAlertDialog != null)
                {
                    return _ChoiceAlertDialog.CurrentFocus;
                }
                return CurrentFocus;
            }
        }
    #endregion

        #region Lyfecycle Overrides

        /// <summary>
        /// On a normal launch this only calls the base method, because layout and data loading
        /// happen in OnResume. When restored from saved state, it starts a fresh instance of the
        /// same activity, carries over the RedirectActivity extra, sets UseCurrentState so the new
        /// instance resumes the repository's existing step instead of the entry step, and finishes
        /// itself.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            if (savedInstanceState != null)
            {
                var intentRebootg = new Android.Content.Intent(this, typeof(ActivityWorkflow));
                intentRebootg.PutExtra("RedirectActivity", this.Intent.GetStringExtra("RedirectActivity"));
                intentRebootg.PutExtra("UseCurrentState", true);
                this.StartActivity(intentRebootg);
                this.Finish();
            }
        }

        /// <summary>
        /// Runs only on the first resume of an instance that is not finishing; the IsFinishing
        /// check skips setup on an instance that OnCreate has just finished. Loading has two
        /// phases: the first resolves the step to show, and the second renders it and follows any
        /// automatic-next chain.
        /// </summary>
        protected override async void OnResume()
        {
            base.OnResume();
            
            if(_IsInitialized || IsFinishing)
            {
                return;
            }
            
            try
            {
                // The layout is inflated here rather than in OnCreate, so an instance that
                // redirects itself during restore never inflates it.
                SetContentView(Resource.Layout.ActivityWorkflow);
                this.SupportActionBar.Hide();
                
                this.ShowInfoPanelWait("Please wait loading data".translate());

                // Loaded before any step runs, so the settings are ready if the workflow finishes
                // during the first automatic advances.
                SetPdfSettings(WorkflowRepository.Instance.WorkflowManagerInitializer.GetIdModelRevision());

                // Written by the first phase and read by the second phase.
                IStepStateBase nextStep = null;
                // Becomes false only when the first phase unwraps an AggregateException; this
                // tells the rest of OnResume to stop after the exception has been handled.
                bool Continue = true;

                // First phase: the step argument is null and the lambda ignores it. Its finally
                // callback hides the wait panel.
                await ManageWorkflowExceptions(async s =>
                    {
                        try
                        {
                            // Task.Run moves the blocking .Result call onto a pool thread; any
                            // failure comes back wrapped in an AggregateException and is unwrapped
                            // below.
                            nextStep = await Task.Run(() =>
                            {
                                // Without the UseCurrentState extra, the workflow starts from its
                                // entry step, which is also stored as the repository's current
                                // state; with the extra, the stored state is returned unchanged.
                                if (!this.Intent.GetBooleanExtra("UseCurrentState", false))
                                {
                                    return WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState = WorkflowRepository.Instance.WorkflowManagerInitializer.GetEntryStepAsync().Result;
                                }
                                else
                                {
                                    return WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState;
                                }
                            });

                            // An error-summary state is turned into its exception so that
                            // ManageWorkflowExceptions shows it. Continue stays true on this path,
                            // so the second phase still renders the step afterwards.
                            if (WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState is IErrorSummaryStepState state)
                            {
                                throw state.SummaryWorkflowException;
                            }
                        }
                        catch (AggregateException e)
                        {
                            // The first inner exception is rethrown so that the typed catch
                            // clauses in ManageWorkflowExceptions can match it instead of the
                            // wrapper.
                            Continue = false;
                            throw e.InnerExceptions[0];
                        }

                    }
                    , null,
                    () =>
                    {
                        HideInfoPanel();
                        return Task.FromResult(0);
                    }
                );

                // This check comes before the Continue test, so GPS starts whenever the model
                // revision has a GPS object, even if the first phase failed.
                if (WorkflowRepository.Instance.WorkflowManagerInitializer.HasGPSObject)
                {
                    App.Instance.GpsService.StartWithMode(Enums.Settings.CustomSettings.CustomSettingValues.PdaGpsMode.WorkflowMode, Enums.Settings.CustomSettings.CustomSettingValues.PdaGpsMode.WorkflowMode);
                }

                if (!Continue)
                {
                    return;
                }

                // Shown again because the first phase's finally callback has already hidden it.
                this.ShowInfoPanelWait("Please wait loading data".translate());
                // Second phase: nextStep is passed as the step argument, rendered without
                // animation, and then advanced automatically if it asks for that.
                await ManageWorkflowExceptions(
                        async s =>
                        {
                            try
                            {
                                await FragmentTransaction(s);
                                // Repeated steps are checked first; the single-step test applies
                                // only to states that are not repeated steps.
                                if (s is IRepeatedStepState repeatedStep)
                                {
                                    if (repeatedStep.AutomaticNextRequested)
                                    {
                                        await GoAheadAutomatically(repeatedStep);
                                    }
                                }
                                else
                                {
                                    if (s is IStepState singleStep)
                                    {
                                        if (singleStep.AutomaticNextRequested)
                                        {
                                            await GoAheadAutomatically(singleStep);
                                        }
                                    }
                                }
                            }
                            catch (AggregateException e)
                            {
                                throw e.InnerExceptions[0];
                            }
                        }
                        ,
                        nextStep,
                        () =>
                        {
                            HideInfoPanel();
                            return Task.FromResult(0);
                        }
                    );

                // Setup is marked complete only here, so a later resume does not rebuild the
                // screen or restart the workflow.
                _IsInitialized = true;
            }
            catch (Exception e)
            {
                // Catches anything that escapes ManageWorkflowExceptions, such as an exception
                // thrown by one of its own handlers.
                ManageException(e);
            }
            finally
            {
                // Runs on every path, including the early return, so the wait panel is never left
                // on screen.
                HideInfoPanel();
            }
        }

        /// <summary>
        /// The current fragment gets the first chance to handle back and returns true when it has
        /// done so. Otherwise, or when no fragment exists yet, the default behavior runs. Because
        /// the method is async void, that default call happens only after the fragment's await
        /// completes.
        /// </summary>
        public override async void OnBackPressed()
        {
            if (_CurrentFragment is null || !(await _CurrentFragment.OnBackPressed()))
            {
                base.OnBackPressed();
            }
        }

        /// <summary>
        /// Starts from a default PdfSetting. Only when the model revision's TxParams text is
        /// non-empty is it parsed as JSON Params, and the PdfSetting found there replaces the
        /// default.
        /// </summary>
        private void SetPdfSettings(long idModelRevision)
        {
            var modelRevision = TaltaTor.Core.Business.ModelRevision.GetModelRevision(idModelRevision);
            _PdfSetting = new Enums.Model.Revision.PdfSetting();
            if (!string.IsNullOrEmpty(modelRevision.TxParams))
            {
                Enums.Model.Revision.Params p = new Enums.Model.Revision.Params();
                p = new SerializatorFactory().GetSerializator<Enums.Model.Revision.Params>(SerializatorType.Json).Deserialize(modelRevision.TxParams);
                _PdfSetting = p.PdfSetting;
            }
        }
        
        #endregion

        #region public Methods

        /// <summary>
        /// Moves forward from the given step. The order of work is: the runtime limit check,
        /// computing the next state off the UI thread, storing it, showing its fragment, checking
        /// for an error summary, and then following automatic-next steps. A second call while one
        /// is running returns at once.
        /// </summary>
        public async Task NextCommand(IStepStateBase step)
        {
            if(_GoingAhead)
            {
                return;
            }

            _GoingAhead = true;

            try
            {
                await ManageWorkflowExceptions(
                    async s =>
                    {
                        // Shown inside the action, so the wait panel appears only once the move
                        // has actually started.
                        ShowInfoPanelWait("Please wait loading data".translate());
                        try
                        {
                            // Runs before the state changes, so a limit violation leaves the
                            // current step and fragment as they were; the exception it throws is
                            // handled by the matching clause in ManageWorkflowExceptions.
                            CheckRuntimeLimitRules(step);
                            // The result is stored before the fragment is built, so
                            // FragmentTransaction and later checks read the new state from the
                            // repository.
                            WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState = await Task.Run(() => step.Next().Result);
                        
                            // LeftToRight gives the forward slide animation.
                            await FragmentTransaction(WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState, SlideDirections.LeftToRight);

                            // Checked after the fragment swap, so the error-summary fragment is
                            // already shown when its exception's dialog appears.
                            if (WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState is IErrorSummaryStepState errorSummary)
                            {
                                throw errorSummary.SummaryWorkflowException;
                            }

                            // Same automatic-next handling as the other commands: repeated steps
                            // are tested first, and single steps only when the state is not
                            // repeated.
                            if (WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState is IRepeatedStepState repeatedStep)
                            {
                                if (repeatedStep.AutomaticNextRequested)
                                {
                                    await GoAheadAutomatically(repeatedStep);
                                }
                            }
                            else
                            {
                                if (WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState is IStepState singleStep)
                                {
                                    if (singleStep.AutomaticNextRequested)
                                    {
                                        await GoAheadAutomatically(singleStep);
                                    }
                                }
                            }
                        }
                        catch (AggregateException e)
                        {
                            throw e.InnerExceptions[0];
                        }
                    },
                    step,
                    () =>
                    {
                        HideInfoPanel();
                        return Task.FromResult(0);
                    });
            }
            finally
            {
                // Cleared even when ManageWorkflowExceptions throws, so later forward moves are
                // not blocked.
                _GoingAhead = false;
            }
        }

        /// <summary>
        /// Checks the user's payment-profile rules against the step's component counts. Only rules
        /// that are checked at runtime, have a non-null Limit and are enabled count. Every violated
        /// rule adds one translated line, and all lines are thrown together as one InputException.
        /// For example, with a Photo limit of 3, a step with 5 photos adds a line, while a step
        /// with exactly 3 photos passes.
        /// </summary>
        void CheckRuntimeLimitRules(IStepStateBase step)
        {
            var excpetionList = new List<Tuple<string, int>>();
            var passed = true;
            var ruleMessage = "";
            // ToList takes a snapshot of the filtered rules before the loop starts.
            foreach (var e in App.Instance.AuthenticatedUser.PaymentProfileRules.WorkflowRules.Where(r => r.CheckAtRuntime && r.Limit != null).ToList())
            {
                if (e.Enabled)
                {
                    var actualNumber = 0;
                    switch (e.Component)
                    {
                        case ComponentType.Photo:
                            actualNumber = step.GetNumberOfPhotos();
                            break;
                        case ComponentType.Signature:
                            actualNumber = step.GetNumberOfSignatures();
                            break;
                        case ComponentType.UserListSearcher:
                            actualNumber = step.GetNumberOfUserListSearchers();
                            break;
                        case ComponentType.GPS:
                            actualNumber = step.GetNumberOfGPS();
                            break;
                        default:
                            // Inside a switch within a foreach, continue skips to the next rule,
                            // so component types without a counter are never checked.
                            continue;
                    }

                    // The comparison is strict, so reaching the limit is allowed and only going
                    // above it fails; null limits were already filtered out.
                    if (actualNumber > e.Limit)
                    {
                        passed = false;
                        var translatedComponent = App.Instance.Lang.GetTranslation(e.Component.ToString());
                        ruleMessage += App.Instance.Lang.GetTranslation(
                            "Number of {0} component exceeded in {1} profile. The limit is {2}.",
                            translatedComponent,
                            App.Instance.AuthenticatedUser.PaymentProfileRules.Name,
                            e.Limit);
                        // Each violation ends with a newline, so several violations show as
                        // separate lines in one message.
                        ruleMessage += Environment.NewLine;
                    }
                }
            }

            if (!passed)
            {
                throw new InputException(ruleMessage);
            }
        }

        /// <summary>
        /// Moves back from the given step. Unlike NextCommand, it runs no limit check, no
        /// error-summary check and no automatic-next chain, and it uses the RightToLeft slide
        /// animation. A second call while one is running returns at once, and the flag is cleared
        /// in finally.
        /// </summary>
        public async Task PreviousCommand(IStepStateBase step)
        {
            if (_GoingBack)
            {
                return;
            }

            _GoingBack = true;

            try
            {
                await ManageWorkflowExceptions(
                    async s =>
                    {
                        ShowInfoPanelWait("Please wait loading data".translate());
                        try
                        {
                            WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState = await Task.Run(() => step.Previous().Result);
                            await FragmentTransaction(WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState, SlideDirections.RightToLeft);
                        }
                        catch (AggregateException e)
                        {
                            throw e.InnerExceptions[0];
                        }
                    }
                    ,
                    step,
                    () =>
                    {
                        HideInfoPanel();
                        return Task.FromResult(0);
                    });
            }
            finally
            {
                _GoingBack = false;
            }
        }

        /// <summary>
        /// Asks the summary step to add a new row, shows the resulting state, and follows
        /// automatic-next steps. It requires a non-null step but has no re-entry guard, unlike Next
        /// and Previous.
        /// </summary>
        public async Task AddCommand(ISummaryStepState step)
        {
            // Fails before any wait panel is shown or any state changes.
            Condition.Requires(step, nameof(step)).IsNotNull();
            await ManageWorkflowExceptions(
                async s =>
                {
                    ShowInfoPanelWait("Please wait loading data".translate());
                    try
                    {
                        WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState = await Task.Run(() => step.Add().Result);

                        await FragmentTransaction(WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState, SlideDirections.LeftToRight);

                        if (WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState is IRepeatedStepState repeatedStep)
                        {
                            if (repeatedStep.AutomaticNextRequested)
                            {
                                await GoAheadAutomatically(repeatedStep);
                            }
                        }
                        else
                        {
                            if (WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState is IStepState singleStep)
                            {
                                if (singleStep.AutomaticNextRequested)
                                {
                                    await GoAheadAutomatically(singleStep);
                                }
                            }
                        }
                    }
                    catch (AggregateException e)
                    {
                        throw e.InnerExceptions[0];
                    }
                },
                step,
                () =>
                {
                    HideInfoPanel();
                    return Task.FromResult(0);
                });
        }

        /// <summary>
        /// Removes a row from a summary step and shows the state returned. It does not use
        /// ManageWorkflowExceptions, the wait panel, a pool thread or an animation, so any
        /// exception, including the rethrown WorkflowBackException, reaches the caller.
        /// </summary>
        public async Task RemoveCommand(ISummaryStepState step, int idStep)
        {
            try
            {
                var workflowRepo = WorkflowRepository.Instance.WorkflowStateRepository;
                IStepStateBase _step;
                workflowRepo.CurrentStepState = _step = await step.Remove(idStep);
                await FragmentTransaction(WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState);
            }
            catch (WorkflowBackException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Opens row idStep of a summary step for editing, shows the returned state with the
        /// forward animation, and follows automatic-next steps; exceptions are handled like the
        /// other commands through ManageWorkflowExceptions.
        /// </summary>
        public async Task EditCommand(ISummaryStepState step, int idStep)
        {
            await ManageWorkflowExceptions(
                async s =>
                {
                    ShowInfoPanelWait("Please wait loading data".translate());
                    try
                    {
                        WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState = await Task.Run(() => step.Edit(idStep).Result);
                        await FragmentTransaction(WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState, SlideDirections.LeftToRight);
                        if (WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState is IRepeatedStepState repeatedStep)
                        {
                            if (repeatedStep.AutomaticNextRequested)
                            {
                                await GoAheadAutomatically(repeatedStep);
                            }
                        }
                        else
                        {
                            if (WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState is IStepState singleStep)
                            {
                                if (singleStep.AutomaticNextRequested)
                                {
                                    await GoAheadAutomatically(singleStep);
                                }
                            }
                        }
                    }
                    catch (AggregateException e)
                    {
                        throw e.InnerExceptions[0];
                    }
                },
                step,
                () =>
                {
                    HideInfoPanel();
                    return Task.FromResult(0);
                }
            );
        }

        /// <summary>
        /// Called by FragmentTransaction; being public, it also lets other code set which fragment
        /// receives back presses and barcode routing.
        /// </summary>
        public void SetCurrentFragment(WorkflowFragment fragment)
        {
            _CurrentFragment = fragment;
        }

        /// <summary>
        /// FragmentBuilder chooses the fragment type for the step state and builds it for this
        /// activity.
        /// </summary>
        async Task<WorkflowFragment> CreateFragment(IStepStateBase stepState)
        {
            return await new FragmentBuilder().CreateAsync(this, stepState);
        }

        /// <summary>
        /// Opens the camera scanner with its default overlay and hands the result to
        /// HandleScanResult. Any exception during scanning or handling is reported through
        /// ManageException.
        /// </summary>
        public async Task BarcodeScan()
        {
            if (_Scanner is null)
            {
                _Scanner = new MobileBarcodeScanner();
            }

            //Tell our scanner to use the default overlay
            _Scanner.UseCustomOverlay = false;

            //We can customize the top and bottom text of the default overlay
            _Scanner.TopText = "Hold the camera up to the barcode\nAbout 6 inches away";
            _Scanner.BottomText = "Wait for the barcode to automatically scan!";

            try
            {
                // Code 39 extended mode is turned off, while native scanning and the slower, more
                // thorough TryHarder decoding are turned on.
                var options = new MobileBarcodeScanningOptions
                {
                    UseCode39ExtendedMode = false,
                    UseNativeScanning = true,
                    TryHarder = true
                };

                var resultado = await _Scanner.Scan(options);
                // The raw ZXing result is wrapped so that HandleScanResult can use the wrapper's
                // Barcode text and check-digit validation.
                var finalResult = new ValvaRexZXingResult(resultado);
                await this.HandleScanResult(finalResult);
            }
            catch (Exception e)
            {
                ManageException(e);
            }
        }

        /// <summary>
        /// A null result or empty barcode is ignored without any message. A barcode with an invalid
        /// check digit shows the wrapper's own message on the UI thread. A valid one becomes a
        /// BarcodeScannerEventArgs, holding the text, the ZXing format name, an empty string and
        /// true, and is passed to OnBarcodeScan with the wait panel shown.
        /// </summary>
        private async Task HandleScanResult(ValvaRexZXingResult result)
        {
            if (result != null && !string.IsNullOrEmpty(result.Barcode))
            {
                if (result.HasValidCheckdigit)
                {
                    try
                    {
                        this.ShowInfoPanelWait("Please wait loading data".translate());
                        if (result != null && !string.IsNullOrEmpty(result.Barcode))
                        {
                            var args = new BarcodeScannerEventArgs(
                                result.Barcode,
                                result.Result.BarcodeFormat.ToString(),
                                string.Empty,
                                true);
                            await this.OnBarcodeScan(this, args);
                        }
                    }
                    catch (Exception e)
                    {
                        ManageException(e);
                    }
                    finally
                    {
                        // Hides the panel shown above even when OnBarcodeScan throws;
                        // OnBarcodeScan's own finally callback may already have hidden it.
                        this.HideInfoPanel();
                    }
                }
                else
                {
                    RunOnUiThread(() => result.BarCodeInvalidMessage());
                }
            }
        }

        #endregion

        #region Protected Override Methods

        /// <summary>
        /// Routes a scanned barcode. When a summary fragment is current, that fragment computes a
        /// new state, and the screen either refreshes in place or switches to the new state's
        /// fragment. Otherwise the value goes into the focused scannable text field, if there is
        /// one. In every other case the scan is dropped.
        /// </summary>
        protected override async Task OnBarcodeScan(object sender, BarcodeScannerEventArgs e)
        {
            if(_CurrentFragment is SummaryStepFragment)
            {
                this.ShowInfoPanelWait("Please wait loading data".translate());

                // The step argument is null here; the lambda works only on the current fragment.
                await ManageWorkflowExceptions(async step =>
                {
                    try
                    {
                        // The fragment's handler runs on a pool thread; a null result means
                        // nothing changes.
                        var currentStep = await Task.Run(() => ((SummaryStepFragment)_CurrentFragment).ManageOnBarcodeScan(e).Result);

                        if(currentStep != null)
                        {
                            WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState = currentStep;
                            var lastCurrentState = WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState;
                            if(lastCurrentState is ISummaryStepState newSummary)
                            {
                                // The same summary step is refreshed in place, so the existing
                                // fragment instance is kept; a different summary gets a new
                                // fragment with no animation.
                                if(_CurrentFragment.StepId == newSummary.Id)
                                {
                                    RunOnUiThread(() => {
                                        ((SummaryStepFragment)_CurrentFragment).UpdateFragment(newSummary);
                                    });
                                }
                                else
                                {
                                    // The swap is posted to the UI thread and not awaited, so this
                                    // method may reach its finally callback before the new
                                    // fragment exists.
                                    RunOnUiThread(async () => {
                                        await FragmentTransaction(newSummary, null);
                                    });
                                }
                            }
                            else
                            {
                                if (lastCurrentState is IQuickSerialNumberErrorRepeatedStepState quickSnError)
                                {
                                    RunOnUiThread(async () => {
                                        await FragmentTransaction(quickSnError, SlideDirections.LeftToRight);
                                    });
                                    // Thrown after posting the fragment swap, so the quick
                                    // serial-number error screen is shown while
                                    // ManageWorkflowExceptions handles the exception and shows its
                                    // dialog.
                                    throw quickSnError.QuickSerialNumberWorkflowException;
                                }
                            }
                        }
                    }
                    catch (AggregateException aggregateException)
                    {
                        throw aggregateException.InnerExceptions[0];
                    }

                }, null,
                () => {
                    this.HideInfoPanel();
                    return Task.FromResult(0);
                });
            }
            else
            {
                // Non-summary route: only an EditTextScannable that is scannable and has a parent
                // accepts the value; any other focused view, or no focus at all, drops the scan.
                if (this.GlobalCurrentFocus != null)
                {
                    View currentFocusedView = this.GlobalCurrentFocus;
                    if (currentFocusedView is EditTextScannable editTextScannable && editTextScannable.IsScannable && editTextScannable.Parent != null)
                    {
                        RunOnUiThread(async () => {
                            // Checked again inside the posted action, because the field's state
                            // can change between posting and running.
                            if (editTextScannable.IsScannable)
                            {
                                editTextScannable.Text = e.Data;
                                if (editTextScannable.Parent != null)
                                {
                                    // After the text is set, the parent is told about the camera
                                    // scan so it can react to the new value.
                                    await editTextScannable.Parent.OnCameraBarcodeScanAsync(this, e);
                                }
                            }
                        });
                    }
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the fragment before it is committed and records it as current, so back presses
        /// and barcode routing reach the new step. A null direction means no animation. Replace
        /// uses the step Id as the fragment tag. CommitAllowingStateLoss allows the commit even
        /// after the activity's state has been saved, at the cost of that transaction possibly
        /// being lost on restore.
        /// </summary>
        private async Task FragmentTransaction(IStepStateBase step, SlideDirections? direction = null)
        {
            var transaction = FragmentManager.BeginTransaction();

            var fragment = await CreateFragment(step);
            SetCurrentFragment(fragment);
            if (direction != null)
            {
                // Only the two enum members are valid; any other value throws before the
                // transaction is committed.
                switch (direction)
                {
                    case SlideDirections.LeftToRight:
                        transaction.SetCustomAnimations(Resource.Animation.activity_slide_right_in,
                            Resource.Animation.activity_slide_left_out);
                        break;
                    case SlideDirections.RightToLeft:
                        transaction.SetCustomAnimations(Resource.Animation.activity_slide_left_in, Resource.Animation.activity_slide_right_out);
                        break;
                    default:
                        throw new Exception();
                }
            }
            transaction.Replace(Resource.Id.fragmentPlaceholder, _CurrentFragment, step.Id.ToString());
            transaction.CommitAllowingStateLoss();
        }

        /// <summary>
        /// Advances from a step that asked for an automatic next. The method calls itself for each
        /// following step that also asks, so the recursion depth equals the chain length. For
        /// example: A asks, so B is computed; B asks, so the method recurses and computes C; C does
        /// not ask, so the chain ends with C as current state after two fragment swaps. No limit
        /// check or error-summary check is made along the way.
        /// </summary>
        private async Task GoAheadAutomatically(IStepStateBase currenStep)
        {
            try
            {
                var workflowRepo = WorkflowRepository.Instance.WorkflowStateRepository;
                IStepStateBase nextStep;
                // The next state is stored before its fragment is built, because
                // FragmentTransaction and the checks below read it from the repository.
                workflowRepo.CurrentStepState = nextStep = await Task.Run(() => currenStep.Next().Result);
                await FragmentTransaction(WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState, SlideDirections.LeftToRight);
                if (WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState is IRepeatedStepState repeatedStep)
                {
                    if (repeatedStep.AutomaticNextRequested)
                    {
                        await GoAheadAutomatically(WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState);
                    }
                }
                else
                {
                    if (WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState is IStepState singleStep)
                    {
                        if (singleStep.AutomaticNextRequested)
                        {
                            await GoAheadAutomatically(WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState);
                        }
                    }
                }
            }
            catch (AggregateException e)
            {
                // The inner exception is rethrown so the enclosing ManageWorkflowExceptions sees
                // the real workflow exception type.
                throw e.InnerExceptions[0];
            }
        }

        /// <summary>
        /// Runs actionToManage with step and turns known workflow exceptions into exit actions or
        /// warning dialogs; unknown exceptions go to ManageException. finallyAction is always
        /// awaited. Catch clauses are tried in order, so Exception must stay last. Follow-up work
        /// after save-and-exit, finish and confirmation runs through a nested call, so its own
        /// exceptions are handled the same way; that nested call has its own finally callback, and
        /// the outer one then runs again.
        /// </summary>
        public async Task ManageWorkflowExceptions(Func<IStepStateBase, Task> actionToManage, IStepStateBase step, Func<Task> finallyAction)
        {
            try
            {
                await actionToManage(step);
            }
            catch (WorkflowSaveAndExitRequestedException ex)
            {
                ShowInfoPanelWait("Please wait loading data".translate());
                await ManageWorkflowExceptions(
                    async step1 =>
                    {
                        var exceptionManager = new AndroidExitManager(this, WorkflowRepository.Instance.WorkflowManagerInitializer);
                        await exceptionManager.OnSuspendInstance(step1 as IFirstLevelState, false);
                    }
                    , step,
                    () =>
                    {
                        HideInfoPanel();
                        return Task.FromResult(0);
                    }
                );
            }
            catch (WorkflowBackException ex)
            {
                AndroidExitManager exceptionManager = new AndroidExitManager(this, WorkflowRepository.Instance.WorkflowManagerInitializer);
                MPApp.Instance.SerilogLogger.Information($"Uscita da flusso tramite back button. [IdModelRevision: {WorkflowRepository.Instance.WorkflowManagerInitializer.GetIdModelRevision()}, CurrentStepId: {step.Id}]");
                exceptionManager.OnCancelInstance();
            }
            catch (WorkflowFinishedException ex)
            {
                ShowInfoPanelWait("Please wait loading data".translate());
                await ManageWorkflowExceptions(
                    async step1 =>
                        {
                            var exceptionManager = new AndroidExitManager(this, WorkflowRepository.Instance.WorkflowManagerInitializer);
                            await exceptionManager.OnSaveAndExitInstance(step1 as IFirstLevelState, this._PdfSetting);
                        },
                        step,
                        () =>
                        {
                            HideInfoPanel();
                            return Task.FromResult(0);
                        }
                    );
            }
            catch (WorkflowConfirmationNeededException<Task<IStepStateBase>> ex)
            {
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(this);
                dialogBuilder.SetTitle("Warning".translate());
                dialogBuilder.SetMessage(ex.Message);
                dialogBuilder.SetPositiveButton("Ok".translate(),
                    async(o, e) =>
                    {
                        ShowInfoPanelWait("Please wait loading data".translate());
                        // OK treats the confirmed result like a forward move: it stores the state,
                        // slides in its fragment and follows automatic-next steps, all inside a
                        // nested ManageWorkflowExceptions call.
                        await ManageWorkflowExceptions(async s =>
                        {
                            try
                            {
                                WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState = await Task.Run(() => ex.PositiveConfirmation().Result);
                                await FragmentTransaction(WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState, SlideDirections.LeftToRight);
                                if (WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState is IRepeatedStepState repeatedStep)
                                {
                                    if (repeatedStep.AutomaticNextRequested)
                                    {
                                        await GoAheadAutomatically(WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState);
                                    }
                                }
                                else
                                {
                                    if (WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState is IStepState singleStep)
                                    {
                                        if (singleStep.AutomaticNextRequested)
                                        {
                                            await GoAheadAutomatically(WorkflowRepository.Instance.WorkflowStateRepository.CurrentStepState);
                                        }
                                    }
                                }
                            }
                            catch (AggregateException aggregateException)
                            {
                                throw aggregateException.InnerExceptions[0];
                            }
                        },
                        step,
                        () =>
                        {
                            HideInfoPanel();
                            return Task.FromResult(0);
                        });
                    });
                // Cancel only awaits the exception's negative callback; this class changes no
                // state and shows no screen for it.
                dialogBuilder.SetNegativeButton("Cancel".translate(),
                    async (o, e) =>
                    {
                        await ex.NegativeConfirmation();
                        return;
                    });

                RunOnUiThread(() => dialogBuilder.Create().Show());
            }
            catch (WorkflowVariableFormulaMalformedException ex)
            {
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(this);
                dialogBuilder.SetTitle("Warning".translate());

                string formulaTypeTranslated = null;

                switch (ex.FormulaType)
                {
                    case Enums.Model.Formula.Enums.Names.onValidate:
                        formulaTypeTranslated = "Validate";
                        break;
                    case Enums.Model.Formula.Enums.Names.onFormat:
                        formulaTypeTranslated = "Format";
                        break;
                    case Enums.Model.Formula.Enums.Names.onDefaultValue:
                        formulaTypeTranslated = "Default value";
                        break;
                    case Enums.Model.Formula.Enums.Names.onAutoCompiling:
                        formulaTypeTranslated = "Auto compiling";
                        break;
                    case Enums.Model.Formula.Enums.Names.onAutoCompilingFilter:
                        formulaTypeTranslated = "Auto compiling filter";
                        break;
                    case Enums.Model.Formula.Enums.Names.userListSearcherSelector:
                        formulaTypeTranslated = "User list searcher selector";
                        break;
                    case Enums.Model.Formula.Enums.Names.userListSearcherFilter:
                        formulaTypeTranslated = "User list searcher filter";
                        break;
                    default:
                        throw new NotImplementedException();
                }

                dialogBuilder.SetMessage(string.Format("There was an error during variable {0} for {1} formula evaluation. Please report data in this message to your document designer.".translate(), ex.VariableName, formulaTypeTranslated.translate()));
                // Shown directly rather than through RunOnUiThread, so this assumes the handler is
                // already on the UI thread.
                dialogBuilder.Create().Show();
            }
            catch (WorkflowStepFormulaMalformedException ex)
            {
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(this);
                dialogBuilder.SetTitle("Warning".translate());

                string formulaTypeTranslated = null;

                switch (ex.FormulaType)
                {
                    case Enums.Model.Formula.Enums.Names.userListSelector:
                        formulaTypeTranslated = "User list selector";
                        break;
                    case Enums.Model.Formula.Enums.Names.userListItemSelector:
                        formulaTypeTranslated = "User list item selector";
                        break;
                    default:
                        throw new NotImplementedException();
                }

                dialogBuilder.SetMessage(string.Format("There was an error during step {0} for {1} formula evaluation. Please report data in this message to your document designer.".translate(), ex.StepTitle, formulaTypeTranslated.translate()));
                dialogBuilder.Create().Show();
            }
            catch (WorkflowAutoCompilingRowsNotGeneratedException ex)
            {
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(this);
                dialogBuilder.SetTitle("Warning".translate());
                dialogBuilder.SetMessage("Some rows were not generated".translate());
                dialogBuilder.Create().Show();
            }
            catch (WorkflowVariableConditionMalformedException ex)
            {
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(this);
                dialogBuilder.SetTitle("Warning".translate());

                string formulaTypeTranslated = null;

                switch (ex.VariableConditionFormulaType)
                {
                    case Enums.Model.ModelVariable.VariableConditionFormulaTypes.VariableEnabled:
                        formulaTypeTranslated = "Variable visibility";
                        break;
                    default:
                        throw new NotImplementedException();
                }

                dialogBuilder.SetMessage(string.Format("There was an error during variable {0} for {1} condition formula evaluation. Please report data in this message to your document designer.".translate(), ex.VariableName, formulaTypeTranslated.translate()));
                dialogBuilder.Create().Show();
            }
            catch (WorkflowStepConditionMalformedException ex)
            {
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(this);
                dialogBuilder.SetTitle("Warning".translate());

                string formulaTypeTranslated = null;

                switch (ex.StepConditionFormulaType)
                {
                    case Enums.Model.ModelStep.StepConditionFormulaTypes.DetailsStepCheck:
                        formulaTypeTranslated = "Repeated step check";
                        break;
                    case Enums.Model.ModelStep.StepConditionFormulaTypes.StepCheck:
                        formulaTypeTranslated = "Step check";
                        break;
                    case Enums.Model.ModelStep.StepConditionFormulaTypes.StepEnabled:
                        formulaTypeTranslated = "Step visibility";
                        break;
                    default:
                        throw new NotImplementedException();
                }

                dialogBuilder.SetMessage(string.Format("There was an error during step {0} for {1} condition formula evaluation. Please report data in this message to your document designer.".translate(), ex.StepTitle, formulaTypeTranslated.translate()));
                dialogBuilder.Create().Show();
            }
            catch (WorkflowBlockingConditionNotFulfilledException ex)
            {
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(this);
                dialogBuilder.SetTitle("Warning".translate());
                dialogBuilder.SetMessage(ex.Message);
                RunOnUiThread(() => dialogBuilder.Create().Show());
            }
            catch (WorkflowExceededNumberOfPhotosException ex)
            {
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(this);
                dialogBuilder.SetTitle("Warning".translate());
                dialogBuilder.SetMessage(string.Format("Number of photos exceeded. The limit is {0} photos.".translate(), ex.MaxNumberOfPhotos));
                RunOnUiThread(() => dialogBuilder.Create().Show());
            }
            catch (WorkflowExceededNumberOfSignaturesException ex)
            {
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(this);
                dialogBuilder.SetTitle("Warning".translate());
                dialogBuilder.SetMessage(string.Format("Number of signatures exceeded. The limit is {0} signatures.".translate(), ex.MaxNumberOfSignatures));
                RunOnUiThread(() => dialogBuilder.Create().Show());
            }
            catch (WorkflowExceededNumberOfGPSException ex)
            {
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(this);
                dialogBuilder.SetTitle("Warning".translate());
                dialogBuilder.SetMessage(string.Format("Number of GPS exceeded. The limit is {0} GPS.".translate(), ex.MaxNumberOfGPS));
                RunOnUiThread(() => dialogBuilder.Create().Show());
            }
            catch (WorkflowExceededNumberOfUserListSearchersException ex)
            {
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(this);
                dialogBuilder.SetTitle("Warning".translate());
                dialogBuilder.SetMessage(string.Format("Number of user list searchers exceeded. The limit is {0} user list searchers.".translate(), ex.MaxNumberOfUserListSearchers));
                RunOnUiThread(() => dialogBuilder.Create().Show());
            }
            catch (WorkflowValidationException ex)
            {
                var exceptionMessage = string.Empty;
                foreach (var item in ex.ItemExceptions)
                {
                    foreach (var error in item.Errors)
                    {
                        exceptionMessage = exceptionMessage + String.Format(ValidationMessages.ValidationCodesAndMessages[error].translate(), item.VariableLabel ?? item.VariableName) + Environment.NewLine;
                    }
                }

                // TrimEnd removes every trailing newline character, so the last line's separator
                // does not leave a blank line at the end of the message.
                exceptionMessage = exceptionMessage.TrimEnd(Environment.NewLine.ToCharArray());
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(this);
                dialogBuilder.SetTitle("Warning".translate());
                dialogBuilder.SetMessage(exceptionMessage);
                RunOnUiThread(() => dialogBuilder.Create().Show());
            }
            catch (WorkflowUserListAlreadyPresentInRepeaterException ex)
            {
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(this);
                dialogBuilder.SetTitle("Warning".translate());
                dialogBuilder.SetMessage("There is another row with these features. Please retry and edit data accordingly.".translate());
                RunOnUiThread(() => dialogBuilder.Create().Show());
            }
            catch (WorkflowQuickScannedSerialNumberAlreadyPresentInRepeaterException ex)
            {
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(this);
                dialogBuilder.SetTitle("Warning".translate());
                dialogBuilder.SetMessage("There is another row with these serial number. Please retry and edit data accordingly.".translate());
                RunOnUiThread(() => dialogBuilder.Create().Show());
            }
            catch (WorkflowUserListMandatoryFieldsException ex)
            {
                var exceptionMessage = string.Empty;
                foreach (var item in ex.MandatoryFieldsVariables)
                {
                    if (string.IsNullOrWhiteSpace(item.Value))
                    {
                        exceptionMessage = exceptionMessage + string.Format("The user list field {0} is mandatory. No rule defined on {0}.".translate(), item.Key) + Environment.NewLine;
                    }
                    else
                    {
                        exceptionMessage = exceptionMessage + string.Format("The user list field {0} is mandatory. Please fill {1}.".translate(), item.Key, item.Value) + Environment.NewLine;
                    }
                }

                exceptionMessage = exceptionMessage.TrimEnd(Environment.NewLine.ToCharArray());
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(this);
                dialogBuilder.SetTitle("Warning".translate());
                dialogBuilder.SetMessage(exceptionMessage);
                RunOnUiThread(() => dialogBuilder.Create().Show());
            }
            catch (WorkflowUserListNotFoundException ex)
            {
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(this);
                dialogBuilder.SetTitle("Warning".translate());
                dialogBuilder.SetMessage(string.Format("User list {0} not found.".translate(), ex.UserListCode));
                RunOnUiThread(() => dialogBuilder.Create().Show());
            }
            catch (WorkflowUserListVariableAssociationException ex)
            {
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(this);
                dialogBuilder.SetTitle("Warning".translate());
                dialogBuilder.SetMessage(string.Format("Variable {0} cannot be stored in field {1} of user list {2}. Please contact your document designer to fix this issue.".translate(), ex.VariableName, ex.FieldName, ex.UserListCode));
                RunOnUiThread(() => dialogBuilder.Create().Show());
            }
            catch (WorkflowUserListSearcherRepositoryException ex)
            {
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(this);
                dialogBuilder.SetTitle("Warning".translate());
                dialogBuilder.SetMessage(string.Format("User list searcher {0} has encountered an error filtering its values. Please contact your document designer to fix this issue.".translate(), ex.VariableName));
                RunOnUiThread(() => dialogBuilder.Create().Show());
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
            finally
            {
                await finallyAction();
            }
        }

        #endregion

        /// <summary>
        /// Picks the fragment slide animation: LeftToRight for forward moves (next, add, edit,
        /// confirm, automatic next) and RightToLeft for previous.
        /// </summary>
        private enum SlideDirections
        {
            LeftToRight,
            RightToLeft
        }
    }
#pragma warning restore 0168
#pragma warning restore CS1998 // Async method lacks 'await' operators and will run synchronously
}
