using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace TalroRo.Revit.Extentions.Common.Controls
{
    /// <summary>
    /// One browsed element of a document, with its values by parameter name: the element's own value
    /// first, else its type's. Category, Family and Type stand for the element's category, its type's
    /// family and its type where no parameter of that name exists.
    /// </summary>
    public class ElementInfoCS
    {
        public const string CategoryField = "Category", FamilyField = "Family", TypeField = "Type";

        public ElementInfoCS(Element element)
        {
            Element = element;
            Document = element.Document;
        }

        public Element Element { get; }
        public Document Document { get; }
        public ElementType ElementType => Document?.GetElement(Element.GetTypeId()) as ElementType;

        /// <summary>
        /// The names of the element's and its type's parameters.
        /// </summary>
        public IEnumerable<string> ParameterNames
            => Element.Parameters.Concat(ElementType?.Parameters ?? Enumerable.Empty<Parameter>()).Select(p => p.Definition.Name);

        public string GetValue(string parameterName)
        {
            Parameter parameter = Element.LookupParameter(parameterName) ?? ElementType?.LookupParameter(parameterName);
            if (parameter != null)
                return parameter.AsValueString();
            switch (parameterName)
            {
                case CategoryField: return Element.Category?.Name;
                case FamilyField: return ElementType?.FamilyName;
                case TypeField: return ElementType?.Name;
                default: return null;
            }
        }

        public override bool Equals(object obj) => obj is ElementInfoCS other && other.Document == Document && other.Element.Id == Element.Id;
        public override int GetHashCode() => Element.Id.GetHashCode();
    }

    /// <summary>
    /// A parameter that can be a column of the browser's grid.
    /// </summary>
    public class ParameterInfo
    {
        public ParameterInfo() { }
        public ParameterInfo(string name) { Name = name; }
        public string Name { get; set; }
        public override bool Equals(object obj) => obj is ParameterInfo other && other.Name == Name;
        public override int GetHashCode() => Name?.GetHashCode() ?? 0;
        public override string ToString() => Name;
    }

    /// <summary>
    /// A tree node's grouping field and the value that its elements have for it.
    /// </summary>
    public class BidBrowserTreeViewTag
    {
        public BidBrowserTreeViewTag(string field, string value)
        {
            Field = field;
            Value = value;
        }

        public string Field { get; }
        public string Value { get; }
    }

    /// <summary>
    /// The form that hosts the browser.
    /// </summary>
    public interface IBidBrowserForm
    {
        void SetRowFilter(System.Windows.Forms.TreeNode node);
        void RefreshColumnsElements(List<ParameterInfo> selectedParameters);
        void SetNumberOfRows();
    }
}
