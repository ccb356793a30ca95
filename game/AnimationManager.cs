/*
 * Queues animations and plays them strictly one at a time, in insertion order. Update starts the
 * head only after the previous one reported finished, and the finish handler releases and removes
 * that head so the next Update starts the following one.
 */
using System.Collections.Generic;

namespace game
{
    class AnimationManager
    {
        private List<Animation> animations = new List<Animation>();
        private bool ended = true;

        public void AddAnimation(Animation anim) {
            anim.OnFinished += OnAnimFinished;
            animations.Add(anim);
        }

        public void Update() {
            if (animations.Count == 0 || !ended)
                return;

            var anim = animations[0];
            ended = false;
            anim.Play();
        }

        void OnAnimFinished() {
            ended = true;
            animations[0].OnRelease();
            animations.RemoveAt(0);
        }

        public void OnRelease() {
            for (int i = 0; i < animations.Count; ++i)
                animations[i].OnRelease();
            animations.Clear();
        }
    }
}
