/*
 * Integration tests that reach a server through OrbServices and check one job each: sessions,
 * context variables, transactions, models, bulk and single-instance access, value matrices, blobs,
 * queries and error fields. The internal static helpers build the wire structures these calls
 * take: 64-bit ids split into T_LONGLONG halves, TS_Value and TS_ValueSeq with flag 15, and string
 * columns for insertInstances. ErrorPathTests reuses them through a static import. Each test logs
 * in as its own user, and the assembly attribute runs the tests one at a time against the one
 * server.
 */
using System;
using System.Linq;
using omg.org.CORBA;
using org.asam.ods;
using org.asam.ods.QueryConstants_package;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>One test a job, through the binding as the example joins it: OrbServices to the server.</summary>
    public class JobTests
    {
        internal static AoFactory Factory()
        {
            // The corbaloc URL names object key ODS at localhost port 2809 over IIOP. Each call
            // resolves the reference again from the singleton ORB and casts it to AoFactory.
            return (AoFactory)OrbServices.GetSingleton().string_to_object("corbaloc:iiop:localhost:2809/ODS");
        }

        internal static AoSession Session(string user)
        {
            // Builds an auth string such as "USER=job1,PASSWORD=pw". Every test user logs in with
            // pw, except where job3 changes its own password.
            return Factory().newSession("USER=" + user + ",PASSWORD=pw");
        }

        /// <summary>
        /// Splits the id into its upper and lower 32 bits. For example, 5000000000 (0x12A05F200)
        /// becomes high 1 and low 0x2A05F200.
        /// </summary>
        internal static T_LONGLONG Id(long value) { return new T_LONGLONG((int)(value >> 32), (int)value); }
        /// <summary>
        /// The uint cast stops a negative low half from being sign-extended. With high 0 and low
        /// -1, the result is 4294967295, not -1.
        /// </summary>
        internal static long Id(T_LONGLONG value) { return ((long)value.high << 32) | (uint)value.low; }

        internal static TS_Value Value(Action<TS_Union> set)
        {
            var union = new TS_Union();
            set(union);
            // Every value gets flag 15. The job8 test contrasts a value flagged 0 with the 15 read
            // back for written values.
            return new TS_Value(union, 15);
        }

        internal static TS_ValueSeq Values(Action<TS_UnionSeq> set, int count)
        {
            var union = new TS_UnionSeq();
            set(union);
            // One flag is made per value, so count must equal the number of items set on the
            // union. Column passes texts.Length.
            return new TS_ValueSeq(union, Enumerable.Repeat((short)15, count).ToArray());
        }

        internal static AIDNameValueSeqUnitId Column(long aid, string name, params string[] texts)
        {
            // Builds one string column for application element aid, with unit id 0. Each text
            // becomes a new instance, so Column(1, "name", "a", "b") inserts two and returns two
            // ElemIds.
            return new AIDNameValueSeqUnitId(new AIDName(Id(aid), name), Id(0), Values(u => u.SetstringVal(texts), texts.Length));
        }

        [Fact]
        public void ConnectOpensSessionsOfTheUserNamedInAuth()
        {
            AoFactory factory = Factory();
            Assert.Equal("5.2", factory.getInterfaceVersion());
            AoSession session = Session("job1");
            // The co-session belongs to the same user. Closing it leaves the first session usable,
            // as the last check shows.
            AoSession coSession = session.createCoSession();
            Assert.Equal("job1", session.getUser().getName());
            // Converted to long so the two T_LONGLONG ids compare by number.
            Assert.Equal(Id(session.getUser().getId()), Id(coSession.getUser().getId()));
            coSession.close();
            Assert.Equal("job1", session.getUser().getName());
        }

        [Fact]
        public void ContextVariablesAreStoredListedAndRemoved()
        {
            AoSession session = Session("job2");
            session.setContext(new NameValue("Language", Value(u => u.SetstringVal("en"))));
            session.setContextString("Operator", "ann");
            Assert.Equal("ann", session.getContextByName("Operator").value.u.GetstringVal());
            // The pattern "*" matches both variables. "L*" below removes only Language.
            Assert.Equal(2, session.getContext("*").getCount());
            session.removeContext("L*");
            // nextN(5) asks for up to five names, and only Operator remains.
            Assert.Equal(new[] { "Operator" }, session.listContext("*").nextN(5));
        }

        [Fact]
        public void AbortUndoesWhatTheTransactionWroteAndCommitKeepsIt()
        {
            AoSession session = Session("job3");
            ApplElemAccess access = session.getApplElemAccess();
            session.startTransaction();
            // The first instance is committed, and the second is written inside a transaction that
            // is then aborted.
            ElemId kept = access.insertInstances(new[] { Column(1, "name", "kept") })[0];
            session.commitTransaction();
            session.startTransaction();
            ElemId dropped = access.insertInstances(new[] { Column(1, "name", "dropped") })[0];
            session.abortTransaction();
            // The kept instance still exists with no measurements. The aborted one is gone, so
            // following its relation throws AO_NOT_FOUND.
            Assert.Empty(access.getRelInst(kept, "measurements"));
            Assert.Equal(ErrorCode.AO_NOT_FOUND, Assert.Throws<AoException>(() => access.getRelInst(dropped, "measurements")).errCode);
            session.setLockMode(3);
            Assert.Equal(3, session.getLockMode());
            session.setPassword("job3", "pw", "new");
            // Logging in with the new password only succeeds if setPassword stored it.
            Factory().newSession("USER=job3,PASSWORD=new").close();
        }

        [Fact]
        public void BaseModelReachesRelationsAndElementsByType()
        {
            BaseStructure baseModel = Session("job4").getBaseStructure();
            BaseElement test = baseModel.getElementByType("AoTest");
            Assert.True(test.isTopLevel());
            Assert.Contains("name", test.listAttributes("*"));
            // Single requires AoTest to have exactly one relation, whose other end is
            // AoMeasurement.
            BaseRelation children = test.getAllRelations().Single();
            Assert.Equal("AoMeasurement", children.getElem2()._getType());
            // Looking the relation up by both of its ends finds the same relation.
            Assert.Equal(children.getRelationName(), baseModel.getRelation(test, children.getElem2()).getRelationName());
        }

        [Fact]
        public void ApplicationModelNamesElementsAttributesAndEnumerations()
        {
            AoSession session = Session("job5");
            ApplicationElement test = session.getApplicationStructure().getElementByName("Test");
            ApplicationAttribute status = test.getAttributes("status").Single();
            Assert.Equal(DataType.DT_ENUM, status.getDataType());
            Assert.Equal(1, status.getEnumerationDefinition().getItem("closed"));
            ApplicationStructureValue value = session.getApplicationStructureValue();
            // The structure value lists 4 attributes for Test, and status refers to the
            // enumeration named "state".
            Assert.Equal(4, value.applElems.Single(e => e.aeName == "Test").attributes.Length);
            Assert.Equal("state", session.getEnumerationAttributes().Single(a => a.aaName == "status").enumName);
        }

        [Fact]
        public void BulkAccessInsertsRelatesUpdatesAndSelects()
        {
            AoSession session = Session("job6");
            ApplElemAccess access = session.getApplElemAccess();
            session.startTransaction();
            // Element ids follow the queries elsewhere in this file: 1 is Test, 2 is Measurement
            // and 3 is SubMatrix.
            ElemId[] tests = access.insertInstances(new[] { Column(1, "name", "job6 a", "job6 b") });
            ElemId[] runs = access.insertInstances(new[] { Column(2, "name", "job6 r1", "job6 r2") });
            // APPEND links both runs to the first test.
            access.setRelInst(tests[0], "measurements", runs.Select(r => r.iid).ToArray(), SetType.APPEND);
            // The id column picks the instance to update, tests[1], and the speed column sets it
            // to 1e6.
            access.updateInstances(new[] { new AIDNameValueSeqUnitId(new AIDName(Id(1), "id"), Id(0), Values(u => u.SetlonglongVal(new[] { tests[1].iid }), 1)),
                new AIDNameValueSeqUnitId(new AIDName(Id(1), "speed"), Id(0), Values(u => u.SetdoubleVal(new[] { 1e6 }), 1)) });
            // Deleting runs[1] leaves only runs[0] under tests[0].
            access.deleteInstances(Id(2), new[] { runs[1].iid });
            session.commitTransaction();
            Assert.Equal(new[] { Id(runs[0].iid) }, access.getRelInst(tests[0], "measurements").Select(Id));
            // MAX over speed across Test instances is expected to be the 1e6 written above, the
            // largest speed these tests write.
            var query = new QueryStructureExt(new[] { new SelAIDNameUnitId(new AIDName(Id(1), "speed"), Id(0), AggrFunc.MAX) }, new SelOrder[0]);
            Assert.Equal(1e6, access.getInstancesExt(query, 0)[0].firstElems[0].values[0].value.u.GetdoubleVal().Single());
            T_LONGLONG user = session.getUser().getId();
            // Setting 7 and then removing 2 leaves 7 & ~2 = 5.
            access.setElementRights(Id(1), user, 7, RightsSet.SET_RIGHT);
            access.setElementRights(Id(1), user, 2, RightsSet.REMOVE_RIGHT);
            Assert.Equal(5, access.getElementRights(Id(1)).Single(a => Id(a.usergroupId) == Id(user)).rights);
        }

        [Fact]
        public void OneInstanceStoresValuesAndFollowsRelations()
        {
            AoSession session = Session("job7");
            ApplElemAccess access = session.getApplElemAccess();
            session.startTransaction();
            ElemId test = access.insertInstances(new[] { Column(1, "name", "job7") })[0];
            access.setRelInst(test, "measurements", access.insertInstances(new[] { Column(2, "name", "job7 run") }).Select(r => r.iid).ToArray(), SetType.APPEND);
            // This Test instance gets only a speed value and no name. Its run is found later by
            // the run's own name.
            ElemId nameless = access.insertInstances(new[] { new AIDNameValueSeqUnitId(new AIDName(Id(1), "speed"), Id(0), Values(u => u.SetdoubleVal(new[] { 1.0 }), 1)) })[0];
            access.setRelInst(nameless, "measurements", access.insertInstances(new[] { Column(2, "name", "job7 nameless run") }).Select(r => r.iid).ToArray(), SetType.APPEND);
            InstanceElement instance = session.createQueryEvaluator().getInstances("SELECT name FROM Test WHERE name = 'job7'", new NameValue[0]).nextOne();
            // The value is set inside the open transaction and checked after the commit.
            instance.setValue(new NameValueUnit("speed", Value(u => u.SetdoubleVal(12)), "km/h"));
            session.commitTransaction();
            Assert.Equal(12, instance.getValue("speed").value.u.GetdoubleVal());
            Assert.Equal("km/h", instance.getValue("speed").unit);
            // Follows the first relation of the Test element; "*" matches any name.
            InstanceElement run = instance.getRelatedInstances(instance.getApplicationElement().getAllRelations()[0], "*").nextOne();
            Assert.Equal("job7 run", run.upcastMeasurement().getName());
            Assert.Equal(new[] { "job7 run" }, instance.listRelatedInstancesByRelationship(Relationship.CHILD, "*").nextN(5));
            InstanceElement namelessRun = session.createQueryEvaluator().getInstances("SELECT name FROM Measurement WHERE name = 'job7 nameless run'", new NameValue[0]).nextOne();
            // Going FATHER from the run finds exactly one parent, the nameless test.
            Assert.Equal(1, namelessRun.getRelatedInstancesByRelationship(Relationship.FATHER, "*").getCount());
        }

        [Fact]
        public void ValueMatrixKeepsTheValuesWrittenToItsColumns()
        {
            AoSession session = Session("job8");
            session.startTransaction();
            session.getApplElemAccess().insertInstances(new[] { Column(3, "name", "job8") });
            session.commitTransaction();
            SubMatrix subMatrix = session.createQueryEvaluator().getInstances("SELECT name FROM SubMatrix WHERE name = 'job8'", new NameValue[0]).nextOne().upcastSubMatrix();
            ValueMatrix matrix = subMatrix.getValueMatrix();
            Column time = matrix.addColumn(new NameUnit("time", "s"));
            // Rows 0, 1 and 2 get 0, 1 and 2.
            matrix.setValueVector(time, SetType.APPEND, 0, Values(u => u.SetdoubleVal(new[] { 0.0, 1, 2 }), 3));
            // UPDATE at row 1 replaces 1 with 5, so reading 2 values from row 1 gives 5 and 2.
            matrix.setValueMeaPoint(SetType.UPDATE, 1, new[] { new NameValue("time", Value(u => u.SetdoubleVal(5))) });
            Assert.Equal(new[] { 5.0, 2 }, matrix.getValueVector(time, 1, 2).u.GetdoubleVal());
            TS_Value undefined = Value(u => u.SetdoubleVal(7));
            // Flag 0 is written at row 2 with value 7. The flags read back are 15 and 0, so the
            // flag is kept per value.
            undefined.flag = 0;
            matrix.setValueMeaPoint(SetType.UPDATE, 2, new[] { new NameValue("time", undefined) });
            Assert.Equal(new short[] { 15, 0 }, matrix.getValueVector(time, 1, 2).flag);
            Assert.Equal(ErrorCode.AO_INVALID_COUNT, Assert.Throws<AoException>(() => matrix.getValueVector(time, 1, int.MaxValue)).errCode);
            // Updates replace values in place, so the row count stays at 3.
            Assert.Equal(3, matrix.getRowCount());
            Assert.Equal("time", subMatrix.getColumns("t*").Single().getName());
        }

        [Fact]
        public void BlobAppendsReadsAndCompares()
        {
            AoSession session = Session("job9");
            Blob blob = session.createBlob();
            blob.append(new byte[] { 1, 2 });
            blob.append(new byte[] { 3 });
            // The two appends join to 1, 2, 3, so 2 bytes from offset 1 are 2 and 3.
            Assert.Equal(new byte[] { 2, 3 }, blob._get(1, 2));
            Assert.Equal(ErrorCode.AO_INVALID_LENGTH, Assert.Throws<AoException>(() => blob._get(1, int.MaxValue)).errCode);
            Blob other = session.createBlob();
            other._set(new byte[] { 1, 2, 3 });
            // The bytes match, so compare is true. After setHeader changes only the header,
            // compare becomes false.
            Assert.True(blob.compare(other));
            other.setHeader("other");
            Assert.False(blob.compare(other));
        }

        [Fact]
        public void QueriesAnswerFromTheStoredInstances()
        {
            AoSession session = Session("job10");
            session.startTransaction();
            // Three measurements are inserted, and only the two starting with job10 match the LIKE
            // pattern below, where * is the wildcard.
            ElemId[] inserted = session.getApplElemAccess().insertInstances(new[] { Column(2, "name", "job10 x", "job10 y", "other") });
            session.commitTransaction();
            var parameters = new[] { new NameValue(MaxDuration.ConstVal, Value(u => u.SetlongVal(5))) };
            Query query = session.createQueryEvaluator().createQuery("SELECT name FROM Measurement WHERE name LIKE 'job10*'", parameters);
            // A created query stays INCOMPLETE until executeQuery runs.
            Assert.Equal(QueryStatus.INCOMPLETE, query.getStatus());
            query.executeQuery(parameters);
            Assert.Equal(new[] { "job10 x", "job10 y" }, query.getTable().Single().value.u.GetstringVal());
            Assert.Equal(2, query.getInstances().getCount());
            QueryEvaluator evaluator = session.createQueryEvaluator();
            // The id is written into the query text as a decimal long in quotes.
            Assert.Equal(new[] { "job10 x" }, evaluator.getTable("SELECT name FROM Measurement WHERE id = '" + Id(inserted[0].iid) + "'", parameters).Single().value.u.GetstringVal());
            // Comparing name with a number is refused as an invalid query.
            Assert.Equal(ErrorCode.AO_QUERY_INVALID, Assert.Throws<AoException>(() => evaluator.getTable("SELECT name FROM Measurement WHERE name = 5", parameters)).errCode);
            var byName = new QueryStructureExt(new[] { new SelAIDNameUnitId(new AIDName(Id(2), "name"), Id(0), AggrFunc.NONE) }, new SelOrder[0]);
            // With a count of 1, firstElems holds one name, and at least the other two inserted
            // measurements remain in restElems.
            ResultSetExt pages = session.getApplElemAccess().getInstancesExt(byName, 1)[0];
            Assert.Single(pages.firstElems[0].values[0].value.u.GetstringVal());
            Assert.True(pages.restElems.getCount() >= 2);
        }

        [Fact]
        public void QueryConstantsNameTheParametersTheServerTakes()
        {
            // Each constant is paired with its own default value, and the server accepts both.
            var parameters = new[] { new NameValue(QueryResultType.ConstVal, Value(u => u.SetlongVal(QueryResultTypeDEFAULT.ConstVal))),
                new NameValue(MaxDuration.ConstVal, Value(u => u.SetlongVal(MaxDurationDEFAULT.ConstVal))) };
            Assert.Equal("name", Session("job12").createQueryEvaluator().getTable("SELECT name FROM User", parameters).Single().valName);
            // MaxDuration is also accepted as a longlong instead of a long.
            var longlongDuration = new[] { new NameValue(MaxDuration.ConstVal, Value(u => u.SetlonglongVal(Id(10)))) };
            Assert.Equal("name", Session("job12").createQueryEvaluator().getTable("SELECT name FROM User", longlongDuration).Single().valName);
        }

        [Fact]
        public void ServerErrorReachesTheCallerAsAoExceptionWithItsFields()
        {
            var error = Assert.Throws<AoException>(() => Session("job11").getApplicationStructure().getElementByName("Unknown"));
            Assert.Equal(ErrorCode.AO_NOT_FOUND, error.errCode);
            Assert.Equal(SeverityFlag.ERROR, error.sevFlag);
            // The reason text names the element that was not found.
            Assert.Contains("Unknown", error.reason);
        }
    }
}
