/*
 * Checks that the encrypted wrappers give back the values they were built with or given since:
 * EncData for plain values, and EncProto for a protocol record read by field name or as a whole.
 */
using Protocol;
using Xunit;

namespace TelnezoRpg.Tests
{
    public class EncryptedValueTests
    {
        [Fact]
        public void EncDataReadsBackWhatWasSetAndChanged()
        {
            EncData<int> gold = new EncData<int>(5);
            Assert.Equal(5, gold.Value);
            gold.Value = 7;
            Assert.Equal(7, gold.Value);
            EncData<string> name = new EncData<string>("Hero");
            Assert.Equal("Hero", name.Value);
        }

        [Fact]
        public void EncProtoKeepsARecordsFieldsAndTakesAChangedOne()
        {
            EncProto<MsgUserMonster> monster = new EncProto<MsgUserMonster>(new MsgUserMonster { id = 3, lev = 10 });
            Assert.Equal(10u, monster.GetProperty<uint>("lev"));
            // The indexer writes by field name, and reading through ProtoObject shows the record
            // itself took the new lev while id kept its 3.
            monster["lev"] = 11u;
            Assert.Equal(11u, monster.ProtoObject.lev);
            Assert.Equal(3ul, monster.ProtoObject.id);
        }
    }
}
