using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FencingTime.Cyrano;

namespace StripView
{
    /// <summary>Listens for serial data and translates it into objects.</summary>
    internal class SerialDataTranslator
    {
        /// <summary>Expected first byte of a message.</summary>
        private const byte kStartTransmission = 0x01;
        /// <summary>Expected last byte of a message.</summary>
        private const byte kEndTransmission = 0x04;

        /// <summary>Byte in second position of a message, indicating a message of light data.</summary>
        private const byte kLightMessage = 0x14;
        /// <summary>Byte in second position of a message, indicating a message of non-light data.</summary>
        private const byte kNonLightMessage = 0x13;

        /// <summary>Stands for "field separator": delimiter between variable-length strings.</summary>
        private const byte kFieldSeparator = 0x2;

#region members

        /// <summary>Common logger object.</summary>
        private static log4net.ILog s_log = log4net.LogManager.GetLogger(typeof(SerialDataTranslator));

        /// <summary>object used to lock critical sections.</summary>
        private object m_lockObj = new object();
        /// <summary>Saves received data.</summary>
        private Queue<byte> m_buffer = new Queue<byte>();

#endregion

        /// <summary>Process raw data received from serial port.</summary>
        /// <remarks>
        /// Note the byte array can contain partial data.  This
        /// class will save it off and only return valid data objects when a full
        /// message has been received.  Therefore, this function could return no data
        /// in the enumerable.
        /// </remarks>
        /// <param name="data">Raw data received from serial port.</param>
        public IEnumerable<IStateData> ProcessData(byte[] data, SerialProtocol protocol)
        {
            lock (m_lockObj)
            {
                // Start-byte hunting applies only while the queue is empty; once a message is
                // partly stored, every byte is appended as it arrives.
                bool bLookForStart = (!m_buffer.Any());
                foreach (byte b in data)
                {
                    // Start saving data in queue once we get a start byte, unless we're
                    // already saving data.

                    if (bLookForStart && (b != kStartTransmission))
                    {
                        // Bytes before a start byte are dropped, which lets the stream resync
                        // after the queue has been cleared.
                        continue;
                    }
                    bLookForStart = false;

                    m_buffer.Enqueue(b);
                }

                try
                {
                    // TranslateData returns a list that is already fully built, so no queue access
                    // happens after the lock is released.
                    return TranslateData(protocol);
                }
                catch (ArgumentException fex)
                {
                    // Any error discards the whole queue, including later complete messages that
                    // are already buffered.
                    s_log.Error(fex.Message);

                    // We go out of sync, I'd guess.  Just clear what we've got and move on.
                    m_buffer.Clear();

                    return new List<IStateData>();
                }
                catch (Exception ex)
                {
                    s_log.Error(ex.Message, ex);

                    // We go out of sync, I'd guess.  Just clear what we've got and move on.
                    m_buffer.Clear();

                    return new List<IStateData>();
                }
            }
        }

