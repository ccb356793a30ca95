/*
 * Map animations run through the Animation queue: flying new keystones into a dungeon spot's
 * counter, filling a newly earned star and flying it to the rating counter, and fading in a
 * treasure search spot. Each one calls OnFinished when its visible work is done, so the next
 * queued animation can start. Deferred callbacks first check IsDead so that nothing runs after
 * release. State lives in per-instance fields and, for the star, in map_ui.placeholder.
 */
using System.Collections.Generic;
using UnityEngine;

namespace game {
    using System.Collections;

    class NewKeystoneAnimation : Animation {
        private GameObject spot;
        private List<GameObject> keystone_gos = new List<GameObject>();
        private ProtoKeystone keystone;
        private GameObject target;
        /// <summary>
        /// Keystones that have landed so far; the animation finishes when this equals count.
        /// </summary>
        private uint play_count;
        private uint count;
        /// <summary>
        /// The counter starts at this total minus count and steps up by one for each landed
        /// keystone.
        /// </summary>
        private uint keystones_total;
        
        public NewKeystoneAnimation(MapUI map_ui, GameObject spot, ItemAmount keystone) : base(map_ui) {
            this.keystone = G.conf.Get<ProtoKeystone>(keystone.proto_id);
            // The target is the map spot of the treasure search dungeon for the keystone's region,
            // looked up by its map id.
            target = GetChild(WorldNavigator.FindTreasureSearchDungeonForRegion(this.keystone.region).GetMapId());
            this.spot = spot;
            this.count = keystone.amount;
        }

        /// <summary>
        /// Returns keystones still in flight to the pool when the animation is released early.
        /// </summary>
        public override void OnReleaseImpl() {
            for (int i = 0; i < keystone_gos.Count; ++i)
                Entity.ReleaseGameObject(keystone_gos[i]);
            keystone_gos.Clear();
        }

        public override void Play() {
            var counter_go = target.GetChild("counter");
            var spot_keystone_go = target.GetChild("ticket");
            AnimateAlpha(counter_go, 0f, 1f, 0.25f);
            AnimateAlpha(spot_keystone_go, 0f, 1f, 0.25f);

            keystones_total = G.self.player.inventory.GetTotalAmount(keystone.id);

            // Example: with 5 in the inventory and count 3, the label shows 2, then 3, 4 and 5 as
            // keystones land, because the landing callback shows total - count + play_count + 1
            // before play_count is incremented.
            target.GetChild("counter/txt_count").SetText( (keystones_total - count).ToString() );
            for (int i = 0; i < count; ++i) {
                var keystone_go = Entity.ReuseGameObject(Assets.R("effects/keystone"));
                UI.SetAtlasIcon(keystone_go, keystone.small_icon);
                keystone_go.transform.parent = this.spot.transform;
                keystone_go.transform.localPosition = Vector3.zero;
                keystone_go.transform.localScale = new Vector3(1f, 1f, 1f);
                // Toggling activation runs OnDisable and then OnEnable on the pooled object's
                // components.
                keystone_go.SetActive(false);
                keystone_go.SetActive(true);
                keystone_gos.Add(keystone_go);
                // Each keystone fades in with a 0.2 s stagger per index, then flies to the ticket
                // in 0.5 s.
                AnimateAlpha(keystone_go, 0f, 1f, 0.25f, () => {
                    if (IsDead()) return;
                    LootTween.Pickup(keystone_go.transform, target.GetChild("ticket").transform, .5f, (tfm) => {
                        if (IsDead()) return;
                        counter_go.GetChild("txt_count").SetText((keystones_total - count + play_count + 1).ToString());
                        Entity.ReleaseGameObject(keystone_go);
                        keystone_gos.Remove(keystone_go);

                        AnimateScale(spot_keystone_go, 1f, 1.2f, .5f);
                        AnimateScale(spot_keystone_go, 1.2f, 1f, .5f, null, .5f);

                        // play_count is not yet incremented here, so with count 3 this fires on
                        // the third landing and fades out the counter and ticket over 1 s after a
                        // 2 s delay.
                        if (play_count == (count - 1)) {
                            AnimateAlpha(counter_go, 1f, 0f, 1f, null, 2f);
                            AnimateAlpha(spot_keystone_go, 1f, 0f, 1f, null, 2f);
                        }
                        OnItemFinished();
                    });
                }, i * 0.2f);
            }
        }

        void OnItemFinished() {
            ++play_count;
            if (play_count == count)
                OnFinished();
        }
    }

    class NewStarAnimation : Animation {
        private GameObject spot;
        private Dungeon d;
        private bhl.BehaviorTreeNode star_node;

        public NewStarAnimation(MapUI map_ui, GameObject spot, Dungeon d) : base(map_ui) {
            this.d = d;
            this.spot = spot;
        }

