/*
 * Converts a persisted integer into a current TormeraViewType so that values saved in either
 * numbering still load. The value falls into one of three ranges (negative, the old numbering
 * below 1000, or the current numbering from 1000 up), and each range resolves to a defined enum
 * member.
 */
using System;

namespace ManagedInterfaces
{
    public class TormeraProducts
    {
        /// <summary>
        /// Maps a stored view-type number to the current enum. Negative and unknown values fall
        /// back to TormeraOne.
        /// </summary>
        public static TormeraViewType getViewType(int value)
        {
            if (value < 0)
                return TormeraViewType.TormeraOne;

            // Values below 1000 are read in the old numbering and translated case by case; several
            // old views merge into TormeraOne.
            if (value < 1000)
            {
                // The cast means the old enum's numeric values, not its names, decide the case. An
                // old number without a case falls to default.
                switch ((OLD_TormeraViewType)value)
                {
                    case OLD_TormeraViewType.TormeraOne:
                    case OLD_TormeraViewType.Album:
                    case OLD_TormeraViewType.Browser:
                    case OLD_TormeraViewType.Portal:
                    case OLD_TormeraViewType.Testdrive:
                    case OLD_TormeraViewType.Universe:
                    case OLD_TormeraViewType.TVPlayer:
                    case OLD_TormeraViewType.Retrieve:
                        return TormeraViewType.TormeraOne;

                    case OLD_TormeraViewType.Radio:
                        return TormeraViewType.Radio;

                    case OLD_TormeraViewType.Movie:
                        return TormeraViewType.Movie;

                    case OLD_TormeraViewType.Music:
                        return TormeraViewType.Music;

                    case OLD_TormeraViewType.MusicRecorder:
                        return TormeraViewType.MusicRecorder;

                    case OLD_TormeraViewType.TVRecorder:
                        return TormeraViewType.TVRecorder;

                    // The old Musictube value maps to TormeraMusicEdition.
                    case OLD_TormeraViewType.TormeraMusictube:
                        return TormeraViewType.TormeraMusicEdition;

                    case OLD_TormeraViewType.TormeraZalneTia:
                        return TormeraViewType.TormeraZalneTia;

                    case OLD_TormeraViewType.TormeraRadioEdition:
                        return TormeraViewType.TormeraRadioEdition;

                    case OLD_TormeraViewType.TormeraOneEdition:
                        return TormeraViewType.TormeraOneEdition;

                    default:
                        return TormeraViewType.TormeraOne;
                }
            }
            else
            {
                // Enum.IsDefined needs an exact member value: 1000 or more passes only if some
                // TormeraViewType member has exactly that number.
                if (!Enum.IsDefined(typeof(TormeraViewType), value))
                    return TormeraViewType.TormeraOne;
            }

            // Reached only from the branch for 1000 and up, after the IsDefined check, so the cast
            // always yields a named member.
            return (TormeraViewType)value;
        }
    }
}
