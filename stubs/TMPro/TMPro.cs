// Stand-in for TextMesh Pro (TMPro): TMP_Text, TextMeshProUGUI, TMP_TextInfo/TMP_LinkInfo for <link> tags, TMP_TextUtilities.FindIntersectingLink.
// Nothing is drawn; links are found by a plain layout (fixed character width and line height) of the text inside its RectTransform.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public struct TMP_LinkInfo
    {
        internal string id;
        public int linkTextfirstCharacterIndex;
        public int linkTextLength;
        public string GetLinkID() => id;
    }

    public class TMP_TextInfo
    {
        public int linkCount;
        public TMP_LinkInfo[] linkInfo = new TMP_LinkInfo[0];
        // stand-in's own: the text as shown, rich-text tags removed.
        internal string shown = "";
    }

    public class TMP_Text : Graphic
    {
        // stand-in's own: called after each change of text, so play can print what is shown.
        public static Action<TMP_Text> textChanged;

        [SerializeField] string m_text = "";
        TMP_TextInfo info;

        public string text
        {
            get => m_text;
            set
            {
                if (value == m_text)
                    return;
                m_text = value;
                info = null;
                textChanged?.Invoke(this);
            }
        }

        /// <summary>
        /// Parsed from the current text on the first read after a change. TextMesh Pro fills
        /// textInfo during its mesh update, so there it can lag behind a text just set.
        /// </summary>
        public TMP_TextInfo textInfo => info ??= Parse(m_text ?? "");

        static readonly Regex Tag = new Regex("<(/?)([^<>=]*)(?:=\"?([^\"<>]*)\"?)?>");

        static TMP_TextInfo Parse(string s)
        {
            var result = new TMP_TextInfo();
            var links = new List<TMP_LinkInfo>();
            var shown = new System.Text.StringBuilder();
            int last = 0;
            foreach (Match m in Tag.Matches(s))
            {
                shown.Append(s, last, m.Index - last);
                last = m.Index + m.Length;
                if (m.Groups[2].Value != "link")
                    continue;
                if (m.Groups[1].Value == "")
                    links.Add(new TMP_LinkInfo { id = m.Groups[3].Value, linkTextfirstCharacterIndex = shown.Length });
                else if (links.Count > 0)
                {
                    TMP_LinkInfo l = links[links.Count - 1];
                    l.linkTextLength = shown.Length - l.linkTextfirstCharacterIndex;
                    links[links.Count - 1] = l;
                }
            }
            shown.Append(s, last, s.Length - last);
            result.shown = shown.ToString();
            result.linkInfo = links.ToArray();
            result.linkCount = links.Count;
            return result;
        }
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }

    public static class TMP_TextUtilities
    {
        // stand-in's own layout: world units per character and per line.
        const float CharWidth = 0.1f, LineHeight = 0.2f;

        public static int FindIntersectingLink(TMP_Text text, Vector3 position, Camera camera)
        {
            Vector3 p = camera == null ? position : camera.ScreenToWorldPoint(position);
            Vector3 at = text.transform.position;
            Vector2 size = new Vector2(10, 1), pivot = new Vector2(0.5f, 0.5f);
            if (text.transform is RectTransform rt && rt.sizeDelta.x > 0)
            {
                size = rt.sizeDelta;
                pivot = rt.pivot;
            }
            float left = at.x - pivot.x * size.x, top = at.y + (1 - pivot.y) * size.y;
            int perLine = Math.Max(1, (int)(size.x / CharWidth));
            int line = (int)Math.Floor((top - p.y) / LineHeight), column = (int)Math.Floor((p.x - left) / CharWidth);
            if (line < 0 || column < 0 || column >= perLine)
                return -1;

            TMP_TextInfo info = text.textInfo;
            int hit = -1, l = 0, c = 0;
            for (int i = 0; i < info.shown.Length && hit < 0; i++)
            {
                if (info.shown[i] == '\n')
                {
                    l++;
                    c = 0;
                    continue;
                }
                if (c == perLine)
                {
                    l++;
                    c = 0;
                }
                if (l == line && c == column)
                    hit = i;
                c++;
            }
            for (int k = 0; k < info.linkCount && hit >= 0; k++)
            {
                TMP_LinkInfo link = info.linkInfo[k];
                if (hit >= link.linkTextfirstCharacterIndex && hit < link.linkTextfirstCharacterIndex + link.linkTextLength)
                    return k;
            }
            return -1;
        }
    }
}
