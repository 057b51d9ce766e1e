// The stand-in's own model file: JSON with the elements (id, kind, category, name, type, family,
// location, owner view, view type, text, unique id and parameters), the active view and the selection.
// A parameter's storage type follows its JSON value: text, whole number, number, or {"id": n}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Autodesk.Revit.DB
{
    internal static class ModelFile
    {
        static readonly Dictionary<string, Type> Kinds = new[] { typeof(Element), typeof(ElementType), typeof(Family), typeof(FamilySymbol), typeof(FamilyInstance), typeof(View), typeof(TextNote) }.ToDictionary(t => t.Name);

        public static Document Read(string path)
        {
            var model = JObject.Parse(File.ReadAllText(path));
            var doc = new Document { Title = Path.GetFileNameWithoutExtension(path), PathName = Path.GetFullPath(path) };
            foreach (JObject e in model["elements"])
            {
                var element = (Element)Activator.CreateInstance(Kinds[(string)e["kind"] ?? "Element"]);
                element.Name = (string)e["name"];
                element.UniqueId = (string)e["uniqueId"];
                element.Category = doc.GetCategory((string)e["category"]);
                element.TypeId = Id(e["type"]);
                element.OwnerViewId = Id(e["ownerView"]);
                if (e["location"] is JArray p)
                    element.Location = new LocationPoint(new XYZ((double)p[0], (double)p[1], (double)p[2]));
                if (element is FamilySymbol symbol)
                    symbol.FamilyId = Id(e["family"]);
                if (element is ElementType type)
                    type.FamilyName = (string)e["familyName"];
                if (element is View view)
                    view.ViewType = (ViewType)Enum.Parse(typeof(ViewType), (string)e["viewType"] ?? "Undefined");
                if (element is TextNote note)
                    note.Text = (string)e["text"];
                foreach (var p2 in (e["parameters"] as JObject ?? new JObject()).Properties())
                    AddParameter(element, p2.Name, p2.Value);
                doc.Add(element, (long)e["id"]);
            }
            doc.ActiveView = doc.GetElement(Id(model["activeView"])) as View;
            doc.SelectedIds = (model["selection"] ?? new JArray()).Select(Id).ToList();
            return doc;
        }

        static ElementId Id(JToken token) => token == null || token.Type == JTokenType.Null ? ElementId.InvalidElementId : new ElementId((long)token);

        static void AddParameter(Element element, string name, JToken value)
        {
            switch (value.Type)
            {
                case JTokenType.Integer: element.AddParameter(name, StorageType.Integer, (int)value); break;
                case JTokenType.Float: element.AddParameter(name, StorageType.Double, (double)value); break;
                case JTokenType.Object: element.AddParameter(name, StorageType.ElementId, Id(value["id"])); break;
                default: element.AddParameter(name, StorageType.String, (string)value); break;
            }
        }

        public static void Write(Document doc, string path)
        {
            var elements = new JArray();
            foreach (var e in doc.Elements)
            {
                var o = new JObject { ["id"] = e.Id.Value, ["kind"] = e.GetType().Name, ["uniqueId"] = e.UniqueId, ["name"] = e.Name };
                if (e.Category != null) o["category"] = e.Category.Name;
                if (e.TypeId != ElementId.InvalidElementId) o["type"] = e.TypeId.Value;
                if (e.OwnerViewId != ElementId.InvalidElementId) o["ownerView"] = e.OwnerViewId.Value;
                if (e.Location is LocationPoint l) o["location"] = new JArray(l.Point.X, l.Point.Y, l.Point.Z);
                if (e is FamilySymbol s) o["family"] = s.FamilyId.Value;
                if (e is ElementType t && t.FamilyName != null) o["familyName"] = t.FamilyName;
                if (e is View v) o["viewType"] = v.ViewType.ToString();
                if (e is TextNote n) o["text"] = n.Text;
                var parameters = new JObject();
                foreach (var p in e.Parameters)
                    parameters[p.Definition.Name] = p.StorageType switch
                    {
                        StorageType.Integer => p.AsInteger(),
                        StorageType.Double => p.AsDouble(),
                        StorageType.ElementId => new JObject { ["id"] = p.AsElementId().Value },
                        _ => p.AsString(),
                    };
                o["parameters"] = parameters;
                elements.Add(o);
            }
            var model = new JObject { ["activeView"] = doc.ActiveView?.Id.Value, ["selection"] = new JArray(doc.SelectedIds.Select(i => i.Value)), ["elements"] = elements };
            File.WriteAllText(path, model.ToString(Formatting.Indented));
        }
    }
}