        /// <summary>Translates queued serial data, if we have enough accumulated, into useful objects.</summary>
        /// <returns>Collection of data objects.</returns>
        private IEnumerable<IStateData> TranslateData(SerialProtocol protocol)
        {
            List<IStateData> stateData = new List<IStateData>();

            // Whole messages are taken out while an end byte is still queued; a trailing partial
            // message stays for the next call.
            while (m_buffer.Contains(kEndTransmission))
            {
                List<byte> msgData = new List<byte>();

                // First byte should be the start transmission.

                byte b = m_buffer.Dequeue();
                if (b != kStartTransmission)
                {
                    // A message that does not begin with a start byte throws, and the caller then
                    // clears the queue.
                    throw new ArgumentException(string.Format("Expected start transmission byte, found 0x{0:x2}", b));
                }
                msgData.Add(b);

                if (m_buffer.Count == 0)
                {
                    throw new ArgumentException("Missing message ID byte (empty buffer)");
                }

                // Next should be the ID, either 0x13 or 0x14 in hexadecimal.

                b = m_buffer.Dequeue();
                // The rest of the bad frame is read up to its end byte only so the log can show
                // it; the queue is cleared afterwards anyway.
                if ((b != kNonLightMessage) && (b != kLightMessage))
                {
                    msgData.Add(b);
                    do
                    {
                        b = m_buffer.Dequeue();
                        msgData.Add(b);
                    }
                    while (b != kEndTransmission);

                    StringBuilder sb = new StringBuilder();
                    foreach (byte curByte in msgData)
                    {
                        sb.AppendFormat("0x{0:x2} ", curByte);
                    }
                    throw new ArgumentException(
                        string.Format("Expected message ID byte 0x{0:x2} or 0x{1:x2}, found 0x{2:x2}.  Bytes: {3}",
                        kNonLightMessage, kLightMessage, msgData[1], sb));
                }
                msgData.Add(b);

                // Now, just save off to the end transmission byte.

                do
                {
                    b = m_buffer.Dequeue();
                    msgData.Add(b);
                }
                while (b != kEndTransmission);

                // Now we can translate.

                List<IStateData> curStates = CreateStateData(msgData, protocol);
                // Null from a parser means an unrecognised message and is skipped without error.
                if ((curStates != null) && curStates.Any())
                {
                    stateData.AddRange(curStates);
                }
            }

            return stateData;
        }

        /// <summary>Translates accumulated data into state data objects.</summary>
        /// <param name="data">Bytes making up a message.</param>
        /// <param name="protocol">Serial protocol in use.</param>
        /// <returns>Zero or more objects.</returns>
        private List<IStateData> CreateStateData(List<byte> data, SerialProtocol protocol)
        {
            // FencingTech is the fallback for any protocol value other than the two Swiss Timing
            // ones.
            switch (protocol)
            {
                case SerialProtocol.CommonSwissTiming30:
                    return CreateStateDataCommonSwissTiming30(data);
                case SerialProtocol.SwissTiming20:
                    return CreateStateDataSwissTiming20(data);
                default:
                    break;
            }

            return CreateStateDataFencingTech(data);
        }

