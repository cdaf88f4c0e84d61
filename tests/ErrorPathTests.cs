/*
 * Checks that each failing call on the server interfaces reaches the caller as an AoException with
 * the expected error code, ERROR severity and a non-empty reason. Every test opens a session for
 * its own user through the helpers imported statically from JobTests, then passes one failing call
 * at a time to Rejects, which checks all three fields together. Tests that open a transaction
 * abort it so that no write is left behind.
 */
using System;
using org.asam.ods;
using org.asam.ods.QueryConstants_package;
using Xunit;
using static Tests.JobTests;

namespace Tests
{
    /// <summary>The errors the jobs rest on: each reaches the caller as AoException with its fields.</summary>
    public class ErrorPathTests
    {
        /// <summary>
        /// Assert.Throws requires exactly AoException, not a derived type, and fails the test if
        /// the call returns normally. The code, severity and reason are then checked in turn.
        /// </summary>
        private static void Rejects(ErrorCode code, Action call)
        {
            var error = Assert.Throws<AoException>(call);
            Assert.Equal(code, error.errCode);
            Assert.Equal(SeverityFlag.ERROR, error.sevFlag);
            Assert.False(string.IsNullOrEmpty(error.reason));
        }

        [Fact]
        public void SessionsRejectMissingUsersWrongPasswordsAndCallsAfterClose()
        {
            // An empty auth string has no USER entry. The expected code is AO_CONNECT_REFUSED,
            // which differs from the AO_ACCESS_DENIED expected two calls later for a known user
            // with the wrong password.
            Rejects(ErrorCode.AO_CONNECT_REFUSED, () => Factory().newSession(""));
            // Logging in with the correct password first shows that errors1 can log in, so the
            // next rejection comes from the password alone.
            Session("errors1").close();
            Rejects(ErrorCode.AO_ACCESS_DENIED, () => Factory().newSession("USER=errors1,PASSWORD=wrong"));
            AoSession session = Session("errors1");
            // The second argument is the old password, and "wrong" does not match it.
            Rejects(ErrorCode.AO_ACCESS_DENIED, () => session.setPassword("errors1", "wrong", "x"));
            session.close();
            // After close, even a plain read such as getName is rejected.
            Rejects(ErrorCode.AO_SESSION_NOT_ACTIVE, () => session.getName());
        }

        [Fact]
        public void WritesNeedOneActiveTransaction()
        {
            AoSession session = Session("errors2");
            // No startTransaction precedes this insert, and the commit below has no open
            // transaction either.
            Rejects(ErrorCode.AO_TRANSACTION_NOT_ACTIVE, () => session.getApplElemAccess().insertInstances(new[] { Column(1, "name", "x") }));
            Rejects(ErrorCode.AO_TRANSACTION_NOT_ACTIVE, () => session.commitTransaction());
            session.startTransaction();
            // Transactions do not nest: a second start is refused while one is active, and the
            // abort leaves the session with none.
            Rejects(ErrorCode.AO_TRANSACTION_ALREADY_ACTIVE, () => session.startTransaction());
            session.abortTransaction();
        }

        [Fact]
        public void ModelLookupsRejectUnknownNames()
        {
            AoSession session = Session("errors3");
            Rejects(ErrorCode.AO_INVALID_BASETYPE, () => session.getBaseStructure().getElementByType("AoNothing"));
            // "archived" is not an item of the status enumeration; JobTests finds "closed" there
            // with value 1.
            Rejects(ErrorCode.AO_NOT_FOUND, () => session.getApplicationStructure().getElementByName("Test").getAttributes("status")[0].getEnumerationDefinition().getItem("archived"));
            Rejects(ErrorCode.AO_NOT_FOUND, () => session.getContextByName("nothing"));
            // The session user is not a measurement, so the upcast fails on the base type.
            Rejects(ErrorCode.AO_INVALID_BASETYPE, () => session.getUser().upcastMeasurement());
            Rejects(ErrorCode.AO_NOT_IMPLEMENTED, () => session.getUser().deepCopy("copy", "1"));
        }

        [Fact]
        public void ValuesRejectWrongTypesAndRangesOutsideTheData()
        {
            AoSession session = Session("errors4");
            session.startTransaction();
            // The finally block aborts the transaction even when Rejects fails its assertion.
            try
            {
                // The name attribute holds strings, so a double value is refused.
                Rejects(ErrorCode.AO_INVALID_DATATYPE, () => session.getUser().setValue(new NameValueUnit("name", Value(u => u.SetdoubleVal(1)), "")));
            }
            finally
            {
                session.abortTransaction();
            }
            Blob blob = session.createBlob();
            blob.append(new byte[] { 1, 2 });
            // The blob holds 2 bytes at offsets 0 and 1. Reading 2 bytes from offset 1 would need
            // offset 2, which is past the end.
            Rejects(ErrorCode.AO_INVALID_LENGTH, () => blob._get(1, 2));
            session.startTransaction();
            // Application element 3 is the one queried below as SubMatrix.
            session.getApplElemAccess().insertInstances(new[] { Column(3, "name", "errors4") });
            session.commitTransaction();
            ValueMatrix matrix = session.createQueryEvaluator().getInstances("SELECT name FROM SubMatrix WHERE name = 'errors4'", new NameValue[0]).nextOne().upcastSubMatrix().getValueMatrix();
            Column column = matrix.addColumn(new NameUnit("x", "m"));
            matrix.setValueVector(column, SetType.APPEND, 0, Values(u => u.SetdoubleVal(new[] { 1.0, 2 }), 2));
            // The column holds 2 values, in rows 0 and 1. A count of 2 starting at row 1 would
            // reach row 2.
            Rejects(ErrorCode.AO_INVALID_COUNT, () => matrix.getValueVector(column, 1, 2));
            // The column already holds doubles, so appending strings is refused.
            Rejects(ErrorCode.AO_INVALID_DATATYPE, () => matrix.setValueVector(column, SetType.APPEND, 0, Values(u => u.SetstringVal(new[] { "a" }), 1)));
        }

        [Fact]
        public void QueriesRejectBadTextUnexecutedResultsAndOtherResultTypes()
        {
            QueryEvaluator evaluator = Session("errors5").createQueryEvaluator();
            // The text has no FROM clause.
            Rejects(ErrorCode.AO_QUERY_INVALID, () => evaluator.getTable("SELECT name", new NameValue[0]));
            // createQuery does not execute the query, so getTable is called before executeQuery.
            Rejects(ErrorCode.AO_QUERY_INCOMPLETE, () => evaluator.createQuery("SELECT name FROM Test", new NameValue[0]).getTable());
            // One more than the default result type value; the server is expected to refuse it as
            // a result type.
            var otherType = new[] { new NameValue(QueryResultType.ConstVal, Value(u => u.SetlongVal(QueryResultTypeDEFAULT.ConstVal + 1))) };
            Rejects(ErrorCode.AO_QUERY_INVALID_RESULTTYPE, () => evaluator.getTable("SELECT name FROM Test", otherType));
        }
    }
}
