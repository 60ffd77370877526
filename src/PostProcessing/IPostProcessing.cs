/*
 * Base for post-processing components that start and stop broadcast downloads. startDownloads sets
 * the record-as-audio flag on each item and passes it to startDownload. startDownload skips
 * running items, asks items that are already processing to start again, and hands any other item
 * to the subclass through addBroadcastItem. stopDownloads requests a stop on each running item.
 */
using System.Collections.Generic;
using System.Linq;
using SolneTor;
using ManagedInterfaces;

namespace PostProcessing
{
    public abstract class IPostProcessing : ITormeraComponent
    {
        public abstract void AddTormeraItem(TormeraItemData itemData, PPQJob job, ManagedSolneTortate itemState);
        public abstract void AddRippedFile(TormeraItemData itemData, ManagedSolneTortate itemState);

        public void startDownloads(IEnumerable<BroadcastItemState> broadcastItemStates, SourceType sourceType, bool forceRecordAsAudio, EnumTormeraFeatures limitationFeature)
        {
            foreach (var itemState in broadcastItemStates)
            {
                // The flag is set before startDownload, so it is set even on items that turn out
                // to be running and are skipped.
                itemState.ForceRecordAsAudio = forceRecordAsAudio;
                this.startDownload(itemState, sourceType, limitationFeature);
            }
        }

        public void startDownload(BroadcastItemState item, SourceType sourceType, EnumTormeraFeatures limitationFeature)
        {
            if (item.isRunning())
                return;

            if (item.IsProcessing)
            {
                item.RequestAction(ManagedSolneTortate.Action.Start);
                return;
            }

            this.addBroadcastItem(item, sourceType, limitationFeature);
        }

        public void stopDownloads(IEnumerable<ManagedSolneTortate> itemStates)
        {
            // ToList finishes the filter before any Stop request is made, so those requests cannot
            // change which items are picked.
            itemStates.Where(s => s.isRunning()).ToList().ForEach(s => s.RequestAction(ManagedSolneTortate.Action.Stop));

        }

        public abstract int getRunningItemsCount();

        protected abstract void addBroadcastItem(BroadcastItemState broadcastItemState, SourceType sourceType, EnumTormeraFeatures limitationFeature);
    }
}
