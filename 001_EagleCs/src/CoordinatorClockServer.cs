/*
 * Answers clock queries. Each datagram on port 60002 is parsed, stamped with the server's receive
 * and transmit ticks, and sent back to the sender's address on the client port 60001. The callback
 * starts a new receive after each datagram, so the server keeps answering until its socket is
 * disposed.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace EagleCs
{
    public class CoordinatorClockServer
    {
        public const int k_serverListenPort = 60002;
        IPEndPoint m_listenEndpoint = new IPEndPoint(IPAddress.Any, k_serverListenPort);
        UdpClient m_rxChannel;
        UdpClient m_txChannel;

        public CoordinatorClockServer()
        {
            m_rxChannel = new UdpClient(m_listenEndpoint);
            m_rxChannel.BeginReceive(OnDataRecieved_, m_listenEndpoint);

            m_txChannel = new UdpClient();
        }

        void OnDataRecieved_(IAsyncResult result)
        {
            // Taken before parsing, so the receive stamp is as close to the arrival time as
            // possible.
            int receiveStamp = Environment.TickCount;

            if (result == null) return;

            IPEndPoint endpoint = (result.AsyncState as IPEndPoint);

            try
            {
                byte[] data = m_rxChannel.EndReceive(result, ref endpoint);
                TimeSyncInfo info = TimeSyncInfo.Deserialize(data);

                info.receiveTimestamp = receiveStamp;
                info.transmitTimestamp = Environment.TickCount;

                // Uses the client's fixed listen port, because the client sends from one socket
                // and receives on another.
                var txEndpoint = new IPEndPoint(endpoint.Address, CoordinatorClock.k_clientListenPort);
                Byte[] serialized = info.Serialize;
                m_txChannel.Send(serialized, serialized.Length, txEndpoint);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (Exception)
            {
            }

            // Reached after a reply or after any failure other than disposal, so one bad datagram
            // does not stop the server.
            m_rxChannel.BeginReceive(OnDataRecieved_, m_listenEndpoint);
        }
    }
}
