/*
 * Observable state of one item, tracking two linked state machines: an activity state and a
 * processing state that follows the job pipeline. Setting the job type maps it onto a processing
 * state. Each processing-state change then drives the activity state, progress, status texts and
 * background picture before notifying listeners and bindings. An activity change in turn resets
 * the failure, stop, progress-bar and progress values and notifies activity listeners. Allowed
 * actions come from a bit mask, and requested actions are handed out one at a time.
 */
using ManagedInterfaces;
using System;

namespace SolneTor
{

    public class ManagedSolneTortate : ActivityNotifier
    {


        private bool isInMO;

        /// <summary>
        /// Set to true by the Finished processing state and back to false by Init.
        /// </summary>
        public bool IsInMO
        {
            get { return this.isInMO; }
            set { SetAndNotify(ref isInMO, value, "IsInMO"); }
        }

        private string tormeraID = string.Empty;
        public string TormeraID
        {
            get { return this.tormeraID; }
            set { this.tormeraID = value; }
        }


        private int progress;
        public int Progress
        {
            // Reads 100 whenever the item is failed or stopped, whatever is stored; otherwise a
            // stored value at or below 0 reads 0. For example, a stored 40 with IsStopped reads
            // 100, and a stored -5 reads 0.
            get
            {
                if (this.IsFailed || this.IsStopped)
                {
                    return 100;
                }
                if (this.progress <= 0)
                {
                    return 0;
                }
                return this.progress;
            }
            set
            {
                if (this.progress != value)
                {
                    // A positive value makes the activity Running first; that change runs
                    // setActivityState, which sets Progress to 0. The new value is stored only
                    // afterwards. In the reverse order, setting 50 while Inactive would be
                    // overwritten back to 0.
                    if (value > 0)
                    {
                        this.setActivityState(ActivityStateType.Running);
                    }
                    this.progress = value;
                    Notify("Progress");
                }
            }
        }

        /// <summary>
        /// StopThenRemove has no explicit value, so it is 5; getRequestedAction splits it into Stop
        /// and then Remove.
        /// </summary>
        public enum Action
        {
            None = 0,
            Start = 1,
            Stop = 2,
            Remove = 3,
            Forward2MOP = 4,
            StopThenRemove
        }

        /// <summary>
        /// Bits combined into currentJobFlags, which starts at 0, so nothing is allowed until it is
        /// set. For example, flags 5 (1|4) allow Start and Remove but not Stop.
        /// </summary>
        public const int PP_FLAG_STARTABLE = 1;
        public const int PP_FLAG_STOPABLE = 2;
        public const int PP_FLAG_REMOVABLE = 4;
        public const int PP_FLAG_SEND2MOP = 8;

        public int currentJobFlags;
        private ActivityStateType activityState = ActivityStateType.Inactive;

        public bool isRunning()
        {
            return ActivityStateType.Running == activityState;
        }

        public bool isActionAllowed(Action action)
        {
            int flags = currentJobFlags;

            switch (action)
            {
                case Action.Start:
                    return (flags & PP_FLAG_STARTABLE) != 0;

                case Action.Stop:
                    return (flags & PP_FLAG_STOPABLE) != 0;

                case Action.Remove:
                    return (flags & PP_FLAG_REMOVABLE) != 0;

                case Action.Forward2MOP:
                    return (flags & PP_FLAG_SEND2MOP) != 0;

                // None and StopThenRemove have no flag and always return false.
                default:
                    break;
            }
            return false;
        }

        public ActivityStateType ActivityState
        {
            get { return activityState; }
        }

        //! \return true if changed
        public virtual bool setActivityState(ActivityStateType value)
        {
            // The derived flags are updated only when SetAndNotify reports a change, so setting
            // the same state again leaves progress and the flags untouched. IsCaching is raised
            // here too because it also reads the activity.
            if (SetAndNotify(ref activityState, value, "ActivityState", "Icon", "IsDownloading"))
            {
                Notify("IsCaching");

                // Every real change resets progress, including a change to Running. The IsFailed
                // and IsStopped values set here make the Progress getter return 100 for those two
                // states.
                IsFailed = (ActivityStateType.Failed == value);
                IsStopped = (ActivityStateType.Stopped == value);
                IsProgressBarVisible = (ActivityStateType.Inactive != value);
                Progress = 0;

                // Activity listeners are told last, after all derived properties hold their new
                // values.
                NotifyActivityListeners();

                return true;
            }
            return false;
        }

        /// <summary>
        /// The as-cast returns null when this object does not implement IMedialoadItem.
        /// </summary>
        public IMedialoadItem getMedialoadItem()
        {
            return this as IMedialoadItem;
        }

