// Stand-in for Unity's immediate-mode GUI, its screen, keyboard and mouse: the controls drawn in a
// frame are numbered from 0 in the order drawn, the host hands each frame what the user typed and
// clicked, and a frame can be shown as text.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GUILayoutOption { }

    public static class GUILayout
    {
        private static IDictionary<int, string> _typed = new Dictionary<int, string>();
        private static int _clicked = -1;
        private static int _next;
        private static readonly List<string> _lines = new List<string>();
        private static List<string> _row;

        /// <summary>
        /// Starts a frame in which text field N gives back typed[N] and button N, if clicked,
        /// gives back true.
        /// </summary>
        public static void BeginFrame(IDictionary<int, string> typed = null, int clicked = -1)
        {
            _typed = typed ?? new Dictionary<int, string>();
            _clicked = clicked;
            _next = 0;
            _lines.Clear();
            _row = null;
        }

        /// <summary>The frame as text: a line per horizontal group, a field as [text], a button as (label).</summary>
        public static string EndFrame() { return string.Join("\n", _lines); }

        public static void BeginHorizontal(params GUILayoutOption[] options) { _row = new List<string>(); }

        public static void EndHorizontal()
        {
            _lines.Add(string.Join(" ", _row));
            _row = null;
        }

        public static string TextField(string text, params GUILayoutOption[] options)
        {
            string typed;
            if (_typed.TryGetValue(_next++, out typed)) text = typed;
            Show("[" + text + "]");
            return text;
        }

        public static bool Button(string text, params GUILayoutOption[] options)
        {
            bool clicked = _next++ == _clicked;
            Show("(" + text + ")");
            return clicked;
        }

        public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }

        private static void Show(string control)
        {
            if (_row != null) _row.Add(control);
            else _lines.Add(control);
        }
    }
}
