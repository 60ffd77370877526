/*
 * Models one encoding attribute that the user sets through a mode choice and a value picked from a
 * list of candidate strings. When a VBR list is supplied, two backing lists are kept, and IsVBR or
 * SetVBRWithValueCache copies one of them into Values. A change to Values runs OnValuesChanged,
 * which replaces Value with a default entry if Value is no longer listed. Value and SelectedValue
 * assign each other until they agree on a listed entry. The string suffix of ModeSelection decides
 * AreValuesEnabled and IsVBREnabled and can switch VBR off.
 */
using ManagedInterfaces;
using BelsaTra.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;

namespace EncodingProfiles
{
    public class AttributeSettings : BindableObject
    {
        public enum AttributeType
        {
            FrameSize,
            FrameRate,
            VideoBitrate,
            GPUBitrate,
            AudioBitrate,
            WMAFormat
        }

        bool isVisible = true;

        public ObservableList<string> Values { get; } = new ObservableList<string>();
        ObservableList<string> NonVbrValues { get; } = new ObservableList<string>();
        ObservableList<string> VbrValues { get; } = new ObservableList<string>();

        public List<object> ModesList { get; } = new List<object>();

        public AttributeSettings(AttributeType type, IEnumerable modesList,
                                 List<string> values, List<string> vbrValues)
        {
            // Subscribed before Values is filled below, so the initial fill already picks a
            // default Value.
            Values.CollectionChanged += OnValuesChanged;

            if (modesList != null)
            {
                ModesList = modesList.OfType<object>().ToList();
            }

            Type = type;

            if (values != null)
            {
                Values.SetAll(values);
            }

            // The backing lists are filled only when a VBR list is given; otherwise both stay
            // empty and IsVBR never swaps Values.
            if (vbrValues != null)
            {
                NonVbrValues.SetAll(values);
                VbrValues.SetAll(vbrValues);
            }
        }

        void OnValuesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!Values.Contains(Value))
            {
                // Default is the entry two-thirds of the way down, with integer Count*2 divided as
                // a double and Math.Round rounding to even: 14 entries give 28/3.0 = 9.33, index
                // 9; 2 entries give index 1; an empty list yields null.
                Value = Values.ElementAtOrDefault((int)Math.Round(Values.Count * 2 / 3.0)) ?? Values.LastOrDefault();
            }
        }

        public AttributeType Type { get; }

        public bool IsVisible
        {
            get => isVisible;
            set => SetAndNotify(ref isVisible, value);
        }

        object modeSelection;
        public object ModeSelection
        {
            get => modeSelection;
            set
            {
                SetAndNotify(ref modeSelection, value, nameof(ModeSelection), nameof(AreValuesEnabled), nameof(IsVBREnabled));

                // A mode that disallows VBR turns it off, which swaps Values back to the non-VBR
                // list; a Values list equal to the lossless WMA list keeps its flag.
                if (!IsVBREnabled && !ValuesAreWMV92LosslessList)
                {
                    IsVBR = false;
                }
            }
        }

        bool? isVBR;
        public bool? IsVBR
        {
            get => isVBR;
            set
            {
                if (isVBR != value)
                {
                    SetAndNotify(ref isVBR, value);

                    // A null flag or an empty backing list only records the flag and leaves Values
                    // as it is.
                    if (value == null || VbrValues.Count == 0 || NonVbrValues.Count == 0)
                    {
                        return;
                    }

                    if (value == true)
                    {
                        Values.SetAll(VbrValues);
                    }
                    else if (value == false)
                    {
                        Values.SetAll(NonVbrValues);
                    }
                }
            }
        }

        string nonVbrValue, vbrValue;
        /// <summary>
        /// The current Value is cached for the side being left, Values is refilled, and a value
        /// cached earlier for the side entered overrides the default that OnValuesChanged picked.
        /// IsVBR is set last and at most refills the same list, so the restored Value survives. A
        /// null argument only sets IsVBR.
        /// </summary>
        public void SetVBRWithValueCache(bool? newIsVbr)
        {
            if (newIsVbr != IsVBR)
            {
                if (newIsVbr == true)
                {
                    nonVbrValue = Value;
                    Values.SetAll(VbrValues);

                    if (!string.IsNullOrEmpty(vbrValue))
                    {
                        Value = vbrValue;
                    }
                }
                else if (newIsVbr == false)
                {
                    vbrValue = Value;
                    Values.SetAll(NonVbrValues);

                    if (!string.IsNullOrEmpty(nonVbrValue))
                    {
                        Value = nonVbrValue;
                    }
                }

                IsVBR = newIsVbr;
            }
        }

        bool ValuesAreWMV92LosslessList => Values.SequenceEqual(VideoListLibrary.WMVAudioFormatsList_92_Lossless);

        /// <summary>
        /// Values are disabled when the mode's string form ends with Original, Half or First in any
        /// case, for example FRAME_RATE_ORIGINAL; a null mode leaves them enabled.
        /// </summary>
        public bool AreValuesEnabled => !(modeSelection?.ToString().EndsWith("Original", StringComparison.OrdinalIgnoreCase) ?? false) &&
                                        !(modeSelection?.ToString().EndsWith("Half", StringComparison.OrdinalIgnoreCase) ?? false) &&
                                        !(modeSelection?.ToString().EndsWith("First", StringComparison.OrdinalIgnoreCase) ?? false);

        /// <summary>
        /// VBR also needs a mode not ending in Maximal, and a list other than the lossless one.
        /// </summary>
        public bool IsVBREnabled => !ValuesAreWMV92LosslessList && AreValuesEnabled &&
                                    !(modeSelection?.ToString().EndsWith("Maximal", StringComparison.OrdinalIgnoreCase) ?? false);

        string value;
        public string Value
        {
            get => value;
            set
            {
                SetAndNotify(ref this.value, value);

                // This check ends the mutual recursion: SelectedValue assigns Value back, which
                // then equals SelectedValue. Spaces are removed on both sides, so 320x240 matches
                // the entry 320 x 240; with no match the first entry is selected and becomes
                // Value.
                if (value != SelectedValue)
                {
                    var matchingValue = Values.FirstOrDefault(v => string.Equals(v.Replace(" ", ""), value.Replace(" ", "")));

                    if (!string.IsNullOrEmpty(matchingValue))
                    {
                        SelectedValue = matchingValue;
                    }
                    else
                    {
                        SelectedValue = Values.FirstOrDefault();
                    }
                }
            }
        }

        string selectedValue;
        public string SelectedValue
        {
            get => selectedValue;
            set
            {
                SetAndNotify(ref selectedValue, value);

                // A null selection, as from an empty list, leaves Value unchanged.
                if (value != null)
                {
                    Value = value;
                }
            }
        }
    }
}
