/*
 * Shows a brief "current arena / total arenas" counter that drops in from above, stays on screen,
 * slides back up and then closes its own window. Awake stretches the widget over the UI root.
 * Start fills the label, or closes at once if there is no current location or active arena. The
 * Animate coroutine then controls all timing and ends with CloseSelf.
 */
using System.Collections;
using UnityEngine;

namespace game
{
    public class ArenasCounterUI : UIWindowBase
    {
        int height;
        GameObject c;

        public static readonly string[] PREFABS = new string[]
        {
            "level_counter"
        };

        static readonly float DELAY_TIME = 1.0f;
        static readonly float APPEAR_TIME = 0.6f;
        static readonly float SHOW_TIME = 1.5f;
        static readonly float DISAPPEAR_TIME = 0.4f;

        /// <summary>
        /// Timing from launch: 1.0 s hidden, 0.6 s bounce-in, 1.5 s on screen, 0.4 s ease-out, so
        /// the window closes after 3.5 s. The start position is twice the container's height above
        /// its resting point, so the counter begins fully out of view.
        /// </summary>
        IEnumerator Animate()
        {
            height = c.GetComponent<UIWidget>().height;
            Vector3 init_pos = new Vector3(0, height * 2, 0);
            Vector3 fin_pos = Vector3.zero;

            c.transform.localPosition = init_pos;
            yield return new WaitForSeconds(DELAY_TIME);
            TweenPosition t = c.AddComponentOnce<TweenPosition>();
            t.from = init_pos;
            t.to = fin_pos;
            t.method = UITweener.Method.BounceIn;
            t.duration = APPEAR_TIME;
            t.PlayForward();

            // The wait starts when the tween starts, so it covers the 0.6 s appear tween plus the
            // 1.5 s hold.
            yield return new WaitForSeconds(APPEAR_TIME + SHOW_TIME);
            // The same tweener is reused for the exit, so it is reset before its endpoints are
            // swapped and it is played again.
            t.ResetToBeginning();
            t.from = fin_pos;
            t.method = UITweener.Method.EaseOut;
            t.duration = DISAPPEAR_TIME;
            t.to = init_pos;
            t.PlayForward();
            yield return new WaitForSeconds(DISAPPEAR_TIME);
            CloseSelf();
        }

        void Awake()
        {
            UIWidget widget = base.gameObject.GetComponent<UIWidget>();
            widget.topAnchor.target = UI.root.transform;
            widget.bottomAnchor.target = UI.root.transform;
            widget.leftAnchor.target = UI.root.transform;
            widget.rightAnchor.target = UI.root.transform;
            widget.ResetAnchors();
        }

        /// <summary>
        /// Both early exits happen before c is assigned, and Animate is never started in those
        /// cases.
        /// </summary>
        void Start()
        {
            if (G.self.curr_loc == null)
            {
                CloseSelf();
                return;
            }
            BattleArena arena = G.self.curr_loc.active_arena;
            if (arena == null)
            {
                CloseSelf();
                return;
            }
            c = GetChild("container");
            var txt_counter = c.GetChild("txt_counter");
            // For example, arena_num 2 and arenas_total 5 give "2/5".
            txt_counter.GetComponent<UILabel>().text = string.Format("{0}/{1}", G.self.arena_num, G.self.curr_loc.arenas_total);
            StartCoroutine(Animate());
        }
    }
}
