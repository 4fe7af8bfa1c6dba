using System;
using System.Linq;
using AlarmConfiguration.MqttCommunication;
using AlarmConfiguration.Update;
using Xunit;

namespace AlarmConfiguration.Tests
{
    public class UpdateTests
    {
        /// <summary>
        /// Firmware update over USB: UpdateWindow announces the module and file size, then sends the file
        /// in chunks of at most 256 bytes, one COMMAND_UPDATE_SEND each.
        /// </summary>
        [Fact]
        public void FirmwareFileGoesOutInChunksAfterTheStartFrame()
        {
            var file = Enumerable.Range(0, 600).Select(i => (byte)i).ToArray();

            var chunks = LocalUpdateModel.UpdateChunks(file);

            Assert.Equal(new[] { 256, 256, 88 }, chunks.Select(c => c.Length));
            Assert.Equal(file, chunks.SelectMany(c => c));
            // The start frame names the module (here the third keypad) and the file size.
            Assert.Equal(new byte[] { 0x22, 0x58, 0x02, 0, 0 }, LocalUpdateModel.UpdateStartData(0x22, file.Length));
            Assert.Empty(LocalUpdateModel.UpdateChunks(new byte[0]));
        }

        /// <summary>
        /// The block time the panel reports (here over the broker, block_system): 0 is not
        /// blocked, a past time blocked since then, a future time not yet.
        /// </summary>
        [Fact]
        public void BlockTimeTellsWhetherAndSinceWhenTheSystemIsBlocked()
        {
            var model = LocalUpdateModel.Instance;
            void Report(long seconds) => MqttParser.Instance.ParseMessage(new MqttMessage
                { Topic = "system/0A1B2C3D/block_system", Message = BitConverter.GetBytes((ulong)seconds) });

            Report(0);
            Assert.False(model.Blocked);
            Assert.Null(model.BlockSince);

            var past = DateTimeOffset.Now.AddDays(-1).ToUnixTimeSeconds();
            Report(past);
            Assert.True(model.Blocked);
            Assert.Equal(DateTimeOffset.FromUnixTimeSeconds(past).LocalDateTime, model.BlockSince);

            Report(DateTimeOffset.Now.AddDays(30).ToUnixTimeSeconds());
            Assert.False(model.Blocked);
        }
    }
}
