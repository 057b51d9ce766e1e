using Autodesk.Revit.DB;

namespace TalroRo.ElementUtils;

public static class ParameterUtilsAc
{
    /// <summary>
    /// Copies each parameter of the type into the element's writable parameter of the same name and storage type.
    /// </summary>
    public static void CopyAllInstanceOrTypeParameters(ElementType type, Element element)
    {
        foreach (Parameter source in type.Parameters)
        {
            Parameter target = element.LookupParameter(source.Definition.Name);
            if (target == null || target.IsReadOnly || target.StorageType != source.StorageType)
                continue;
            switch (source.StorageType)
            {
                case StorageType.Integer: target.Set(source.AsInteger()); break;
                case StorageType.Double: target.Set(source.AsDouble()); break;
                case StorageType.String: target.Set(source.AsString()); break;
                case StorageType.ElementId: target.Set(source.AsElementId()); break;
            }
        }
    }
}
