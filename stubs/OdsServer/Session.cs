/*
 * Stand-in for the measurement-data server: the factory, the sessions, the in-memory store that
 * its sessions share, with its transaction, and blobs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using org.asam.ods;

namespace OdsServer
{
    public sealed class FactoryServant : Servant
    {
        private readonly Store _store = new Store();

        public FactoryServant() : base(typeof(AoFactory))
        {
        }

        public string getName() { return "OdsServer"; }
        public string getDescription() { return "in-memory stand-in server"; }
        public string getType() { return "stand-in"; }
        public string getInterfaceVersion() { return "5.2"; }

        /// <summary>auth is USER=name,PASSWORD=secret; a user's first session sets the password.</summary>
        public object newSession(string auth)
        {
            Dictionary<string, string> fields = (auth ?? "").Split(',').Select(f => f.Split(new[] { '=' }, 2))
                .Where(f => f.Length == 2).ToDictionary(f => f[0].Trim().ToUpperInvariant(), f => f[1].Trim());
            string user;
            if (!fields.TryGetValue("USER", out user) || user == "")
            {
                throw Ao(ErrorCode.AO_CONNECT_REFUSED, "the auth string names no USER");
            }
            string password;
            fields.TryGetValue("PASSWORD", out password);
            lock (_store)
            {
                string known;
                if (_store.Passwords.TryGetValue(user, out known) && known != (password ?? ""))
                {
                    throw Ao(ErrorCode.AO_ACCESS_DENIED, "wrong password for " + user);
                }
                _store.Passwords[user] = password ?? "";
                InstanceServant instance = _store.Instances.FirstOrDefault(i => i.Element.Name == "User" && i.getName() == user)
                    ?? _store.Create(_store.Model.Elements.First(e => e.Name == "User"), user);
                return new SessionServant(_store, instance);
            }
        }
    }

    public sealed class Link
    {
        public ApplRelServant Relation;
        public InstanceServant From;
        public InstanceServant To;
    }

    public sealed class Store
    {
        public readonly Model Model = new Model();
        public List<InstanceServant> Instances = new List<InstanceServant>();
        public List<Link> Links = new List<Link>();
        public readonly Dictionary<string, string> Passwords = new Dictionary<string, string>();
        public readonly Dictionary<string, List<ACL>> Rights = new Dictionary<string, List<ACL>>();
        public readonly Dictionary<string, List<InitialRight>> InitialRights = new Dictionary<string, List<InitialRight>>();
        public readonly Dictionary<long, List<string>> InitialRightReferences = new Dictionary<long, List<string>>();
        private long _nextId = 1;
        private Action _rollback;

        public void Start()
        {
            if (_rollback != null)
            {
                throw Servant.Ao(ErrorCode.AO_TRANSACTION_ALREADY_ACTIVE, "a transaction is already active");
            }
            List<InstanceServant> instances = Instances.ToList();
            List<Link> links = Links.ToList();
            var values = instances.ToDictionary(i => i, i => new Dictionary<string, object>(i.Values));
            _rollback = () =>
            {
                Instances = instances;
                Links = links;
                foreach (var saved in values)
                {
                    saved.Key.Values.Clear();
                    foreach (var value in saved.Value)
                    {
                        saved.Key.Values[value.Key] = value.Value;
                    }
                }
            };
        }

        public void CheckWrite()
        {
            if (_rollback == null)
            {
                throw Servant.Ao(ErrorCode.AO_TRANSACTION_NOT_ACTIVE, "no transaction is active");
            }
        }

        public void End(bool commit)
        {
            CheckWrite();
            if (!commit)
            {
                _rollback();
            }
            _rollback = null;
        }

        public InstanceServant Create(ApplElemServant element, string name)
        {
            var instance = new InstanceServant(this, element, _nextId++);
            instance.Values["name"] = name;
            Instances.Add(instance);
            return instance;
        }

        public InstanceServant Find(long aid, long iid)
        {
            InstanceServant instance = Instances.FirstOrDefault(i => i.Element.Aid == aid && i.Id == iid);
            if (instance == null)
            {
                throw Servant.Ao(ErrorCode.AO_NOT_FOUND, "no instance " + iid + " of element " + aid);
            }
            return instance;
        }

        /// <summary>The instances that instance reaches through a relation named from its side.</summary>
        public IEnumerable<InstanceServant> Related(InstanceServant instance, Func<ApplRelServant, bool, bool> relation)
        {
            return Links.Where(l => l.From == instance && relation(l.Relation, true)).Select(l => l.To)
                .Concat(Links.Where(l => l.To == instance && relation(l.Relation, false)).Select(l => l.From));
        }

        public void Relate(ApplRelServant relation, InstanceServant one, InstanceServant other, bool add)
        {
            if (relation.Elem2 == one.Element && relation.Elem1 == other.Element)
            {
                InstanceServant swap = one;
                one = other;
                other = swap;
            }
            else if (relation.Elem1 != one.Element || relation.Elem2 != other.Element)
            {
                throw Servant.Ao(ErrorCode.AO_INVALID_RELATION, relation.Name + " does not join " + one.Element.Name + " and " + other.Element.Name);
            }
            Links.RemoveAll(l => l.Relation == relation && l.From == one && l.To == other);
            if (add)
            {
                Links.Add(new Link { Relation = relation, From = one, To = other });
            }
        }

        public List<T> Entry<T>(Dictionary<string, List<T>> table, string key)
        {
            List<T> list;
            if (!table.TryGetValue(key, out list))
            {
                table[key] = list = new List<T>();
            }
            return list;
        }
    }

    public sealed class SessionServant : Servant
    {
        private readonly Store _store;
        private readonly InstanceServant _user;
        private readonly List<NameValue> _context = new List<NameValue>();
        private short _lockMode;
        private bool _closed;
        public InitialRight[] CurrentInitialRights = new InitialRight[0];

        public SessionServant(Store store, InstanceServant user) : base(typeof(AoSession))
        {
            _store = store;
            _user = user;
        }

        public override object Invoke(string operation, object[] args)
        {
            if (_closed)
            {
                throw Ao(ErrorCode.AO_SESSION_NOT_ACTIVE, "the session is closed");
            }
            lock (_store)
            {
                return base.Invoke(operation, args);
            }
        }

        public string getName() { return "session of " + _user.getName(); }
        public string getDescription() { return "in-memory session"; }
        public string getType() { return "stand-in"; }
        public object getUser() { return _user; }
        public void close() { _closed = true; }
        public object createCoSession() { return new SessionServant(_store, _user); }

        public void setContext(NameValue contextVariable)
        {
            if (string.IsNullOrEmpty(contextVariable.valName))
            {
                throw Ao(ErrorCode.AO_BAD_PARAMETER, "a context variable needs a name");
            }
            _context.RemoveAll(c => c.valName == contextVariable.valName);
            _context.Add(contextVariable);
        }

        public void setContextString(string varName, string value)
        {
            setContext(new NameValue(varName, Value(DataType.DT_STRING, value)));
        }

        public NameValue getContextByName(string varName)
        {
            foreach (NameValue variable in _context.Where(c => c.valName == varName))
            {
                return variable;
            }
            throw Ao(ErrorCode.AO_NOT_FOUND, "no context variable is named " + varName);
        }

        public object getContext(string varPattern)
        {
            return new IteratorServant(typeof(NameValueIterator), _context.Where(c => Like(varPattern, c.valName)).Cast<object>());
        }

        public object listContext(string varPattern)
        {
            return new IteratorServant(typeof(NameIterator), _context.Where(c => Like(varPattern, c.valName)).Select(c => c.valName));
        }

        public void removeContext(string varPattern)
        {
            if (_context.RemoveAll(c => Like(varPattern, c.valName)) == 0)
            {
                throw Ao(ErrorCode.AO_NOT_FOUND, "no context variable matches " + varPattern);
            }
        }

        public void startTransaction() { _store.Start(); }
        public void commitTransaction() { _store.End(true); }
        public void abortTransaction() { _store.End(false); }
        /// <summary>
        /// flush writes nothing in this stub. It only raises AO_TRANSACTION_NOT_ACTIVE when no
        /// transaction is open, because each change already sits in the in-memory store; an ODS
        /// server's flush writes the transaction's pending changes to its storage.
        /// </summary>
        public void flush() { _store.CheckWrite(); }
        public short getLockMode() { return _lockMode; }
        /// <summary>
        /// The lock mode is only stored and read back here, and nothing in this stub locks by it;
        /// an ODS server uses it to decide how instances are locked.
        /// </summary>
        public void setLockMode(short lockMode) { _lockMode = lockMode; }

        public void setCurrentInitialRights(InitialRight[] irlEntries, bool _set)
        {
            CurrentInitialRights = _set ? irlEntries : new InitialRight[0];
        }

        public void setPassword(string username, string oldPassword, string newPassword)
        {
            string known;
            if (!_store.Passwords.TryGetValue(username, out known))
            {
                throw Ao(ErrorCode.AO_NOT_FOUND, "no user is named " + username);
            }
            if (known != oldPassword)
            {
                throw Ao(ErrorCode.AO_ACCESS_DENIED, "wrong password for " + username);
            }
            _store.Passwords[username] = newPassword;
        }

        public object getBaseStructure() { return new BaseStructureServant(_store.Model); }
        public object getApplicationStructure() { return new ApplicationStructureServant(_store.Model); }
        public ApplicationStructureValue getApplicationStructureValue() { return _store.Model.StructureValue(); }
        public object getApplElemAccess() { return new AccessServant(_store, this); }
        public object createQueryEvaluator() { return new QueryEvaluatorServant(_store); }
        public object createBlob() { return new BlobServant(); }

        public EnumerationAttributeStructure[] getEnumerationAttributes()
        {
            return _store.Model.Elements.SelectMany(e => e.Attributes.Where(a => a.Type == DataType.DT_ENUM)
                .Select(a => new EnumerationAttributeStructure(ToLongLong(e.Aid), a.Name, ((EnumServant)a.getEnumerationDefinition()).getName()))).ToArray();
        }

        public EnumerationStructure[] getEnumerationStructure()
        {
            return _store.Model.Enums.Select(e => e.Value()).ToArray();
        }
    }

    public sealed class BlobServant : Servant
    {
        private string _header = "";
        private List<byte> _content = new List<byte>();

        public BlobServant() : base(typeof(Blob))
        {
        }

        public string getHeader() { return _header; }
        public void setHeader(string header) { _header = header; }
        public int getLength() { return _content.Count; }
        public void append(byte[] value) { _content.AddRange(value); }
        public void set(byte[] value) { _content = value.ToList(); }
        public void destroy() { _content.Clear(); }

        public byte[] get(int offset, int length)
        {
            if (offset < 0 || length < 0 || (long)offset + length > _content.Count)
            {
                throw Ao(ErrorCode.AO_INVALID_LENGTH, "bytes " + offset + " to " + ((long)offset + length) + " lie outside a blob of " + _content.Count);
            }
            return _content.GetRange(offset, length).ToArray();
        }

        public bool compare(BlobServant aBlob)
        {
            return _header == aBlob._header && _content.SequenceEqual(aBlob._content);
        }
    }
}
