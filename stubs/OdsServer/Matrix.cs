/*
 * Stand-in for the measurement-data server: the measured values of a submatrix, column by column
 * (Column, ValueMatrix), and the links between submatrices (SMatLink).
 */
using System.Collections.Generic;
using System.Linq;
using org.asam.ods;

namespace OdsServer
{
    public sealed class ColumnServant : Servant
    {
        public readonly string Name;
        private readonly string _unit;
        public DataType Type = DataType.DT_UNKNOWN;
        public readonly List<object> Values = new List<object>();
        private bool _independent;
        private TS_Union _generationParameters = new TS_Union();

        public ColumnServant(string name, string unit) : base(typeof(Column))
        {
            Name = name;
            _unit = unit;
        }

        public string getName() { return Name; }
        public string getUnit() { return _unit; }
        public bool isIndependent() { return _independent; }
        public void setIndependent(bool independent) { _independent = independent; }
        public DataType getDataType() { return Type; }
        public TS_Union getGenerationParameters() { return _generationParameters; }
        public void setGenerationParameters(TS_Union generationParameters) { _generationParameters = generationParameters; }
        /// <summary>
        /// destroy does nothing in this stub, so the column stays usable afterwards; in the ODS API
        /// it releases the column object on the server.
        /// </summary>
        public void destroy() { }

        public void CheckRange(int startPoint, int count)
        {
            if (startPoint < 0 || count < 0 || (long)startPoint + count > Values.Count)
            {
                throw Ao(ErrorCode.AO_INVALID_COUNT, "points " + startPoint + " to " + ((long)startPoint + count) + " lie outside " + Name + " of " + Values.Count);
            }
        }

        public TS_ValueSeq Read(int startPoint, int count)
        {
            CheckRange(startPoint, count);
            return ValueSeq(Type, Values.GetRange(startPoint, count));
        }

        public void Write(SetType set, int startPoint, TS_ValueSeq value)
        {
            object[] items = Items(value);
            if (Type != DataType.DT_UNKNOWN && Type != value.u.Discriminator && set != SetType.REMOVE)
            {
                throw Ao(ErrorCode.AO_INVALID_DATATYPE, Name + " holds " + Type + ", not " + value.u.Discriminator);
            }
            switch (set)
            {
                case SetType.APPEND:
                    Values.AddRange(items);
                    break;
                case SetType.INSERT:
                    CheckRange(startPoint, 0);
                    Values.InsertRange(startPoint, items);
                    break;
                case SetType.UPDATE:
                    CheckRange(startPoint, items.Length);
                    for (int i = 0; i < items.Length; i++)
                    {
                        Values[startPoint + i] = items[i];
                    }
                    break;
                default:
                    CheckRange(startPoint, items.Length);
                    Values.RemoveRange(startPoint, items.Length);
                    return;
            }
            Type = value.u.Discriminator;
        }
    }

    public sealed class ValueMatrixServant : Servant
    {
        private readonly InstanceServant _subMatrix;
        private readonly ValueMatrixMode _mode;

        public ValueMatrixServant(InstanceServant subMatrix, ValueMatrixMode mode) : base(typeof(ValueMatrix))
        {
            _subMatrix = subMatrix;
            _mode = mode;
        }

        private List<ColumnServant> Columns { get { return _subMatrix.Columns; } }

        public ValueMatrixMode getMode() { return _mode; }
        /// <summary>
        /// This is also an empty body here, so the value matrix can still be read after destroy; in
        /// the ODS API, destroy releases the value matrix on the server.
        /// </summary>
        public void destroy() { }
        public int getColumnCount() { return Columns.Count; }
        public int getRowCount() { return Columns.Select(c => c.Values.Count).DefaultIfEmpty(0).Max(); }
        public object[] getColumns(string colPattern) { return _subMatrix.getColumns(colPattern); }
        public string[] listColumns(string colPattern) { return _subMatrix.listColumns(colPattern); }
        public object[] getIndependentColumns(string colPattern) { return Columns.Where(c => c.isIndependent() && Like(colPattern, c.Name)).ToArray(); }

