/*
 * Plain data holders for file tags. FileTagsData carries a media file's textual and numeric
 * metadata plus a list of time ranges, and FragmentToSkip describes one such range. XmlSerializer
 * writes FragmentToSkip's properties as XML attributes.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SolneTor
{
    public class FileTagsData
    {
        /// <summary>
        /// Starts at -1, while every other numeric field starts at 0.
        /// </summary>
        public int duration = -1;
        public string artist;
        public string albumArtist;
        public string FILETAGSDATA_pureTitle;
        public string FILETAGSDATA_titleSuffix;
        public string genre;
        public string album;
        public string lyrics;
        public int trackNumber;
        public int year;
        public string pictureUrl;     // for auto download
        public string pictureFilePath;     // for user import
        public int movieType;
        public string serie;
        public string episode;
        public int episodeNr;
        public int seasonNr;
        public string tvNetworkName;
        public string directors;
        public string producers;
        public string actors;
        public string writers;
        public string productionCompany;
        public string movieDescription;
        public string sourceUrl;
        public string subtitles;
        /// <summary>
        /// Left null here and created on demand when the first fragment is recorded.
        /// </summary>
        public List<FragmentToSkip> fragmentsToSkip;
    }

    public class FragmentToSkip
    {
        [XmlAttribute]
        public string title { get; set; }

        [XmlAttribute]
        public bool isStartMomentKnown { get; set; }

        [XmlAttribute]
        public double startTime { get; set; }

        [XmlAttribute]
        public bool isEndMomentKnown { get; set; }

        [XmlAttribute]
        public double endTime { get; set; }

        /// <summary>
        /// A fragment counts only when both ends are known and its length is positive; for example,
        /// 10.0 to 10.0 is invalid. The property has no setter, so XmlSerializer does not write it.
        /// </summary>
        public bool IsValid
        {
            get { return isStartMomentKnown && isEndMomentKnown && endTime > startTime; }
        }
    }
}
