/*
 * Takes a sender name, font colour name, recipient, message type, text and optional image path
 * from the command line, builds one chat message from them, serializes it into a memory stream
 * with BinaryFormatter, reads a copy back from the same stream and prints that copy's fields.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Communicator.Example
{
    /// <summary>
    /// Builds a message from its arguments, sends it whole through a stream and prints what arrived.
    /// Arguments: user name, font colour name, recipient, message type, text, [image file].
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            User sender = new User(args[0], Color.FromName(args[1]));
            // Enum.Parse matches a member name or numeric text and throws on anything else, so a
            // bad fourth argument stops the program here.
            MessageType type = (MessageType)Enum.Parse(typeof(MessageType), args[3]);
            // A sixth argument picks the constructor that also takes an image loaded from that
            // path; with five arguments the image stays null and prints as "no image".
            ChatMessage message = args.Length > 5
                ? new ChatMessage(sender, args[2], args[4], type, Image.FromFile(args[5]))
                : new ChatMessage(sender, args[2], args[4], type);

            MemoryStream stream = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(stream, message);
            // Rewinding is required because Serialize leaves the position at the end, where
            // Deserialize would find nothing to read.
            stream.Position = 0;
            ChatMessage arrived = (ChatMessage)formatter.Deserialize(stream);

            Console.WriteLine("Sent at:   " + arrived.SentAt.ToString("yyyy-MM-dd HH:mm:ss"));
            Console.WriteLine("From:      " + arrived.Sender.UserName + " (" + arrived.Sender.FontColor.Name + ")");
            Console.WriteLine("To:        " + arrived.SendTo);
            Console.WriteLine("Type:      " + arrived.Type + " (" + (int)arrived.Type + ")");
            Console.WriteLine("Text:      " + arrived.Text);
            Console.WriteLine("Image:     " + (arrived.Image == null
                ? "no image"
                : arrived.Image.Width + "x" + arrived.Image.Height));
        }
    }
}
