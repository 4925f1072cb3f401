/*
 * Round-trips a request envelope through protobuf-net in memory and checks that its header numbers
 * and its one filled request body survive, while a body never set reads back as null.
 */
using System.IO;
using Protocol;
using Xunit;

namespace TelnezoRpg.Tests
{
    public class ProtocolTests
    {
        [Fact]
        public void RequestEnvelopeCarriesItsRequestOverTheWire()
        {
            var request = new Request { protocolVersion = 3, seqNo = 41 };
            request.renameUserNameReq = new ReqRenameUserName { name = "Telnezo", language = "en" };

            var stream = new MemoryStream();
            ProtoBuf.Serializer.Serialize(stream, request);
            // Rewind before reading, or Deserialize would start at the stream's end and find no
            // data.
            stream.Position = 0;
            var read = ProtoBuf.Serializer.Deserialize<Request>(stream);

            Assert.Equal(3u, read.protocolVersion);
            Assert.Equal(41u, read.seqNo);
            Assert.Equal("Telnezo", read.renameUserNameReq.name);
            Assert.Equal("en", read.renameUserNameReq.language);
            Assert.Null(read.userLoginReq);
        }
    }
}
