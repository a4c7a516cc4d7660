/*
 * Declares the serial protocol choices, the disconnectable score source contract, and the
 * score-change callback signature.
 */
using System.Collections.Generic;

namespace StripView
{
	enum SerialProtocol
	{
		CommonSwissTiming30,
		SwissTiming20,
		FencingTechnologies
	}

	interface IScoreDataSource
	{
		void Disconnect();
	}

	delegate void ScoreDataChangeFunc(string stripNum, IEnumerable<IStateData> stateData, bool bWaitingForBout);
}