        /// <summary>Translates accumulated data into state data objects for a Swiss Timing 2.0 data stream.</summary>
        /// <param name="data">Bytes making up a message.</param>
        /// <returns>Zero or more objects.</returns>
        private List<IStateData> CreateStateDataSwissTiming20(List<byte> data)
        {
            // Refer to the Swiss Timing 2.0 document for a full description of the bytes you're translating here.

            List<IStateData> stateData = new List<IStateData>();

            // In a light frame, index 1 is the message ID; other frames are told apart by the
            // letter at index 2.
            if (data[1] == kLightMessage)
            {
                // Light data.

                ValidateLength("Lights", data, 11);
                ValidateByte("Lights", data, data[2], (byte)'R');
                ValidateByte("Lights", data, data[3], (byte)'0', (byte)'1');
                ValidateByte("Lights", data, data[4], (byte)'G');
                ValidateByte("Lights", data, data[5], (byte)'0', (byte)'1');
                ValidateByte("Lights", data, data[6], (byte)'W');
                ValidateByte("Lights", data, data[7], (byte)'0', (byte)'1');
                ValidateByte("Lights", data, data[8], (byte)'w');
                ValidateByte("Lights", data, data[9], (byte)'0', (byte)'1');
                ValidateByte("Lights", data, data[10], kEndTransmission);

                // Argument order is red, green, then the 'w' flag before the 'W' flag; the two
                // white flags cross over here.
                stateData.Add(new LightState(data[3] == '1', data[5] == '1', data[9] == '1', data[7] == '1'));
            }
            else if (((data[2] == 'R') || (data[2] == 'N') || (data[2] == 'J') || (data[2] == 'B')) && (data[3] == kFieldSeparator))
            {
                // Time data.

                ValidateLength("Time", data, 10, 13);
                int min = BytesToNumber("Time", data, data[4], data[5]);
                ValidateByte("Time", data, data[6], (byte)':');
                int sec = BytesToNumber("Time", data, data[7], data[8]);

                int? hundreths = null;
                // Hundredths are read only under ten seconds, for example "00:09.45" gives 0, 9,
                // 45.
                if ((data[9] == (byte)'.') && (min == 0) && (sec < 10))
                {
                    hundreths = BytesToOptionalNumber("Time", data, data[10], data[11]);
                }

                // Only the 'R' state counts as running here; this protocol sends no machine state.
                stateData.Add(new TimeState(min, sec, hundreths, (data[2] == 'R'), null));
            }
            else if (data[2] == 'D')
            {
                // Overall data.

                ValidateLength("Bout", data, 29);
                ValidateByte("Bout", data, data[3], kFieldSeparator);
                // The first score in the frame is passed as the right-hand score and the second as
                // the left.
                int t1Score = BytesToNumber("Bout", data, data[4], data[5]);
                ValidateByte("Bout", data, data[6], (byte)':');
                int t2Score = BytesToNumber("Bout", data, data[7], data[8]);

                ValidateByte("Bout", data, data[9], kFieldSeparator);
                int t2YellowCards = BytesToNumber("Bout", data, data[10], data[11]);
                int t2RedCards = BytesToNumber("Bout", data, data[12], data[13]);
                bool redCardSeenCeT2 = data[14] == '1';

                ValidateByte("Bout", data, data[15], kFieldSeparator);
                int t1YellowCards = BytesToNumber("Bout", data, data[16], data[17]);
                int t1RedCards = BytesToNumber("Bout", data, data[18], data[19]);
                bool redCardSeenCeT1 = data[20] == '1';

                ValidateByte("Bout", data, data[21], kFieldSeparator);
                ValidateByte("Bout", data, data[22], (byte)'0', (byte)'1', (byte)'2');
                bool t1Priority = data[22] == '1';
                bool t2Priority = data[22] == '2';

                ValidateByte("Bout", data, data[23], kFieldSeparator);
                // The period is one character and may be a letter, so it is kept as text.
                string periodHi = ((char)data[24]).ToString();   // This could be a letter in the alphabet
                ValidateByte("Bout", data, data[25], kFieldSeparator);
                ValidateByte("Bout", data, data[28], kEndTransmission);

                stateData.Add(new ScoreState(t2Score, t1Score));
                stateData.Add(new CardState(t1YellowCards, t2YellowCards, t1RedCards, t2RedCards, redCardSeenCeT1, redCardSeenCeT2));
                // Priority '1' goes to the right side and '2' to the left, matching the swapped
                // scores.
                stateData.Add(new PriorityState(t2Priority, t1Priority));
                stateData.Add(new PeriodState(periodHi));
            }
            else if (data[2] == 'I')
            {
                // SC Status
                // We don't do anything with SC Status... just validate we got all the data we expect

                ValidateLength("Status", data, 12);
                ValidateByte("Status", data, data[3], kFieldSeparator);
            }
            else if (data[2] == 'N')
            {
                // Competitor names.

                ValidateByte("Name", data, data[3], (byte)'L', (byte)'R');
                ValidateByte("Name", data, data[4], kFieldSeparator);

                int pos = 5;

                // The first field is skipped; the second is the last name and the third is the
                // first name.
                GetVariableString(data, ref pos);
                string last = GetVariableString(data, ref pos);
                string first = GetVariableString(data, ref pos);

                // 'L' fills the left competitor and 'R' the right; the other side stays null.
                if (data[3] == 'L')
                {
                    stateData.Add(new CompetitorState(last, first, null, null));
                }
                else
                {
                    stateData.Add(new CompetitorState(null, null, last, first));
                }
            }
            else if ((data[2] == 'M') && (data[3] == 'C'))
            {
                // Non-current fencers message...
            }
            else
            {
                // NC.
                return null;
            }

            return stateData;
        }

