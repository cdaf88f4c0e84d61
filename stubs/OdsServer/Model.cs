/*
 * Stand-in for the measurement-data server: its base model and application model, which are data
 * that it holds, and the servants that browse them.
 */
using System.Collections.Generic;
using System.Linq;
using org.asam.ods;

namespace OdsServer
{
    public sealed class Model
    {
        public readonly List<BaseElementServant> BaseElements = new List<BaseElementServant>();
        public readonly List<ApplElemServant> Elements = new List<ApplElemServant>();
        public readonly List<ApplRelServant> Relations = new List<ApplRelServant>();
        public readonly List<EnumServant> Enums = new List<EnumServant>();

        /// <summary>
        /// The model built here is a small, fixed set of base and application elements; an ODS
        /// server serves the model held in its own storage.
        /// </summary>
        public Model()
        {
            BaseElementServant test = Base("AoTest", true, "id", "name", "version");
            BaseElementServant measurement = Base("AoMeasurement", false, "id", "name", "measurement_begin");
            BaseElementServant subMatrix = Base("AoSubMatrix", false, "id", "name", "number_of_rows");
            BaseElementServant user = Base("AoUser", true, "id", "name", "password");
            var testChildren = new BaseRelationServant(test, measurement, "children", "test");
            var measurementChildren = new BaseRelationServant(measurement, subMatrix, "submatrices", "measurement");
            var state = new EnumServant("state", 0, "open", "closed");
            Enums.Add(state);

            ApplElemServant testElem = Elem(1, "Test", test);
            testElem.Attributes.Add(new ApplAttrServant(testElem, "speed", null, DataType.DT_DOUBLE, "km/h", null));
            testElem.Attributes.Add(new ApplAttrServant(testElem, "status", null, DataType.DT_ENUM, null, state));
            ApplElemServant measurementElem = Elem(2, "Measurement", measurement);
            ApplElemServant subMatrixElem = Elem(3, "SubMatrix", subMatrix);
            Elem(4, "User", user);
            Relations.Add(new ApplRelServant(testElem, measurementElem, "measurements", "test", testChildren));
            Relations.Add(new ApplRelServant(measurementElem, subMatrixElem, "submatrices", "measurement", measurementChildren));
        }

        private BaseElementServant Base(string type, bool topLevel, params string[] attributes)
        {
            var element = new BaseElementServant(type, topLevel, attributes);
            BaseElements.Add(element);
            return element;
        }

        private ApplElemServant Elem(long aid, string name, BaseElementServant baseElement)
        {
            var element = new ApplElemServant(this, aid, name, baseElement);
            element.Attributes.Add(new ApplAttrServant(element, "id", "id", DataType.DT_LONGLONG, null, null));
            element.Attributes.Add(new ApplAttrServant(element, "name", "name", DataType.DT_STRING, null, null));
            Elements.Add(element);
            return element;
        }

        public ApplElemServant Element(long aid)
        {
            ApplElemServant element = Elements.FirstOrDefault(e => e.Aid == aid);
            if (element == null)
            {
                throw Servant.Ao(ErrorCode.AO_INVALID_ELEMENT, "no application element has the id " + aid);
            }
            return element;
        }

        public ApplicationStructureValue StructureValue()
        {
            return new ApplicationStructureValue(
                Elements.Select(e => new ApplElem(Servant.ToLongLong(e.Aid), e.Base.Type, e.Name, e.Attributes.Select(a => a.Value()).ToArray())).ToArray(),
                Relations.Select(r => new ApplRel(Servant.ToLongLong(r.Elem1.Aid), Servant.ToLongLong(r.Elem2.Aid), r.Name, r.InverseName, r.Base.Name, r.Base.InverseName,
                    RelationType.FATHER_CHILD, r.Base.getRelationRange(), r.Base.getInverseRelationRange())).ToArray());
        }
    }

    public sealed class BaseStructureServant : Servant
    {
        private readonly Model _model;

        public BaseStructureServant(Model model) : base(typeof(BaseStructure))
        {
            _model = model;
        }

        public string getVersion()
        {
            // This is a fixed version string; in the ODS API, getVersion reports the version of
            // the base model of the server it is called on.
            return "5.2";
        }

        public object[] getElements(string bePattern)
        {
            return _model.BaseElements.Where(e => Like(bePattern, e.Type)).ToArray();
        }

        public string[] listElements(string bePattern)
        {
            return _model.BaseElements.Where(e => Like(bePattern, e.Type)).Select(e => e.Type).ToArray();
        }

