/*
 * Sends Cyrano INFO datagrams over loopback UDP to the broadcast and forwarded data sources, and
 * checks the states they raise through OnScoreDataChanged. The handler stores each update in
 * m_last and then signals m_received. So every check sends a datagram, waits on the event with a
 * timeout, and only then reads m_last. FreePort supplies a port that is free at the moment of the
 * call. AssertBoutStates holds the decoding expected from the standard halted message that
 * InfoMessage builds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using FencingTime.Cyrano;
using Xunit;

namespace StripView.Tests
{
    public class CyranoDataSourceTests
    {
        /// <summary>
        /// A snapshot of one OnScoreDataChanged call, kept so the test thread can inspect it after
        /// the wait returns.
        /// </summary>
        private class Update
        {
            public string StripNum;
            public List<IStateData> States;
            public bool WaitingForBout;
        }

        /// <summary>
        /// Starts unsignalled and resets after releasing one WaitOne, so each wait consumes exactly
        /// one event; an unexpected extra event would satisfy the next wait.
        /// </summary>
        private readonly AutoResetEvent m_received = new AutoResetEvent(false);
        private Update m_last;

        private void OnScoreDataChanged(string stripNum, IEnumerable<IStateData> stateData, bool bWaitingForBout)
        {
            // ToList copies the states before Set is called, so the waiting test thread reads a
            // finished list.
            m_last = new Update { StripNum = stripNum, States = stateData.ToList(), WaitingForBout = bWaitingForBout };
            m_received.Set();
        }

        // Right fencer ROSSI (ITA) first, then left fencer DUPONT (FRA), as Cyrano sends them.
        private static string InfoMessage(string strip, string state, string right = "ROSSI", string left = "DUPONT")
        {
            // Fencer blocks end with '%'; only the strip, the state letter and the two names vary
            // between calls.
            return "|EFP1|INFO|" + strip + "|EIND|1|1|12|2|14:30|2:45|E|S|L|" + state + "||||%|" +
                   "1|" + right + "|ITA|4|U|1|0|1|0|0|N|0|%|" +
                   "2|" + left + "|FRA|5|U|0|1|0|1|0|N|1|%|";
        }

        private static int FreePort()
        {
            // Binding to port 0 makes the OS pick an unused port; disposing the client releases it
            // so the data source can bind it.
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            }
        }

        private static void Send(int port, string message)
        {
            using (var sender = new UdpClient())
            {
                byte[] data = Encoding.ASCII.GetBytes(message);
                sender.Send(data, data.Length, new IPEndPoint(IPAddress.Loopback, port));
            }
        }

        private static T Get<T>(Update update)
        {
            // Single throws when a state type is missing or appears twice, so each check also
            // proves the type occurs exactly once in the update.
            return update.States.OfType<T>().Single();
        }

        private static void AssertBoutStates(Update update)
        {
            var names = Get<CompetitorState>(update);
            // DUPONT arrives in the second fencer block but is named first, so the output puts the
            // left fencer first.
            Assert.Equal("DUPONT (FRA) vs ROSSI (ITA)", names.ToString());
            var lights = Get<LightState>(update);
            Assert.True(!lights.Red && lights.Green && lights.LeftWhite && !lights.RightWhite);
            // The left block carries 5 and the right block 4, which gives "5-4" with the left
            // score first.
            Assert.Equal("5-4", Get<ScoreState>(update).ToString());
            var time = Get<TimeState>(update);
            Assert.Equal("2:45 (Stopped)", time.ToString());
            Assert.Equal(CyranoMachineState.Halted, time.State);
            Assert.Equal("Y0 R1  - Y1 R0 ", Get<CardState>(update).ToString());
            Assert.Equal("2", Get<PeriodState>(update).PeriodNum);
            Assert.Equal("Left priority", Get<PriorityState>(update).ToString());
            Assert.Equal("P1 - P0", Get<U2FState>(update).ToString());
            Assert.False(update.WaitingForBout);
        }

        [Fact]
        public void BroadcastSourceTakesItsOwnStripOnly()
        {
            int port = FreePort();
            var source = new CyranoBroadcastDataSource();
            source.OnScoreDataChanged += OnScoreDataChanged;
            // Connecting, disconnecting and reconnecting on the same port shows that Disconnect
            // gives the port back.
            source.Connect("", port);
            source.Disconnect();
            source.Connect("3", port);
            try
            {
                Send(port, InfoMessage("4", "H"));
                // Half a second with no event shows that the message for strip 4 was dropped
                // rather than delivered late.
                Assert.False(m_received.WaitOne(500));

                Send(port, InfoMessage("3", "H"));
                Assert.True(m_received.WaitOne(5000));
                Assert.Equal("3", m_last.StripNum);
                AssertBoutStates(m_last);

                // State "W" with empty names should mark the strip as waiting and ask the display
                // to clear the names.
                Send(port, InfoMessage("3", "W", "", ""));
                Assert.True(m_received.WaitOne(5000));
                Assert.True(m_last.WaitingForBout);
                Assert.True(Get<CompetitorState>(m_last).ClearNames);
            }
            finally
            {
                source.Disconnect();
            }
        }

        [Fact]
        public void ForwardedSourceGivesTheSameStatesAndFreesItsPort()
        {
            int port = FreePort();
            var source = new CyranoForwardedDataSource();
            source.OnScoreDataChanged += OnScoreDataChanged;
            source.Connect(port);
            try
            {
                Send(port, InfoMessage("5", "H"));
                Assert.True(m_received.WaitOne(5000));
                Assert.Equal("5", m_last.StripNum);
                AssertBoutStates(m_last);
            }
            finally
            {
                source.Disconnect();
            }

            // Rebinding the same port succeeds only because the earlier Disconnect closed the
            // socket; a port still in use makes Connect throw, as the next test shows.
            source.Connect(port);
            source.Disconnect();
        }

        [Fact]
        public void ForwardedSourceThrowsWhenThePortIsTaken()
        {
            // Binding on IPAddress.Any holds the port on every interface, so the source's own bind
            // must fail.
            using (var other = new UdpClient(new IPEndPoint(IPAddress.Any, 0)))
            {
                int port = ((IPEndPoint)other.Client.LocalEndPoint).Port;

                // ThrowsAny also accepts types derived from SocketException.
                Assert.ThrowsAny<SocketException>(() => new CyranoForwardedDataSource().Connect(port));
            }
        }
    }
}
