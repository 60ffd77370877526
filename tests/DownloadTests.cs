/*
 * Checks the download helpers of IPostProcessing through a stub queue that records every item
 * passed to addBroadcastItem and counts those items as running. The tests fix which items are
 * added, which get a requested action instead, and how stopping treats running and idle items.
 */
using System.Collections.Generic;
using PostProcessing;
using SolneTor;
using Xunit;
using ItemAction = SolneTor.ManagedSolneTortate.Action;

namespace ManagedInterfaces.Tests
{
    public class DownloadTests
    {
        class Queue : IPostProcessing
        {
            public readonly List<BroadcastItemState> Added = new List<BroadcastItemState>();

            public override void AddTormeraItem(TormeraItemData itemData, PPQJob job, ManagedSolneTortate itemState) { }
            public override void AddRippedFile(TormeraItemData itemData, ManagedSolneTortate itemState) { }
            public override int getRunningItemsCount() { return Added.Count; }

            protected override void addBroadcastItem(BroadcastItemState broadcastItemState, SourceType sourceType, EnumTormeraFeatures limitationFeature)
            {
                Added.Add(broadcastItemState);
            }
        }

        [Fact]
        public void NewItemsAreAddedAsAudioWhenAsked()
        {
            var queue = new Queue();
            var items = new[] { new BroadcastItemState("1", "One"), new BroadcastItemState("2", "Two") };

            // With the audio flag set, both items are added in order and marked
            // ForceRecordAsAudio; the test checks the second.
            queue.startDownloads(items, SourceType.TVProgram, true, EnumTormeraFeatures.undefined);

            Assert.Equal(items, queue.Added);
            Assert.True(items[1].ForceRecordAsAudio);
        }

        [Fact]
        public void RunningItemsAreLeftAloneAndProcessingItemsAskedToStart()
        {
            var queue = new Queue();
            var running = new BroadcastItemState("1", "One");
            running.setActivityState(ActivityStateType.Running);
            var processing = new BroadcastItemState("2", "Two") { IsProcessing = true };

            // A running item is neither added nor given an action. A processing item is asked to
            // Start instead of being added.
            queue.startDownload(running, SourceType.TVProgram, EnumTormeraFeatures.undefined);
            queue.startDownload(processing, SourceType.TVProgram, EnumTormeraFeatures.undefined);

            Assert.Empty(queue.Added);
            Assert.Equal(ItemAction.None, running.getRequestedAction());
            Assert.Equal(ItemAction.Start, processing.getRequestedAction());
        }

        [Fact]
        public void StopDownloadsAsksOnlyRunningItemsToStop()
        {
            var running = new ManagedSolneTortate();
            running.setActivityState(ActivityStateType.Running);
            var idle = new ManagedSolneTortate();

            // Only the running state is asked to Stop, and the idle one keeps None.
            new Queue().stopDownloads(new[] { running, idle });

            Assert.Equal(ItemAction.Stop, running.getRequestedAction());
            Assert.Equal(ItemAction.None, idle.getRequestedAction());
        }
    }
}
