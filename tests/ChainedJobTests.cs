/*
 * Checks that PPQJobsWrapper runs a main and a secondary PPQJob as one job. It uses a stub that
 * records each start, stop and release in a shared list and reports values taken from its name.
 * The tests fix the call order, which job supplies the state, progress, pointer, result and GUI
 * lock, and what a bare PPQJob returns.
 */
using System;
using System.Collections.Generic;
using PostProcessing;
using SolneTor;
using Xunit;

namespace ManagedInterfaces.Tests
{
    public class ChainedJobTests
    {
        class Job : PPQJob
        {
            readonly string name;
            readonly List<string> calls;
            public JobStateType State;
            public bool Succeeds;
            public bool Locked;

            /// <summary>
            /// The pointer is the name length, 4 for "main" and 6 for "second", so the test can
            /// tell which job's pointer the wrapper exposes.
            /// </summary>
            public Job(string name, List<string> calls) : base(new IntPtr(name.Length))
            {
                this.name = name;
                this.calls = calls;
            }

            public override JobStateType getState() { return State; }
            public override bool startJob() { calls.Add(name + " start"); return Succeeds; }
            public override bool stopJob() { calls.Add(name + " stop"); return Succeeds; }
            public override void releaseJob() { calls.Add(name + " release"); }
            public override void getJobProgress(PPQJobProgressInfo info) { info.progress = name.Length; }
            public override void writeJobResultTo(TormeraItemData itemData) { itemData.sourceName = name; }
            public override bool NoActionsAllowedInPpqGui() { return Locked; }
        }

        [Fact]
        public void TwoJobsRunAsOne()
        {
            var calls = new List<string>();
            var main = new Job("main", calls) { State = JobStateType.StateFinished, Succeeds = true, Locked = true };
            var secondary = new Job("second", calls) { State = JobStateType.StateActive, Succeeds = true };
            var wrapper = new PPQJobsWrapper(main, secondary);
            var info = new PPQJobProgressInfo();
            var itemData = new TormeraItemData(SourceType.Search);

            // Active is expected: the main job is Finished, but the secondary one is still Active.
            Assert.Equal(JobStateType.StateActive, wrapper.getState());
            Assert.True(wrapper.startJob());
            wrapper.releaseJob();
            wrapper.getJobProgress(info);
            wrapper.writeJobResultTo(itemData);

            // Start and release reach the main job first and then the secondary one.
            Assert.Equal(new[] { "main start", "second start", "main release", "second release" }, calls);
            // Progress 4 and pointer 4 come from "main", the written result comes from "second",
            // and the GUI lock comes from the Locked flag set only on main.
            Assert.Equal(4, info.progress);
            Assert.Equal(new IntPtr(4), wrapper.GetUnmanagedJob());
            Assert.Equal("second", itemData.sourceName);
            Assert.True(wrapper.NoActionsAllowedInPpqGui());
        }

        [Fact]
        public void TheSecondJobIsStoppedEvenWhenTheMainJobFails()
        {
            var calls = new List<string>();
            // The main job fails because Succeeds defaults to false.
            var wrapper = new PPQJobsWrapper(new Job("main", calls), new Job("second", calls) { Succeeds = true });

            // The wrapper reports the failure but still stops the secondary job afterwards.
            Assert.False(wrapper.stopJob());
            Assert.Equal(new[] { "main stop", "second stop" }, calls);
        }

        [Fact]
        public void ABaseJobDoesNothing()
        {
            // A bare job with a zero pointer is idle, refuses to start and reports progress -1.
            var job = new PPQJob(IntPtr.Zero);
            var info = new PPQJobProgressInfo();

            job.getJobProgress(info);

            Assert.Equal(JobStateType.StateIdle, job.getState());
            Assert.False(job.startJob());
            Assert.Equal(-1, info.progress);
        }
    }
}
