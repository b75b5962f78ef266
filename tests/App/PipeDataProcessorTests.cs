using System.Text;
using GuiClr.App.Prodigy;
using Xunit;

namespace Tests.App
{
    /// <summary>
    /// The Prodigy pipe hands the client newline-terminated JSON messages in chunks of any size.
    /// </summary>
    public class PipeDataProcessorTests
    {
        [Fact]
        public void Messages_are_cut_at_the_delimiter_and_a_message_split_over_chunks_is_joined()
        {
            var processor = new PipeDataProcessor((byte)'\n', 64, 1024);
            byte[] first = Encoding.ASCII.GetBytes("{\"type\":\"text\",\"data\":\"one\"}\n{\"type\":\"endPoint\",");
            byte[] second = Encoding.ASCII.GetBytes("\"data\":\"two\"}\n{\"type\":");

            processor.EnqueueData(first, first.Length);
            Assert.Equal(1, processor.MessageCount);
            processor.EnqueueData(second, second.Length);
            Assert.Equal(2, processor.MessageCount);

            var one = processor.DequeueMessage();
            Assert.Equal(IpcMessageType.text, one.Type);
            Assert.Equal("one", one.Data);
            var two = processor.DequeueMessage();
            Assert.Equal(IpcMessageType.endPoint, two.Type);
            Assert.Equal("two", two.Data);
            Assert.Equal(0, processor.MessageCount);
        }
    }
}
