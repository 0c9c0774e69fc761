/*
 * Lists the kinds a ChatMessage can be tagged with.
 */
namespace Communicator
{
    public enum MessageType
    {
        UserConnected,
        UserDisconnected,
        Error,
        Block,
        Public,
        Private
    }
}
