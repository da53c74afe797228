// Part of the stand-in for the Unity engine: animations and particles; they keep their state, nothing moves on screen.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Loop = 2
    }

    public class AnimationClip : Object
    {
        public float length { get; set; }
    }

    public class AnimationState
    {
        public float speed { get; set; } = 1f;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationState this[string name]
        {
            get
            {
                AnimationState state;
                // An unknown name gets a fresh state here, while Unity's Animation returns null.
                if (!states.TryGetValue(name, out state)) states[name] = state = new AnimationState();
                return state;
            }
        }

        // No clip ships with the stand-in, so there is nothing to play.
        public bool Play(string animation)
        {
            return false;
        }

        public void Stop()
        {
        }
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController { get; set; } = new RuntimeAnimatorController();

        public void Play(int stateNameHash)
        {
        }
    }

    public class ParticleSystem : Component
    {
        public struct MainModule
        {
            public float startDelayMultiplier { get; set; }
        }

        public bool isPlaying { get; private set; }

        /// <summary>
        /// Each read builds a new MainModule, so values set on it are lost, while Unity's
        /// MainModule writes through to the particle system.
        /// </summary>
        public MainModule main { get { return new MainModule(); } }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void Clear()
        {
        }
    }
}
