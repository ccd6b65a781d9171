// Stand-in for the toolkit's slider, alert dialog and toast: the slider keeps its range and value
// and raises ValueChanged on a change (the host's `slide` command also raises the sliding events);
// the dialog holds its title, message and action buttons as child views; a toast is printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Tizen.NUI.BaseComponents;

namespace Tizen.NUI.Components
{
    public class Slider : Control
    {
        private float currentValue;

        /// <summary>
        /// DirectionType has only Vertical in this stub, so a new slider's Direction is Vertical,
        /// unlike NUI, where the enum also has Horizontal and a slider is horizontal by default.
        /// </summary>
        public enum DirectionType
        {
            Vertical,
        }

        public float MinValue { get; set; }
        public float MaxValue { get; set; } = 100;

        public float CurrentValue
        {
            get => currentValue;
            set
            {
                if (currentValue != value)
                {
                    currentValue = value;
                    ValueChanged?.Invoke(this, new SliderValueChangedEventArgs { CurrentValue = value });
                }
            }
        }

        public DirectionType Direction { get; set; }
        public Size ThumbSize { get; set; }
        public string ThumbImageUrl { get; set; }

        public event EventHandler<SliderValueChangedEventArgs> ValueChanged;
        public event EventHandler<SliderSlidingStartedEventArgs> SlidingStarted;
        public event EventHandler<SliderSlidingFinishedEventArgs> SlidingFinished;

        /// <summary>The host's `slide` command: a drag from the current value to the given one.</summary>
        internal void HostSlide(float value)
        {
            value = Math.Max(MinValue, Math.Min(MaxValue, value));
            SlidingStarted?.Invoke(this, new SliderSlidingStartedEventArgs());
            CurrentValue = value;
            SlidingFinished?.Invoke(this, new SliderSlidingFinishedEventArgs { CurrentValue = currentValue });
        }

        internal override IEnumerable<string> HostState()
        {
            foreach (var s in base.HostState())
            {
                yield return s;
            }
            yield return "value=" + currentValue.ToString("0.##", CultureInfo.InvariantCulture) + "/" + MaxValue.ToString("0.##", CultureInfo.InvariantCulture);
        }

        internal override string HostImage() => HostResources.Resolve(ThumbImageUrl);
    }

    public class SliderValueChangedEventArgs : EventArgs
    {
        public float CurrentValue { get; set; }
    }

    public class SliderSlidingStartedEventArgs : EventArgs
    {
    }

    public class SliderSlidingFinishedEventArgs : EventArgs
    {
        public float CurrentValue { get; set; }
    }

    public class AlertDialog : Control
    {
        private View titleContent;
        private View content;
        private View actionContent;
        private IEnumerable<View> actions = new List<View>();

        public AlertDialog()
        {
            titleContent = new TextLabel();
            content = new TextLabel { MultiLine = true };
            actionContent = new View();
            Add(titleContent);
            Add(content);
            Add(actionContent);
        }

        public string Title
        {
            get => (titleContent as TextLabel)?.Text;
            set
            {
                if (titleContent is TextLabel label)
                {
                    label.Text = value;
                }
            }
        }

        public string Message
        {
            get => (content as TextLabel)?.Text;
            set
            {
                if (content is TextLabel label)
                {
                    label.Text = value;
                }
            }
        }

        public View TitleContent
        {
            get => titleContent;
            set => titleContent = Swap(titleContent, value);
        }

        public View Content
        {
            get => content;
            set => content = Swap(content, value, titleContent);
        }

        public View ActionContent
        {
            get => actionContent;
            set => actionContent = Swap(actionContent, value, titleContent, content);
        }

        /// <summary>The action buttons; the list set is the list returned.</summary>
        public IEnumerable<View> Actions
        {
            get => actions;
            set
            {
                foreach (var old in actionContent.Children.ToList())
                {
                    actionContent.Remove(old);
                }
                actions = value ?? new List<View>();
                foreach (var action in actions)
                {
                    actionContent.Add(action);
                }
            }
        }
    }

    /// <summary>A toast; Post prints its text.</summary>
    public class Notification : Control
    {
        public const uint ToastBottom = 3;
        public const uint ToastShort = 2000;

        private string toastText;

        /// <summary>
        /// This stub ignores gravity, and Post ignores its duration and prints the text once,
        /// unlike NUI, which shows the toast on screen for that duration.
        /// </summary>
        public static Notification MakeToast(string text, uint gravity)
        {
            return new Notification { toastText = text };
        }

        public void Post(uint duration = 0)
        {
            if (toastText != null)
            {
                HostLoop.Print("toast: " + toastText);
            }
        }
    }
}