        bool filteredOut;

        public bool isFilteredOut()
        {
            return filteredOut;
        }

        //! Item was filtered out by audio license etc.
        public virtual void setFilteredOut(string reason)
        {
            // The reason argument is ignored here, and this class has no way to clear the flag
            // again.
            filteredOut = true;
        }


        /// <summary>
        /// Needs both Queued processing and Running activity, so a queued item that has failed or
        /// stopped does not count.
        /// </summary>
        public bool IsQueued
        {
            get
            {
                return (ProcessingStateType.Queued == processingState)
                    && (ActivityStateType.Running == activityState);
            }
        }

        private bool isFailed = false;
        public bool IsFailed
        {
            get { return isFailed; }
            set { this.SetAndNotify(ref isFailed, value, "IsFailed"); }
        }

        private bool isStopped = false;
        public bool IsStopped
        {
            get { return isStopped; }
            set { this.SetAndNotify(ref isStopped, value, "IsStopped"); }
        }


        private PpqJobType currentJobType;

        public PpqJobType CurrentJobType
        {
            get { return currentJobType; }
        }

        //! \return true if changed
        public bool setCurrentJobType(PpqJobType value, bool isQueued)
        {
            // Returns false without touching anything when the job type is unchanged, so a changed
            // isQueued with the same job has no effect. isQueued matters only for Downloading,
            // which it turns into Queued. None leaves the processing state as it was.
            if (currentJobType != value)
            {
                currentJobType = value;
                switch (value)
                {
                    case PpqJobType.Downloading:
                        ProcessingState = isQueued ? ProcessingStateType.Queued
                            : ProcessingStateType.Downloading;
                        break;
                    case PpqJobType.AdaptiveStreamingJoin:
                    case PpqJobType.RTRecording:
                        ProcessingState = ProcessingStateType.Downloading;
                        break;
                    case PpqJobType.FileMoving:
                    case PpqJobType.FPUpload:
                    case PpqJobType.DuplicateFilter1:
                        ProcessingState = ProcessingStateType.WaitingForConverting;
                        break;
                    case PpqJobType.Encoding:
                        ProcessingState = ProcessingStateType.Converting;
                        break;
                    case PpqJobType.Normalizing:
                    case PpqJobType.Autotagging:
                    case PpqJobType.DuplicateFilter2:
                    case PpqJobType.TagsWriting:
                        ProcessingState = ProcessingStateType.PostProcessing;
                        break;
                    case PpqJobType.Finishing:
                        ProcessingState = ProcessingStateType.MovingToMO;
                        break;
                    case PpqJobType.None:
                        break;
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// Stored silently and copied into ProcessingStatus and StatusTooltip only when Finished is
        /// entered, so setting them afterwards does not update an item that is already finished.
        /// </summary>
        string finishedProcessingStatusText = string.Empty;
        string finishedProcessingStatusTooltip = string.Empty;

        public void SetFinishedProcessingStatusText(string text, string tooltip)
        {
            this.finishedProcessingStatusText = text;
            this.finishedProcessingStatusTooltip = tooltip;
        }

        private ProcessingStateType processingState = ProcessingStateType.Init;
        public ProcessingStateType ProcessingState
        {
            get { return processingState; }
            set
            {
                if (processingState != value)
                {
                    // Only the states listed here become the background picture when left; leaving
                    // any other state keeps the old one. For example, Downloading to Converting
                    // sets the background to Downloading, while Queued to Downloading keeps the
                    // previous background.
                    if ((ProcessingStateType.Init == processingState)
                        || (ProcessingStateType.Caching == processingState)
                        || (ProcessingStateType.Downloading == processingState)
                        || (ProcessingStateType.Cutting == processingState)
                        || (ProcessingStateType.Converting == processingState)
                        || (ProcessingStateType.MovingToMO == processingState))
                    {
                        this.BackgroundBitmap = this.processingState;                    // first set the current state as the background picture
                    }
                    processingState = value;              // ... now switch to the new state

                    // emulate PPQ behaviour: Item's activity state changes with processing state:
                    switch (processingState)
                    {
                        // Progress is cleared explicitly because setActivityState resets it only
                        // when the activity actually changes.
                        case ProcessingStateType.Init:
                            this.IsProcessing = false;
                            this.setActivityState(ActivityStateType.Inactive);
                            this.Progress = 0;
                            this.ProcessingStatus = string.Empty;
                            this.StatusTooltip = string.Empty;
                            this.IsInMO = false;
                            break;
                        // The final texts and IsInMO are set before the activity turns Inactive,
                        // so activity listeners already see them.
                        case ProcessingStateType.Finished:
                            this.IsProcessing = false;
                            this.Progress = 0;
                            this.ProcessingStatus = this.finishedProcessingStatusText;
                            this.StatusTooltip = this.finishedProcessingStatusTooltip;
                            this.IsInMO = true;
                            this.setActivityState(ActivityStateType.Inactive);
                            break;
                        // Every other state, including Queued and Caching, counts as Running;
                        // coming from Failed or Stopped, this clears those flags and resets
                        // progress.
                        default:
                            this.setActivityState(ActivityStateType.Running);
                            break;
                    }

                    // Processing listeners run after the activity switch above, so they see the
                    // matching activity state. Icon, IsDownloading and IsCaching are re-raised
                    // because their getters read both states.
                    NotifyProcessingStateListeners();

                    Notify("ProcessingState");
                    Notify("Icon");
                    Notify("IsDownloading");
                    Notify("IsCaching");
                }
            }
        }

        /// <summary>
        /// The previous processing state, kept as a picture key; it starts at Init.
        /// </summary>
        private ProcessingStateType backgroundBitmap = ProcessingStateType.Init;
        public ProcessingStateType BackgroundBitmap
        {
            get { return backgroundBitmap; }
            set { this.SetAndNotify(ref this.backgroundBitmap, value, "BackgroundBitmap"); }
        }

        public IconType Icon
        {
            // Priority order: Finished beats Failed, and Failed beats everything else. When
            // Running, the icon comes from the processing state, and every state after Downloading
            // maps to PostProcessing; Inactive and Stopped show Idle. For example, Running with
            // Converting gives PostProcessing, and Stopped with Downloading gives Idle.
            get
            {
                if (processingState == ProcessingStateType.Finished)
                    return IconType.Finished;

                if (activityState == ActivityStateType.Failed)
                    return IconType.Failed;

                if (activityState == ActivityStateType.Running)
                    switch (processingState)
                    {
                        case ProcessingStateType.Init:
                            return IconType.Idle;
                        case ProcessingStateType.Caching:
                            return IconType.Caching;
                        case ProcessingStateType.Cached:
                            return IconType.Cached;
                        case ProcessingStateType.Queued:
                            return IconType.Queued;
                        case ProcessingStateType.Downloading:
                            return IconType.Downloading;
                        default:
                            return IconType.PostProcessing;
                    }
                else
                    return IconType.Idle;
            }
        }


        private string statusTooltip = string.Empty;
        public string StatusTooltip
        {
            get { return this.statusTooltip; }
            set { this.SetAndNotify(ref statusTooltip, value, "StatusTooltip"); }
        }

        private string processingStatus = string.Empty;
        public string ProcessingStatus
        {
            get { return this.processingStatus; }
            set { this.SetAndNotify(ref processingStatus, value, "ProcessingStatus"); }
        }

        private bool isProcessing = false;
        public bool IsProcessing
        {
            get { return this.isProcessing; }
            set { this.SetAndNotify(ref isProcessing, value, "IsProcessing"); }
        }

        private bool isProgressBarVisible = false;
        public bool IsProgressBarVisible
        {
            get { return this.isProgressBarVisible; }
            set { this.SetAndNotify(ref isProgressBarVisible, value, "IsProgressBarVisible"); }
        }


        public bool IsDownloading
        {
            get
            {
                return (ProcessingStateType.Downloading == processingState)
                    && (ActivityStateType.Running == activityState);
            }
        }

        public bool IsCaching
        {
            get
            {
                return (ProcessingStateType.Caching == processingState)
                    && (ActivityStateType.Running == activityState);
            }
        }



        public bool IsPastDownloading()
        {
            // Relies on the declared enum order: WaitingForCutting and every later state,
            // including Finished, count as past downloading, while Queued, Caching and Cached do
            // not.
            return (processingState > ProcessingStateType.Downloading);
        }

        /// <summary>
        /// The pending request; a new RequestAction overwrites one that has not yet been taken.
        /// </summary>
        Action requestedAction = Action.None;

        public void RequestAction(Action newAction)
        {
            requestedAction = newAction;
        }

        public Action getRequestedAction()
        {
            // Hands out the pending action once and clears it. StopThenRemove takes two calls: the
            // first returns Stop and leaves Remove pending. For example, after
            // RequestAction(StopThenRemove), three calls return Stop, Remove and None.
            Action action = Action.None;

            if (Action.None != requestedAction)
            {
                if (Action.StopThenRemove == requestedAction)
                {
                    action = Action.Stop;
                    requestedAction = Action.Remove;
                }
                else
                {
                    action = requestedAction;
                    requestedAction = Action.None;
                }
            }
            return action;
        }

    }

}
