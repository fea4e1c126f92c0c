/*
 * One end of a link: its communication, its item, whether it is connected, and the end opposite
 * it.
 */
namespace Vrf.Core
{
    public interface IConnection<out TCommunication, out TItem>
    {
        TCommunication Communication { get; }

        TItem Item { get; }

        bool IsConnected { get; }

        IConnection<TCommunication, TItem> OppositeConnection { get; }
    }
}
