/*
 * Drives the queue-item state model of ManagedSolneTortate and BroadcastItemState. Setting
 * ProcessingState derives the activity state, icon, flags and progress display, and
 * setActivityState and setCurrentJobType feed the same model. Job flags gate which Actions are
 * allowed, RequestAction stores actions that getRequestedAction hands out one at a time, and
 * listeners hear activity changes before processing changes.
 */
using System.Collections.Generic;
using SolneTor;
using Xunit;
using ItemAction = SolneTor.ManagedSolneTortate.Action;

namespace ManagedInterfaces.Tests
{
    public class QueueItemStateTests
    {
        /// <summary>
        /// Appends each callback to a shared list, so a test can check which notifications came and
        /// in what order.
        /// </summary>
        class Listener : ActivityNotifier.IStateChangeListener
        {
            readonly List<string> calls;
            public Listener(List<string> calls) { this.calls = calls; }
            public void OnActivityStateChanged() { calls.Add("activity"); }
            public void OnProcessingStateChanged() { calls.Add("processing"); }
        }

        [Fact]
        public void ProcessingStateDrivesActivityIconAndStatus()
        {
            var item = new BroadcastItemState("ep1", "Episode 1");

            // Downloading makes the item Running, with the Downloading icon and a visible progress
            // bar.
            item.ProcessingState = ProcessingStateType.Downloading;
            item.Progress = 40;
            Assert.Equal(ActivityStateType.Running, item.ActivityState);
            Assert.Equal(IconType.Downloading, item.Icon);
            Assert.True(item.IsDownloading);
            Assert.True(item.IsProgressBarVisible);
            Assert.Equal(40, item.Progress);

            // These texts become ProcessingStatus and StatusTooltip once the state is Finished.
            item.SetFinishedProcessingStatusText("Done", "All done");
            item.ProcessingState = ProcessingStateType.Finished;
            Assert.Equal(ActivityStateType.Inactive, item.ActivityState);
            Assert.Equal(IconType.Finished, item.Icon);
            Assert.Equal("Done", item.ProcessingStatus);
            Assert.Equal("All done", item.StatusTooltip);
            Assert.True(item.IsInMO);
            // After finishing, BackgroundBitmap holds Downloading, not Finished.
            Assert.Equal(ProcessingStateType.Downloading, item.BackgroundBitmap);
        }

        [Fact]
        public void InitResetsTheItem()
        {
            var item = new ManagedSolneTortate();
            item.ProcessingState = ProcessingStateType.Finished;

            // Init after Finished leaves IsInMO false, hides the progress bar, and returns to
            // Inactive with the Idle icon.
            item.ProcessingState = ProcessingStateType.Init;

            Assert.False(item.IsInMO);
            Assert.False(item.IsProgressBarVisible);
            Assert.Equal(ActivityStateType.Inactive, item.ActivityState);
            Assert.Equal(IconType.Idle, item.Icon);
        }

        [Fact]
        public void QueuedAndWaitingStatesShowTheirIcons()
        {
            var item = new ManagedSolneTortate();

            item.ProcessingState = ProcessingStateType.Queued;
            Assert.True(item.IsQueued);
            Assert.Equal(IconType.Queued, item.Icon);
            // Queued is not yet past downloading, while WaitingForCutting is, and shows the
            // PostProcessing icon.
            Assert.False(item.IsPastDownloading());

            item.ProcessingState = ProcessingStateType.WaitingForCutting;
            Assert.False(item.IsQueued);
            Assert.Equal(IconType.PostProcessing, item.Icon);
            Assert.True(item.IsPastDownloading());
            // For this state BackgroundBitmap stays at Init.
            Assert.Equal(ProcessingStateType.Init, item.BackgroundBitmap);
        }

        [Fact]
        public void FailedAndStoppedShowAFullBarAndNonPositiveProgressReadsZero()
        {
            var item = new ManagedSolneTortate();
            // A negative stored progress reads back as zero.
            item.Progress = -3;
            Assert.Equal(0, item.Progress);
            Assert.Equal(ActivityStateType.Inactive, item.ActivityState);

            // Failed and Stopped report a progress of 100 whatever was stored before.
            item.setActivityState(ActivityStateType.Failed);
            Assert.True(item.IsFailed);
            Assert.Equal(IconType.Failed, item.Icon);
            Assert.Equal(100, item.Progress);

            item.setActivityState(ActivityStateType.Stopped);
            Assert.False(item.IsFailed);
            Assert.True(item.IsStopped);
            Assert.Equal(100, item.Progress);
            // Setting the same activity state again returns false.
            Assert.False(item.setActivityState(ActivityStateType.Stopped));
        }