        /// <summary>Translates accumulated data into state data objects for a Common Timing 3.0 data stream.</summary>
        /// <param name="data">Bytes making up a message.</param>
        /// <returns>Zero or more objects.</returns>
        private List<IStateData> CreateStateDataCommonSwissTiming30(List<byte> data)
        {
            // Refer to the Common Timing 3.0 document for a full description of the bytes you're translating here.

            List<IStateData> stateData = new List<IStateData>();

            if (data[1] == kLightMessage)
            {
                // Light data.

                ValidateLength("Lights", data, 11);
                ValidateByte("Lights", data, data[2], (byte)'R');
                ValidateByte("Lights", data, data[3], (byte)'0', (byte)'1');
                ValidateByte("Lights", data, data[4], (byte)'G');
                ValidateByte("Lights", data, data[5], (byte)'0', (byte)'1');
                ValidateByte("Lights", data, data[6], (byte)'W');
                ValidateByte("Lights", data, data[7], (byte)'0', (byte)'1');
                ValidateByte("Lights", data, data[8], (byte)'w');
                ValidateByte("Lights", data, data[9], (byte)'0', (byte)'1');
                ValidateByte("Lights", data, data[10], kEndTransmission);

                stateData.Add(new LightState(data[3] == '1', data[5] == '1', data[9] == '1', data[7] == '1'));
            }
            else if (((data[2] == 'R') || (data[2] == 'N') || (data[2] == 'J') || (data[2] == 'B')) && (data[3] == kFieldSeparator))
            {
                // Time data.

                ValidateLength("Time", data, 10, 13);

                CyranoMachineState? running = null;
                // The letter maps to a machine state: R is Running, N is Counting, J is
                // Suspending, B is Stopped.
                if (data[2] == 'R') running = CyranoMachineState.Running;
                else if (data[2] == 'N') running = CyranoMachineState.Counting;
                else if (data[2] == 'J') running = CyranoMachineState.Suspending;
                else if (data[2] == 'B') running = CyranoMachineState.Stopped;

                int min = BytesToNumber("Time", data, data[4], data[5]);
                ValidateByte("Time", data, data[6], (byte)':');
                int sec = BytesToNumber("Time", data, data[7], data[8]);

                int? hundreths = null;
                if ((data[9] == (byte)'.') && (min == 0) && (sec < 10))
                {
                    hundreths = BytesToOptionalNumber("Time", data, data[10], data[11]);
                }

                stateData.Add(new TimeState(min, sec, hundreths, (data[2] == 'R'), running));
            }
            else if (data[2] == 'D')
            {
                // Overall data.

                // With Common Timing 3.0, sometimes CENTISEC is included in the message; sometimes not.
                ValidateLength("Bout", data, 29, 30);

                ValidateByte("Bout", data, data[3], kFieldSeparator);
                int t1Score = BytesToNumber("Bout", data, data[4], data[5]);
                ValidateByte("Bout", data, data[6], (byte)':');
                int t2Score = BytesToNumber("Bout", data, data[7], data[8]);

                ValidateByte("Bout", data, data[9], kFieldSeparator);
                int t2YellowCards = BytesToNumber("Bout", data, data[10], data[11]);
                int t2RedCards = BytesToNumber("Bout", data, data[12], data[13]);
                bool redCardSeenCeT2 = data[14] == '1';

                ValidateByte("Bout", data, data[15], kFieldSeparator);
                int t1YellowCards = BytesToNumber("Bout", data, data[16], data[17]);
                int t1RedCards = BytesToNumber("Bout", data, data[18], data[19]);
                bool redCardSeenCeT1 = data[20] == '1';

                ValidateByte("Bout", data, data[21], kFieldSeparator);
                ValidateByte("Bout", data, data[22], (byte)'0', (byte)'1', (byte)'2');
                bool t1Priority = data[22] == '1';
                bool t2Priority = data[22] == '2';

                ValidateByte("Bout", data, data[23], kFieldSeparator);
                string periodHi = ((char)data[24]).ToString();   // This could be a letter in the alphabet

                // If CENTISEC included and a number, period is in 2 bytes
                string periodLow = "";
                // In a 30-byte frame the period spans indexes 24 and 25, for example "1" and "2"
                // give "12".
                if (data.Count == 30)
                {
                    periodLow = ((char)data[25]).ToString();   // This could be a letter in the alphabet
                }
                // The end byte is checked at the last index because the frame may be 29 or 30
                // bytes long.
                ValidateByte("Bout", data, data[data.Count - 1], kEndTransmission);

                stateData.Add(new ScoreState(t2Score, t1Score));
                stateData.Add(new CardState(t1YellowCards, t2YellowCards, t1RedCards, t2RedCards, redCardSeenCeT1, redCardSeenCeT2));
                stateData.Add(new PriorityState(t2Priority, t1Priority));
                stateData.Add(new PeriodState(periodHi + periodLow));
            }
            else if (data[2] == 'I')
            {
                // SC Status
                // We don't do anything with SC Status... just validate we got all the data we expect

                ValidateLength("Status", data, 12);
                ValidateByte("Status", data, data[3], kFieldSeparator);
            }
            else if (data[2] == 'N')
            {
                // Competitor names.

                ValidateByte("Name", data, data[3], (byte)'L', (byte)'R');
                ValidateByte("Name", data, data[4], kFieldSeparator);

                int pos = 5;

                GetVariableString(data, ref pos);
                string last = GetVariableString(data, ref pos);
                string first = GetVariableString(data, ref pos);

                if (data[3] == 'L')
                {
                    stateData.Add(new CompetitorState(last, first, null, null));
                }
                else
                {
                    stateData.Add(new CompetitorState(null, null, last, first));
                }
            }
            else if ((data[2] == 'M') && (data[3] == 'C'))
            {
                // Non-current fencers message...
            }
            else if ((data[2] == 'U') && (data[3] == 'F')){
                // InfoR message: injury timer.
                ValidateLength("U2F", data, 10, 14);
                ValidateByte("U2F", data, data[4], kFieldSeparator);

                int min_tens_pos, sec_tens_pos;
                // The minute and second offsets depend on whether byte 5 is a separator: 6 and 8
                // if it is, otherwise 10 and 12.
                if (data[5] != kFieldSeparator)
                {
                    // Byte 5 is not a field separator.
                    min_tens_pos = 10;
                    sec_tens_pos = 12;
                } else {
                    // Byte 5 is a field separator.
                    min_tens_pos = 6;
                    sec_tens_pos = 8;
                }
                // Only the single byte at each offset is read; a space counts as 0, so '3' gives 3
                // and ' ' gives 0.
                int t1Min = (data[min_tens_pos] == ' ') ? 0 : data[min_tens_pos] - '0';
                int t1Sec = (data[sec_tens_pos] == ' ') ? 0 : data[sec_tens_pos] - '0';
                stateData.Add(new U2FState(t1Sec, t1Min));
            }
            else
            {
                // NC.
                return null;
            }

            return stateData;
        }