        public override void Play() {
            // If the map already has a star animating, this one finishes at once so the queue
            // keeps moving.
            if (map_ui.StarIsAnimated()) {
                OnFinished();
                return;
            }
            map_ui.CenterOnSpot(spot, false);
            // The star to fill is the child named after the number of difficulties done; for
            // example, 2 gives star_2.
            var go = "star_" + d.difficults_done;
            var star = spot.GetChild(go);

            // An empty placeholder under the star anchors the VFX positions and is the object that
            // flies to the rating counter. It is kept on map_ui and destroyed by the coroutine.
            map_ui.placeholder = new GameObject("star_placeholder");
            map_ui.placeholder.transform.parent = star.transform;
            map_ui.placeholder.transform.localPosition = Vector3.zero;
            map_ui.placeholder.transform.localScale = Vector3.one;
            map_ui.placeholder.transform.rotation = Quaternion.identity;

            ConfScript script = G.conf.Get<ConfStandaloneScript>("@script/map_new_star").nodes;
            (script.nodes[0] as Script_ShowVFX).pos.sval = "map_window(Clone)/" + d.proto.map_id + "/" + go + "/star_placeholder";
            (script.nodes[1] as Script_ShowVFX).pos.sval = "map_window(Clone)/" + d.proto.map_id + "/" + go + "/star_placeholder";

            star_node = Script.PoolRequest(script);
            // The completion delegate clears star_node, so OnReleaseImpl only removes a node that
            // is still running.
            G.self.ai.Add(star_node, false, delegate(Brain brain) { star_node = null; });
            map_ui.placeholder.SetActive(false);
            StartCoroutine(AnimateNewStarFlight(star));
        }

        /// <summary>
        /// Removes the VFX node from the AI when the animation is released before the node
        /// completed.
        /// </summary>
        public override void OnReleaseImpl() {
            if (star_node != null) {
                G.self.ai.Remove(star_node);
                star_node = null;
            }
        }

        IEnumerator AnimateNewStarFlight(GameObject star) {
            var cui = UI.Find<CountersUI>();
            // Without the counters window, the star is simply filled and the animation finishes.
            if (cui == null) {
                star.GetComponent<UISprite>().spriteName = "star_filled";
                GameObject.Destroy(map_ui.placeholder);
                map_ui.placeholder = null;
                OnFinished();
                yield break;
            }
            var counter = cui.GetChild("rating_counter/txt_rating_amount");
            // Shows one star fewer than collected so the arriving star appears to add it; for
            // example, 7 of 30 shows 6/30 until RefreshStars runs.
            counter.GetComponent<UILabel>().text = string.Format("{0}/{1}", map_ui.completion_info.stars_collected - 1, map_ui.completion_info.stars_total);
            yield return new WaitForSeconds(2.35f);
            star.GetComponent<UISprite>().spriteName = "star_filled";
            yield return new WaitForSeconds(0.1f);
            var icon = cui.GetChild("rating_counter/rating_icon");
            
            LootTween.Pickup(map_ui.placeholder.transform, icon.transform, 1f);

            yield return new WaitForSeconds(1f);

            GameObject.Destroy(map_ui.placeholder);
            map_ui.placeholder = null;
            // AddComponentOnce reuses an existing TweenScale. The icon scales from 1 to 1.25 in
            // 0.25 s, and after 0.3 s the same tween is played back down to 1.
            var tw = icon.AddComponentOnce<TweenScale>();
            tw.from = Vector3.one;
            tw.to = Vector3.one * 1.25f;
            tw.duration = 0.25f;
            tw.method = UITweener.Method.EaseIn;
            tw.ResetToBeginning();
            tw.PlayForward();

            yield return new WaitForSeconds(0.3f);

            tw.from = tw.to;
            tw.to = Vector3.one;
            tw.ResetToBeginning();
            tw.PlayForward();

            cui.RefreshStars();
            yield return new WaitForSeconds(0.3f);

            // Disables the centering component above the star once the sequence ends.
            var uicoc = star.GetComponentInParent<UICenterOnChild>();
            if (uicoc != null)
                uicoc.enabled = false;

            OnFinished();
        }
    }

    class TreasureSearchSpotApearAnimation : Animation {
        private GameObject spot;

        public TreasureSearchSpotApearAnimation(MapUI map_ui, GameObject spot, TreasureSearchDungeon dungeon) : base(map_ui) {
            this.spot = spot;
        }

        public override void Play() {
            StartCoroutine(DoAnimation());
        }

        /// <summary>
        /// Waits 0.1 s, shows and centers the spot at alpha 0, then fades it in over 1 s. When that
        /// tween ends, the shining particles start and the animation reports finished while their
        /// emission keeps fading.
        /// </summary>
        IEnumerator DoAnimation() {
            yield return new WaitForSeconds(0.1f);
            spot.SetActive(true);
            map_ui.CenterOnSpot(spot, false);
            spot.GetComponent<UIWidget>().alpha = 0f;
            map_ui.ShowTreasureSearchSpot(spot);
            var tween_alpha = TweenAlpha.Begin(spot, 1f, 1f);
            EventDelegate.Add(tween_alpha.onFinished, () => {
                if (IsDead()) return;
                var shining = spot.GetChild("shining");
                shining.SetActive(true);
                var ps0 = shining.AsComponent<ParticleSystem>();
                var ps1 = shining.GetChild("fx").AsComponent<ParticleSystem>();
                var ps0_rate = ps0.emissionRate;
                var ps1_rate = ps1.emissionRate;
                OnFinished();
                // Mathf.Lerp clamps its factor, so emission reaches zero once time reaches 0.125
                // and stays there. Only the outer particle object is deactivated when time reaches
                // 1.
                Prime31.GoKitLite.GoKitLite.instance.customAction(spot.transform, 4f, (transform, time) => {
                    if (IsDead()) return;
                    ps0.emissionRate = Mathf.Lerp(ps0_rate, 0f, time * 8);
                    ps1.emissionRate = Mathf.Lerp(ps1_rate, 0f, time * 8);
                    if (time >= 1)
                        ps0.gameObject.SetActive(false);
                });
            });
        }
    }
}
