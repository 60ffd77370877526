namespace ManagedInterfaces
{
    /// <summary>
    /// Mirrors a native status record. The bracketed numbers are byte offsets, so field order and
    /// types must stay in step with the native layout.
    /// </summary>
    public class VSyncStatus
    {
        /// <summary>
        /// Audio part of the sync status. The trailing comment gives its native size as 40 bytes.
        /// </summary>
        public class AudioStatus
        {
            //
            // Keep in synch with ..\VideoCapture\VsyncStatus.h
            //

            // [00] c final playing position (limited to 3 part seconds, no minutes :) in sec.
            public double movieTime;

            // [08] Lost Frames since last status report
            public long frameNumber; //  "Number of audio sync loops since last call of function GetCurrentMovieTime()"

            // [12]
            public long originalFrameNumber; // = number of total frames of the movie


            // [16] From last IBA to current movie time, in seconds
            public double audioDelay;

            // [24] From last video event to AGCurrentMovieTime <=> Min || Max && Value
            public double audioVideoSyncOffset;


            // Values calculated since last status report :

            // [32] Immediate time in original unmodified movie
            public double originalMovieTime; // AGCurrentMovieTime minus AGStatus.audioCurrentMovieTimeOffset

            // Size = 40
        }


        /// <summary>
        /// Video part of the sync status, with the same 40-byte size as the audio part.
        /// </summary>
        public class VideoStatus
        {
            // [00] c final playing position (limited to 3 part seconds, no minutes :) in sec.
            public double movieTime;

            // [08] Lost Frames since last status report
            public long frameNumber;

            // [12]
            public long originalFrameNumber; // = number of total frames of the movie

            // [16] Nr. of the frame to produce at the times of the last insert black octettt
            public long videoDelay;

            // [24] Nr. of frames lost since last status report
            public long currentFramesLost;

            // [32] Nr. of frames lost since beginning of playing or seek
            public long totalFramesLost;


            // Size = 40
        }

        /// <summary>
        /// Either part may be null if the engine did not supply it.
        /// </summary>
        public VSyncStatus.AudioStatus audio;
        public VSyncStatus.VideoStatus video;
    }


}
