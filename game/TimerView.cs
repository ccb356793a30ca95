/*
 * Refreshes a UILabel each frame from a time value supplied through Init. The value is formatted
 * as a timer, a date or a raw number, and optionally wrapped by fmt_pattern. Each format decides
 * when the value has changed enough to rewrite the text.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace game
{
    public class TimerView : MonoBehaviour
    {
        public enum Format { Timer, Date, Raw };
        public delegate uint GetTimeFunc(GameObject self);

        public string fmt_pattern = null; // e.g., "({0})"
        GetTimeFunc get_time = null;
        public Format format = Format.Timer;

        public static readonly uint DATE_THRESHOLD_SEC = 60;

        UILabel label_ = null;
        UILabel label {
            get {
                if (label_ == null)
                    label_ = gameObject.GetComponent<UILabel>();
                return label_;
            }
            set { label_ = value; }
        }

        /// <summary>
        /// Starting at 0xffffffff makes the first supplied value count as changed, so it is
        /// rendered.
        /// </summary>
        uint prev_time = 0xffffffff;

        public void Init(GetTimeFunc func, uint initial_val = 0xffffffff) {
            // Clearing label makes the getter fetch the UILabel again.
            label = null;
            get_time = func;
            prev_time = initial_val;
        }

        void Update() {
            if (get_time == null) return;

            uint time = get_time(this.gameObject);
            string text = string.Empty;
            switch (format) {
                case Format.Timer:
                    if (time == prev_time) return;
                    text = fmt.FmtTimer(time);
                    break;
                case Format.Raw:
                    if (time == prev_time) return;
                    text = time.ToString();
                    break;
                case Format.Date:
                    // A date is redrawn only when the value falls at least 60 below the last one
                    // shown: last 1000 and now 940 redraws, but now 1060 does not.
                    if (time + DATE_THRESHOLD_SEC > prev_time) return;
                    text = fmt.FmtDate(time);
                    break;
            }
            
            if (this.fmt_pattern == null)
                label.text = text;
            else
                label.text = string.Format(fmt_pattern, text);
            
            prev_time = time;
        }
    }
}
