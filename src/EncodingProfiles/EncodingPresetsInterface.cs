/*
 * Models encoding presets as a tree in which profiles are gathered into categories and categories
 * into groups, while ConversionSettings pairs an audio and a video conversion profile. Building a
 * Category from profiles points each profile's Category at it and copies the first profile's
 * category description and icon. Building a Group from categories then points every contained
 * profile and category at that group and takes its description from the first profile of the first
 * category. Categories therefore have to exist before their group, and each constructor needs at
 * least one element. Profiles compare equal by Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ManagedInterfaces;
using BelsaTra.Utils;

namespace EncodingProfiles
{
    /// <summary>
    /// Managed counterpart to the AMC type
    /// </summary>
    public class ConversionSettings
    {
        public bool IsEnabled { get; protected set; }
        /// <summary>
        /// These refer to the nested ConversionSettings.Profile, not the abstract Profile declared
        /// later in this namespace.
        /// </summary>
        public Profile AudioProfile { get; protected set; }
        public Profile VideoProfile { get; protected set; }


        /// <summary>
        /// Managed counterpart to the Conversion class
        /// </summary>
        public class Profile
        {
            /// <summary>
            /// Managed counterpart to the VideoFrameSize class
            /// </summary>
            public class VideoFrameSize
            {
                public int Width { get; set; }
                public int Height { get; set; }

                public VideoFrameSize()
                {
                    Width = 0;
                    Height = 0;
                }
            }

            /// <summary>
            /// Managed counterpart to the VideoFrameSize enum
            /// </summary>
            public enum VideoFrameSizeType
            {
                Original,
                Exact,
                Maximal,
                Half
            }


            public string FileExtension { get; set; }
            public VideoFrameSize VideoSize { get; set; }
            public VideoFrameSizeType VideoSizeType { get; set; }

            /// <summary>
            /// Starts with an empty extension, a 0 by 0 frame size and the Original size type, so
            /// VideoSize is not null right after construction.
            /// </summary>
            public Profile()
            {
                this.FileExtension = string.Empty;
                this.VideoSize = new VideoFrameSize();
                this.VideoSizeType = VideoFrameSizeType.Original;
            }
        }
    }


    /// <summary>
    /// Managed counterpart to the IProfile interface
    /// </summary>
    public abstract class Profile
    {

        public string Name { get; protected set; }

        /// <summary>
        /// With category description "Audio" and description "MP3" this reads "Audio - MP3"; it is
        /// rebuilt on every read.
        /// </summary>
        public string FriendlyName { get { return this.CategoryDescription + " - " + this.Description; } }

        public string Description { get; protected set; }
        public string ExtendedDescription { get; protected set; }
        public string Icon { get; protected set; }
        public string Summary { get; protected set; }
        public bool IsAudio { get; protected set; }
        public bool IsReadOnly { get; protected set; }
        public bool IsGpuEncodingSupported { get; protected set; }
        public IEncodingProfileSettings EncodingProfileSettings { get; protected set; }

        public string GroupDescription { get; protected set; }
        /// <summary>
        /// Assigned by the Group constructor, which overwrites any earlier value.
        /// </summary>
        public Group Group { get; internal set; }

        public string CategoryDescription { get; protected set; }
        public string CategoryIcon { get; protected set; }
        /// <summary>
        /// Assigned by the Category constructor, so a profile passed to several categories keeps
        /// the last one built.
        /// </summary>
        public Category Category { get; internal set; }

        /// <summary>
        /// Central place the control filter elements
        /// </summary>
        public bool IsVisible { get; set; } = true;

        protected Profile()
        {
        }


        public override bool Equals(object obj)
        {
            // base.Equals is reference equality, so the same instance returns true before any name
            // check runs.
            if (!base.Equals(obj))
            {
                var p = obj as Profile;
                // The two-argument Equals is the static object.Equals, so two profiles whose names
                // are both null also count as equal.
                return p != null && Equals(Name, p.Name);
            }

            return true;
        }

        public override int GetHashCode()
        {
            // Hashes only Name, as Equals compares only Name; a null name hashes to 0.
            return this.Name?.GetHashCode() ?? 0;
        }
    }


    public class Category
    {
        public string Description { get; protected set; }
        public string Icon { get; protected set; }
        public Group Group { get; internal set; }

        public List<Profile> Profiles { get; }

        public Category(IEnumerable<Profile> profiles)
        {
            // The sequence is enumerated once, and this same list becomes Profiles.
            var profileList = profiles.ToList();

            profileList.ForEach(p => p.Category = this);

            // An empty sequence makes this index throw ArgumentOutOfRangeException.
            this.Description = profileList[0].CategoryDescription;
            this.Icon = profileList[0].CategoryIcon;

            this.Profiles = profileList;
        }
    }

    /// <summary>
    /// Implements a custom category for new custom profiles.
    /// </summary>
    public class CustomCategory : Category
    {
        public CustomCategory(IEnumerable<Profile> profiles)
            : base(profiles)
        {
            // Replaces only the description read from the first profile with a resource string;
            // the icon still comes from the first profile.
            this.Description = GUIUtils.GetStringResource("IDS_ADVANCEDENCODING_CUSTOM_CATEGORY_DESCRIPTION");
        }
    }

    public class Group
    {
        public string Description { get; }

        public List<Category> Categories { get; }

        public Group(IEnumerable<Category> categories)
        {
            var catList = categories.ToList();

            // Needs a non-empty category sequence whose first category has at least one profile,
            // otherwise the index throws.
            this.Description = catList[0].Profiles[0].GroupDescription;
            this.Categories = catList;

            // Every profile in every category is pointed at this group, not just the first
            // category's profiles.
            catList.SelectMany(c => c.Profiles).ForEach(p => p.Group = this);

            // update categories
            catList.ForEach(c => c.Group = this);
        }
    }
}
