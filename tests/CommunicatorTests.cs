/*
 * Uses xUnit to check the chat types. A new text message must keep its constructor values and
 * stamp a local time. A message with an image and a directory record must survive BinaryFormatter
 * round trips, including two objects written back to back into one stream. The integer values of
 * MessageType must stay fixed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace Communicator.Tests
{
    public class CommunicatorTests
    {
        [Fact]
        public void TextMessageCarriesItsValuesNoImageAndTheLocalClock()
        {
            User ann = new User("ann", Color.Blue);

            // Reading the clock just before and just after construction gives the range that
            // SentAt must fall within.
            DateTime before = DateTime.Now;
            ChatMessage message = new ChatMessage(ann, "bob", "hello", MessageType.Private);
            DateTime after = DateTime.Now;

            Assert.Same(ann, message.Sender);
            Assert.Equal("bob", message.SendTo);
            Assert.Equal("hello", message.Text);
            Assert.Equal(MessageType.Private, message.Type);
            Assert.Null(message.Image);
            Assert.InRange(message.SentAt, before, after);
            // The Kind check tells a local timestamp apart from a UTC one that would also fall
            // inside the range.
            Assert.Equal(DateTimeKind.Local, message.SentAt.Kind);
        }

        [Fact]
        public void MessageWithImageIsSentWholeAndReadBackAsSent()
        {
            // A 3x2 bitmap with only its corner pixel at (2,1) set lets the test check both the
            // size and the pixel content after the round trip.
            Bitmap picture = new Bitmap(3, 2);
            picture.SetPixel(2, 1, Color.Red);
            ChatMessage sent = new ChatMessage(new User("ann", Color.Blue), "bob", "look", MessageType.Public, picture);

            MemoryStream stream = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(stream, sent);
            stream.Position = 0;
            ChatMessage read = (ChatMessage)formatter.Deserialize(stream);

            Assert.Equal("ann", read.Sender.UserName);
            Assert.Equal(Color.Blue, read.Sender.FontColor);
            Assert.Equal("bob", read.SendTo);
            Assert.Equal("look", read.Text);
            Assert.Equal(MessageType.Public, read.Type);
            Assert.Equal(sent.SentAt, read.SentAt);
            Assert.Equal(new Size(3, 2), read.Image.Size);
            // Comparing ARGB values is needed because Color equality also compares the colour's
            // name, and a pixel read from a bitmap is never the named Red.
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)read.Image).GetPixel(2, 1).ToArgb());
        }

        [Fact]
        public void DirectoryRecordAfterAMessageReadsBackAsSent()
        {
            DateTime lastConnection = new DateTime(2026, 12, 14, 9, 30, 0, DateTimeKind.Utc);
            UserInformation sent = new UserInformation(7, "ann", "Ann Smith", lastConnection, true);

            MemoryStream stream = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(stream, new ChatMessage(new User("ann", Color.Blue), "bob", "hi", MessageType.UserConnected));
            formatter.Serialize(stream, sent);
            stream.Position = 0;
            // This first call reads the message and discards it, so the next call must begin
            // exactly where that object ended.
            formatter.Deserialize(stream);
            UserInformation read = (UserInformation)formatter.Deserialize(stream);

            Assert.Equal(7, read.Id);
            Assert.Equal("ann", read.UserName);
            Assert.Equal("Ann Smith", read.Name);
            Assert.Equal(lastConnection, read.LastConnectionDate);
            // The UTC Kind set on the input must come back too, not only the ticks.
            Assert.Equal(DateTimeKind.Utc, read.LastConnectionDate.Kind);
            Assert.True(read.IsConnected);
        }

        [Fact]
        public void MessageTypesKeepTheirIntegerPositions()
        {
            // Each member's number is pinned, so reordering MessageType or inserting a member
            // before Private makes this test fail.
            Assert.Equal(0, (int)MessageType.UserConnected);
            Assert.Equal(1, (int)MessageType.UserDisconnected);
            Assert.Equal(2, (int)MessageType.Error);
            Assert.Equal(3, (int)MessageType.Block);
            Assert.Equal(4, (int)MessageType.Public);
            Assert.Equal(5, (int)MessageType.Private);
        }
    }
}
