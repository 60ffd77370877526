/*
 * Holds the disclaimer text for site hints plus a nested more-info link made of anchor text and a
 * URL. A new instance starts with Content as an empty string and MoreInfo as a link with empty
 * anchor and URL, so readers need no null check. The setters accept null, however.
 */
using System;

namespace Capture
{
    public class SiteHintsDisclaimer
    {
        private string _content = String.Empty;

        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }
        private TMoreInfo _moreInfo = new TMoreInfo(String.Empty, String.Empty);

        public TMoreInfo MoreInfo
        {
            get { return _moreInfo; }
            set { _moreInfo = value; }
        }

        public class TMoreInfo
        {
            private string _anchor = String.Empty;

            public string Anchor
            {
                get { return _anchor; }
                set { _anchor = value; }
            }
            private string _url = String.Empty;

            public string Url
            {
                get { return _url; }
                set { _url = value; }
            }
            /// <summary>
            /// Stores the arguments as given, so passing null replaces the empty-string defaults.
            /// </summary>
            public TMoreInfo(string anchor, string url)
            {
                _anchor = anchor;
                _url = url;
            }
        }
    }
}
