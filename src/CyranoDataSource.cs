/*
 * Turns each display-change message from a Cyrano multicast listener into an ordered list of state
 * objects and passes it, with the strip number and a gathering flag, to OnScoreDataChanged. The
 * constructor subscribes to the listener, and Connect sets the strip filter and port before
 * connecting. Each message is mapped only while OnScoreDataChanged has a subscriber. Optional
 * parts are added only when their fields are present.
 */
using System.Collections.Generic;

using FencingTime.Cyrano;

namespace StripView
{
    class CyranoDataSource : IScoreDataSource
    {
        CyranoMulticastListener m_cyrano;

        public CyranoDataSource()
        {
            m_cyrano = new CyranoMulticastListener();
            // Because the subscription is made here, messages arriving after Connect reach
            // OnCyranoDisplayChange with no further setup.
            m_cyrano.OnDisplayChange += OnCyranoDisplayChange;
        }

        public string StripNum { get { return m_cyrano.StripNum; } }
        public int Port { get { return m_cyrano.Port; } }

        public void Connect(string stripNum, int port)
        {
            m_cyrano.StripNum = stripNum;
            // A null or empty strip number turns AllStrips on, but a non-empty one never sets it
            // back to false, so it stays on for this listener.
            if (string.IsNullOrEmpty(stripNum))
            {
                m_cyrano.AllStrips = true;
            }
            m_cyrano.Port = port;
            m_cyrano.Connect(port);
        }

        public void Disconnect()
        {
            m_cyrano.Disconnect();            
        }

        private void OnCyranoDisplayChange(CyranoMessage inMsg)
        {
            // With no subscriber, the message is dropped before any list is built.
            if (OnScoreDataChanged == null)
                return;

            // Entries go in this order: competitor (maybe), light, score, time, card, period,
            // priority.
            List<IStateData> states = new List<IStateData>();

            // Don't put up a 'blank' frame in baggage start or change-end modes
            if (string.IsNullOrEmpty(inMsg.LeftFencer.Name) && string.IsNullOrEmpty(inMsg.RightFencer.Name) &&
                inMsg.State != null && inMsg.State == CyranoMachineState.Gathering)
            {
                // In case a blank ABBREV is left over
                states.Add(new CompetitorState("", "", "", ""));
            }
            else
            {
                // Without a Left name, update only when the Left intro is in reserve
                // (and, if the Right name is empty too, the Right intro as well)
                if (!string.IsNullOrEmpty(inMsg.LeftFencer.Name) ||
                    (!string.IsNullOrEmpty(inMsg.LeftFencer.IntroReserve) &&
                     (!string.IsNullOrEmpty(inMsg.RightFencer.Name) || !string.IsNullOrEmpty(inMsg.RightFencer.IntroReserve))))
                {
                    states.Add(new CompetitorState(inMsg.LeftFencer.Name, inMsg.LeftFencer.Country,
                                                   inMsg.RightFencer.Name, inMsg.RightFencer.Country));
                }
            }

            // Comparing the nullable flags with true makes a missing value count as an unlit lamp.
            states.Add(new LightState(inMsg.LeftFencer.ScoreLightOn == true, inMsg.RightFencer.ScoreLightOn == true,
                                      inMsg.LeftFencer.WhiteLightOn == true, inMsg.RightFencer.WhiteLightOn == true));

            // A score is sent only when both sides have one; if either is null, the score entry is
            // skipped.
            if (inMsg.LeftFencer.Score != null && inMsg.RightFencer.Score != null)
            {
                states.Add(new ScoreState(inMsg.LeftFencer.Score.Value, inMsg.RightFencer.Score.Value));
            }

            if (inMsg.Stopwatch != null)
            {
                // Time is flagged as running only in the Running state.
                states.Add(new TimeState(inMsg.Stopwatch.Minute, inMsg.Stopwatch.Second, null, (inMsg.State != null && inMsg.State == CyranoMachineState.Running), inMsg.State));
            }

            // All four card counts must be present; the two trailing flags are always passed as
            // false.
            if (inMsg.LeftFencer.NumYellowCards != null && inMsg.LeftFencer.NumRedCards != null &&
                inMsg.RightFencer.NumYellowCards != null && inMsg.RightFencer.NumRedCards != null)
            {
                states.Add(new CardState(inMsg.LeftFencer.NumYellowCards.Value, inMsg.RightFencer.NumYellowCards.Value,
                                         inMsg.LeftFencer.NumRedCards.Value, inMsg.RightFencer.NumRedCards.Value,
                                         false, false));
            }
            // The period entry is added for every message, with EncounterNum converted to text.
            states.Add(new PeriodState(inMsg.EncounterNum.ToString()));

            if (inMsg.Priority != null)
            {
                // Left gives (true, false), Right gives (false, true), and any other value gives
                // (false, false).
                states.Add(new PriorityState(inMsg.Priority.Value == CyranoPriority.Left,
                                             inMsg.Priority.Value == CyranoPriority.Right
                                             ));
            }

            // The final argument is true only when the machine state is Gathering.
            OnScoreDataChanged(inMsg.StripNum, states,
                inMsg.State != null && inMsg.State == CyranoMachineState.Gathering);
        }

        public event ScoreDataChangeFunc OnScoreDataChanged;
    }
}
