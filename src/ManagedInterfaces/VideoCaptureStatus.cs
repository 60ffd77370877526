namespace ManagedInterfaces
{

    /// <summary>
    /// Status record reported by the capture engine. The bracketed byte offsets document the native
    /// layout, so fields must not be reordered or retyped.
    /// </summary>
    public class VideoCaptureStatus
    {
        /// <summary>
        /// TV Model uses this to calculate the actual recording time
        /// </summary>
        // [0] [-] (float) elapsed recording time i ms. Set with every status report
        public double timeStampMSec;

        /// <summary>
        /// Used to recognize frame lost by analizing the stream, that were
        /// not reported via status, because they where not gueued (missed)
        /// </summary>
        // [8] [-] (float) Duration of a single video frame in seconds (default 0.04)
        public double videoFrameDurationSec;

        /// <summary>
        /// The total number of frames captured by the frame grabber.
        /// </summary>
        // [16] [-] (int) Total frame count the capturer generates. Set with every status report
        public long capturedVideoFrames_byCapturer;

        /// <summary>
        /// This is the total number of frames missing in the grabbed frame sequence.
        /// </summary>
        // [24] [-] (int) Total number of missed frames (not queued becaude queue was full). Set with every status report
        public long missedVideoFrames_byCapturer;

        /// <summary>
        /// This is the total number of frames inserted into the frame sequence to
        /// reconstruct missing frames.
        /// </summary>
        // [32] [-] (int) Total number of inserted frames to restore/repair missed tflaps. Set with every status report
        public long insertedVideoFrames_byCapturer;

        /// <summary>
        /// Goes up if the encoder couldn't catch up (it's too slow) and
        /// the video frame queue overflowed
        /// </summary>
        // [40] [-] (int) Total number of dropped frames (dropped from output stream and lost for ever). Set with evry status report 
        public long droppedVideoFrames_byCapturer;

        /// <summary>
        /// This is the total number of frames that was reconstructed from a missing frame.
        /// </summary>
        // [48] [-] (int) Total number of reconstructed frames. Set with ever status report
        public long reconstructedVideoFrames_byCapturer;

        /// <summary>
        /// The video frame duration of the frames after the last reconstructed frame in ms.
        /// </summary>
        // [56] [-] (float) Video frame duration in ms of the frames since the last reconstructed frames. Set with every status report
        public double reconstructedVideoFrameDurationMSec;

        /// <summary>
        /// The average of all captured frames per second since capturing started
        /// </summary>
        // [64] [-] (float) Frame rate since beginning of streaming (StartEncoding). Set with every status report
        public double overallCapturedVideoFrameRate_byCapturer;
        /// <summary>
        /// Unlike the overall rate above, this is the current capture frame rate; it sits between
        /// the offsets 64 and 80.
        /// </summary>
        public double currentCapturedVideoFrameRate_byCapturer;

        /// <summary>
        /// The time stamp the last frame was captured.
        /// </summary>
        // [80] [-] (float) Time the last frame was captured. Set with every status report 
        public double lastCapturedVideoFrameTimeStampMSec_byCapturer;


        /// <summary>
        /// The total number of video buffers allocated
        /// </summary>
        // [88] [-] (int) Total number of frames that were provided with a buffer for grabbing
        public int allVideoBuffers;

        /// <summary>
        /// The total number of free video buffers
        /// </summary>
        // [92] [-] (int) Number of free frames that can be grabbed                                      
        public int freeVideoBuffers;

        /// <summary>
        /// The total number of frames that got dropped as a result of a video queue overflow
        /// </summary>
        // [96] [-] (int) 
        public int videoBufferOverflowCount;

        /// <summary>
        /// Goes up if disk access is too slow to dump the
        /// queued data, leading to frame buffer overflow and a period without recorded video
        /// and audio data until the overflow situation is over
        /// </summary>
        // [100] [-] (int) Total number of dropped frames (dropped from output stream and lost for ever). Set with evry status report 
        public long droppedVideoFrames_byVideoBufferOverflow;

        /// <summary>
        /// The duration of audio dropped as a result of a video buffer overflow, in seconds
        /// </summary>
        // [108] [-] (float) 
        public double droppedAudioDurationSec_byVideoBufferOverflow;

        /// <summary>
        /// The total number of audio buffers allocated
        /// </summary>
        // [116] [-] (int) 
        public int allAudioBuffers;

        /// <summary>
        /// The total number of free audio buffers
        /// </summary>
        // [120] [-] (int) 
        public int freeAudioBuffers;

        /// <summary>
        /// The total number of frames that got dropped as a result of a audio queue overflow
        /// </summary>
        // [124] [-] (int) 
        public int audioBufferOverflowCount;

        /// <summary>
        /// The duration of audio dropped as a result of an audio buffer overflow, in seconds
        /// </summary>
        // [128] [-] (float) 
        public double droppedAudioDurationSec_byAudioBufferOverflow;

        /// <summary>
        /// TV Model uses this to do something like remove a visible overflow indicator icon after some time
        /// </summary>
        // [136] [-] (float) Similar like an average (decaying). Goes up if drops occur, goes slowly down otherwise
        public double currentQuality;

        /// <summary>
        /// Represents the history of lost frames since beginning of streaming. The longer
        /// streaming the less effect a new lost frame has on the history. Never reaches zero
        /// again after having lost a frame and accumulated some tens of thousands frames.
        /// </summary>
        // [144] [-] (float) Overall quality value        
        public double totalQuality;

        /// <summary>
        /// has NO sence yet ?!!
        /// </summary>
        // [152] [-] (int) Obsolete
        public long droppedVideoFrames_byEncoder;

        /// <summary>
        /// has NO sence yet ?!!
        /// </summary>
        // [160] [-] (int) Obsolete
        public long insertedVideoFrames_byEncoder;

        /// <summary>
        /// has NO sence yet ?!!
        /// </summary>
        // [168] [-] (float) Number incremented by dropped frame duration from normal low latency encoding
        public double overallDroppedAndInsertedVideoFrameSec_byEncoder;

        /// <summary>
        /// has NO sence yet ?!!
        /// </summary>
        // [176] [-] (float) see above decayed (limited history)
        public double currentDroppedAndInsertedVideoFrameRate_byEncoder;


        // [184] New with version 17
        public VSyncStatus vsyncStatus;
    }
}
