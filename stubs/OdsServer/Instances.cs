/*
 * Stand-in for the measurement-data server: instances, one at a time (InstanceElement, Measurement,
 * SubMatrix) and in bulk (ApplElemAccess), with their rights.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using org.asam.ods;

namespace OdsServer
{
    public sealed class InstanceServant : Servant
    {
        private readonly Store _store;
        public readonly ApplElemServant Element;
        public readonly long Id;
        public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        private readonly List<NameValueUnit> _instanceAttributes = new List<NameValueUnit>();
        private readonly List<ACL> _rights = new List<ACL>();
        private readonly List<InitialRight> _initialRights = new List<InitialRight>();
        public readonly List<ColumnServant> Columns = new List<ColumnServant>();
        private readonly List<SMatLinkServant> _links = new List<SMatLinkServant>();

        public InstanceServant(Store store, ApplElemServant element, long id)
            : base(typeof(InstanceElement), element.Base.Type == "AoMeasurement" ? typeof(Measurement) : element.Base.Type == "AoSubMatrix" ? typeof(SubMatrix) : typeof(InstanceElement))
        {
            _store = store;
            Element = element;
            Id = id;
            Values["id"] = ToLongLong(id);
        }

        public string getName() { return (string)Values["name"]; }
        public T_LONGLONG getId() { return ToLongLong(Id); }
        public object getApplicationElement() { return Element; }
        /// <summary>
        /// destroy does nothing in this stub, so the servant stays reachable afterwards, while in
        /// ODS destroy releases the object on the server.
        /// </summary>
        public void destroy() { }
        public T_LONGLONG compare(InstanceServant compIeObj) { return ToLongLong(Id.CompareTo(compIeObj.Id)); }

        public NameValueUnit getValue(string attrName)
        {
            foreach (NameValueUnit attribute in _instanceAttributes.Where(a => a.valName == attrName))
            {
                return attribute;
            }
            ApplAttrServant applAttr = Element.Attribute(attrName);
            object value;
            Values.TryGetValue(attrName, out value);
            return new NameValueUnit(attrName, Value(applAttr.Type, value), applAttr.Unit ?? "");
        }

        public NameValueUnit[] getValueSeq(string[] attrNames)
        {
            return attrNames.Select(getValue).ToArray();
        }

        public void setValue(NameValueUnit value)
        {
            _store.CheckWrite();
            int instanceAttribute = _instanceAttributes.FindIndex(a => a.valName == value.valName);
            if (instanceAttribute >= 0)
            {
                _instanceAttributes[instanceAttribute] = value;
                return;
            }
            ApplAttrServant applAttr = Element.Attribute(value.valName);
            Set(applAttr, value.value.flag == 0 ? null : Value(value.value.u), value.value.u.Discriminator);
        }

        public void Set(ApplAttrServant attribute, object value, DataType type)
        {
            if (type != attribute.Type)
            {
                throw Ao(ErrorCode.AO_INVALID_DATATYPE, attribute.Name + " takes " + attribute.Type + ", not " + type);
            }
            if (attribute.Name == "id")
            {
                throw Ao(ErrorCode.AO_BAD_OPERATION, "the id of an instance is given by the server");
            }
            Values[attribute.Name] = value;
        }

        public void addInstanceAttribute(NameValueUnit instAttr)
        {
            if (Element.Attributes.Any(a => a.Name == instAttr.valName) || _instanceAttributes.Any(a => a.valName == instAttr.valName))
            {
                throw Ao(ErrorCode.AO_DUPLICATE_NAME, getName() + " already has an attribute " + instAttr.valName);
            }
            _instanceAttributes.Add(instAttr);
        }

        public string[] listAttributes(string iaPattern, AttrType aType)
        {
            IEnumerable<string> application = aType == AttrType.INSTATTR_ONLY ? new string[0] : Element.Attributes.Select(a => a.Name);
            IEnumerable<string> instance = aType == AttrType.APPLATTR_ONLY ? new string[0] : _instanceAttributes.Select(a => a.valName);
            return application.Concat(instance).Where(n => Like(iaPattern, n)).ToArray();
        }

        public object getRelatedInstances(ApplRelServant applRel, string iePattern)
        {
            return Iterator(applRel, iePattern);
        }

        public object getRelatedInstancesByRelationship(Relationship ieRelationship, string iePattern)
        {
            return Iterator(ieRelationship, iePattern);
        }

        public object listRelatedInstances(ApplRelServant ieRelation, string iePattern)
        {
            return Names(ieRelation, iePattern);
        }

        public object listRelatedInstancesByRelationship(Relationship ieRelationship, string iePattern)
        {
            return Names(ieRelationship, iePattern);
        }

        private IEnumerable<InstanceServant> Related(object relation, string pattern)
        {
            var byRelationship = relation as Relationship?;
            return _store.Related(this, (r, forward) => byRelationship == null ? r == relation
                : byRelationship == Relationship.ALL_REL || byRelationship == (forward ? r.Base.getRelationship() : r.Base.getInverseRelationship()))
                .Where(i => Like(pattern, i.getName()));
        }

        private object Iterator(object relation, string pattern)
        {
            return new IteratorServant(typeof(InstanceElementIterator), Related(relation, pattern));
        }

        private object Names(object relation, string pattern)
        {
            return new IteratorServant(typeof(NameIterator), Related(relation, pattern).Select(i => i.getName()));
        }

        public void createRelation(ApplRelServant relation, InstanceServant instElem)
        {
            _store.CheckWrite();
            _store.Relate(relation, this, instElem, true);
        }

        public void removeRelation(ApplRelServant applRel, InstanceServant instElem_nm)
        {
            _store.CheckWrite();
            _store.Relate(applRel, this, instElem_nm, false);
        }

        public void setRights(InstanceServant usergroup, int rights, RightsSet _set)
        {
            AccessServant.SetRights(_rights, usergroup.Id, rights, _set);
        }

        public ACL[] getRights() { return _rights.ToArray(); }

        public void setInitialRights(InstanceServant usergroup, int rights, T_LONGLONG refAid, RightsSet _set)
        {
            AccessServant.SetInitialRights(_initialRights, usergroup.Id, rights, refAid, _set);
        }

        public InitialRight[] getInitialRights() { return _initialRights.ToArray(); }

        public object upcastMeasurement() { return Upcast("AoMeasurement"); }
        public object upcastSubMatrix() { return Upcast("AoSubMatrix"); }

        private object Upcast(string baseType)
        {
            if (Element.Base.Type != baseType)
            {
                throw Ao(ErrorCode.AO_INVALID_BASETYPE, getName() + " is an instance of " + Element.Base.Type + ", not of " + baseType);
            }
            return this;
        }

        public object createSMatLink()
        {
            var link = new SMatLinkServant();
            _links.Add(link);
            return link;
        }

        public object[] getSMatLinks() { return _links.ToArray(); }

        public void removeSMatLink(SMatLinkServant smLink)
        {
            if (!_links.Remove(smLink))
            {
                throw Ao(ErrorCode.AO_NOT_FOUND, "the link is not one of " + getName());
            }
        }

        public object[] getColumns(string colPattern) { return Columns.Where(c => Like(colPattern, c.Name)).ToArray(); }
        public string[] listColumns(string colPattern) { return Columns.Where(c => Like(colPattern, c.Name)).Select(c => c.Name).ToArray(); }
        public object getValueMatrix() { return getValueMatrixInMode(ValueMatrixMode.STORAGE); }

        /// <summary>
        /// Only a submatrix instance gets a value matrix in this stub: on a measurement this throws
        /// AO_INVALID_BASETYPE, while ODS gives a measurement a value matrix too.
        /// </summary>
        public object getValueMatrixInMode(ValueMatrixMode vmMode)
        {
            Upcast("AoSubMatrix");
            return new ValueMatrixServant(this, vmMode);
        }
    }

    public sealed class AccessServant : Servant
    {
        private readonly Store _store;
        private readonly SessionServant _session;

        public AccessServant(Store store, SessionServant session) : base(typeof(ApplElemAccess))
        {
            _store = store;
            _session = session;
        }

        public static void SetRights(List<ACL> acl, long usergroupId, int rights, RightsSet _set)
        {
            int old = acl.Where(a => ToLong(a.usergroupId) == usergroupId).Select(a => a.rights).FirstOrDefault();
            acl.RemoveAll(a => ToLong(a.usergroupId) == usergroupId);
            int now = _set == RightsSet.SET_RIGHT ? rights : _set == RightsSet.ADD_RIGHT ? old | rights : old & ~rights;
            if (now != 0)
            {
                acl.Add(new ACL(ToLongLong(usergroupId), now));
            }
        }

        public static void SetInitialRights(List<InitialRight> list, long usergroupId, int rights, T_LONGLONG refAid, RightsSet _set)
        {
            var acl = list.Where(r => ToLong(r.refAid) == ToLong(refAid)).Select(r => new ACL(r.usergroupId, r.rights)).ToList();
            SetRights(acl, usergroupId, rights, _set);
            list.RemoveAll(r => ToLong(r.refAid) == ToLong(refAid));
            list.AddRange(acl.Select(a => new InitialRight(a.rights, a.usergroupId, refAid)));
        }

        /// <summary>The values of one attribute a row, by attribute; every attribute has as many rows.</summary>
        private List<KeyValuePair<ApplAttrServant, object[]>> Columns(ApplElemServant element, IEnumerable<AIDNameValueSeqUnitId> values)
        {
            var columns = values.Select(v => new KeyValuePair<ApplAttrServant, object[]>(element.Attribute(v.attr.aaName), Items(v.values))).ToList();
            foreach (var column in columns)
            {
                if (column.Value.Length != columns[0].Value.Length)
                {
                    throw Ao(ErrorCode.AO_INVALID_COUNT, column.Key.Name + " has " + column.Value.Length + " values, " + columns[0].Key.Name + " " + columns[0].Value.Length);
                }
            }
            return columns;
        }

        public ElemId[] insertInstances(AIDNameValueSeqUnitId[] val)
        {
            _store.CheckWrite();
            var created = new List<ElemId>();
            foreach (var group in val.GroupBy(v => ToLong(v.attr.aid)))
            {
                ApplElemServant element = _store.Model.Element(group.Key);
                var columns = Columns(element, group);
                for (int row = 0; row < columns[0].Value.Length; row++)
                {
                    InstanceServant instance = _store.Create(element, null);
                    foreach (var column in columns)
                    {
                        instance.Set(column.Key, column.Value[row], group.First(v => v.attr.aaName == column.Key.Name).values.u.Discriminator);
                    }
                    foreach (InitialRight right in _session.CurrentInitialRights)
                    {
                        instance.setInitialRights(_store.Find(4, ToLong(right.usergroupId)), right.rights, right.refAid, RightsSet.ADD_RIGHT);
                    }
                    created.Add(new ElemId(ToLongLong(element.Aid), instance.getId()));
                }
            }
            return created.ToArray();
        }

        /// <summary>Each group names the instances by its id attribute and sets the other attributes.</summary>
        public void updateInstances(AIDNameValueSeqUnitId[] val)
        {
            _store.CheckWrite();
            foreach (var group in val.GroupBy(v => ToLong(v.attr.aid)))
            {
                ApplElemServant element = _store.Model.Element(group.Key);
                var columns = Columns(element, group);
                var ids = columns.FirstOrDefault(c => c.Key.Name == "id");
                if (ids.Key == null)
                {
                    throw Ao(ErrorCode.AO_MISSING_VALUE, "updateInstances needs the id attribute of " + element.Name);
                }
                for (int row = 0; row < ids.Value.Length; row++)
                {
                    InstanceServant instance = _store.Find(element.Aid, ToLong((T_LONGLONG)ids.Value[row]));
                    foreach (var column in columns.Where(c => c.Key.Name != "id"))
                    {
                        instance.Set(column.Key, column.Value[row], group.First(v => v.attr.aaName == column.Key.Name).values.u.Discriminator);
                    }
                }
            }
        }

        public void deleteInstances(T_LONGLONG aid, T_LONGLONG[] instIds)
        {
            _store.CheckWrite();
            List<InstanceServant> doomed = instIds.Select(id => _store.Find(ToLong(aid), ToLong(id))).ToList();
            _store.Instances = _store.Instances.Except(doomed).ToList();
            _store.Links = _store.Links.Where(l => !doomed.Contains(l.From) && !doomed.Contains(l.To)).ToList();
        }

        public T_LONGLONG[] getRelInst(ElemId elem, string relName)
        {
            InstanceServant instance = _store.Find(ToLong(elem.aid), ToLong(elem.iid));
            return _store.Related(instance, (r, forward) => (forward ? r.Name : r.InverseName) == relName).Select(i => i.getId()).ToArray();
        }

        public void setRelInst(ElemId elem, string relName, T_LONGLONG[] instIds, SetType type)
        {
            _store.CheckWrite();
            InstanceServant instance = _store.Find(ToLong(elem.aid), ToLong(elem.iid));
            ApplRelServant relation = _store.Model.Relations.FirstOrDefault(r => (r.Elem1 == instance.Element && r.Name == relName) || (r.Elem2 == instance.Element && r.InverseName == relName));
            if (relation == null)
            {
                throw Ao(ErrorCode.AO_INVALID_RELATION, instance.Element.Name + " has no relation " + relName);
            }
            ApplElemServant other = relation.Elem1 == instance.Element ? relation.Elem2 : relation.Elem1;
            if (type == SetType.UPDATE)
            {
                foreach (InstanceServant related in _store.Related(instance, (r, forward) => r == relation).ToList())
                {
                    _store.Relate(relation, instance, related, false);
                }
            }
            foreach (T_LONGLONG id in instIds)
            {
                _store.Relate(relation, instance, _store.Find(other.Aid, ToLong(id)), type != SetType.REMOVE);
            }
        }

        private List<ACL> Rights(string key) { return _store.Entry(_store.Rights, key); }
        private List<InitialRight> InitialRights(string key) { return _store.Entry(_store.InitialRights, key); }

        public void setElementRights(T_LONGLONG aid, T_LONGLONG usergroupId, int rights, RightsSet _set)
        {
            SetRights(Rights("element " + _store.Model.Element(ToLong(aid)).Aid), ToLong(usergroupId), rights, _set);
        }

        public ACL[] getElementRights(T_LONGLONG aid) { return Rights("element " + _store.Model.Element(ToLong(aid)).Aid).ToArray(); }

        public void setAttributeRights(T_LONGLONG aid, string attrName, T_LONGLONG usergroupId, int rights, RightsSet _set)
        {
            _store.Model.Element(ToLong(aid)).Attribute(attrName).setRights(_store.Find(4, ToLong(usergroupId)), rights, _set);
        }

        public ACL[] getAttributeRights(T_LONGLONG aid, string attrName) { return _store.Model.Element(ToLong(aid)).Attribute(attrName).getRights(); }

        public void setInstanceRights(T_LONGLONG aid, T_LONGLONG[] instIds, T_LONGLONG usergroupId, int rights, RightsSet _set)
        {
            foreach (T_LONGLONG iid in instIds)
            {
                _store.Find(ToLong(aid), ToLong(iid)).setRights(_store.Find(4, ToLong(usergroupId)), rights, _set);
            }
        }

        public ACL[] getInstanceRights(T_LONGLONG aid, T_LONGLONG iid) { return _store.Find(ToLong(aid), ToLong(iid)).getRights(); }

        public void setElementInitialRights(T_LONGLONG aid, T_LONGLONG usergroupId, int rights, T_LONGLONG refAid, RightsSet _set)
        {
            SetInitialRights(InitialRights("element " + _store.Model.Element(ToLong(aid)).Aid), ToLong(usergroupId), rights, refAid, _set);
        }

        public InitialRight[] getElementInitialRights(T_LONGLONG aid) { return InitialRights("element " + _store.Model.Element(ToLong(aid)).Aid).ToArray(); }

        public void setInstanceInitialRights(T_LONGLONG aid, T_LONGLONG[] instIds, T_LONGLONG usergroupId, int rights, T_LONGLONG refAid, RightsSet _set)
        {
            foreach (T_LONGLONG iid in instIds)
            {
                _store.Find(ToLong(aid), ToLong(iid)).setInitialRights(_store.Find(4, ToLong(usergroupId)), rights, refAid, _set);
            }
        }

        public InitialRight[] getInstanceInitialRights(T_LONGLONG aid, T_LONGLONG iid) { return _store.Find(ToLong(aid), ToLong(iid)).getInitialRights(); }

        public void setInitialRightReference(T_LONGLONG aid, string refName, RightsSet _set)
        {
            List<string> references;
            if (!_store.InitialRightReferences.TryGetValue(_store.Model.Element(ToLong(aid)).Aid, out references))
            {
                _store.InitialRightReferences[ToLong(aid)] = references = new List<string>();
            }
            if (_set == RightsSet.SET_RIGHT)
            {
                references.Clear();
            }
            references.Remove(refName);
            if (_set != RightsSet.REMOVE_RIGHT)
            {
                references.Add(refName);
            }
        }

        public string[] getInitialRightReference(T_LONGLONG aid)
        {
            List<string> references;
            return _store.InitialRightReferences.TryGetValue(_store.Model.Element(ToLong(aid)).Aid, out references) ? references.ToArray() : new string[0];
        }

        private List<InstanceServant> Select(long aid, SelOrder[] orderBy, int how_many)
        {
            IEnumerable<InstanceServant> found = _store.Instances.Where(i => i.Element.Aid == aid);
            IOrderedEnumerable<InstanceServant> ordered = null;
            foreach (SelOrder order in orderBy ?? new SelOrder[0])
            {
                Func<InstanceServant, object> key = i => i.getValue(order.attr.aaName).value.u == null ? null : Value(i.getValue(order.attr.aaName).value.u);
                ordered = ordered == null
                    ? (order.ascending ? found.OrderBy(key, Comparer) : found.OrderByDescending(key, Comparer))
                    : (order.ascending ? ordered.ThenBy(key, Comparer) : ordered.ThenByDescending(key, Comparer));
            }
            found = ordered ?? found;
            return (how_many > 0 ? found.Take(how_many) : found).ToList();
        }

        private static readonly IComparer<object> Comparer = Comparer<object>.Create((a, b) =>
            a is T_LONGLONG ? ToLong((T_LONGLONG)a).CompareTo(ToLong((T_LONGLONG)b)) : System.Collections.Comparer.Default.Compare(a, b));

        public static NameValueSeqUnitId Column(ApplAttrServant attribute, IEnumerable<InstanceServant> rows)
        {
            return new NameValueSeqUnitId(attribute.Name, ValueSeq(attribute.Type, rows.Select(i => i.Values.ContainsKey(attribute.Name) ? i.Values[attribute.Name] : null).ToList()), attribute.getUnit());
        }

        public ElemResultSet[] getInstances(QueryStructure aoq, int how_many)
        {
            return aoq.anuSeq.GroupBy(a => ToLong(a.attr.aid)).Select(group =>
            {
                ApplElemServant element = _store.Model.Element(group.Key);
                List<InstanceServant> rows = Select(group.Key, aoq.orderBy, how_many);
                return new ElemResultSet(ToLongLong(group.Key), group.Select(a => Column(element.Attribute(a.attr.aaName), rows)).ToArray());
            }).ToArray();
        }

        private static NameValueSeqUnitId Aggregate(ApplAttrServant attribute, AggrFunc function, List<InstanceServant> rows)
        {
            NameValueSeqUnitId column = Column(attribute, rows);
            object[] values = Items(column.value).Where(v => v != null).ToArray();
            Func<DataType, object, NameValueSeqUnitId> one = (type, value) =>
                new NameValueSeqUnitId(attribute.Name, ValueSeq(type, value == null ? new object[0] : new[] { value }), column.unitId);
            try
            {
                switch (function)
                {
                    case AggrFunc.NONE: return column;
                    case AggrFunc.COUNT: return one(DataType.DT_LONG, values.Length);
                    case AggrFunc.DCOUNT: return one(DataType.DT_LONG, values.Distinct().Count());
                    case AggrFunc.MIN: return one(attribute.Type, values.OrderBy(v => v, Comparer).FirstOrDefault());
                    case AggrFunc.MAX: return one(attribute.Type, values.OrderByDescending(v => v, Comparer).FirstOrDefault());
                    case AggrFunc.SUM: return one(DataType.DT_DOUBLE, values.Sum(v => Convert.ToDouble(v)));
                    case AggrFunc.AVG: return one(DataType.DT_DOUBLE, values.Length == 0 ? (object)null : values.Average(v => Convert.ToDouble(v)));
                    default: throw Ao(ErrorCode.AO_NOT_IMPLEMENTED, function + " is not implemented by this server");
                }
            }
            catch (Exception e) when (e is InvalidCastException || e is FormatException)
            {
                throw Ao(ErrorCode.AO_INVALID_DATATYPE, function + " does not apply to " + attribute.Name + " of " + attribute.Type);
            }
        }

        /// <summary>firstElems holds up to how_many rows; restElems hands on the rest, how_many rows a step.</summary>
        public object[] getInstancesExt(QueryStructureExt aoq, int how_many)
        {
            return aoq.anuSeq.GroupBy(a => ToLong(a.attr.aid)).Select(group =>
            {
                ApplElemServant element = _store.Model.Element(group.Key);
                List<InstanceServant> rows = Select(group.Key, aoq.orderBy, 0);
                bool aggregated = group.Any(a => a.aggregate != AggrFunc.NONE);
                int step = how_many > 0 && !aggregated ? how_many : Math.Max(1, rows.Count);
                var pages = new List<ElemResultSetExt>();
                for (int start = 0; start == 0 || start < rows.Count; start += step)
                {
                    List<InstanceServant> page = rows.Skip(start).Take(step).ToList();
                    pages.Add(new ElemResultSetExt(ToLongLong(group.Key), group.Select(a => Aggregate(element.Attribute(a.attr.aaName), a.aggregate, page)).ToArray()));
                }
                return (object)new { firstElems = new[] { pages[0] }, restElems = new IteratorServant(typeof(ElemResultSetExtSeqIterator), pages.Skip(1).Cast<object>()) };
            }).ToArray();
        }
    }
}
