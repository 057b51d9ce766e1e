/*
 * Supplies a Revit document's elements for a type fixed at construction, by delegating to
 * CollectorUtils.
 */
using System;
using System.Collections.Generic;
using TalroRo.Common.ValueProviders.Interfaces;
using TalroRo.ElementUtils;
using Autodesk.Revit.DB;

namespace TalroRo.BimCore.Services.ElementProviders;
public class ElementsProviderOfType : IValueProvider<Document, List<Element>> {
    private Type _type;
    /// <summary>
    /// The stored type is reused by every Provide call.
    /// </summary>
    public ElementsProviderOfType(Type type) { _type = type; }
    public List<Element> Provide(Document doc) {
        return CollectorUtils.GetElementsOfCategoryClass(doc, _type);
    }
}
