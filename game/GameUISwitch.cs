/*
 * Implements an on/off slider. A pin child moves between -distance_x and +distance_x, and the fill
 * of a bar sprite follows the pin's x every frame. Clicking the pin, or releasing a press on the
 * switch, toggles it with a short tween. Dragging moves the pin, and on release it snaps to the
 * side it is on. is_on changes and onSwitch fires only when the tween finishes, and moving blocks
 * toggles until then.
 */
using UnityEngine;

namespace game
{
    [RequireComponent(typeof(BoxCollider))]
    [AddComponentMenu("Game/Switch")]
    public class GameUISwitch : MonoBehaviour
    {
        public delegate void OnSwitchCb(bool is_on);
        public OnSwitchCb onSwitch;

        GameObject pin;
        UISprite bar;
        bool moving;
        bool is_on;
        bool new_state;

        float tween_time = 0.15f;
        public float distance_x = 33;

        void Init()
        {
            // The pin check lets SetState run before Start without adding the drag handler or the
            // click listener twice.
            if (pin != null) return;
            pin = this.gameObject.GetChild("pin");
            bar = this.gameObject.GetChild("bar").GetComponent<UISprite>();
            var p = pin.AddComponent<PinDrag>();
            p.owner = this;
            UIEventListener listener = UIEventListener.Get(pin);
            listener.onClick += new UIEventListener.VoidDelegate(this.Toggle);
            // Here SetState calls Init again, which returns at once because pin is now set.
            SetState(false);
        }

        void Start()
        {
            Init();
        }

        public void SetState(bool state)
        {
            Init();

            is_on = state;
            pin.transform.localPosition = StateToPos(state);
            // SetState places the pin without a tween and never fires onSwitch, so calling Update
            // refreshes the bar straight away.
            Update();
        }

        Vector3 StateToPos(bool state)
        {
            Vector3 pos = pin.transform.localPosition;

            if (state == true)
                pos.x = distance_x;
            else
                pos.x = -distance_x;

            return pos;
        }

        void Update()
        {
            // With distance_x = 33, x = -33 gives a fill of 0, x = 0 gives 0.5 and x = 33 gives 1.
            bar.fillAmount = (pin.transform.localPosition.x + distance_x) / (2 * distance_x);
        }

        void OnPress(bool is_pressed)
        {
            if (!is_pressed)
                Toggle(null);
        }

        void Toggle(GameObject go)
        {
            // Clicks are ignored while a tween or drag is running; moving is cleared only in
            // OnMovementDone.
            if (moving) return;
            moving = true;
            new_state = !is_on;

            MoveToNewState();
        }

        void MoveToNewState()
        {
            TweenPosition tween = TweenPosition.Begin(pin, tween_time, StateToPos(new_state));
            tween.method = UITweener.Method.EaseIn;
            tween.SetOnFinished(OnMovementDone);
        }

        void OnMovementDone()
        {
            moving = false;
            is_on = new_state;
            if (onSwitch != null)
                onSwitch(is_on);
        }

        class PinDrag : UIDragDropItem
        {
            public GameUISwitch owner;
            float x;

            protected override void OnDragDropStart()
            {
                // moving blocks Toggle during the drag. x follows the unclamped drag position, so
                // after dragging past an end the pin stays there until the pointer comes back.
                owner.moving = true;
                x = owner.pin.transform.localPosition.x;
                base.OnDragDropStart();
            }

            protected override void OnDragDropRelease(GameObject surface)
            {
                base.OnDragDropRelease(surface);
                // The switch ends on the side the pin is on: x > 0 means on, and exactly 0 means
                // off. The tween finishes the move, and OnMovementDone fires onSwitch even when
                // the state has not changed.
                owner.new_state = owner.pin.transform.localPosition.x > 0;
                owner.MoveToNewState();
            }

            protected override void OnDragDropMove(Vector3 delta)
            {
                var pos = owner.pin.transform.localPosition;
                x += delta.x;

                // With distance_x = 33 and x = 40, the pin is clamped to 33.
                if (x > owner.distance_x)
                {
                    pos.x = owner.distance_x;
                }
                else if (x < -owner.distance_x)
                {
                    pos.x = -owner.distance_x;
                }
                else
                {
                    pos.x = x;
                }

                owner.pin.transform.localPosition = pos;
            }
        }
    }
}
