/*
 * Example client of the org.asam.ods binding. It resolves the server's AoFactory from a corbaloc
 * address (the first argument; by default a server on this machine), opens a session and runs each
 * job of the binding once, printing what the server answers, and for each job one harmless mistake
 * that the server rejects with an AoException. The exit code is 1 when a mistake is not rejected.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using omg.org.CORBA;
using org.asam.ods;
using org.asam.ods.QueryConstants_package;
using org.asam.ods.SecurityLevel_package;

namespace Example
{
    public static class Program
    {
        private const long TestAid = 1, MeasurementAid = 2, SubMatrixAid = 3;
        private static int _unrejected;

        public static int Main(string[] args)
        {
            // The invariant culture makes doubles print with a decimal point in every line below,
            // so 80.5 shows as "80.5" on any machine and the output stays comparable between runs.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            // The first argument, when given, replaces the default corbaloc address; any later
            // arguments are ignored.
            string address = args.Length > 0 ? args[0] : "corbaloc:iiop:localhost:2809/ODS";
            // string_to_object resolves the address to an object reference, and the cast gives it
            // the AoFactory interface that every later job starts from.
            var factory = (AoFactory)OrbServices.GetSingleton().string_to_object(address);

            // Each Job call prints only a header; the calls after it do the work and print what
            // the server answers.
            Job(1, "Connect and open a session");
            Console.WriteLine($"  factory {factory.getName()} ({factory.getDescription()}), type {factory._getType()}, interface {factory.getInterfaceVersion()}");
            // Mistake runs the call and counts it in _unrejected unless the server throws an
            // AoException.
            Mistake("newSession with an empty auth string", () => factory.newSession(""));
            AoSession session = factory.newSession("USER=alice,PASSWORD=secret");
            AoSession coSession = session.createCoSession();
            foreach (AoSession each in new[] { session, coSession })
            {
                Console.WriteLine($"  {each.getName()} ({each.getDescription()}), type {each._getType()}, user {each.getUser().getName()}");
            }
            coSession.close();
            // After close, any call on the co-session is expected to fail, so reading its name
            // serves as the rejected mistake.
            Mistake("getName on the closed co-session", () => coSession.getName());

            Job(2, "Session context variables");
            // setContext takes a full TS_Value, while setContextString on the next lines takes a
            // plain string; both kinds are listed together by getContext below.
            session.setContext(new NameValue("Language", Text("en")));
            session.setContextString("Operator", "alice");
            session.setContextString("Origin", "example");
            Console.WriteLine("  getContextByName(Language): " + Show(session.getContextByName("Language").value));
            NameValueIterator context = session.getContext("*");
            // nextN(10) reads at most ten variables, which is enough for the three set above.
            Console.WriteLine($"  getContext(*): {context.getCount()} variables: " + string.Join(", ", context.nextN(10).Select(v => v.valName + "=" + Show(v.value))));
            NameIterator names = session.listContext("O*");
            // The pattern O* matches both Operator and Origin, so nextOne returns whichever of the
            // two the server lists first.
            Console.WriteLine($"  listContext(O*): {names.getCount()} names, first {names.nextOne()}");
            session.removeContext("Operator");
            Console.WriteLine("  after removeContext(Operator), listContext(*): " + string.Join(", ", session.listContext("*").nextN(10)));
            // This lookup follows removeContext, so it names a variable that no longer exists.
            Mistake("getContextByName of the removed variable", () => session.getContextByName("Operator"));

            Job(3, "Transactions and session settings");
            // No transaction has been started yet at this point; startTransaction first appears on
            // the next line.
            Mistake("commitTransaction with no transaction", () => session.commitTransaction());
            // The first transaction runs start, flush and commit, and the second runs start and
            // abort, so no transaction is left open when the settings are changed below.
            session.startTransaction();
            session.flush();
            session.commitTransaction();
            session.startTransaction();
            session.abortTransaction();
            Console.WriteLine("  started, flushed and committed one transaction; started and aborted another");
            session.setLockMode(2);
            Console.WriteLine("  setLockMode(2), getLockMode: " + session.getLockMode());
            // This user id is reused for every rights call in jobs 3, 6 and 7.
            T_LONGLONG user = session.getUser().getId();
            // The InitialRight names the Measurement element id as its reference aid.
            session.setCurrentInitialRights(new[] { new InitialRight(3, user, Id(MeasurementAid)) }, true);
            Console.WriteLine($"  setCurrentInitialRights: rights 3 for user {Id(user)} on new instances");
            // Once the password has changed, the new one must open a session and the old one must
            // be refused; the session opened with the new password is closed at once because it is
            // only a check.
            session.setPassword("alice", "secret", "s3cret");
            factory.newSession("USER=alice,PASSWORD=s3cret").close();
            Console.WriteLine("  setPassword: a session with the new password opens");
            Mistake("newSession with the old password", () => factory.newSession("USER=alice,PASSWORD=secret"));

            Job(4, "Browse the base model");
            BaseStructure baseModel = session.getBaseStructure();
            // listElements and listTopLevelElements both take name patterns; "*" lists every
            // element.
            Console.WriteLine($"  base model {baseModel.getVersion()}: " + string.Join(", ", baseModel.listElements("*")) + "; top level: " + string.Join(", ", baseModel.listTopLevelElements("*")));
            foreach (BaseElement element in baseModel.getElements("Ao*"))
            {
                Console.WriteLine($"  {element._getType()}: top level {element.isTopLevel()}, {element.getAttributes("*").Length} attributes ({string.Join(", ", element.listAttributes("*"))})");
                // Every relation of each base element is printed with its two ends, its type, its
                // relationship and its min..max range.
                foreach (BaseRelation relation in element.getAllRelations())
                {
                    RelationRange range = relation.getRelationRange();
                    Console.WriteLine($"    {relation.getElem1()._getType()} -{relation.getRelationName()}-> {relation.getElem2()._getType()}, {relation.getRelationType()} {relation.getRelationship()}, range {range.min}..{range.max}");
                }
            }
            // getRelation takes the two base elements that getElementByType looks up, and the
            // printed result gives both the forward and the inverse relation name.
            BaseRelation testToMeasurement = baseModel.getRelation(baseModel.getElementByType("AoTest"), baseModel.getElementByType("AoMeasurement"));
            Console.WriteLine($"  getRelation(AoTest, AoMeasurement): {testToMeasurement.getRelationName()} / {testToMeasurement.getInverseRelationName()}");
            Mistake("getElementByType of an unknown base type", () => baseModel.getElementByType("AoUnknown"));

            Job(5, "Read the application model");
            ApplicationStructure model = session.getApplicationStructure();
            // The name "Test" must exist in the server's application model; the attribute,
            // enumeration and relation reads below all start from this element.
            ApplicationElement testElement = model.getElementByName("Test");
            Console.WriteLine($"  {model.getElements("*").Length} application elements; Test has {testElement.getAllRelations().Length} relation(s)");
            foreach (ApplicationAttribute attribute in testElement.getAttributes("*"))
            {
                Console.WriteLine($"  Test.{attribute.getName()}: {attribute.getDataType()}, unit {attribute.hasUnit()}, autogenerated {attribute.isAutogenerated()}, base attribute {attribute.getBaseAttribute() != null}");
            }
            // Only the first attribute that matches "status" is used, and that attribute is
            // expected to carry an enumeration definition.
            EnumerationDefinition state = testElement.getAttributes("status")[0].getEnumerationDefinition();
            Console.WriteLine($"  enumeration {state.getName()} ({state.getIndex()}): {string.Join(", ", state.listItemNames())}; getItem(closed) = {state.getItem("closed")}, getItemName(0) = {state.getItemName(0)}");
            // getApplicationStructureValue returns the whole model in one struct, so these lines
            // print it without further calls per element.
            ApplicationStructureValue structure = session.getApplicationStructureValue();
            Console.WriteLine("  elements: " + string.Join(", ", structure.applElems.Select(e => $"{e.aeName}({e.beName}, aid {Id(e.aid)}, {e.attributes.Length} attributes)")));
            Console.WriteLine("  relations: " + string.Join(", ", structure.applRels.Select(r => $"{Id(r.elem1)} -{r.arName}/{r.invName}-> {Id(r.elem2)}")));
            Console.WriteLine("  enumeration attributes: " + string.Join(", ", session.getEnumerationAttributes().Select(a => $"{Id(a.aid)}.{a.aaName} is {a.enumName}")));
            Console.WriteLine("  enumerations: " + string.Join(", ", session.getEnumerationStructure().Select(e => e.enumName + " = " + string.Join("|", e.items.Select(i => i.index + ":" + i.itemName)))));
            Mistake("getItem of an unknown enumeration item", () => state.getItem("archived"));

            Job(6, "Bulk instance access");
            ApplElemAccess access = session.getApplElemAccess();
            // No transaction is open here, so this insert is expected to be refused; the real
            // inserts follow startTransaction on the next line.
            Mistake("insertInstances outside a transaction", () => access.insertInstances(new[] { Column(TestAid, "name", Texts("draft")) }));
            session.startTransaction();
            // Both columns hold three values, one per new instance at the same position: brake
            // test with 80.5, coast test with 42 and scratch with 1. The indices 0, 1 and 2 used
            // below depend on the returned ElemIds following this order.
            ElemId[] tests = access.insertInstances(new[] { Column(TestAid, "name", Texts("brake test", "coast test", "scratch")), Column(TestAid, "speed", Doubles(80.5, 42, 1)) });
            ElemId[] runs = access.insertInstances(new[] { Column(MeasurementAid, "name", Texts("run 1", "run 2")) });
            Console.WriteLine("  inserted tests " + string.Join(", ", tests.Select(e => Id(e.iid))) + " and measurements " + string.Join(", ", runs.Select(e => Id(e.iid))));
            // APPEND links both measurements to the first test; job 7 later reads them back
            // through that test's relation.
            access.setRelInst(tests[0], "measurements", runs.Select(e => e.iid).ToArray(), SetType.APPEND);
            Console.WriteLine($"  getRelInst(test {Id(tests[0].iid)}, measurements): " + string.Join(", ", access.getRelInst(tests[0], "measurements").Select(Id)));
            // The "id" column selects which instance to update, here the coast test, and the speed
            // column carries its new value of 55.
            access.updateInstances(new[] { Column(TestAid, "id", Ids(tests[1].iid)), Column(TestAid, "speed", Doubles(55)) });
            // The scratch test is deleted, so only the brake test and the coast test remain for
            // the queries and for job 7.
            access.deleteInstances(Id(TestAid), new[] { tests[2].iid });
            var nameAndSpeed = new[] { new AIDNameUnitId(new AIDName(Id(TestAid), "name"), Id(0)), new AIDNameUnitId(new AIDName(Id(TestAid), "speed"), Id(0)) };
            // The query selects name and speed of Test ordered by speed, and only the first
            // ElemResultSet is read, since one element is queried.
            foreach (NameValueSeqUnitId column in access.getInstances(new QueryStructure(nameAndSpeed, new[] { new SelOrder(new AIDName(Id(TestAid), "speed"), false) }), 0)[0].attrValues)
            {
                Console.WriteLine($"  getInstances, speed descending, {column.valName}: {Show(column.value)}");
            }
            var aggregates = new[] { new SelAIDNameUnitId(new AIDName(Id(TestAid), "speed"), Id(0), AggrFunc.MAX), new SelAIDNameUnitId(new AIDName(Id(TestAid), "name"), Id(0), AggrFunc.COUNT) };
            // With MAX on speed and COUNT on name, each column of the first firstElems entry holds
            // an aggregate rather than one value per instance.
            foreach (NameValueSeqUnitId column in access.getInstancesExt(new QueryStructureExt(aggregates, new SelOrder[0]), 0)[0].firstElems[0].values)
            {
                Console.WriteLine($"  getInstancesExt, MAX speed and COUNT name, {column.valName}: {Show(column.value)}");
            }
            // SET_RIGHT first sets the element rights to 7, then REMOVE_RIGHT takes away 2;
            // reversing the two calls would give a different result.
            access.setElementRights(Id(TestAid), user, 7, RightsSet.SET_RIGHT);
            access.setElementRights(Id(TestAid), user, 2, RightsSet.REMOVE_RIGHT);
            // Only the first two tests get the instance right; tests[2] was deleted above.
            access.setInstanceRights(Id(TestAid), tests.Take(2).Select(e => e.iid).ToArray(), user, 1, RightsSet.ADD_RIGHT);
            access.setAttributeRights(Id(TestAid), "speed", user, 4, RightsSet.SET_RIGHT);
            Console.WriteLine($"  rights: element {Show(access.getElementRights(Id(TestAid)))}, instance {Show(access.getInstanceRights(Id(TestAid), tests[1].iid))}, attribute speed {Show(access.getAttributeRights(Id(TestAid), "speed"))}");
            access.setElementInitialRights(Id(TestAid), user, 6, Id(MeasurementAid), RightsSet.SET_RIGHT);
            access.setInstanceInitialRights(Id(TestAid), new[] { tests[0].iid }, user, 4, Id(MeasurementAid), RightsSet.ADD_RIGHT);
            // setInitialRightReference names the Measurement attribute "test" as the reference for
            // initial rights.
            access.setInitialRightReference(Id(MeasurementAid), "test", RightsSet.SET_RIGHT);
            Console.WriteLine($"  initial rights: element {Show(access.getElementInitialRights(Id(TestAid)))}, test {Id(tests[0].iid)} {Show(access.getInstanceInitialRights(Id(TestAid), tests[0].iid))}, references {string.Join(", ", access.getInitialRightReference(Id(MeasurementAid)))}");
            session.commitTransaction();

            Job(7, "Work on one instance");
            // Only the brake test and the coast test remain after job 6; the two reads below take
            // them in the order the server returns them.
            InstanceElementIterator found = session.createQueryEvaluator().getInstances("SELECT name FROM Test", new NameValue[0]);
            Console.WriteLine($"  {found.getCount()} tests found");
            InstanceElement brake = found.nextOne();
            InstanceElement coast = found.nextN(1)[0];
            // The iterator is destroyed once the two instances have been taken; the
            // InstanceElement objects stay in use afterwards.
            found.destroy();
            session.startTransaction();
            brake.setValue(new NameValueUnit("speed", Double(90), "km/h"));
            brake.setValue(new NameValueUnit("status", Enumerated(state.getItem("closed")), ""));
            brake.addInstanceAttribute(new NameValueUnit("weather", Text("rain"), ""));
            // The speed attribute holds doubles, so a text value is expected to be rejected; the
            // call is made inside the open transaction.
            Mistake("setValue of a text into the double speed", () => brake.setValue(new NameValueUnit("speed", Text("fast"), "")));
            foreach (InstanceElement each in new[] { brake, coast })
            {
                Console.WriteLine($"  {each.getName()} (id {Id(each.getId())}): " + string.Join(", ", each.getValueSeq(each.listAttributes("*", AttrType.ALL)).Select(v => $"{v.valName}={Show(v.value)}{(v.unit == "" ? "" : " " + v.unit)}")));
            }
            Console.WriteLine($"  instance attributes of {brake.getName()}: {string.Join(", ", brake.listAttributes("*", AttrType.INSTATTR_ONLY))}; compare({brake.getName()}, {coast.getName()}) = {Id(brake.compare(coast))}");
            // The first relation of the Test element is taken as the measurements relation, so
            // this depends on the order in which the server lists relations.
            ApplicationRelation measurements = brake.getApplicationElement().getAllRelations()[0];
            InstanceElementIterator related = brake.getRelatedInstances(measurements, "*");
            InstanceElement[] brakeRuns = related.nextN(related.getCount());
            Console.WriteLine($"  {brake.getName()} relates to " + string.Join(", ", brakeRuns.Select(r => r.getName())) + "; children named run*: " + string.Join(", ", brake.listRelatedInstancesByRelationship(Relationship.CHILD, "run*").nextN(10)));
            // The second run is linked to the coast test and unlinked again within the same
            // transaction, so after commit the coast test keeps only its earlier relations.
            coast.createRelation(measurements, brakeRuns[1]);
            Console.WriteLine($"  after createRelation, {coast.getName()} relates to " + string.Join(", ", coast.listRelatedInstances(measurements, "*").nextN(10)));
            coast.removeRelation(measurements, brakeRuns[1]);
            Console.WriteLine($"  after removeRelation, {coast.getName()} relates to {coast.getRelatedInstancesByRelationship(Relationship.ALL_REL, "*").getCount()} instances");
            session.commitTransaction();
            brake.setRights(session.getUser(), 5, RightsSet.SET_RIGHT);
            brake.setInitialRights(session.getUser(), 8, Id(MeasurementAid), RightsSet.ADD_RIGHT);
            Console.WriteLine($"  rights of {brake.getName()}: {Show(brake.getRights())}; initial rights {Show(brake.getInitialRights())}");
            // brakeRuns[0] is run 1; it becomes the Measurement whose submatrices and links job 8
            // works on.
            Measurement run = brakeRuns[0].upcastMeasurement();
            Console.WriteLine($"  upcastMeasurement: {run.getName()}, {run.getSMatLinks().Length} links");
            // brake is a Test instance, so an upcast to SubMatrix is expected to fail.
            Mistake("upcastSubMatrix on a test", () => brake.upcastSubMatrix());

            Job(8, "Measurement data");
            session.startTransaction();
            // The two submatrices are inserted and appended to run 1 in one transaction.
            ElemId[] matrices = access.insertInstances(new[] { Column(SubMatrixAid, "name", Texts("raw", "resampled")) });
            // The ElemId is built from the Measurement element id and the instance id of run,
            // because setRelInst needs both.
            access.setRelInst(new ElemId(Id(MeasurementAid), run.getId()), "submatrices", matrices.Select(e => e.iid).ToArray(), SetType.APPEND);
            session.commitTransaction();
            InstanceElementIterator children = run.getRelatedInstancesByRelationship(Relationship.CHILD, "*");
            // Taking the children with nextOne twice assumes the server returns raw before
            // resampled, the order in which they were inserted.
            SubMatrix raw = children.nextOne().upcastSubMatrix();
            SubMatrix resampled = children.nextOne().upcastSubMatrix();
            ValueMatrix matrix = raw.getValueMatrix();
            Column time = matrix.addColumn(new NameUnit("time", "s"));
            Column speed = matrix.addColumn(new NameUnit("speed", "km/h"));
            time.setIndependent(true);
            // The time column gets four points starting at row 0: 0, 0.5, 1 and 1.5.
            matrix.setValueVector(time, SetType.APPEND, 0, Doubles(0, 0.5, 1, 1.5));
            matrix.setValue(SetType.APPEND, 0, new[] { new NameValueSeqUnit("speed", Doubles(0, 12.5, 24, 31), "km/h") });
            matrix.setValueMeaPoint(SetType.UPDATE, 2, new[] { new NameValue("speed", Double(25)) });
            Console.WriteLine($"  {raw.getName()} ({matrix.getMode()}): {matrix.getRowCount()} rows x {matrix.getColumnCount()} columns ({string.Join(", ", raw.listColumns("*"))}), independent {matrix.getIndependentColumns("*")[0].getName()}, {speed.getDataType()}");
            // With four rows, a read that starts at row 1 and takes three values ends at the last
            // row.
            Console.WriteLine("  getValueVector(speed, 1, 3): " + Show(matrix.getValueVector(speed, 1, 3)));
            NameValueUnitIterator point = matrix.getValueMeaPoint(2);
            Console.WriteLine("  getValueMeaPoint(2): " + string.Join(", ", point.nextN(point.getCount()).Select(v => $"{v.valName}={Show(v.value)} {v.unit}")));
            // Reading from row 0 for getRowCount rows returns the whole matrix, column by column.
            Console.WriteLine("  getValue: " + string.Join("; ", matrix.getValue(new[] { time, speed }, 0, matrix.getRowCount()).Select(c => $"{c.valName} [{c.unit}] {Show(c.value)}")));
            var step = new TS_Union();
            // The union holds a single double 0.5, the same step as between the time values.
            step.SetdoubleVal(0.5);
            time.setGenerationParameters(step);
            Console.WriteLine("  generation parameters of time: " + Show(time.getGenerationParameters()));
            // Starting at row 3, two values would need a fifth row, which the four-row matrix does
            // not have.
            Mistake("getValueVector past the last point", () => matrix.getValueVector(speed, 3, 2));
            // The resampled submatrix is opened in CALCULATED mode and gets a time column, which
            // the link below pairs with the raw time column.
            Column resampledTime = resampled.getValueMatrixInMode(ValueMatrixMode.CALCULATED).addColumn(new NameUnit("time", "s"));
            SMatLink link = run.createSMatLink();
            link.setSMat1(raw);
            link.setSMat2(resampled);
            link.setSMat1Columns(new[] { time });
            link.setSMat2Columns(new[] { resampledTime });
            link.setLinkType(BuildUpFunction.BUP_MERGE);
            link.setOrdinalNumber(1);
            Console.WriteLine($"  {run.getName()} has {run.getSMatLinks().Length} link: {link.getSMat1().getName()}.{link.getSMat1Columns()[0].getName()} {link.getLinkType()} {link.getSMat2().getName()}.{link.getSMat2Columns()[0].getName()}, ordinal {link.getOrdinalNumber()}");
            run.removeSMatLink(link);
            Console.WriteLine($"  after removeSMatLink: {run.getSMatLinks().Length} links");

            Job(9, "Blobs");
            Blob blob = session.createBlob();
            blob.setHeader("wave");
            // The two appends give a blob of five bytes, 1 to 5.
            blob.append(new byte[] { 1, 2, 3 });
            blob.append(new byte[] { 4, 5 });
            // With zero-based positions, three bytes from position 1 are 2, 3 and 4.
            Console.WriteLine($"  header {blob.getHeader()}, length {blob.getLength()}, bytes 1 to 3: {string.Join(" ", blob._get(1, 3))}");
            Blob copy = session.createBlob();
            copy.setHeader("wave");
            // _get from 0 for getLength bytes reads the whole blob, so the copy gets the same five
            // bytes and the same header.
            copy._set(blob._get(0, blob.getLength()));
            Console.WriteLine("  compare with a copy: " + blob.compare(copy));
            // Appending one byte makes the copy six bytes long, so the second compare sees unequal
            // blobs.
            copy.append(new byte[] { 6 });
            Console.WriteLine($"  compare after appending to the copy: {blob.compare(copy)} (length {copy.getLength()})");
            // Ten bytes from position 3 would reach far past the fifth byte.
            Mistake("_get past the end of the blob", () => blob._get(3, 10));
            blob.destroy();
            copy.destroy();

            Job(10, "Queries");
            QueryEvaluator evaluator = session.createQueryEvaluator();
            // The same parameter list, with MaxDuration set to 10, is passed to every query call
            // in this job.
            NameValue[] parameters = { new NameValue(MaxDuration.ConstVal, Long(10)) };
            foreach (NameValueSeqUnit column in evaluator.getTable("SELECT name, speed FROM Test WHERE speed > 50", parameters))
            {
                Console.WriteLine($"  getTable(speed > 50), {column.valName} [{column.unit}]: {Show(column.value)}");
            }
            Query query = evaluator.createQuery("SELECT name FROM Measurement WHERE name LIKE 'run*'", parameters);
            Console.WriteLine("  createQuery: " + query.getStatus());
            // createQuery, prepareQuery and executeQuery run in this order, and getStatus is
            // printed after the first and after the last to show how the state moves on.
            query.prepareQuery(parameters);
            query.executeQuery(parameters);
            NameValueUnitSequenceIterator rows = query.getTableRows();
            // Only the first column of the table rows is read, which is the name column the SELECT
            // asks for.
            NameValueSeqUnit nameColumn = rows.nextOne();
            Console.WriteLine($"  executeQuery: {query.getStatus()}, {query.getInstances().getCount()} instances, {nameColumn.valName}: {Show(nameColumn.value)}; its evaluator answers {query.getQueryEvaluator().getTable("SELECT name FROM Test", parameters)[0].valName}");
            var byName = new QueryStructureExt(new[] { new SelAIDNameUnitId(new AIDName(Id(MeasurementAid), "name"), Id(0), AggrFunc.NONE) }, new[] { new SelOrder(new AIDName(Id(MeasurementAid), "name"), false) });
            ResultSetExt pages = access.getInstancesExt(byName, 1)[0];
            ElemResultSetExtSeqIterator rest = pages.restElems;
            Console.WriteLine($"  getInstancesExt one row a page: first {Show(pages.firstElems[0].values[0].value)}, then {rest.getCount()} more: {string.Join(", ", rest.nextN(10).Select(p => Show(p.values[0].value)))}");
            // A query without a FROM clause names no element, so the server is expected to refuse
            // it.
            Mistake("a query with no FROM", () => evaluator.getTable("SELECT name", parameters));

            Job(11, "Server errors reach the caller");
            // This job does not use Mistake, because it reads the fields of the AoException and
            // copies it through BinaryFormatter to show that errCode, sevFlag, minorCode and
            // reason survive serialization.
            try
            {
                model.getElementByName("Unknown");
                Console.WriteLine("  mistake not rejected: getElementByName of an unknown element");
                _unrejected++;
            }
            catch (AoException e)
            {
                Console.WriteLine($"  caught {e.GetType().FullName}: errCode {e.errCode}, sevFlag {e.sevFlag}, minorCode {e.minorCode}, reason \"{e.reason}\"");
                var formatter = new BinaryFormatter();
                using (var stream = new MemoryStream())
                {
                    formatter.Serialize(stream, e);
                    // The stream is rewound to its start so that Deserialize reads from the first
                    // byte that Serialize wrote.
                    stream.Position = 0;
                    var copied = (AoException)formatter.Deserialize(stream);
                    Console.WriteLine($"  after serialization: errCode {copied.errCode}, sevFlag {copied.sevFlag}, minorCode {copied.minorCode}, reason \"{copied.reason}\"");
                }
            }

            Job(12, "Wire constants");
            Console.WriteLine($"  ATTRIBUTE_SECURITY {ATTRIBUTE_SECURITY.ConstVal}; {MaxDuration.ConstVal} default {MaxDurationDEFAULT.ConstVal}; {QueryResultType.ConstVal} default {QueryResultTypeDEFAULT.ConstVal}");
            // The casts print each enum value as its ordinal number.
            Console.WriteLine($"  ordinals: DT_ENUM {(int)DataType.DT_ENUM}, AO_NOT_IMPLEMENTED {(int)ErrorCode.AO_NOT_IMPLEMENTED}, ERROR {(int)SeverityFlag.ERROR}, REMOVE {(int)SetType.REMOVE}, REMOVE_RIGHT {(int)RightsSet.REMOVE_RIGHT}, MAX {(int)AggrFunc.MAX}, STORAGE {(int)ValueMatrixMode.STORAGE}, INCOMPLETE {(int)QueryStatus.INCOMPLETE}");
            // Adding one to the default gives a QueryResultType that is not the default, which
            // this call expects the server to refuse.
            Mistake("a QueryResultType other than its default", () => evaluator.getTable("SELECT name FROM Test", new[] { new NameValue(QueryResultType.ConstVal, Long(QueryResultTypeDEFAULT.ConstVal + 1)) }));

            // Closing the session ends the last open session; the exit code then depends only on
            // how many mistakes went unrejected.
            session.close();
            return _unrejected == 0 ? 0 : 1;
        }

        private static void Job(int number, string name)
        {
            Console.WriteLine($"Job {number}: {name}");
        }

        /// <summary>
        /// Only AoException counts as a rejection; any other exception is not caught here and ends
        /// Main.
        /// </summary>
        private static void Mistake(string what, Action call)
        {
            try
            {
                call();
                Console.WriteLine("  mistake not rejected: " + what);
                _unrejected++;
            }
            catch (AoException e)
            {
                Console.WriteLine($"  mistake, {what}: {e.errCode} \"{e.reason}\"");
            }
        }

        /// <summary>
        /// Splits a 64-bit id into its upper and lower 32 bits; for example, 0x100000002 gives high
        /// 1 and low 2.
        /// </summary>
        private static T_LONGLONG Id(long value)
        {
            return new T_LONGLONG((int)(value >> 32), (int)value);
        }

        /// <summary>
        /// Joins high and low back into one long; the uint cast stops a negative low from spreading
        /// its sign. With high 0 and low -1 the result is 4294967295, while without the cast it
        /// would be -1.
        /// </summary>
        private static long Id(T_LONGLONG value)
        {
            return ((long)value.high << 32) | (uint)value.low;
        }

        /// <summary>
        /// The callback picks which union member to set, and the value is wrapped with flag 15,
        /// which Show treats as defined since it is not 0.
        /// </summary>
        private static TS_Value Value(Action<TS_Union> set)
        {
            var union = new TS_Union();
            set(union);
            return new TS_Value(union, 15);
        }

        /// <summary>
        /// One flag is made for each item, so count must equal the item count; Show(TS_ValueSeq)
        /// reads flag[i] for every item, and a shorter array would throw.
        /// </summary>
        private static TS_ValueSeq Values(Action<TS_UnionSeq> set, int count)
        {
            var union = new TS_UnionSeq();
            set(union);
            return new TS_ValueSeq(union, Enumerable.Repeat((short)15, count).ToArray());
        }

        private static TS_Value Text(string text) { return Value(u => u.SetstringVal(text)); }
        private static TS_Value Long(int value) { return Value(u => u.SetlongVal(value)); }
        private static TS_Value Double(double value) { return Value(u => u.SetdoubleVal(value)); }
        private static TS_Value Enumerated(int item) { return Value(u => u.SetenumVal(item)); }
        private static TS_ValueSeq Texts(params string[] texts) { return Values(u => u.SetstringVal(texts), texts.Length); }
        private static TS_ValueSeq Doubles(params double[] values) { return Values(u => u.SetdoubleVal(values), values.Length); }
        private static TS_ValueSeq Ids(params T_LONGLONG[] ids) { return Values(u => u.SetlonglongVal(ids), ids.Length); }

        /// <summary>
        /// Builds one column of values for insertInstances or updateInstances, with unit id 0.
        /// </summary>
        private static AIDNameValueSeqUnitId Column(long aid, string name, TS_ValueSeq values)
        {
            return new AIDNameValueSeqUnitId(new AIDName(Id(aid), name), Id(0), values);
        }

        /// <summary>
        /// A flag of 0 prints as "(undefined)" without reading the union.
        /// </summary>
        private static string Show(TS_Value value)
        {
            if (value.flag == 0)
            {
                return "(undefined)";
            }
            return Show(value.u);
        }

        private static string Show(TS_Union union)
        {
            switch (union.Discriminator)
            {
                case DataType.DT_STRING: return union.GetstringVal();
                case DataType.DT_LONG: return union.GetlongVal().ToString();
                case DataType.DT_DOUBLE: return union.GetdoubleVal().ToString();
                case DataType.DT_LONGLONG: return Id(union.GetlonglongVal()).ToString();
                case DataType.DT_ENUM: return "item " + union.GetenumVal();
                // Any type not listed above, such as a sequence or a date, prints only the
                // discriminator name.
                default: return union.Discriminator.ToString();
            }
        }

        private static string Show(TS_ValueSeq values)
        {
            object[] items;
            switch (values.u.Discriminator)
            {
                case DataType.DT_STRING: items = values.u.GetstringVal(); break;
                case DataType.DT_LONG: items = values.u.GetlongVal().Cast<object>().ToArray(); break;
                case DataType.DT_DOUBLE: items = values.u.GetdoubleVal().Cast<object>().ToArray(); break;
                case DataType.DT_LONGLONG: items = values.u.GetlonglongVal().Select(v => (object)Id(v)).ToArray(); break;
                // Enumeration sequences are not listed here, so they print only the discriminator
                // name.
                default: return values.u.Discriminator.ToString();
            }
            // Items whose flag is 0 print as "-". For example, Doubles(0, 12.5) with both flags 15
            // prints "[0, 12.5]".
            return "[" + string.Join(", ", items.Select((item, i) => values.flag[i] == 0 ? "-" : item)) + "]";
        }

        /// <summary>
        /// Each ACL entry prints as its user id joined back into a long, followed by its rights
        /// value.
        /// </summary>
        private static string Show(ACL[] acl)
        {
            return "[" + string.Join(", ", acl.Select(a => $"user {Id(a.usergroupId)}: {a.rights}")) + "]";
        }

        private static string Show(InitialRight[] rights)
        {
            return "[" + string.Join(", ", rights.Select(r => $"user {Id(r.usergroupId)}: {r.rights} for aid {Id(r.refAid)}")) + "]";
        }
    }
}
