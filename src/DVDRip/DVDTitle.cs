/*
 * Holds a DVD title's text and an integer style as bindable properties, raising a change
 * notification only when a setter receives a different value.
 */
using ManagedInterfaces;
using System;

namespace DVDRip
{
    public class DVDTitle : BindableObject
    {
        string title;
        int style;

        public DVDTitle(string title, int style)
        {
            this.title = title;
            this.style = style;
        }

        public string Title
        {
            get => title;
            set
            {
                if (title != value)
                {
                    title = value;
                    Notify("Title");
                }
            }
        }

        public int Style
        {
            get => style;
            set
            {
                if (style != value)
                {
                    style = value;
                    Notify("Style");
                }
            }
        }

        /// <summary>
        /// Compares titles only, using case- and culture-sensitive string.Compare, so two objects
        /// with different styles can be equal; a null argument throws instead of returning false.
        /// </summary>
        public bool Equals(DVDTitle dvdTitle)
        {
            if (dvdTitle == null)
            {
                throw new NullReferenceException();
            }

            return string.Compare(title, dvdTitle.Title) == 0;
        }
    }
}
