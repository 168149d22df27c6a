// Stand-in for Unity: input, the clock, the frame step, logging and quitting, for a host that plays Unity's part.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static Dictionary<string, float> axes = new Dictionary<string, float>();
        static HashSet<string> buttonsDown = new HashSet<string>();

        public static float GetAxisRaw(string axisName)
        {
            return axes.TryGetValue(axisName, out float value) ? value : 0f;
        }

        public static float GetAxis(string axisName)
        {
            return GetAxisRaw(axisName);
        }

        public static bool GetButtonDown(string buttonName)
        {
            return buttonsDown.Contains(buttonName);
        }

        //For the host: holds an axis at a value, as a key or stick would.
        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        //For the host: the button is down for the next frame only.
        public static void PressButton(string buttonName)
        {
            buttonsDown.Add(buttonName);
        }

        internal static void EndFrame()
        {
            buttonsDown.Clear();
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public static class Frame
    {
        //For the host: one frame. Start once on each new active behaviour, then Update and FixedUpdate,
        //then the clock moves on and the coroutines that are due resume.
        public static void Step(float deltaTime)
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in GameObject.sceneObjects)
            {
                foreach (Component component in gameObject.components)
                {
                    if (gameObject.activeSelf && component is MonoBehaviour behaviour)
                    {
                        behaviours.Add(behaviour);
                    }
                }
            }

            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                behaviour.Call("Update");
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                behaviour.Call("FixedUpdate");
            }
            Input.EndFrame();

            Time.time += deltaTime;
            var due = MonoBehaviour.coroutines.FindAll(c => c.resumeAt <= Time.time);
            MonoBehaviour.coroutines.RemoveAll(c => c.resumeAt <= Time.time);
            foreach (var coroutine in due)
            {
                MonoBehaviour.Resume(coroutine.routine);
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        // The host stops when it hears this
        public static event Action quitting;

        public static void Quit()
        {
            quitting?.Invoke();
        }
    }
}
