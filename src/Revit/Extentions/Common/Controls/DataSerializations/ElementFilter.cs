using System.Collections.Generic;
using TalroRo.CommonControls.HelperClasses;

namespace TalroRo.Revit.Extentions.Common.Controls.DataSerializations
{
    /// <summary>
    /// The saved grouping of a browser: its chosen fields, kept as JSON.
    /// </summary>
    public class ElementFilter
    {
        public static readonly List<string> DefaultFields = new List<string> { ElementInfoCS.CategoryField, ElementInfoCS.FamilyField, ElementInfoCS.TypeField };

        public string Selected { get; set; }

        /// <summary>
        /// The chosen fields; the default grouping when none are saved.
        /// </summary>
        public ElementFilterSelected DeserializeSelected()
        {
            return JsonDeserializer<ElementFilterSelected>.DeserializeJson(Selected ?? "") ?? new ElementFilterSelected { Fields = new List<string>(DefaultFields) };
        }
    }

    public class ElementFilterSelected
    {
        public List<string> Fields { get; set; } = new List<string>();
    }
}
