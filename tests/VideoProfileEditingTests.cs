using EncodingProfiles;
using Xunit;

namespace ManagedInterfaces.Tests
{
    public class VideoProfileEditingTests
    {
        [Fact]
        public void SwitchingVbrOnAndBackRestoresTheChosenValue()
        {
            var bitrate = new VideoEncodingProfileInfoManaged().VideoBitRateSettings;
            bitrate.Value = "2400";

            bitrate.SetVBRWithValueCache(true);
            bitrate.Value = "40";
            bitrate.SetVBRWithValueCache(false);
            Assert.Equal("2400", bitrate.Value);

            bitrate.SetVBRWithValueCache(true);
            Assert.Equal("40", bitrate.Value);
        }
    }
}