        public string[] listTopLevelElements(string bePattern)
        {
            return _model.BaseElements.Where(e => e.TopLevel && Like(bePattern, e.Type)).Select(e => e.Type).ToArray();
        }

        public object getElementByType(string beType)
        {
            BaseElementServant element = _model.BaseElements.FirstOrDefault(e => e.Type == beType);
            if (element == null)
            {
                throw Ao(ErrorCode.AO_INVALID_BASETYPE, "no base element has the type " + beType);
            }
            return element;
        }

        public object getRelation(BaseElementServant elem1, BaseElementServant elem2)
        {
            BaseRelationServant relation = elem1.Relations.FirstOrDefault(r => r.Elem2 == elem2);
            if (relation == null)
            {
                throw Ao(ErrorCode.AO_INVALID_RELATION, "no base relation leads from " + elem1.Type + " to " + elem2.Type);
            }
            return relation;
        }
    }

    public sealed class BaseElementServant : Servant
    {
        public readonly string Type;
        public readonly bool TopLevel;
        public readonly List<BaseAttributeServant> Attributes;
        public readonly List<BaseRelationServant> Relations = new List<BaseRelationServant>();

        public BaseElementServant(string type, bool topLevel, string[] attributes) : base(typeof(BaseElement))
        {
            Type = type;
            TopLevel = topLevel;
            Attributes = attributes.Select(a => new BaseAttributeServant(a)).ToList();
        }

        public string getType()
        {
            return Type;
        }

        public bool isTopLevel()
        {
            return TopLevel;
        }

        public object[] getAttributes(string baPattern)
        {
            return Attributes.Where(a => Like(baPattern, a.Name)).ToArray();
        }

        public string[] listAttributes(string baPattern)
        {
            return Attributes.Where(a => Like(baPattern, a.Name)).Select(a => a.Name).ToArray();
        }

        public object[] getAllRelations()
        {
            return Relations.ToArray();
        }
    }

    /// <summary>A base relation as seen from elem1; the father-child relations of the model.</summary>
    public sealed class BaseRelationServant : Servant
    {
        public readonly BaseElementServant Elem1;
        public readonly BaseElementServant Elem2;
        public readonly string Name;
        public readonly string InverseName;

        public BaseRelationServant(BaseElementServant elem1, BaseElementServant elem2, string name, string inverseName) : base(typeof(BaseRelation))
        {
            Elem1 = elem1;
            Elem2 = elem2;
            Name = name;
            InverseName = inverseName;
            elem1.Relations.Add(this);
        }

        public object getElem1() { return Elem1; }
        public object getElem2() { return Elem2; }
        public string getRelationName() { return Name; }
        public string getInverseRelationName() { return InverseName; }
        /// <summary>
        /// Every base relation in this stub reports the same child role, father-child type and
        /// ranges, whichever elements it joins; in the ODS base model these differ from relation to
        /// relation.
        /// </summary>
        public Relationship getRelationship() { return Relationship.CHILD; }
        public Relationship getInverseRelationship() { return Relationship.FATHER; }
        public RelationType getRelationType() { return RelationType.FATHER_CHILD; }
        public RelationRange getRelationRange() { return new RelationRange(0, -1); }
        public RelationRange getInverseRelationRange() { return new RelationRange(1, 1); }
    }

    public sealed class BaseAttributeServant : Servant
    {
        public readonly string Name;

        public BaseAttributeServant(string name) : base(typeof(BaseAttribute))
        {
            Name = name;
        }
    }

    public sealed class ApplicationStructureServant : Servant
    {
        private readonly Model _model;

        public ApplicationStructureServant(Model model) : base(typeof(ApplicationStructure))
        {
            _model = model;
        }

        public object[] getElements(string aePattern)
        {
            return _model.Elements.Where(e => Like(aePattern, e.Name)).ToArray();
        }

        public object getElementByName(string aeName)
        {
            ApplElemServant element = _model.Elements.FirstOrDefault(e => e.Name == aeName);
            if (element == null)
            {
                throw Ao(ErrorCode.AO_NOT_FOUND, "no application element is named " + aeName);
            }
            return element;
        }
    }

    public sealed class ApplElemServant : Servant
    {
        private readonly Model _model;
        public readonly long Aid;
        public readonly string Name;
        public readonly BaseElementServant Base;
        public readonly List<ApplAttrServant> Attributes = new List<ApplAttrServant>();

