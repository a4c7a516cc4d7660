// Stand-in for the maker's FencingTime.Cyrano library, which no package registry serves:
// a Cyrano 1.x message (public FIE standard) with the fields that StripView reads.
using System;
using System.Globalization;

namespace FencingTime.Cyrano
{
    /// <summary>
    /// Parses one Cyrano text into a message. The text is split at '%' into header, right fencer
    /// and left fencer, and each part is split at '|' after dropping one leading and one trailing
    /// bar. An empty or missing field becomes null. Priority letters N, L and R, and state letters
    /// F, H, P, W and E, map to the enums; any other letter gives null. A stopwatch "2:59.40" gives
    /// minute 2, second 59 and hundredths 40. A reserve of "N" gives a null IntroReserve.
    /// </summary>
    public enum CyranoMachineState
    {
        Running, Halted, OnBreak, Gathering, Ending, MedicalBreak, Counting, Suspending, Stopped, Warning, Expired
    }

    public enum CyranoPriority
    {
        None, Left, Right
    }

    public class CyranoStopwatch
    {
        public int Minute { get; set; }
        public int Second { get; set; }
        public int? Hundredths { get; set; }
    }

    public class CyranoFencer
    {
        public string Name { get; set; }
        public string Country { get; set; }
        public string IntroReserve { get; set; }
        public int? Score { get; set; }
        public int? NumYellowCards { get; set; }
        public int? NumRedCards { get; set; }
        public int? NumPCards { get; set; }
        public bool? ScoreLightOn { get; set; }
        public bool? WhiteLightOn { get; set; }
    }

    /// <summary>
    /// |EFP1|COMMAND|piste|competition|phase|pool-or-table|match|round|time|stopwatch|type|weapon|
    /// priority|state|refereeId|refereeName|refereeNation|%|right fencer|%|left fencer|%|
    /// Each fencer: id|name|nation|score|status|yellowCard|redCard|light|whiteLight|medical|reserve|pCard
    /// (1.0 has no pCard). An empty field is null.
    /// </summary>
    public class CyranoMessage
    {
        public string Protocol { get; set; }
        public string Command { get; set; }
        public string StripNum { get; set; }
        public int EncounterNum { get; set; }
        public CyranoStopwatch Stopwatch { get; set; }
        public CyranoPriority? Priority { get; set; }
        public CyranoMachineState? State { get; set; }
        public CyranoFencer LeftFencer { get; set; }
        public CyranoFencer RightFencer { get; set; }

        public static CyranoMessage Parse(string text)
        {
            string[] parts = text.Trim().Split('%');
            string[] head = Fields(parts[0]);
            if (head.Length < 2)
                throw new FormatException("Not a Cyrano message: " + text);
            var msg = new CyranoMessage();
            msg.Protocol = head[0];
            msg.Command = head[1];
            msg.StripNum = At(head, 2);
            msg.EncounterNum = ParseInt(At(head, 7)).GetValueOrDefault();
            msg.Stopwatch = ParseStopwatch(At(head, 9));
            msg.Priority = ParsePriority(At(head, 12));
            msg.State = ParseState(At(head, 13));
            msg.RightFencer = ParseFencer(parts.Length > 1 ? Fields(parts[1]) : new string[0]);
            msg.LeftFencer = ParseFencer(parts.Length > 2 ? Fields(parts[2]) : new string[0]);
            return msg;
        }

        static string[] Fields(string part)
        {
            if (part.StartsWith("|"))
                part = part.Substring(1);
            if (part.EndsWith("|"))
                part = part.Substring(0, part.Length - 1);
            return part.Split('|');
        }

        static string At(string[] fields, int index)
        {
            return index < fields.Length && fields[index].Length > 0 ? fields[index] : null;
        }

        static int? ParseInt(string s)
        {
            int value;
            return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : (int?)null;
        }

        static bool? ParseBool(string s)
        {
            return s == null ? (bool?)null : s == "1";
        }

        static CyranoStopwatch ParseStopwatch(string s)
        {
            if (s == null)
                return null;
            string[] minSec = s.Split(':');
            string[] secHund = minSec[minSec.Length - 1].Split('.');
            return new CyranoStopwatch
            {
                Minute = minSec.Length > 1 ? ParseInt(minSec[0]).GetValueOrDefault() : 0,
                Second = ParseInt(secHund[0]).GetValueOrDefault(),
                Hundredths = secHund.Length > 1 ? ParseInt(secHund[1]) : null
            };
        }

        static CyranoPriority? ParsePriority(string s)
        {
            switch (s)
            {
                case "N": return CyranoPriority.None;
                case "L": return CyranoPriority.Left;
                case "R": return CyranoPriority.Right;
                default: return null;
            }
        }

        static CyranoMachineState? ParseState(string s)
        {
            switch (s)
            {
                case "F": return CyranoMachineState.Running;
                case "H": return CyranoMachineState.Halted;
                case "P": return CyranoMachineState.OnBreak;
                case "W": return CyranoMachineState.Gathering;
                case "E": return CyranoMachineState.Ending;
                default: return null;
            }
        }

        static CyranoFencer ParseFencer(string[] f)
        {
            string reserve = At(f, 10);
            return new CyranoFencer
            {
                Name = At(f, 1),
                Country = At(f, 2),
                Score = ParseInt(At(f, 3)),
                NumYellowCards = ParseInt(At(f, 5)),
                NumRedCards = ParseInt(At(f, 6)),
                ScoreLightOn = ParseBool(At(f, 7)),
                WhiteLightOn = ParseBool(At(f, 8)),
                IntroReserve = reserve == "N" ? null : reserve,
                NumPCards = ParseInt(At(f, 11))
            };
        }
    }
}
