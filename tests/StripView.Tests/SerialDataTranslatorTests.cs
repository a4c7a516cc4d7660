/*
 * Feeds framed byte streams to SerialDataTranslator.ProcessData under three serial protocols and
 * checks the order and values of the states that come out. Several frames in one buffer come out
 * in frame order, and a single frame may yield several states. The translator buffers a partial
 * frame until a later call completes it. It drops frames with an unknown id or an invalid body and
 * skips stray bytes before a start byte.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FencingTime.Cyrano;
using Xunit;

namespace StripView.Tests
{
    public class SerialDataTranslatorTests
    {
        // 0x01 start, 0x13 data / 0x14 lights, 0x02 field separator, 0x04 end.
        private static byte[] Frame(byte id, string body)
        {
            var bytes = new List<byte> { 0x01, id };
            // Bodies are written with '|' for readability and turned into 0x02 separators before
            // ASCII encoding.
            bytes.AddRange(Encoding.ASCII.GetBytes(body.Replace('|', (char)0x02)));
            bytes.Add(0x04);
            return bytes.ToArray();
        }

        [Fact]
        public void CommonSwissTiming30FramesGiveLightsTimeAndBout()
        {
            var translator = new SerialDataTranslator();
            // Three frames in one buffer: lights, running time and a bout frame.
            byte[] data = Frame(0x14, "R1G0W0w1")
                .Concat(Frame(0x13, "R|00:07.45"))
                .Concat(Frame(0x13, "D| 4: 5|01000|02011|2|3|  ")).ToArray();

            // ToList allows indexing, so each assertion also checks the position of a state.
            List<IStateData> states = translator.ProcessData(data, SerialProtocol.CommonSwissTiming30).ToList();

            var lights = (LightState)states[0];
            Assert.True(lights.Red && !lights.Green && lights.LeftWhite && !lights.RightWhite);
            var time = (TimeState)states[1];
            Assert.Equal(new object[] { 0, 7, 45, true, CyranoMachineState.Running },
                         new object[] { time.Minutes, time.Seconds, time.MilliSeconds, time.Running, time.State });
            // Under this protocol the running time keeps its hundredths and ends with a space.
            Assert.Equal("0:07.45 ", time.ToString());
            var score = (ScoreState)states[2];
            Assert.Equal("5-4", score.ToString());
            var cards = (CardState)states[3];
            Assert.Equal(new[] { 2, 1, 1, 0 }, new[] { cards.LeftYellow, cards.RightYellow, cards.LeftRed, cards.RightRed });
            Assert.True(cards.LeftBlack && !cards.RightBlack);
            var priority = (PriorityState)states[4];
            Assert.True(priority.LeftPriority && !priority.RightPriority);
            Assert.Equal("3", ((PeriodState)states[5]).PeriodNum);
        }

        [Fact]
        public void SwissTiming20FramesGiveStoppedTimeAndNames()
        {
            var translator = new SerialDataTranslator();
            byte[] data = Frame(0x13, "N|02:30").Concat(Frame(0x13, "NR|12|ROSSI|Mario")).ToArray();

            List<IStateData> states = translator.ProcessData(data, SerialProtocol.SwissTiming20).ToList();

            var time = (TimeState)states[0];
            Assert.Equal("2:30 (Stopped)", time.ToString());
            // This protocol gives no machine state, so State stays null while the text still reads
            // Stopped.
            Assert.Null(time.State);
            var names = (CompetitorState)states[1];
            // NR fills only the right fencer, and its two fields land in NameRight and
            // CountryRight as sent.
            Assert.Equal(new[] { null, null, "ROSSI", "Mario" }, new[] { names.NameLeft, names.CountryLeft, names.NameRight, names.CountryRight });
        }

        [Fact]
        public void FencingTechnologiesFramesGiveScoreTimePriorityAndCards()
        {
            var translator = new SerialDataTranslator();
            byte[] data = Frame(0x13, "S05:03").Concat(Frame(0x13, "T02:59"))
                .Concat(Frame(0x13, "P1")).Concat(Frame(0x13, "C3010")).ToArray();

            List<IStateData> states = translator.ProcessData(data, SerialProtocol.FencingTechnologies).ToList();

            // "S05:03" gives "3-5", so the first number here is the right fencer's score.
            Assert.Equal("3-5", states[0].ToString());
            Assert.Equal("2:59 ", states[1].ToString());
            Assert.Equal("Right priority", states[2].ToString());
            // The left side has one yellow, one red and black; the right side has none.
            Assert.Equal("Y1 R1 Black - Y0 R0 ", states[3].ToString());
        }

        [Fact]
        public void FrameSplitOverTwoCallsComesOutWhole()
        {
            var translator = new SerialDataTranslator();
            byte[] frame = Frame(0x13, "S10:12");

            // The first four bytes hold no end byte, so nothing is returned and they are kept for
            // the next call.
            Assert.Empty(translator.ProcessData(frame.Take(4).ToArray(), SerialProtocol.FencingTechnologies));
            Assert.Equal("12-10", Assert.Single(translator.ProcessData(frame.Skip(4).ToArray(), SerialProtocol.FencingTechnologies)).ToString());
        }

        [Fact]
        public void BadFrameIsDroppedAndTheNextGoodFrameIsRead()
        {
            var translator = new SerialDataTranslator();

            // A body starting with X instead of R makes the lights frame invalid, so it yields no
            // state.
            Assert.Empty(translator.ProcessData(Frame(0x14, "X1G0W0w0"), SerialProtocol.CommonSwissTiming30));
            // Id 0x55 is neither data nor lights, so the frame is discarded.
            Assert.Empty(translator.ProcessData(Frame(0x55, "R1G0W0w0"), SerialProtocol.CommonSwissTiming30));
            // The leading 0x30 comes before any start byte and is skipped; the valid frame after
            // it is read.
            IStateData state = Assert.Single(translator.ProcessData(new byte[] { 0x30 }.Concat(Frame(0x14, "R0G1W0w0")).ToArray(), SerialProtocol.CommonSwissTiming30));
            Assert.Equal("Green ", state.ToString());
        }
    }
}