        public ApplElemServant(Model model, long aid, string name, BaseElementServant baseElement) : base(typeof(ApplicationElement))
        {
            _model = model;
            Aid = aid;
            Name = name;
            Base = baseElement;
        }

        public object[] getAttributes(string aaPattern)
        {
            return Attributes.Where(a => Like(aaPattern, a.Name)).ToArray();
        }

        public object[] getAllRelations()
        {
            return _model.Relations.Where(r => r.Elem1 == this || r.Elem2 == this).ToArray();
        }

        public ApplAttrServant Attribute(string name)
        {
            ApplAttrServant attribute = Attributes.FirstOrDefault(a => a.Name == name);
            if (attribute == null)
            {
                throw Ao(ErrorCode.AO_NOT_FOUND, Name + " has no attribute " + name);
            }
            return attribute;
        }
    }

    public sealed class ApplAttrServant : Servant
    {
        private readonly ApplElemServant _element;
        public readonly string Name;
        public readonly string BaseName;
        public readonly DataType Type;
        public readonly string Unit;
        private readonly EnumServant _enumeration;
        public readonly List<ACL> Rights = new List<ACL>();

        public ApplAttrServant(ApplElemServant element, string name, string baseName, DataType type, string unit, EnumServant enumeration) : base(typeof(ApplicationAttribute))
        {
            _element = element;
            Name = name;
            BaseName = baseName;
            Type = type;
            Unit = unit;
            _enumeration = enumeration;
        }

        public ApplAttr Value()
        {
            // The length is fixed at 254 for strings and 0 otherwise, and any attribute with a
            // unit gets unit id 1; an ODS server reports the declared length and the id of the
            // actual unit instance.
            return new ApplAttr(Name, BaseName ?? "", Type, Type == DataType.DT_STRING ? 254 : 0, BaseName != null, BaseName == "id", ToLongLong(Unit == null ? 0 : 1));
        }

        public string getName() { return Name; }
        public DataType getDataType() { return Type; }
        public int getLength() { return Value().length; }
        public bool isAutogenerated() { return BaseName == "id"; }
        public T_LONGLONG getUnit() { return Value().unitId; }
        public bool hasUnit() { return Unit != null; }
        public object getApplicationElement() { return _element; }

        public object getBaseAttribute()
        {
            return _element.Base.Attributes.FirstOrDefault(a => a.Name == BaseName);
        }

        public object getEnumerationDefinition()
        {
            if (_enumeration == null)
            {
                throw Ao(ErrorCode.AO_INVALID_DATATYPE, Name + " is not an enumeration attribute");
            }
            return _enumeration;
        }

        public void setRights(InstanceServant usergroup, int rights, RightsSet _set)
        {
            AccessServant.SetRights(Rights, usergroup.Id, rights, _set);
        }

        public ACL[] getRights()
        {
            return Rights.ToArray();
        }
    }

    /// <summary>A relation of the application model, as seen from elem1; it has no operations.</summary>
    public sealed class ApplRelServant : Servant
    {
        public readonly ApplElemServant Elem1;
        public readonly ApplElemServant Elem2;
        public readonly string Name;
        public readonly string InverseName;
        public readonly BaseRelationServant Base;

        public ApplRelServant(ApplElemServant elem1, ApplElemServant elem2, string name, string inverseName, BaseRelationServant baseRelation) : base(typeof(ApplicationRelation))
        {
            Elem1 = elem1;
            Elem2 = elem2;
            Name = name;
            InverseName = inverseName;
            Base = baseRelation;
        }
    }

    public sealed class EnumServant : Servant
    {
        private readonly string _name;
        private readonly int _index;
        private readonly string[] _items;

        public EnumServant(string name, int index, params string[] items) : base(typeof(EnumerationDefinition))
        {
            _name = name;
            _index = index;
            _items = items;
        }

        public EnumerationStructure Value()
        {
            return new EnumerationStructure(_name, _items.Select((item, i) => new EnumerationItemStructure(i, item)).ToArray());
        }

        public string getName() { return _name; }
        public int getIndex() { return _index; }
        public string[] listItemNames() { return _items.ToArray(); }

        public int getItem(string itemName)
        {
            int item = System.Array.IndexOf(_items, itemName);
            if (item < 0)
            {
                throw Ao(ErrorCode.AO_NOT_FOUND, _name + " has no item " + itemName);
            }
            return item;
        }

        public string getItemName(int item)
        {
            if (item < 0 || item >= _items.Length)
            {
                throw Ao(ErrorCode.AO_NOT_FOUND, _name + " has no item " + item);
            }
            return _items[item];
        }
    }
}
