/*
 * Stand-in for IIOP.NET's ORB (omg.org.CORBA.OrbServices). No IIOP travels: string_to_object
 * resolves a corbaloc on this machine to a servant in this process, found through the assembly
 * attribute Servant(key, type) of an assembly beside the program. Calls reach the servant by their
 * IDL operation name (FromIdlName), values are copied across as they would be by the wire, and
 * servants that a call returns reach the caller as proxies of the declared interface type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Serialization.Formatters.Binary;
using Ch.Elca.Iiop.Idl;

namespace omg.org.CORBA
{
    /// <summary>The server side of an object: one call by its IDL operation name.</summary>
    public interface IServant
    {
        object Invoke(string operation, object[] args);
    }

    /// <summary>Names the servant type that answers a corbaloc object key.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ServantAttribute : Attribute
    {
        public ServantAttribute(string objectKey, Type servantType)
        {
            ObjectKey = objectKey;
            ServantType = servantType;
        }

        public string ObjectKey { get; }
        public Type ServantType { get; }
    }

    public sealed class OrbServices
    {
        private static readonly OrbServices Singleton = new OrbServices();
        private readonly Dictionary<string, IServant> _servants = new Dictionary<string, IServant>();

        private OrbServices()
        {
        }

        public static OrbServices GetSingleton()
        {
            return Singleton;
        }

        /// <summary>Takes corbaloc:iiop:[version@]host:port/key or corbaloc::host:port/key.</summary>
        public object string_to_object(string url)
        {
            const string scheme = "corbaloc:";
            int slash = url.IndexOf('/');
            if (!url.StartsWith(scheme) || slash < 0)
            {
                // Only corbaloc URLs are taken in this stub. An IOR: or corbaname: string ends in
                // this ArgumentException, unlike IIOP.NET, whose string_to_object also accepts
                // those forms.
                throw new ArgumentException("not a corbaloc: " + url);
            }
            string address = url.Substring(scheme.Length, slash - scheme.Length);
            address = address.Substring(address.IndexOf(':') + 1);
            address = address.Substring(address.IndexOf('@') + 1);
            string host = address.Substring(0, address.LastIndexOf(':') < 0 ? address.Length : address.LastIndexOf(':')).Trim('[', ']');
            if (!IsThisMachine(host))
            {
                // In this stub, a host other than this machine fails at once with a
                // refused-connection SocketException and no network traffic. IIOP.NET would reach
                // such a host over TCP.
                throw new System.Net.Sockets.SocketException((int)System.Net.Sockets.SocketError.ConnectionRefused);
            }
            return new ServantProxy(typeof(IIdlEntity), Find(url.Substring(slash + 1))).GetTransparentProxy();
        }

        private static bool IsThisMachine(string host)
        {
            if (host == "localhost" || host == Dns.GetHostName())
            {
                return true;
            }
            IPAddress ip;
            return IPAddress.TryParse(host, out ip) && IPAddress.IsLoopback(ip);
        }

        /// <summary>
        /// The object key is resolved inside this process, not sent to a server. The first lookup
        /// of a key scans each .dll beside the program and creates the servant, and later lookups
        /// reuse it.
        /// </summary>
        private IServant Find(string key)
        {
            lock (_servants)
            {
                IServant servant;
                if (_servants.TryGetValue(key, out servant))
                {
                    return servant;
                }
                foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                {
                    Assembly assembly;
                    try
                    {
                        assembly = Assembly.LoadFrom(file);
                    }
                    catch (BadImageFormatException)
                    {
                        continue;
                    }
                    foreach (ServantAttribute attribute in assembly.GetCustomAttributes(typeof(ServantAttribute), false))
                    {
                        if (attribute.ObjectKey == key)
                        {
                            servant = (IServant)Activator.CreateInstance(attribute.ServantType);
                            _servants[key] = servant;
                            return servant;
                        }
                    }
                }
                throw new ArgumentException("no object with key " + key + " on this machine");
            }
        }
    }

    /// <summary>
    /// The client's reference to one servant. A cast is answered by the servant's _is_a for the
    /// interface's repository id, as a CORBA narrow is.
    /// </summary>
    internal sealed class ServantProxy : RealProxy, IRemotingTypeInfo
    {
        private readonly IServant _servant;

        internal ServantProxy(Type type, IServant servant) : base(type)
        {
            _servant = servant;
        }

        public string TypeName { get; set; }

        public bool CanCastTo(Type fromType, object o)
        {
            if (fromType == typeof(object) || fromType == typeof(IIdlEntity))
            {
                return true;
            }
            var id = (RepositoryIDAttribute)Attribute.GetCustomAttribute(fromType, typeof(RepositoryIDAttribute));
            return id != null && (bool)_servant.Invoke("_is_a", new object[] { id.Id });
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var method = (MethodInfo)call.MethodBase;
            try
            {
                if (method.DeclaringType == typeof(object))
                {
                    return new ReturnMessage(method.Invoke(_servant, call.Args), null, 0, call.LogicalCallContext, call);
                }
                var name = (FromIdlNameAttribute)Attribute.GetCustomAttribute(method, typeof(FromIdlNameAttribute));
                ParameterInfo[] parameters = method.GetParameters();
                var args = new object[call.ArgCount];
                for (int i = 0; i < args.Length; i++)
                {
                    args[i] = Pass(call.Args[i], parameters[i].ParameterType, false);
                }
                object result = _servant.Invoke(name != null ? name.IdlName : method.Name, args);
                return new ReturnMessage(Pass(result, method.ReturnType, true), null, 0, call.LogicalCallContext, call);
            }
            catch (Exception e)
            {
                return new ReturnMessage((Exception)Pass(e, e.GetType(), true), call);
            }
        }

        /// <summary>
        /// Copies a value across, as marshalling would: references become servants on the way in
        /// and proxies of the declared type on the way out; everything else is copied.
        /// </summary>
        private static object Pass(object value, Type type, bool toClient)
        {
            if (value == null)
            {
                return null;
            }
            if (RemotingServices.IsTransparentProxy(value))
            {
                return toClient ? value : ((ServantProxy)RemotingServices.GetRealProxy(value))._servant;
            }
            if (value is IServant)
            {
                return toClient ? new ServantProxy(type, (IServant)value).GetTransparentProxy() : value;
            }
            Type valueType = value.GetType();
            if (valueType.IsArray)
            {
                var source = (Array)value;
                Type elementType = type.IsArray ? type.GetElementType() : valueType.GetElementType();
                var copy = Array.CreateInstance(!toClient && elementType.IsInterface ? typeof(object) : elementType, source.Length);
                for (int i = 0; i < source.Length; i++)
                {
                    copy.SetValue(Pass(source.GetValue(i), elementType, toClient), i);
                }
                return copy;
            }
            if (toClient && type.IsValueType && !type.IsPrimitive && !type.IsEnum && valueType != type)
            {
                // a servant's own form of a struct: its properties fill the struct's fields by name
                object mapped = Activator.CreateInstance(type);
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    field.SetValue(mapped, Pass(valueType.GetProperty(field.Name).GetValue(value, null), field.FieldType, true));
                }
                return mapped;
            }
            if (valueType.IsValueType && !valueType.IsPrimitive && !valueType.IsEnum)
            {
                foreach (FieldInfo field in valueType.GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (toClient || !field.FieldType.IsInterface)
                    {
                        field.SetValue(value, Pass(field.GetValue(value), field.FieldType, toClient));
                    }
                }
                return value;
            }
            if (!valueType.IsValueType && valueType != typeof(string) && valueType.IsSerializable)
            {
                var formatter = new BinaryFormatter();
                using (var stream = new MemoryStream())
                {
                    formatter.Serialize(stream, value);
                    stream.Position = 0;
                    return formatter.Deserialize(stream);
                }
            }
            return value;
        }
    }
}
