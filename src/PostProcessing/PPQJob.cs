/*
 * Holds an unmanaged post-processing job handle behind virtual methods. The base PPQJob reports
 * StateIdle, fails start and stop, and writes no result, so subclasses supply the real behavior.
 * PPQJobsWrapper joins a main and a secondary job: it reports the state of whichever is lower,
 * runs start, stop, release and result writing on both, and takes progress, handle and the GUI
 * flag from the main job alone.
 */
using SolneTor;

namespace PostProcessing
{
    public class PPQJobProgressInfo
    {
        public int progress;
        public string statusText;
        public string tooltipText;
    }

    public class PPQJob
    {
        protected PPQJob() { }
        /// <summary>
        /// Stays IntPtr.Zero when the protected constructor is used.
        /// </summary>
        private System.IntPtr job = System.IntPtr.Zero;
        public PPQJob(System.IntPtr job)
        {
            this.job = job;
        }

        public virtual System.IntPtr GetUnmanagedJob() { return job; }

        public virtual JobStateType getState()
        {
            return JobStateType.StateIdle;
        }

        public virtual void writeJobResultTo(SolneTor.TormeraItemData itemData) {} 


        public virtual bool startJob() { return false; }
        public virtual bool stopJob() { return false; }
        public virtual void releaseJob() { }
        /// <summary>
        /// Sets only progress to -1 and leaves the status and tooltip texts untouched.
        /// </summary>
        public virtual void getJobProgress(PPQJobProgressInfo info) { info.progress = -1; }

        public virtual bool NoActionsAllowedInPpqGui() { return false; }
    }

    public class PPQJobsWrapper : PPQJob
    {
        readonly PPQJob mainJob;
        readonly PPQJob secondaryJob;
        public PPQJobsWrapper(PPQJob mainJob, PPQJob secondaryJob)
        {
            this.mainJob = mainJob;
            this.secondaryJob = secondaryJob;
        }

        public override JobStateType getState()
        {
            // Picks whichever state comes first in JobStateType's order, and calls getState again
            // on the chosen job to return it.
            return mainJob.getState() <= secondaryJob.getState() ? mainJob.getState() : secondaryJob.getState();
        }

        public override void getJobProgress(PPQJobProgressInfo info)
        {
            mainJob.getJobProgress(info);
        }

        public override System.IntPtr GetUnmanagedJob()
        {
            return mainJob.GetUnmanagedJob();
        }

        public override bool startJob()
        {
            // The non-short-circuit & still starts the secondary job when the main one fails; true
            // only if both calls return true.
            return mainJob.startJob() & secondaryJob.startJob();
        }

        public override bool stopJob()
        {
            return mainJob.stopJob() & secondaryJob.stopJob();
        }

        public override void releaseJob()
        {
            mainJob.releaseJob();
            secondaryJob.releaseJob();
        }

        public override void writeJobResultTo(TormeraItemData itemData)
        {
            mainJob.writeJobResultTo(itemData);
            // Runs after the main job, so it sees the item data as the main job left it.
            secondaryJob.writeJobResultTo(itemData);
        }

        public override bool NoActionsAllowedInPpqGui()
        {
            return mainJob.NoActionsAllowedInPpqGui();
        }

    }
}
