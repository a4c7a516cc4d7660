/*
 * Turns each incoming Cyrano info message into an ordered list of score state objects for one
 * strip and raises OnScoreDataChanged with it. Connect registers this object as the message
 * handler on the given port, and Disconnect shuts that connection down. The end, next and previous
 * bout handlers, like the info handler, return the incoming message unchanged.
 */
using System;
using System.Collections.Generic;
using System.Net;

using FencingTime;
using FencingTime.Cyrano;

namespace StripView
{
	/// <summary>
	/// A Cyrano data source that converts from Cyrano messages
	/// to StripView state data.
	/// </summary>
	class CyranoForwardedDataSource : IScoreDataSource, ICyranoMessageHandler
	{
		/// <summary>
		/// Properties
		/// </summary>
		public int Port { get { return m_port; } }
		public event ScoreDataChangeFunc OnScoreDataChanged;

		#region IScoreDataSource Methods

		public void Connect(int port)
		{
			m_port = port;
			CyranoConnection.Create(this, port);
		}

		public void Disconnect()
		{
			CyranoConnection.Shutdown();
		}

		#endregion // IScoreDataSource Methods

		#region ICyranoMessageHandler Methods

		public CyranoMessage OnCyranoEndBout(IPAddress sender, CyranoMessage inMsg)
		{
			return inMsg;
		}

		public CyranoMessage OnCyranoNextBout(IPAddress sender, CyranoMessage inMsg)
		{
			return inMsg;
		}

		public CyranoMessage OnCyranoPreviousBout(IPAddress sender, CyranoMessage inMsg)
		{
			return inMsg;
		}

		public CyranoMessage OnCyranoReceiveInfo(IPAddress sender, CyranoMessage inMsg)
		{
			// With no subscriber nothing is built, and the message is returned as it came in.
			if (OnScoreDataChanged == null)
			{
				return inMsg;
			}

			List<IStateData> stateData = new List<IStateData>();

			//
			// Always add the CompetitorState as the first of a group of
			// state data because it will cause a Clear() that must precede the others.
			//
			if ((String.IsNullOrEmpty(inMsg.LeftFencer.Name)) &&
				(String.IsNullOrEmpty(inMsg.RightFencer.Name)) &&
				(inMsg.State.HasValue) &&
				(inMsg.State.Value == CyranoMachineState.Gathering))
			{
				//
				// In intro mode with empty names, send a CompetitorState Clear.
				//
				stateData.Add(new CompetitorState("", "", "", ""));
			}
			else if (((!String.IsNullOrEmpty(inMsg.LeftFencer.Name)) ||
				(!String.IsNullOrEmpty(inMsg.LeftFencer.IntroReserve))) &&
				((!String.IsNullOrEmpty(inMsg.RightFencer.Name)) ||
				(!String.IsNullOrEmpty(inMsg.RightFencer.IntroReserve))))
			{
				// Added only when each side has a name or an intro reserve; with a left name and
				// nothing at all on the right, no CompetitorState is sent.
				stateData.Add(new CompetitorState(
					inMsg.LeftFencer.Name, inMsg.LeftFencer.Country,
					inMsg.RightFencer.Name, inMsg.RightFencer.Country));
			}

			// Always sent; a light value that is absent counts as off.
			stateData.Add(new LightState(
				inMsg.LeftFencer.ScoreLightOn.GetValueOrDefault(),
				inMsg.RightFencer.ScoreLightOn.GetValueOrDefault(),
				inMsg.LeftFencer.WhiteLightOn.GetValueOrDefault(),
				inMsg.RightFencer.WhiteLightOn.GetValueOrDefault()));

			// Scores are sent only when both sides have one, so a message carrying only the left
			// score sends no ScoreState.
			if ((inMsg.LeftFencer.Score.HasValue) &&
				(inMsg.RightFencer.Score.HasValue))
			{
				stateData.Add(new ScoreState(inMsg.LeftFencer.Score.Value, inMsg.RightFencer.Score.Value));
			}

			if (inMsg.Stopwatch != null)
			{
				// The running flag is true only when the machine state is Running.
				stateData.Add(new TimeState(inMsg.Stopwatch.Minute, inMsg.Stopwatch.Second,
					inMsg.Stopwatch.Hundredths, inMsg.State.HasValue && inMsg.State.Value == CyranoMachineState.Running,
					inMsg.State));
			}

			// All four card counts must be present; if even one of them is absent, no CardState is
			// sent.
			if ((inMsg.LeftFencer.NumYellowCards.HasValue) &&
				(inMsg.LeftFencer.NumRedCards.HasValue) &&
				(inMsg.RightFencer.NumYellowCards.HasValue) &&
				(inMsg.RightFencer.NumRedCards.HasValue))
			{
				stateData.Add(new CardState(
					inMsg.LeftFencer.NumYellowCards.Value, inMsg.RightFencer.NumYellowCards.Value,
					inMsg.LeftFencer.NumRedCards.Value, inMsg.RightFencer.NumRedCards.Value,
					false, false));
			}

			// Always sent, built from the encounter number's text.
			stateData.Add(new PeriodState(inMsg.EncounterNum.ToString()));

			if (inMsg.Priority.HasValue)
			{
				// A priority value other than Left or Right gives false for both sides.
				stateData.Add(new PriorityState(
					inMsg.Priority.Value == CyranoPriority.Left,
					inMsg.Priority.Value == CyranoPriority.Right));
			}

			if ((inMsg.LeftFencer.NumPCards.HasValue) &&
				(inMsg.RightFencer.NumPCards.HasValue))
			{
				// Sent only when both sides report a P-card count.
				stateData.Add(new U2FState(
					inMsg.LeftFencer.NumPCards.Value,
					inMsg.RightFencer.NumPCards.Value));
			}

			// The last argument is true only while the machine is in the Gathering state.
			OnScoreDataChanged(inMsg.StripNum, stateData, inMsg.State.HasValue && inMsg.State.Value == CyranoMachineState.Gathering);
			return inMsg;
		}

		#endregion // ICyranoMessageHandler Methods

		private int m_port;
	}
}
