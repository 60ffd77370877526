/*
 * Contracts for an on-screen sticker built from a header and a frame. The sticker exposes
 * visibility, a lock and a write-only alert flag, and raises events when its visibility or
 * location changes. The frame can open, close, be hidden and be brought topmost. The header holds
 * position and size and converts Y values through GetScaledY and GetScaledBackY.
 */
namespace Capture
{
    public interface IVideoSticker
    {
        bool IsVisible { get; set; }
        bool IsLocked { get; set; }
        bool IsAlert { set; }
        event IsVisibleChangedDelegate IsVisibleChanged;
        event LocationChangedDelegate LocationChanged;
        IVideoStickerHeader Header { get; }
        IVideoStickerFrame Frame { get; }
        int BorderThickness { get; }
    }

    public delegate void IsVisibleChangedDelegate(bool isVisible);
    public delegate void LocationChangedDelegate();

    public interface IVideoStickerFrame
    {
        bool Open();
        void Close();
        bool IsVisible { set; }         // the only function we need is to hide the frame not to show it
        void SetTopmost();
    }

    public interface IVideoStickerHeader
    {
        int Left { get; set; }
        int Top { get; set; }
        int Width { get; set; }
        int Height { get; set; }

        bool IsLocked { get; }
        bool IsDetached { get; }
        int GetScaledY(int y);
        int GetScaledBackY(int y);

        void Minimize();
        void RestorePosition();
    }
}
