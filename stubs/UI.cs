// Stand-in for Unity's UI package (UnityEngine.UI): Text, Image, ScrollRect, and Button with the
// calls that the inspector sets up (target, method name, optional argument), invoked by name.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = string.Empty;
    }

    public class Image : Graphic
    {
        public enum Type { Simple, Filled }

        public Sprite sprite;
        public Type type;
        public float fillAmount = 1;
    }

    public class ScrollRect : Behaviour
    {
        public float verticalNormalizedPosition;
    }

    public class Button : Behaviour
    {
        public class ButtonClickedEvent
        {
            internal readonly List<(Component target, string method, object argument)> calls = new List<(Component, string, object)>();

            public void AddPersistentListener(Component target, string method, object argument = null)
            {
                calls.Add((target, method, argument));
            }

            public void Invoke()
            {
                foreach (var call in calls.ToArray()) Host.Send(call.target, call.method, call.argument);
            }
        }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        internal override void Cloned(Dictionary<Object, Object> map)
        {
            var clone = new ButtonClickedEvent();
            Object target;
            foreach (var call in onClick.calls)
                clone.calls.Add((map.TryGetValue(call.target, out target) ? (Component)target : call.target, call.method, call.argument));
            onClick = clone;
        }
    }
}