        private ColumnServant Column(string name)
        {
            ColumnServant column = Columns.FirstOrDefault(c => c.Name == name);
            if (column == null)
            {
                throw Ao(ErrorCode.AO_INVALID_COLUMN, _subMatrix.getName() + " has no column " + name);
            }
            return column;
        }

        private ColumnServant Own(ColumnServant column)
        {
            return Column(column.Name) == column ? column : throw Ao(ErrorCode.AO_INVALID_COLUMN, column.Name + " is a column of another submatrix");
        }

        public object addColumn(NameUnit newColumn)
        {
            if (Columns.Any(c => c.Name == newColumn.valName))
            {
                throw Ao(ErrorCode.AO_DUPLICATE_NAME, _subMatrix.getName() + " already has a column " + newColumn.valName);
            }
            var column = new ColumnServant(newColumn.valName, newColumn.unit);
            Columns.Add(column);
            return column;
        }

        public TS_ValueSeq getValueVector(ColumnServant col, int startPoint, int count)
        {
            return Own(col).Read(startPoint, count);
        }

        public void setValueVector(ColumnServant col, SetType _set, int startPoint, TS_ValueSeq value)
        {
            Own(col).Write(_set, startPoint, value);
        }

        public NameValueSeqUnit[] getValue(object[] columns, int startPoint, int count)
        {
            return columns.Cast<ColumnServant>().Select(c => new NameValueSeqUnit(c.Name, Own(c).Read(startPoint, count), c.getUnit())).ToArray();
        }

        public void setValue(SetType _set, int startPoint, NameValueSeqUnit[] value)
        {
            foreach (NameValueSeqUnit column in value)
            {
                Column(column.valName).Write(_set, startPoint, column.value);
            }
        }

        public object getValueMeaPoint(int meaPoint)
        {
            return new IteratorServant(typeof(NameValueUnitIterator), Columns.Select(c =>
            {
                object value = Items(c.Read(meaPoint, 1))[0];
                return (object)new NameValueUnit(c.Name, Value(c.Type, value), c.getUnit());
            }));
        }

        public void setValueMeaPoint(SetType _set, int meaPoint, NameValue[] value)
        {
            foreach (NameValue point in value)
            {
                object item = point.value.flag == 0 ? null : Value(point.value.u);
                Column(point.valName).Write(_set, meaPoint, ValueSeq(point.value.u.Discriminator, new List<object> { item }));
            }
        }
    }

    public sealed class SMatLinkServant : Servant
    {
        private BuildUpFunction _linkType;
        private int _ordinalNumber;
        private InstanceServant _subMatrix1;
        private InstanceServant _subMatrix2;
        private object[] _columns1 = new object[0];
        private object[] _columns2 = new object[0];

        public SMatLinkServant() : base(typeof(SMatLink))
        {
        }

        public BuildUpFunction getLinkType() { return _linkType; }
        public void setLinkType(BuildUpFunction linkType) { _linkType = linkType; }
        public int getOrdinalNumber() { return _ordinalNumber; }
        public void setOrdinalNumber(int ordinalNumber) { _ordinalNumber = ordinalNumber; }
        public object getSMat1() { return _subMatrix1; }
        public object getSMat2() { return _subMatrix2; }
        public object[] getSMat1Columns() { return _columns1; }
        public object[] getSMat2Columns() { return _columns2; }
        public void setSMat1(InstanceServant subMat1) { _subMatrix1 = (InstanceServant)subMat1.upcastSubMatrix(); }
        public void setSMat2(InstanceServant subMat2) { _subMatrix2 = (InstanceServant)subMat2.upcastSubMatrix(); }
        public void setSMat1Columns(object[] columns) { _columns1 = Of(_subMatrix1, columns); }
        public void setSMat2Columns(object[] columns) { _columns2 = Of(_subMatrix2, columns); }

        private static object[] Of(InstanceServant subMatrix, object[] columns)
        {
            if (subMatrix == null || columns.Any(c => !subMatrix.Columns.Contains(c)))
            {
                throw Ao(ErrorCode.AO_INVALID_SMATLINK, "the columns must belong to the link's submatrix, set first");
            }
            return columns;
        }
    }
}
