/*
 * A connection end that carries a direction. The push methods return a bool and ClearDirections
 * resets the direction. OppositeConnection is redeclared so the opposite end is also directed.
 */
namespace Vrf.Core
{
    public interface IDirectedConnection<out TCommunication, out TItem> : IConnection<TCommunication, TItem>
    {
        new IDirectedConnection<TCommunication, TItem> OppositeConnection { get; }

        CommunicationDirection CommunicationDirection { get; }

        bool PushIndoor();

        bool PushOutdoor();

        void ClearDirections();
    }
}
