/*
 * Adapts Cyrano multicast messages to the program's score data source interface. Connect sets the
 * listener's strip filter and port and starts it. Each display change the listener raises becomes
 * a list of IStateData objects, one per kind of scoring information present, passed to
 * OnScoreDataChanged with the message's strip number and whether the machine is gathering. Fields
 * missing from a message are left out of the list rather than sent as zeros, except lights and
 * period, which are always included.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using FencingTime.Cyrano;

namespace StripView
{
    class CyranoBroadcastDataSource : IScoreDataSource
    {
        /// <summary>
        /// One listener for the object's lifetime; Connect and Disconnect reuse it.
        /// </summary>
        CyranoMulticastListener m_cyrano;

        public CyranoBroadcastDataSource()
        {
            m_cyrano = new CyranoMulticastListener();
            // Subscribed only here, so repeated Connect calls add no duplicate handlers.
            m_cyrano.OnDisplayChange += OnCyranoDisplayChange;
        }

        public string StripNum { get { return m_cyrano.StripNum; } }
        public int Port { get { return m_cyrano.Port; } }

        public void Connect(string stripNum, int port)
        {
            m_cyrano.StripNum = stripNum;
            // A null or empty strip number switches the listener to all strips, so each message's
            // own StripNum identifies its source.
            m_cyrano.AllStrips = string.IsNullOrEmpty(stripNum);
            m_cyrano.Port = port;
            m_cyrano.Connect(port);
        }

        public void Disconnect()
        {
            m_cyrano.Disconnect();
        }

        private void OnCyranoDisplayChange(CyranoMessage inMsg)
        {
            // With no subscriber there is nobody to tell, so the message is dropped before any
            // state is built.
            if (OnScoreDataChanged == null)
            {
                return;
            }

            List<IStateData> vals = new List<IStateData>();

            // Names are cleared only when both names are empty and the machine is Gathering. A message
            // where either side lacks both a name and an intro reserve adds no CompetitorState, so
            // earlier names are kept.
            if (string.IsNullOrEmpty(inMsg.LeftFencer.Name) && string.IsNullOrEmpty(inMsg.RightFencer.Name) &&
                inMsg.State.HasValue && inMsg.State.Value == CyranoMachineState.Gathering)
            {
                // clear out names
                vals.Add(new CompetitorState("", "", "", ""));
            }
            else if ((!string.IsNullOrEmpty(inMsg.LeftFencer.Name) || !string.IsNullOrEmpty(inMsg.LeftFencer.IntroReserve)) &&
                (!string.IsNullOrEmpty(inMsg.RightFencer.Name) || !string.IsNullOrEmpty(inMsg.RightFencer.IntroReserve)))
            {
                vals.Add(new CompetitorState(inMsg.LeftFencer.Name, inMsg.LeftFencer.Country, 
                                             inMsg.RightFencer.Name, inMsg.RightFencer.Country));
            }
            // Lights are always reported; a missing light flag becomes false, so that light is
            // sent as off.
            vals.Add(new LightState(inMsg.LeftFencer.ScoreLightOn.GetValueOrDefault(), inMsg.RightFencer.ScoreLightOn.GetValueOrDefault(),
                                    inMsg.LeftFencer.WhiteLightOn.GetValueOrDefault(), inMsg.RightFencer.WhiteLightOn.GetValueOrDefault()));
            // No ScoreState is sent unless both scores are present.
            if (inMsg.LeftFencer.Score.HasValue && inMsg.RightFencer.Score.HasValue)
            {
                vals.Add(new ScoreState(inMsg.LeftFencer.Score.Value, inMsg.RightFencer.Score.Value));
            }
            if (inMsg.Stopwatch != null)
            {
                // The running flag is true only for the Running state; the raw nullable state is
                // passed along too.
                vals.Add(new TimeState(inMsg.Stopwatch.Minute, inMsg.Stopwatch.Second, inMsg.Stopwatch.Hundredths, 
                                       inMsg.State.HasValue && inMsg.State.Value == CyranoMachineState.Running,
                                       inMsg.State));
            }
            // All four card counts must be present; the two black card flags are always false
            // here.
            if (inMsg.LeftFencer.NumYellowCards.HasValue && inMsg.LeftFencer.NumRedCards.HasValue &&
                inMsg.RightFencer.NumYellowCards.HasValue && inMsg.RightFencer.NumRedCards.HasValue)
            {
                vals.Add(new CardState(inMsg.LeftFencer.NumYellowCards.Value, inMsg.RightFencer.NumYellowCards.Value,
                                       inMsg.LeftFencer.NumRedCards.Value, inMsg.RightFencer.NumRedCards.Value, 
                                       false, false));
            }
            // Period is always sent, as the text of EncounterNum.
            vals.Add(new PeriodState(inMsg.EncounterNum.ToString()));
            if (inMsg.Priority.HasValue)
            {
                // The first argument is true for Left priority, the second for Right.
                vals.Add(new PriorityState(inMsg.Priority.Value == CyranoPriority.Left, inMsg.Priority.Value == CyranoPriority.Right));
            }
            // P card counts go out only when both sides have them.
            if (inMsg.LeftFencer.NumPCards.HasValue && inMsg.RightFencer.NumPCards.HasValue)
            {
                vals.Add(new U2FState(inMsg.LeftFencer.NumPCards.Value, inMsg.RightFencer.NumPCards.Value));
            }

            // A message with no state counts as not gathering.
            OnScoreDataChanged(inMsg.StripNum, vals,
                inMsg.State.HasValue && inMsg.State.Value == CyranoMachineState.Gathering);
        }

        public event ScoreDataChangeFunc OnScoreDataChanged;
    }
}
