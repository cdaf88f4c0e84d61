/*
 * Stand-in for the measurement-data server: the base of its servants and the helpers they share.
 * A call arrives by its IDL operation name; an operation that the servant does not hold raises
 * AoException with AO_NOT_IMPLEMENTED.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Ch.Elca.Iiop.Idl;
using omg.org.CORBA;
using org.asam.ods;

[assembly: Servant("ODS", typeof(OdsServer.FactoryServant))]

namespace OdsServer
{
    public abstract class Servant : IServant
    {
        private readonly Type[] _types;

        protected Servant(params Type[] types)
        {
            _types = types;
        }

        public virtual object Invoke(string operation, object[] args)
        {
            MethodInfo method = GetType().GetMethods().FirstOrDefault(m => m.Name == operation && m.DeclaringType != typeof(object) && m.GetParameters().Length == args.Length);
            if (method == null || operation == "Invoke")
            {
                throw Ao(ErrorCode.AO_NOT_IMPLEMENTED, operation + " is not implemented by this server");
            }
            try
            {
                return method.Invoke(this, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
            catch (ArgumentException)
            {
                throw Ao(ErrorCode.AO_BAD_PARAMETER, operation + ": an argument is not of the expected kind");
            }
        }

        public bool _is_a(string repositoryId)
        {
            return _types.SelectMany(t => t.GetInterfaces().Concat(new[] { t })).Any(t => RepositoryId(t) == repositoryId);
        }

        private static string RepositoryId(Type type)
        {
            var id = (RepositoryIDAttribute)Attribute.GetCustomAttribute(type, typeof(RepositoryIDAttribute));
            return id == null ? null : id.Id;
        }

        public static AoException Ao(ErrorCode code, string reason)
        {
            return new AoException { errCode = code, sevFlag = SeverityFlag.ERROR, reason = reason };
        }

        /// <summary>The name patterns of the interface: * for any run of characters, ? for one.</summary>
        public static bool Like(string pattern, string name)
        {
            string regex = "^" + Regex.Escape(pattern ?? "*").Replace("\\*", ".*").Replace("\\?", ".") + "$";
            return Regex.IsMatch(name ?? "", regex);
        }

        public static long ToLong(T_LONGLONG value)
        {
            return ((long)value.high << 32) | (uint)value.low;
        }

        public static T_LONGLONG ToLongLong(long value)
        {
            return new T_LONGLONG((int)(value >> 32), (int)value);
        }

        /// <summary>The union arm that carries a DataType: DT_LONG is longVal, DT_STRING stringVal.</summary>
        private static MethodInfo Arm(Type union, string prefix, DataType type)
        {
            MethodInfo arm = type.ToString().StartsWith("DT_") ? union.GetMethod(prefix + type.ToString().Substring(3).ToLowerInvariant() + "Val") : null;
            if (arm == null)
            {
                throw Ao(ErrorCode.AO_INVALID_DATATYPE, "this server holds no values of " + type);
            }
            return arm;
        }

        public static TUnion Union<TUnion>(DataType type, object value) where TUnion : new()
        {
            var union = new TUnion();
            try
            {
                Arm(typeof(TUnion), "Set", type).Invoke(union, new[] { value });
            }
            catch (ArgumentException)
            {
                throw Ao(ErrorCode.AO_INVALID_DATATYPE, "the value does not fit " + type);
            }
            return union;
        }

        public static object Value(object union)
        {
            var type = (DataType)union.GetType().GetProperty("Discriminator").GetValue(union, null);
            return type == DataType.DT_UNKNOWN ? null : Arm(union.GetType(), "Get", type).Invoke(union, null);
        }

        public static TS_Value Value(DataType type, object value)
        {
            return new TS_Value(Union<TS_Union>(type, value), (short)(value == null ? 0 : 15));
        }

        public static TS_ValueSeq ValueSeq(DataType type, IList<object> values)
        {
            Type element = Arm(typeof(TS_UnionSeq), "Get", type).ReturnType.GetElementType();
            Array items = Array.CreateInstance(element, values.Count);
            try
            {
                for (int i = 0; i < values.Count; i++)
                {
                    items.SetValue(values[i] ?? (element.IsValueType ? Activator.CreateInstance(element) : null), i);
                }
            }
            catch (InvalidCastException)
            {
                throw Ao(ErrorCode.AO_INVALID_DATATYPE, "a value does not fit " + type);
            }
            return new TS_ValueSeq(Union<TS_UnionSeq>(type, items), values.Select(v => (short)(v == null ? 0 : 15)).ToArray());
        }

        public static object[] Items(TS_ValueSeq values)
        {
            if (values.u == null)
            {
                throw Ao(ErrorCode.AO_MISSING_VALUE, "a value sequence holds no values");
            }
            object[] items = ((Array)Value(values.u)).Cast<object>().ToArray();
            return items.Select((v, i) => values.flag != null && i < values.flag.Length && values.flag[i] == 0 ? null : v).ToArray();
        }
    }

    /// <summary>One servant for every iterator of the interface: a list read in order.</summary>
    public sealed class IteratorServant : Servant
    {
        private readonly object[] _items;
        private int _next;

        public IteratorServant(Type type, IEnumerable<object> items) : base(type)
        {
            _items = items.ToArray();
        }

        /// <summary>
        /// destroy does nothing in this stub, so the iterator keeps its items and can still be read
        /// after the call; in the ODS interface, destroy ends the iterator on the server.
        /// </summary>
        public void destroy()
        {
        }

        public int getCount()
        {
            return _items.Length;
        }

        public object nextOne()
        {
            if (_next >= _items.Length)
            {
                throw Ao(ErrorCode.AO_NOT_FOUND, "the iterator is at its end");
            }
            return _items[_next++];
        }

        public object[] nextN(int how_many)
        {
            object[] batch = _items.Skip(_next).Take(Math.Max(0, how_many)).ToArray();
            _next += batch.Length;
            return batch;
        }
    }
}