        /// <summary>Translates accumulated data into state data objects for a FencingTech data stream.</summary>
        /// <param name="data">Bytes making up a message.</param>
        /// <returns>Zero or more objects.</returns>
        private List<IStateData> CreateStateDataFencingTech(List<byte> data)
        {
            // Refer to the Fencing Tech document for a full description of the bytes you're translating here.

            List<IStateData> stateData = new List<IStateData>();

            // In FencingTech the type letter sits at index 2 and fixed fields start at index 3.
            if (data[2] == 'T')
            {
                // Time data.

                ValidateLength("Time", data, 9);
                int min = BytesToNumber("Time", data, data[3], data[4]);
                ValidateByte("Time", data, data[5], (byte)':');
                int sec = BytesToNumber("Time", data, data[6], data[7]);
                ValidateByte("Time", data, data[8], kEndTransmission);

                stateData.Add(new TimeState(min, sec, null, true, null));
            }
            else if (data[2] == 'M')
            {
                // Period.

                ValidateLength("Period", data, 6);
                int period = BytesToNumber("Period", data, data[3], data[4]);
                ValidateByte("Period", data, data[5], kEndTransmission);

                stateData.Add(new PeriodState(period.ToString()));
            }
            else if (data[2] == 'S')
            {
                // Score.

                ValidateLength("Score", data, 9);
                int t1Score = BytesToNumber("Score", data, data[3], data[4]);
                ValidateByte("Score", data, data[5], (byte)':');
                int t2Score = BytesToNumber("Score", data, data[6], data[7]);
                ValidateByte("Score", data, data[8], kEndTransmission);

                stateData.Add(new ScoreState(t2Score, t1Score));
            }
            else if (data[2] == 'L')
            {
                // Lights.

                ValidateLength("Lights", data, 12);
                ValidateByte("Lights", data, data[3], (byte)'R');
                ValidateByte("Lights", data, data[4], (byte)'0', (byte)'1');
                ValidateByte("Lights", data, data[5], (byte)'G');
                ValidateByte("Lights", data, data[6], (byte)'0', (byte)'1');
                ValidateByte("Lights", data, data[7], (byte)'W');
                ValidateByte("Lights", data, data[8], (byte)'0', (byte)'1');
                ValidateByte("Lights", data, data[9], (byte)'w');
                ValidateByte("Lights", data, data[10], (byte)'0', (byte)'1');
                ValidateByte("Lights", data, data[11], kEndTransmission);

                // Here the arguments follow frame order without the white flag swap used by Swiss
                // Timing.
                stateData.Add(new LightState(data[4] == '1', data[6] == '1', data[8] == '1', data[10] == '1'));
            }
            else if (data[2] == 'P')
            {
                // Priority

                ValidateLength("Priority", data, 5);
                ValidateByte("Priority", data, data[3], (byte)'0', (byte)'1', (byte)'2');
                ValidateByte("Priority", data, data[4], kEndTransmission);

                // '2' gives priority to the left and '1' to the right.
                stateData.Add(new PriorityState((data[3] == '2'), (data[3] == '1')));
            }
            else if (data[2] == 'C')
            {
                // Cards.

                ValidateLength("Cards", data, 8);
                ValidateByte("Cards", data, data[3], (byte)'0', (byte)'1', (byte)'2', (byte)'3');
                // The card code is 0 to 3: 1 is yellow, 2 is red, 3 is both, so 3 gives one yellow
                // and one red.
                int t1Cards = data[3] - '0';
                ValidateByte("Cards", data, data[4], (byte)'0', (byte)'1', (byte)'2', (byte)'3');
                int t2Cards = data[4] - '0';

                ValidateByte("Cards", data, data[5], (byte)'0', (byte)'1');
                ValidateByte("Cards", data, data[6], (byte)'0', (byte)'1');
                ValidateByte("Cards", data, data[7], kEndTransmission);

                stateData.Add(new CardState(
                    ((t1Cards == 1) || (t1Cards == 3)) ? 1 : 0,
                    ((t2Cards == 1) || (t2Cards == 3)) ? 1 : 0,
                    t1Cards >= 2 ? 1 : 0,
                    t2Cards >= 2 ? 1 : 0,
                    data[5] == '1',
                    data[6] == '1'));
            }
            else
            {
                // NC.
                return null;
            }

            return stateData;
        }

