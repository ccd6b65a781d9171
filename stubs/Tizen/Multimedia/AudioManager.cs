// Stand-in for the sound manager's volume levels: one level per volume type, kept in the device
// folder (volume.txt, "type<TAB>level"; media runs 0-15). Every level set raises Changed on the
// main loop, as the platform's callback does; so does the host's `volume` command, which stands
// for another program changing it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Tizen.Multimedia
{
    /// <summary>
    /// Only Media is defined here; Tizen's AudioVolumeType also has other volume types, such as
    /// System, Notification, Alarm, Ringtone, Call, Voip and Voice.
    /// </summary>
    public enum AudioVolumeType
    {
        Media,
    }

    public static class AudioManager
    {
        public static AudioVolume VolumeController { get; } = new AudioVolume();
    }

    public class AudioVolume
    {
        internal const string File = "volume.txt";

        static AudioVolume()
        {
            HostLoop.OnReset(() => AudioManager.VolumeController.Changed = null);
        }

        [global::System.Runtime.CompilerServices.ModuleInitializer]
        internal static void RegisterCommands()
        {
            HostLoop.AddCommand("volume", "volume <type> <level>   (another program sets a volume level, e.g. volume media 5)", text =>
            {
                string[] words = text.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length != 2 || !Enum.TryParse(words[0], true, out AudioVolumeType type) || !int.TryParse(words[1], out int level))
                {
                    throw new HostCommandException("volume <type> <level>");
                }
                AudioManager.VolumeController.Level[type] = level;
            });
        }

        internal AudioVolume()
        {
            MaxLevel = new MaxVolumeLevel();
            Level = new VolumeLevel(this);
        }

        public event EventHandler<VolumeChangedEventArgs> Changed;

        public MaxVolumeLevel MaxLevel { get; }

        public VolumeLevel Level { get; }

        internal void RaiseChanged(AudioVolumeType type, int level)
        {
            HostLoop.Post(() => Changed?.Invoke(this, new VolumeChangedEventArgs(type, level)));
        }

        /// <summary>
        /// The maximum is fixed at 15 for every type here, unlike Tizen, which asks the sound
        /// manager for the maximum level of each type.
        /// </summary>
        internal static int Max(AudioVolumeType type) => 15;

        internal static int Read(AudioVolumeType type)
        {
            string value = DeviceFolder.Get(File, type.ToString().ToLowerInvariant());
            // A level that is unset or not a number in the device folder reads as 7 here, whereas
            // Tizen reports the level the sound manager holds.
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int level) ? level : 7;
        }
    }

    public class MaxVolumeLevel
    {
        public int this[AudioVolumeType type] => AudioVolume.Max(type);
    }

    public class VolumeLevel
    {
        private readonly AudioVolume owner;

        internal VolumeLevel(AudioVolume owner)
        {
            this.owner = owner;
        }

        public int this[AudioVolumeType type]
        {
            get => AudioVolume.Read(type);
            set
            {
                if (value < 0 || value > AudioVolume.Max(type))
                {
                    throw new ArgumentOutOfRangeException(nameof(value), value, "The level is out of range");
                }
                DeviceFolder.Set(AudioVolume.File, type.ToString().ToLowerInvariant(), value.ToString(CultureInfo.InvariantCulture));
                owner.RaiseChanged(type, value);
            }
        }
    }

    public class VolumeChangedEventArgs : EventArgs
    {
        internal VolumeChangedEventArgs(AudioVolumeType type, int level)
        {
            Type = type;
            Level = level;
        }

        public AudioVolumeType Type { get; }
        public int Level { get; }
    }
}
