using System;
using System.Linq;
using AlarmConfiguration.Structs;
using AlarmConfiguration.Update;
using Xunit;

namespace AlarmConfiguration.Tests
{
    public class UpdateTests
    {
        [Fact]
        public void FirmwareFileGoesOutInChunkSizedUpdateSendFrames()
        {
            var file = Enumerable.Range(0, 600).Select(i => (byte)i).ToArray();

            var chunks = LocalUpdateModel.UpdateChunks(file);
            var frames = chunks.Select(c => UartCommunication.Communication.Instance.GetCommand(Commands.COMMAND_UPDATE_SEND, c)).ToList();

            Assert.Equal(new[] { 256, 256, 88 }, chunks.Select(c => c.Length));
            Assert.Equal(file, chunks.SelectMany(c => c));
            Assert.All(frames, f => Assert.Equal(Commands.COMMAND_UPDATE_SEND, CommandHeader.FromBytes(f).Command));
            Assert.Equal(88, CommandHeader.FromBytes(frames[2]).Length);
            // The start frame names the module (here the third keypad) and the file size.
            Assert.Equal(new byte[] { 0x22, 0x58, 0x02, 0, 0 }, LocalUpdateModel.UpdateStartData(0x22, file.Length));
            Assert.Empty(LocalUpdateModel.UpdateChunks(new byte[0]));
        }

        [Fact]
        public void BlockTimeTellsWhetherAndSinceWhenTheSystemIsBlocked()
        {
            var model = LocalUpdateModel.Instance;

            model.BlockSet(0);
            Assert.False(model.Blocked);
            Assert.Null(model.BlockSince);

            var past = DateTimeOffset.Now.AddDays(-1).ToUnixTimeSeconds();
            model.BlockSet((ulong)past);
            Assert.True(model.Blocked);
            Assert.Equal(DateTimeOffset.FromUnixTimeSeconds(past).LocalDateTime, model.BlockSince);

            model.BlockSet((ulong)DateTimeOffset.Now.AddDays(30).ToUnixTimeSeconds());
            Assert.False(model.Blocked);
        }
    }
}
