// Stand-in for the text-to-speech engine's client: nothing is spoken. The engine's voices, its
// default voice and its speed range come from the device folder (tts.txt); whether the screen
// reader is on is the vconf key db/setting/accessibility/tts (vconf.txt).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Tizen.Uix.Tts
{
    public enum Voice
    {
        Auto,
        Male,
        Female,
        Child,
    }

    public class SupportedVoice
    {
        internal SupportedVoice(string language, Voice voiceType)
        {
            Language = language;
            VoiceType = voiceType;
        }

        /// <summary>The language, such as "en_US".</summary>
        public string Language { get; }

        public Voice VoiceType { get; }
    }

    public class SpeedRange
    {
        internal SpeedRange(int min, int normal, int max)
        {
            Min = min;
            Normal = normal;
            Max = max;
        }

        public int Min { get; }
        public int Normal { get; }
        public int Max { get; }
    }

    public class TtsClient : IDisposable
    {
        /// <summary>The voice marked "default" in tts.txt, else the first voice.</summary>
        public SupportedVoice DefaultVoice
        {
            get
            {
                var rows = DeviceFolder.ReadTable("tts.txt").Where(r => r[0] == "voice" && r.Length > 2).ToList();
                var row = rows.FirstOrDefault(r => r.Length > 3 && r[3] == "default") ?? rows.FirstOrDefault();
                return row == null ? null : ToVoice(row);
            }
        }

        public bool IsScreenReaderOn => DeviceFolder.Get("vconf.txt", "db/setting/accessibility/tts") == "true";

        public IEnumerable<SupportedVoice> GetSupportedVoices()
        {
            return DeviceFolder.ReadTable("tts.txt").Where(r => r[0] == "voice" && r.Length > 2).Select(ToVoice).ToList();
        }

        public SpeedRange GetSpeedRange()
        {
            var row = DeviceFolder.ReadTable("tts.txt").FirstOrDefault(r => r[0] == "speed" && r.Length > 3);
            if (row == null)
            {
                throw new InvalidOperationException("tts.txt has no speed line");
            }
            return new SpeedRange(Int(row[1]), Int(row[2]), Int(row[3]));
        }

        public void Dispose() { }

        private static SupportedVoice ToVoice(string[] row) => new SupportedVoice(row[1], Enum.Parse<Voice>(row[2], true));

        private static int Int(string text) => int.Parse(text, CultureInfo.InvariantCulture);
    }
}
