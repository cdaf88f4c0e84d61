/*
 * Checks two things the binding must keep unchanged: the ordinals of some IDL enum members, and
 * that an AoException keeps its error code, severity, minor code and reason through a
 * BinaryFormatter round trip.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using org.asam.ods;
using Xunit;

namespace Tests
{
    public class WireRulesTests
    {
        [Fact]
        public void IdlEnumsKeepTheOrdinalsTheirCommentsName()
        {
            // DT_ENUM and DS_ENUM take neighbouring ordinals, 30 and 31.
            Assert.Equal(30, (int)DataType.DT_ENUM);
            Assert.Equal(31, (int)DataType.DS_ENUM);
            Assert.Equal(42, (int)ErrorCode.AO_NOT_FOUND);
            Assert.Equal(50, (int)ErrorCode.AO_HAS_BASE_RELATION);
            Assert.Equal(60, (int)ErrorCode.AO_INVALID_VALUEMATRIX_STRUCTURE);
            Assert.Equal(20, (int)SelOpcode.NOTLIKE);
            Assert.Equal(5, (int)AggrFunc.AVG);
            Assert.Equal(2, (int)BuildUpFunction.BUP_SORT);
        }

        [Fact]
        public void AoExceptionKeepsItsFourFieldsThroughSerialization()
        {
            var sent = new AoException { errCode = ErrorCode.AO_NOT_FOUND, sevFlag = SeverityFlag.ERROR, minorCode = 7, reason = "no such context" };
            var formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, sent);
                // The stream is rewound after writing, because Deserialize reads from the current
                // position.
                stream.Position = 0;
                var got = (AoException)formatter.Deserialize(stream);
                Assert.Equal(ErrorCode.AO_NOT_FOUND, got.errCode);
                Assert.Equal(SeverityFlag.ERROR, got.sevFlag);
                Assert.Equal(7, got.minorCode);
                Assert.Equal("no such context", got.reason);
            }
        }
    }
}
