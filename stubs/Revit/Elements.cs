// Stand-in for the host program's element API (Autodesk.Revit.DB): a plain in-memory model.
// A document holds elements by id; a built-in parameter is the parameter named after its BuiltInParameter value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum BuiltInParameter { INVALID = -1, SYMBOL_NAME_PARAM, LEGEND_COMPONENT, LEGEND_COMPONENT_VIEW }

    public enum StorageType { None, Integer, Double, String, ElementId }

    public class ElementId : IEquatable<ElementId>, IComparable<ElementId>
    {
        public static readonly ElementId InvalidElementId = new ElementId(-1L);
        public ElementId(long id) { Value = id; }
        public ElementId(int id) { Value = id; }
        public long Value { get; }
        public int IntegerValue => (int)Value;
        public bool Equals(ElementId other) => other is not null && other.Value == Value;
        public override bool Equals(object obj) => Equals(obj as ElementId);
        public override int GetHashCode() => Value.GetHashCode();
        public int CompareTo(ElementId other) => Value.CompareTo(other.Value);
        public static bool operator ==(ElementId a, ElementId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(ElementId a, ElementId b) => !(a == b);
        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture);
    }

    public class Category
    {
        public Category(ElementId id, string name) { Id = id; Name = name; }
        public ElementId Id { get; }
        public string Name { get; }
        public override string ToString() => Name;
    }

    public class Definition
    {
        public Definition(string name) { Name = name; }
        public string Name { get; }
    }

    public class Parameter
    {
        private object _value;

        public Parameter(Element element, string name, StorageType storageType, object value, bool isReadOnly = false)
        {
            Element = element;
            Definition = new Definition(name);
            StorageType = storageType;
            IsReadOnly = isReadOnly;
            _value = value;
        }

        public Element Element { get; internal set; }
        public Definition Definition { get; }
        public StorageType StorageType { get; }
        public bool IsReadOnly { get; }
        public bool HasValue => _value != null;

        public string AsString() => StorageType == StorageType.String ? (string)_value : null;
        public int AsInteger() => StorageType == StorageType.Integer && _value != null ? Convert.ToInt32(_value) : 0;
        public double AsDouble() => StorageType == StorageType.Double && _value != null ? Convert.ToDouble(_value) : 0;
        public ElementId AsElementId() => _value as ElementId ?? ElementId.InvalidElementId;

        /// <summary>The value as the host would show it: numbers in the invariant culture, an element by its name.</summary>
        public string AsValueString()
        {
            switch (StorageType)
            {
                case StorageType.Double: return HasValue ? AsDouble().ToString(CultureInfo.InvariantCulture) : null;
                case StorageType.Integer: return HasValue ? AsInteger().ToString(CultureInfo.InvariantCulture) : null;
                case StorageType.ElementId: return Element?.Document?.GetElement(AsElementId())?.Name;
                default: return AsString();
            }
        }

        public bool Set(string value) => Store(StorageType.String, value);
        public bool Set(int value) => Store(StorageType.Integer, value);
        public bool Set(double value) => Store(StorageType.Double, value);
        public bool Set(ElementId value) => Store(StorageType.ElementId, value);

        private bool Store(StorageType kind, object value)
        {
            if (IsReadOnly || kind != StorageType)
                return false;
            _value = value;
            return true;
        }

        internal Parameter Clone(Element owner) => new Parameter(owner, Definition.Name, StorageType, _value, IsReadOnly);
    }

    public class Location { }

    public class LocationPoint : Location
    {
        public LocationPoint(XYZ point) { Point = point; }
        public XYZ Point { get; set; }
    }

    public class Element
    {
        private List<Parameter> _parameters = new List<Parameter>();

        public Document Document { get; internal set; }
        public ElementId Id { get; internal set; } = ElementId.InvalidElementId;
        public string UniqueId { get; internal set; }
        public virtual string Name { get; set; }
        public Category Category { get; set; }
        public ElementId OwnerViewId { get; set; } = ElementId.InvalidElementId;
        public Location Location { get; set; }
        public ElementId TypeId { get; set; } = ElementId.InvalidElementId;
        public IEnumerable<Parameter> Parameters => _parameters;

        public ElementId GetTypeId() => TypeId;
        public Parameter LookupParameter(string name) => _parameters.FirstOrDefault(p => p.Definition.Name == name);
        public Parameter get_Parameter(BuiltInParameter parameter)
            => LookupParameter(parameter.ToString())
            ?? (parameter == BuiltInParameter.SYMBOL_NAME_PARAM && this is ElementType ? new Parameter(this, parameter.ToString(), StorageType.String, Name, true) : null);

        /// <summary>The stand-in's way to give an element a parameter (the host's families and project parameters do it there).</summary>
        public Parameter AddParameter(string name, StorageType storageType, object value, bool isReadOnly = false)
        {
            _parameters.RemoveAll(p => p.Definition.Name == name);
            var parameter = new Parameter(this, name, storageType, value, isReadOnly);
            _parameters.Add(parameter);
            return parameter;
        }

        internal Element Clone()
        {
            var copy = (Element)MemberwiseClone();
            copy._parameters = _parameters.Select(p => p.Clone(copy)).ToList();
            return copy;
        }
    }

    public class ElementType : Element
    {
        public string FamilyName { get; set; }
    }

    public class Family : Element { }

    public class FamilySymbol : ElementType
    {
        public ElementId FamilyId { get; set; } = ElementId.InvalidElementId;
    }

    public class FamilyInstance : Element
    {
        public FamilySymbol Symbol => Document?.GetElement(TypeId) as FamilySymbol;
    }

    public class Document
    {
        private SortedDictionary<long, Element> _elements = new SortedDictionary<long, Element>();
        private readonly List<Category> _categories = new List<Category>();
        private long _nextId = 100000;

        public string Title { get; set; } = "Untitled";
        public string PathName { get; set; } = "";
        public IList<Category> Categories => _categories;
        public View ActiveView { get; set; }
        internal SubTransaction OpenTransaction { get; set; }
        internal List<ElementId> SelectedIds { get; set; } = new List<ElementId>();

        /// <summary>Writes the model in the stand-in's own file format, which OpenDocumentFile reads.</summary>
        public void SaveAs(string path) => ModelFile.Write(this, path);

        public Element GetElement(ElementId id) => id != null && _elements.TryGetValue(id.Value, out var e) ? e : null;
        public Element GetElement(string uniqueId) => uniqueId == null ? null : _elements.Values.FirstOrDefault(e => e.UniqueId == uniqueId);
        internal IEnumerable<Element> Elements => _elements.Values;

        /// <summary>The stand-in's way to create an element: gives it the next id and a unique id.</summary>
        public T Add<T>(T element, long id = 0) where T : Element
        {
            id = id > 0 ? id : _nextId;
            _nextId = Math.Max(_nextId, id + 1);
            element.Document = this;
            element.Id = new ElementId(id);
            element.UniqueId ??= Guid.NewGuid().ToString();
            _elements[id] = element;
            return element;
        }

        /// <summary>The category of this name, created with the next free negative id, as built-in categories have.</summary>
        public Category GetCategory(string name)
        {
            var category = _categories.FirstOrDefault(c => c.Name == name);
            if (category == null && !string.IsNullOrEmpty(name))
                _categories.Add(category = new Category(new ElementId(-2000000L - _categories.Count), name));
            return category;
        }

        public ICollection<ElementId> Delete(ElementId id)
        {
            var deleted = new List<ElementId>();
            if (id != null && _elements.Remove(id.Value))
                deleted.Add(id);
            return deleted;
        }

        /// <summary>The stand-in keeps no derived geometry, so there is nothing to bring up to date.</summary>
        public void Regenerate() { }

        /// <summary>Loads a family file: a family named after the file, with one type of that name.</summary>
        public bool LoadFamily(string filename, ref Family family)
        {
            string name = System.IO.Path.GetFileNameWithoutExtension(filename);
            if (!System.IO.File.Exists(filename) || Elements.OfType<Family>().Any(f => f.Name == name))
                return false;
            family = Add(new Family { Name = name });
            Add(new FamilySymbol { Name = name, FamilyName = name, FamilyId = family.Id });
            return true;
        }

        internal SortedDictionary<long, Element> Snapshot()
            => new SortedDictionary<long, Element>(_elements.ToDictionary(p => p.Key, p => p.Value.Clone()));

        internal void Restore(SortedDictionary<long, Element> snapshot) => _elements = snapshot;
    }

    public class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> _elements;

        public FilteredElementCollector(Document document) { _elements = document.Elements; }

        public FilteredElementCollector OfClass(Type type)
        {
            _elements = _elements.Where(type.IsInstanceOfType);
            return this;
        }

        public IList<Element> ToElements() => _elements.ToList();
        public IEnumerator<Element> GetEnumerator() => _elements.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
