/*
 * Supports ordering and labelling of list view fields: each record holds a cloned item with its
 * current and default positions and checked state, the comparer sorts records back into default
 * order, and the translator swaps three known group names for localized text when the language is
 * not English.
 */
using Ac.Mui; // Localization
using System;
using System.Windows.Forms;

namespace TalroRo.Revit.Extentions.Common.Controls
{
    /// <summary>
    /// Utility classes for <see cref="ListViewFields"/>.
    /// </summary>
    public class ListViewItemSorterForDefaultIndexes : System.Collections.Generic.IComparer<ListViewFieldsOrderListClass>
    {
        /// <summary>
        /// Sorts ascending by defaultIndex, and equal defaults compare as 0. Both arguments must be
        /// non-null, since each one's field is read.
        /// </summary>
        public int Compare(ListViewFieldsOrderListClass index1, ListViewFieldsOrderListClass index2)
        {
            return index1.defaultIndex.CompareTo(index2.defaultIndex);
        }
    }

    public class ListViewFieldsOrderListClass
    {
        public ListViewItem clone;
        public int currentIndex;
        public int defaultIndex;
        public bool check;
        public ListViewFieldsOrderListClass(ListViewItem clone, int currentIndex, int defaultIndex, bool check)
        {
            this.clone = clone;
            this.currentIndex = currentIndex;
            this.defaultIndex = defaultIndex;
            this.check = check;
        }
    }
    public class ListViewFieldsTranslation
    {
        /// <summary>
        /// Translate the <see cref="ListViewFields"/> header group 
        /// field based on the current language.
        /// </summary>
         public static string TranslateGroupField(string value)
        {
            // In English every value is returned as given. Otherwise only the three names below
            // are looked up by key, and any other value, including null, is returned unchanged.
            if (Localization.Language == "en")
                return value;
            if (value == "Identity Data")
                return Localization.GetString("labelIdentityData", "Identity Data.");
            if (value == "Other")
                return Localization.GetString("labelOther", "Other.");
            if (value == "Graphics")
                return Localization.GetString("labelGraphics", "Graphics.");
            return value;
        }
    }
}
