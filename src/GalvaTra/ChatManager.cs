/*
 * Declares a delegate type that takes a NetworkPacket and returns a bool.
 */
namespace GalvaTra
{
    public delegate bool ChatEventHandler(NetworkPacket packet);
}
