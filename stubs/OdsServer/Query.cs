/*
 * Stand-in for the measurement-data server: queries, answered from the stored instances. The query
 * language it holds is SELECT attr[, attr] FROM element [WHERE attr op value], with op one of
 * = <> < > <= >= LIKE and value a number or a 'quoted' text; parameters are the QueryConstants.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using org.asam.ods;
using org.asam.ods.QueryConstants_package;

namespace OdsServer
{
    public sealed class QueryEvaluatorServant : Servant
    {
        private static readonly Regex Grammar = new Regex(
            @"^\s*SELECT\s+(?<attrs>\w+(\s*,\s*\w+)*)\s+FROM\s+(?<elem>\w+)(\s+WHERE\s+(?<attr>\w+)\s*(?<op><>|<=|>=|=|<|>|LIKE)\s*(?<value>'[^']*'|[-+0-9.eE]+))?\s*$",
            RegexOptions.IgnoreCase);
        private readonly Store _store;

        public QueryEvaluatorServant(Store store) : base(typeof(QueryEvaluator))
        {
            _store = store;
        }

        public object getInstances(string queryStr, NameValue[] @params) { return createQuery(queryStr, @params).Run(@params).getInstances(); }
        public object getTableRows(string queryStr, NameValue[] @params) { return createQuery(queryStr, @params).Run(@params).getTableRows(); }
        public NameValueSeqUnit[] getTable(string queryStr, NameValue[] @params) { return createQuery(queryStr, @params).Run(@params).getTable(); }

        public QueryServant createQuery(string queryStr, NameValue[] @params)
        {
            Match match = Grammar.Match(queryStr ?? "");
            if (!match.Success)
            {
                throw Ao(ErrorCode.AO_QUERY_INVALID, "not a query of this server: " + queryStr);
            }
            ApplElemServant element = _store.Model.Elements.FirstOrDefault(e => e.Name == match.Groups["elem"].Value);
            if (element == null)
            {
                throw Ao(ErrorCode.AO_QUERY_INVALID, "no application element is named " + match.Groups["elem"].Value);
            }
            ApplAttrServant[] selected = Regex.Split(match.Groups["attrs"].Value, @"\s*,\s*").Select(element.Attribute).ToArray();
            Func<InstanceServant, bool> condition = i => true;
            if (match.Groups["attr"].Success)
            {
                string attribute = element.Attribute(match.Groups["attr"].Value).Name;
                string op = match.Groups["op"].Value.ToUpperInvariant();
                string text = match.Groups["value"].Value;
                condition = i => Holds(i.Values.ContainsKey(attribute) ? i.Values[attribute] : null, op, text);
            }
            var query = new QueryServant(this, () => _store.Instances.Where(i => i.Element == element && condition(i)).ToList(), selected);
            Check(@params);
            return query;
        }

        private static bool Holds(object value, string op, string text)
        {
            if (value == null)
            {
                return false;
            }
            value = value is T_LONGLONG ? ToLong((T_LONGLONG)value) : value;
            if (op == "LIKE")
            {
                return Like(text.Trim('\''), value.ToString());
            }
            int order;
            if (text.StartsWith("'"))
            {
                order = string.CompareOrdinal(value.ToString(), text.Trim('\''));
            }
            else
            {
                double number = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                order = number.CompareTo(double.Parse(text, CultureInfo.InvariantCulture));
            }
            switch (op)
            {
                case "=": return order == 0;
                case "<>": return order != 0;
                case "<": return order < 0;
                case ">": return order > 0;
                case "<=": return order <= 0;
                default: return order >= 0;
            }
        }

        /// <summary>The parameters that this server takes: QueryResultType and MaxDuration.</summary>
        public static void Check(NameValue[] @params)
        {
            foreach (NameValue parameter in @params ?? new NameValue[0])
            {
                object given = Value(parameter.value.u);
                long value = given is T_LONGLONG ? ToLong((T_LONGLONG)given) : Convert.ToInt64(given);
                if (parameter.valName == QueryResultType.ConstVal)
                {
                    // Any result type but the default is refused here, whereas the ODS interface
                    // also defines other result types, such as a table as the result.
                    if (value != QueryResultTypeDEFAULT.ConstVal)
                    {
                        throw Ao(ErrorCode.AO_QUERY_INVALID_RESULTTYPE, "this server gives only the result type " + QueryResultTypeDEFAULT.ConstVal);
                    }
                }
                else if (parameter.valName != MaxDuration.ConstVal || value < MaxDurationDEFAULT.ConstVal)
                {
                    throw Ao(ErrorCode.AO_BAD_PARAMETER, "no query parameter " + parameter.valName + " = " + value);
                }
            }
        }
    }

    public sealed class QueryServant : Servant
    {
        private readonly QueryEvaluatorServant _evaluator;
        private readonly Func<List<InstanceServant>> _select;
        private readonly ApplAttrServant[] _attributes;
        private List<InstanceServant> _result;

        public QueryServant(QueryEvaluatorServant evaluator, Func<List<InstanceServant>> select, ApplAttrServant[] attributes) : base(typeof(Query))
        {
            _evaluator = evaluator;
            _select = select;
            _attributes = attributes;
        }

        public object getQueryEvaluator() { return _evaluator; }
        public QueryStatus getStatus() { return _result == null ? QueryStatus.INCOMPLETE : QueryStatus.COMPLETE; }
        public void prepareQuery(NameValue[] @params) { QueryEvaluatorServant.Check(@params); }

        public void executeQuery(NameValue[] @params)
        {
            Run(@params);
        }

        public QueryServant Run(NameValue[] @params)
        {
            QueryEvaluatorServant.Check(@params);
            try
            {
                _result = _select();
            }
            catch (FormatException)
            {
                throw Ao(ErrorCode.AO_QUERY_INVALID, "the query compares a text with a number");
            }
            return this;
        }

        private List<InstanceServant> Result()
        {
            if (_result == null)
            {
                throw Ao(ErrorCode.AO_QUERY_INCOMPLETE, "the query has not been executed");
            }
            return _result;
        }

        public object getInstances() { return new IteratorServant(typeof(InstanceElementIterator), Result()); }
        public object getTableRows() { return new IteratorServant(typeof(NameValueUnitSequenceIterator), getTable().Cast<object>()); }

        public NameValueSeqUnit[] getTable()
        {
            return _attributes.Select(a => AccessServant.Column(a, Result())).Select(c => new NameValueSeqUnit(c.valName, c.value, _attributes.First(a => a.Name == c.valName).Unit ?? "")).ToArray();
        }
    }
}
