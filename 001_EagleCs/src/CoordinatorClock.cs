/*
 * Keeps a running estimate of how far a remote server's millisecond tick counter is ahead of this
 * machine's. A timer sends a stamped query every 500 ms from one UDP socket, and replies arrive on
 * a second socket bound to port 60001. The receive callback turns the four tick stamps into a raw
 * offset and folds it into a running average and variance. TickCount, Offset and ErrorBound read
 * that shared state under m_object.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Timers;

namespace EagleCs
{
    public class CoordinatorClock
    {
        /// <summary>
        /// The server sends every reply to this fixed port, whatever port the query came from.
        /// </summary>
        public const int k_clientListenPort = 60001;
        IPEndPoint m_listenEndpoint = new IPEndPoint(IPAddress.Any, k_clientListenPort);

        UdpClient m_rxChannel;
        UdpClient m_txChannel;

        double m_offset;
        double m_avgOffset;
        double m_varOffset;
        bool m_bStable;
        Timer m_updateTimer = new Timer(500);

        /// <summary>
        /// Smoothing weights: each new sample moves the average or the variance 10% of the way
        /// toward itself.
        /// </summary>
        readonly float k_alpha = 0.9f;
        readonly float k_beta = 0.9f;

        private object m_object = new object();

        public CoordinatorClock(IPAddress addr)
        {
            m_rxChannel = new UdpClient(m_listenEndpoint);
            // The callback starts the next receive itself, so one receive is pending at a time.
            m_rxChannel.BeginReceive(OnDataRecieved_, m_listenEndpoint);

            var endpoint = new IPEndPoint(addr, CoordinatorClockServer.k_serverListenPort);
            m_txChannel = new UdpClient();
            // Connect fixes the destination, so QueryServer can call Send without an endpoint.
            m_txChannel.Connect(endpoint);

            m_updateTimer.Elapsed += new ElapsedEventHandler(m_updateTimer_Elapsed);
            m_updateTimer.Start();
            m_updateTimer.Enabled = true;
        }

        void m_updateTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            QueryServer();
        }

        public int ErrorBound(double sigma)
        {
            lock (m_object)
            {
                // Returns -1 until the first reply has been processed. Example: a variance of 100
                // and sigma 2 give 10 * 2 = 20.
                if (!m_bStable) return -1;
                else return (int)(Math.Pow(m_varOffset, 0.5) * sigma);// Offset of normal distribution adding sigma.
            }
        }

        public int Offset()
        {
            lock (m_object) return (int)m_avgOffset;
        }

        public int TickCount()
        {
            // Uses the latest raw offset, not the smoothed value that Offset returns.
            lock (m_object) return Environment.TickCount + (int)m_offset;
        }

        void QueryServer()
        {
            TimeSyncInfo info = new TimeSyncInfo();
            info.originTimestamp = Environment.TickCount;
            Byte[] serialized = info.Serialize;
            m_txChannel.Send(serialized, serialized.Length);
        }

        void OnDataRecieved_(IAsyncResult result)
        {
            // Taken before parsing, so parsing time is not counted as network delay.
            int cTick = Environment.TickCount;
            if (result == null) return;

            IPEndPoint endpoint = (result.AsyncState as IPEndPoint);

            TimeSyncInfo info;
            try
            {
                byte[] data = m_rxChannel.EndReceive(result, ref endpoint);
                info = TimeSyncInfo.Deserialize(data);
            }
            catch (ObjectDisposedException)
            {
                // The socket has been closed, so the receive loop ends here without starting
                // another receive.
                return;
            }
            catch (Exception)
            {
                // Any other failure drops this datagram but keeps listening.
                m_rxChannel.BeginReceive(OnDataRecieved_, m_listenEndpoint);
                return;
            }

            lock (m_object)
            {
                // Example: origin 1000, server receive 1500, server transmit 1510 and local
                // arrival 1030 give ((1500 - 1000) + (1510 - 1030)) / 2 = 490 ms.
                m_offset = ((long)info.receiveTimestamp - info.originTimestamp + ((long)info.transmitTimestamp - cTick)) / 2f;

                // On the first reply the average is seeded with the sample, so it does not climb
                // slowly up from zero.
                if (!m_bStable) m_avgOffset = m_offset;
                m_avgOffset = m_avgOffset * k_alpha + m_offset * (1 - k_alpha);
                // Tracks how far samples spread around the updated average; ErrorBound takes the
                // square root of this value.
                m_varOffset = m_varOffset * k_beta + Math.Pow(m_avgOffset - m_offset, 2) * (1 - k_beta);

                m_bStable = true;
            }

            m_rxChannel.BeginReceive(OnDataRecieved_, m_listenEndpoint);
        }
    }
}
