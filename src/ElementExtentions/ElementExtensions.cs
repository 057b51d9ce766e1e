using Autodesk.Revit.DB;

namespace TalroRo.ElementExtentions
{
    public static class ElementExtensions
    {
        /// <summary>
        /// The parameter's value as its storage type; null when the element has no such parameter.
        /// </summary>
        public static object GetParameterValue(this Element element, BuiltInParameter parameter)
        {
            Parameter p = element.get_Parameter(parameter);
            switch (p?.StorageType)
            {
                case StorageType.Integer: return p.AsInteger();
                case StorageType.Double: return p.AsDouble();
                case StorageType.String: return p.AsString();
                case StorageType.ElementId: return p.AsElementId();
                default: return null;
            }
        }

        public static Element GetParameterValueAsElement(this Element element, BuiltInParameter parameter)
        {
            return element.Document.GetElement(element.get_Parameter(parameter)?.AsElementId());
        }

        public static int GetParameterValueAsInteger(this Element element, BuiltInParameter parameter, int defaultValue)
        {
            Parameter p = element.get_Parameter(parameter);
            return p != null && p.StorageType == StorageType.Integer && p.HasValue ? p.AsInteger() : defaultValue;
        }

        public static bool SetParameterValue(this Element element, BuiltInParameter parameter, object value)
        {
            Parameter p = element.get_Parameter(parameter);
            switch (value)
            {
                case ElementId id: return p != null && p.Set(id);
                case int i: return p != null && p.Set(i);
                case double d: return p != null && p.Set(d);
                default: return p != null && p.Set(value?.ToString());
            }
        }
    }
}
