/*
 * Bindable playback state for one playable item. The setters of IsPlayable, IsPlaying,
 * PlaybackErrorOccured and PlayerDisplayName go through SetAndNotify, which also announces the
 * derived CanStartPlay and IsTvItemPlaying where they depend on the changed value. A change to
 * IsPlaying clears the error flag when playback stops and then calls the onPlayingStateChanged
 * hook that subclasses can override. The video flags and IsTV are plain values with no change
 * notice.
 */
using ManagedInterfaces;
using SolneTor;

namespace GlobalPlayer
{
    public class PlayableItem : BindableObject, IItemDisplayDataProvider
    {
        /// <summary>
        /// One shared placeholder instance; the initializer sets the private name field directly,
        /// bypassing the notifying setter.
        /// </summary>
        public static PlayableItem DummyItem = new PlayableItem
        {
            playerDisplayName = "DUMMY PLAYABLE ITEM"
        };

        public virtual ItemDisplayData getDisplayItem()
        {
            // Returns this item when it is also an ItemDisplayData, otherwise null.
            return this as ItemDisplayData;
        }

        #region State

        private bool isPlayable = true;
        public virtual bool IsPlayable
        {
            get { return isPlayable; }
            // CanStartPlay is announced too, since it reads this flag.
            set { this.SetAndNotify(ref isPlayable, value, "IsPlayable", "CanStartPlay"); }
        }

        #endregion

        public virtual bool CanStartPlay
        {
            get { return IsPlayable && !IsPlaying; }
        }

        #region Video handling

        private bool hasVideoContent = false;
        public virtual bool IsVideo
        {
            get { return hasVideoContent; }
            set { hasVideoContent = value; }
        }

        private bool isPlayVideoAsAudio = false;
        public virtual bool IsPlayVideoAsAudio
        {
            get { return isPlayVideoAsAudio; }
            set { isPlayVideoAsAudio = value; }
        }

        public virtual bool IsVideoItemRecording { get; }
        #endregion

        #region Viewport controls
        public bool ShowViewportControls { get; protected set; }
        #endregion

        #region State

        private bool isPlaying;
        public virtual bool IsPlaying
        {
            get { return isPlaying; }
            set
            {
                // The body runs only when SetAndNotify returns true, so assigning the current
                // value neither clears the error nor calls the hook.
                if (this.SetAndNotify(ref isPlaying, value, "IsPlaying", "CanStartPlay", "IsTvItemPlaying"))
                {
                    // Stopping clears the error flag before subclasses are told of the new state.
                    if (!value)
                        this.PlaybackErrorOccured = false;

                    this.onPlayingStateChanged();
                }
            }
        }

        protected virtual void onPlayingStateChanged()
        {
        }

        private bool playbackErrorOccured;
        public virtual bool PlaybackErrorOccured
        {
            get { return playbackErrorOccured; }
            set { this.SetAndNotify(ref playbackErrorOccured, value, "PlaybackErrorOccured"); }
        }

        private string playerDisplayName = string.Empty;
        public virtual string PlayerDisplayName
        {
            get { return playerDisplayName; }
            set { this.SetAndNotify(ref playerDisplayName, value, "PlayerDisplayName"); }
        }
        public bool IsTV { get; set; }

        public bool IsTvItemPlaying
        {
            get { return this.IsPlaying && this.IsTV; }
        }


        #endregion
    }
}
