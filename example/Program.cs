/*
 * Sets the container named by the first argument, or MP3 when none is given, on a new audio
 * profile and prints what the profile derives from it. An unknown name prints the valid names and
 * exits with 1.
 */
using System;
using EncodingProfiles;

// Shows the choices that an audio profile makes by itself once its container is set.
class Program
{
    static int Main(string[] args)
    {
        var name = args.Length > 0 ? args[0] : "AUDIO_CONTAINER_MP3";
        // Enum.IsDefined matches the exact member name, so lower-case names are refused here
        // rather than failing inside Enum.Parse.
        if (!Enum.IsDefined(typeof(AudioContainer), name))
        {
            Console.Error.WriteLine($"Unknown container '{name}'. Valid names: {string.Join(", ", Enum.GetNames(typeof(AudioContainer)))}");
            return 1;
        }

        var profile = new AudioEncodingProfileInfoManaged();
        profile.AudioContainer = (AudioContainer)Enum.Parse(typeof(AudioContainer), name);

        Console.WriteLine($"Codec:    {profile.AudioCodec.AudioCodecName}");
        Console.WriteLine($"Channels: {profile.AudioChannels}");
        // Uncompressed containers such as WAV hide the bitrate, and AudioBitRate then holds a
        // sample-format text, so the label changes.
        Console.WriteLine($"{(profile.IsBitrateVisible ? "Bitrate: " : "Format:  ")} {profile.AudioBitRate}");
        Console.WriteLine($"Chosen from: {string.Join(" | ", profile.BitRateValues)}");
        return 0;
    }
}