        [Fact]
        public void JobTypeMapsToProcessingState()
        {
            var item = new ManagedSolneTortate();

            // With true, the Downloading job maps to Queued, and repeating the same call returns
            // false.
            Assert.True(item.setCurrentJobType(PpqJobType.Downloading, true));
            Assert.Equal(ProcessingStateType.Queued, item.ProcessingState);
            Assert.False(item.setCurrentJobType(PpqJobType.Downloading, true));

            // With false, each job maps to its active state: FPUpload waits for converting,
            // Encoding converts, TagsWriting post-processes, Finishing moves to MO, and both
            // Downloading and RTRecording download.
            item.setCurrentJobType(PpqJobType.FPUpload, false);
            Assert.Equal(ProcessingStateType.WaitingForConverting, item.ProcessingState);
            item.setCurrentJobType(PpqJobType.Encoding, false);
            Assert.Equal(ProcessingStateType.Converting, item.ProcessingState);
            item.setCurrentJobType(PpqJobType.Downloading, false);
            Assert.Equal(ProcessingStateType.Downloading, item.ProcessingState);
            item.setCurrentJobType(PpqJobType.TagsWriting, false);
            Assert.Equal(ProcessingStateType.PostProcessing, item.ProcessingState);
            item.setCurrentJobType(PpqJobType.Finishing, false);
            Assert.Equal(ProcessingStateType.MovingToMO, item.ProcessingState);
            item.setCurrentJobType(PpqJobType.RTRecording, false);
            Assert.Equal(ProcessingStateType.Downloading, item.ProcessingState);
        }

        [Fact]
        public void FlagsDecideWhichActionsAreAllowed()
        {
            // Only the startable and removable flags are set, so Start and Remove are allowed
            // while Stop and Forward2MOP are not.
            var item = new ManagedSolneTortate
            {
                currentJobFlags = ManagedSolneTortate.PP_FLAG_STARTABLE | ManagedSolneTortate.PP_FLAG_REMOVABLE
            };

            Assert.True(item.isActionAllowed(ItemAction.Start));
            Assert.True(item.isActionAllowed(ItemAction.Remove));
            Assert.False(item.isActionAllowed(ItemAction.Stop));
            Assert.False(item.isActionAllowed(ItemAction.Forward2MOP));

            // With flags 15, Forward2MOP becomes allowed, yet None and StopThenRemove are still
            // refused.
            item.currentJobFlags = 15;
            Assert.True(item.isActionAllowed(ItemAction.Forward2MOP));
            Assert.False(item.isActionAllowed(ItemAction.None));
            Assert.False(item.isActionAllowed(ItemAction.StopThenRemove));
        }

        [Fact]
        public void StopThenRemoveIsHandedOutInTwoSteps()
        {
            var item = new ManagedSolneTortate();

            // StopThenRemove is split, so getRequestedAction yields Stop, then Remove, then None
            // once both are taken.
            item.RequestAction(ItemAction.StopThenRemove);

            Assert.Equal(ItemAction.Stop, item.getRequestedAction());
            Assert.Equal(ItemAction.Remove, item.getRequestedAction());
            Assert.Equal(ItemAction.None, item.getRequestedAction());
        }

        [Fact]
        public void ListenersHearActivityBeforeProcessingUntilRemoved()
        {
            var calls = new List<string>();
            var listener = new Listener(calls);
            var item = new ManagedSolneTortate();
            item.AddActivityChangeListener(listener);
            item.AddProcessingStateChangeListener(listener);

            // Caching reaches both listeners, activity first.
            item.ProcessingState = ProcessingStateType.Caching;
            Assert.Equal(new[] { "activity", "processing" }, calls);

            // Once the activity listener is removed, only the processing callback fires for Init;
            // after RemoveAllListeners, nothing fires.
            item.RemoveActivityChangeListener(listener);
            item.ProcessingState = ProcessingStateType.Init;
            item.RemoveAllListeners();
            item.ProcessingState = ProcessingStateType.Caching;
            Assert.Equal(new[] { "activity", "processing", "processing" }, calls);
        }
    }
}