        /// <summary>Makes sure the <paramref name="data"/> object contains <paramref name="expectedLen"/> bytes.</summary>
        /// <param name="msgName">Type of message.</param>
        /// <param name="data">Message bytes.</param>
        /// <param name="expectedLen">Expected length.</param>
        /// <param name="expectedLen2">Possible different expected length.</param>
        /// <exception cref="ArgumentException">If message length isn't the expected length.</exception>
        private void ValidateLength(string msgName, List<byte> data, int expectedLen, int expectedLen2 = 0)
        {
            // Passing 0 as the second length means there is no alternative, so zero can never
            // serve as a real length.
            bool ok = (data.Count == expectedLen);
            if (!ok && (expectedLen2 != 0) && (data.Count == expectedLen2))
            {
                ok = true;
            }

            if (!ok)
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in data)
                {
                    sb.AppendFormat("0x{0:x2} ", b);
                }

                throw new ArgumentException(
                    string.Format("{0}: Expected {1}{2} bytes, got {3} bytes.  Data: {4}",
                    msgName, expectedLen, ((expectedLen2 != 0) ? (" or " + expectedLen2) : ""), data.Count, sb));
            }
        }

        /// <summary>Verifies the given byte is one of the given set of bytes.</summary>
        /// <param name="msgName">Type of message.</param>
        /// <param name="data">Set of bytes making up a message.</param>
        /// <param name="found">Found byte to test.</param>
        /// <param name="valid">Acceptable byte values.</param>
        /// <exception cref="ArgumentException">Found byte isn't one of the expected values.</exception>
        private void ValidateByte(string msgName, List<byte> data, byte found, params byte[] valid)
        {
            if (!valid.Contains(found))
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in data)
                {
                    sb.AppendFormat("0x{0:x2} ", b);
                }

                throw new ArgumentException(string.Format("{0}: Expected 0x[{1}], found 0x{2:x2}.  Data: {3}",
                    msgName, string.Join("|", valid.Select(b => b.ToString("x2")).ToArray()), found, sb));
            }
        }

        /// <summary>Determines the number represented by the two given bytes.</summary>
        /// <remarks>Bytes can be in the range [0x20 0x30 - 0x39].</remarks>
        /// <param name="msgName">Type of message.</param>
        /// <param name="data">Set of bytes making up a message.</param>
        /// <param name="b1">First byte.</param>
        /// <param name="b2">Second byte.</param>
        /// <returns>Number.</returns>
        private int BytesToNumber(string msgName, List<byte> data, byte b1, byte b2)
        {
            // Each digit is either a space, read as 0, or 0 to 9, so " 7" gives 7 and "  " gives
            // 0.
            ValidateByte(msgName, data, b1, 0x20, 0x30, 0x31, 0x32, 0x33, 0x34, 0x35, 0x36, 0x37, 0x38, 0x39);
            ValidateByte(msgName, data, b2, 0x20, 0x30, 0x31, 0x32, 0x33, 0x34, 0x35, 0x36, 0x37, 0x38, 0x39);

            int val = 0;
            if (b1 != 0x20)     // 0x20 = 32 = ' '
            {
                val += ((b1 - '0') * 10);
            }
            if (b2 != 0x20)
            {
                val += (b2 - '0');
            }

            return val;
        }

        /// <summary>Determines the number represented by the two given bytes.</summary>
        /// <remarks>If both bytes are blank, null is returned.</remarks>
        /// <param name="msgName">Type of message.</param>
        /// <param name="data">Set of bytes making up a message.</param>
        /// <param name="b1">First byte.</param>
        /// <param name="b2">Second byte.</param>
        /// <returns>Number.</returns>
        private int? BytesToOptionalNumber(string msgName, List<byte> data, byte b1, byte b2)
        {
            // Two spaces mean the field is absent; a single space falls back to BytesToNumber and
            // gives a number.
            if ((b1 == 0x20) && (b2 == 0x20))
            {
                return null;
            }

            return BytesToNumber(msgName, data, b1, b2);
        }

        /// <summary>Gets variable-length string from the given array of bytes.</summary>
        /// <param name="data">Array of bytes.</param>
        /// <param name="pos">On entry, current position in array.  On return, position just after end of string.</param>
        /// <returns>String.</returns>
        private string GetVariableString(List<byte> data, ref int pos)
        {
            StringBuilder sb = new StringBuilder();
            while (pos < data.Count)
            {
                // The stop byte is consumed so that pos lands on the next field; running off the
                // end gives the text read so far.
                if ((data[pos] == kFieldSeparator) || (data[pos] == kEndTransmission))
                {
                    ++pos;
                    break;
                }

                sb.Append((char)data[pos]);
                ++pos;
            }

            return sb.ToString();
        }
    }
}
