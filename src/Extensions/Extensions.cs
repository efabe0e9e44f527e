/*
 * Lets a caller react to the application gaining or losing focus on any GameObject, by attaching a
 * component that passes each focus change on to the given delegate.
 */
using System;
using UnityEngine;

namespace NoBackgroundAudio.Extensions
{
    public static class GameObjectExtensions
    {
        public static void AddOnApplicationFocusEvents(this GameObject gameObject, Action<bool> onApplicationFocus)
        {
            var focusHandler = gameObject.AddComponent<ApplicationFocusHandler>();
            focusHandler.OnApplicationFocusEvent += onApplicationFocus;
        }
    }

    public class ApplicationFocusHandler : MonoBehaviour
    {
        public event Action<bool> OnApplicationFocusEvent;

        /// <summary>
        /// Unity calls this message itself on each focus change; with no subscribers, nothing
        /// happens.
        /// </summary>
        void OnApplicationFocus(bool hasFocus) => OnApplicationFocusEvent?.Invoke(hasFocus);
    }
}
