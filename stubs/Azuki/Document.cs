// Stand-in for the Azuki editor component's document model (Sgry.Azuki.Document), written from
// medit's calls only: it holds the text, the selection, the undo history and the character classes.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Sgry.Azuki.Highlighter;

namespace Sgry.Azuki
{
    /// <summary>
    /// Only three classes exist here, numbered 0, 1 and 2 in this order; Azuki's own CharClass has
    /// many more members, such as number, string and keyword classes, so Comment and Attribute
    /// carry other numbers there.
    /// </summary>
    public enum CharClass
    {
        Normal,
        Comment,
        Attribute
    }

    public class SearchResult
    {
        public SearchResult(int begin, int end)
        {
            Begin = begin;
            End = end;
        }

        public int Begin { get; private set; }
        public int End { get; private set; }
    }

    public class Document
    {
        private class Edit
        {
            public int Begin;
            public string OldText;
            public string NewText;
        }

        private StringBuilder _text = new StringBuilder();
        private List<int> _lineHeads;
        private CharClass[] _classes = new CharClass[0];
        private IHighlighter _highlighter;
        private int _caret;
        private int _anchor;
        private readonly Stack<Edit> _undo = new Stack<Edit>();
        private readonly Stack<Edit> _redo = new Stack<Edit>();

        /// <summary>
        /// Raised after the text or the selection changed, so a view can repaint.
        /// </summary>
        public event EventHandler Changed;

        public string Text
        {
            get { return _text.ToString(); }
            set { Replace(value ?? "", 0, Length); }
        }

        public int Length
        {
            get { return _text.Length; }
        }

        public int Capacity
        {
            get { return _text.Capacity; }
            set { _text.Capacity = Math.Max(value, _text.Length); }
        }

        public string EolCode
        {
            get { return "\r\n"; }
        }

        public bool IsDirty { get; set; }

        public int CaretIndex
        {
            get { return _caret; }
        }

        public int AnchorIndex
        {
            get { return _anchor; }
        }

        public IHighlighter Highlighter
        {
            get { return _highlighter; }
            set
            {
                _highlighter = value;
                Highlight();
            }
        }

        public bool CanUndo
        {
            get { return _undo.Count > 0; }
        }

        public bool CanRedo
        {
            get { return _redo.Count > 0; }
        }

        #region Editing

        public void Replace(string text)
        {
            int begin, end;
            GetSelection(out begin, out end);
            Replace(text, begin, end);
        }

        public void Replace(string text, int begin, int end)
        {
            var edit = new Edit { Begin = begin, OldText = GetTextInRange(begin, end), NewText = text };
            Apply(edit.Begin, edit.OldText.Length, edit.NewText);
            _undo.Push(edit);
            _redo.Clear();
        }

        public void Undo()
        {
            if (!CanUndo)
            {
                return;
            }
            var edit = _undo.Pop();
            Apply(edit.Begin, edit.NewText.Length, edit.OldText);
            _redo.Push(edit);
        }

        public void Redo()
        {
            if (!CanRedo)
            {
                return;
            }
            var edit = _redo.Pop();
            Apply(edit.Begin, edit.OldText.Length, edit.NewText);
            _undo.Push(edit);
        }

        public void ClearHistory()
        {
            _undo.Clear();
            _redo.Clear();
        }

        private void Apply(int begin, int removeLength, string text)
        {
            _text.Remove(begin, removeLength);
            _text.Insert(begin, text);
            _lineHeads = null;
            _caret = _anchor = begin + text.Length;
            IsDirty = true;
            Highlight();
        }

        private void Highlight()
        {
            _classes = new CharClass[Length];
            if (_highlighter != null)
            {
                _highlighter.Highlight(this);
            }
            OnChanged();
        }

        private void OnChanged()
        {
            var handler = Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public CharClass GetCharClass(int index)
        {
            return _classes[index];
        }

        public void SetCharClass(int index, CharClass klass)
        {
            _classes[index] = klass;
        }

        #endregion

        #region Selection and caret

        public void SetSelection(int anchor, int caret)
        {
            _anchor = Clamp(anchor);
            _caret = Clamp(caret);
            OnChanged();
        }

        public void GetSelection(out int begin, out int end)
        {
            begin = Math.Min(_anchor, _caret);
            end = Math.Max(_anchor, _caret);
        }

        public void GetCaretIndex(out int line, out int column)
        {
            line = GetLineIndexFromCharIndex(_caret);
            column = _caret - GetLineHeadIndex(line);
        }

        public void SetCaretIndex(int line, int column)
        {
            int index = GetLineHeadIndex(line) + column;
            SetSelection(index, index);
        }

        private int Clamp(int index)
        {
            return Math.Max(0, Math.Min(index, Length));
        }

        #endregion

        #region Text and lines

        public string GetTextInRange(int begin, int end)
        {
            return _text.ToString(begin, end - begin);
        }

        private List<int> LineHeads
        {
            get
            {
                if (_lineHeads == null)
                {
                    _lineHeads = new List<int> { 0 };
                    for (int i = 0; i < _text.Length; i++)
                    {
                        if (_text[i] == '\r' && i + 1 < _text.Length && _text[i + 1] == '\n')
                        {
                            i++;
                        }
                        if (_text[i] == '\r' || _text[i] == '\n')
                        {
                            _lineHeads.Add(i + 1);
                        }
                    }
                }
                return _lineHeads;
            }
        }

        public int LineCount
        {
            get { return LineHeads.Count; }
        }

        public int GetLineIndexFromCharIndex(int index)
        {
            int found = LineHeads.BinarySearch(index);
            return found >= 0 ? found : ~found - 1;
        }

        public int GetLineHeadIndex(int line)
        {
            return LineHeads[line];
        }

        public int GetLineHeadIndexFromCharIndex(int index)
        {
            return GetLineHeadIndex(GetLineIndexFromCharIndex(index));
        }

        public int GetLineEndIndexFromCharIndex(int index)
        {
            int line = GetLineIndexFromCharIndex(index);
            int head = LineHeads[line];
            int end = line + 1 < LineCount ? LineHeads[line + 1] : Length;
            if (end > head && _text[end - 1] == '\n')
            {
                end--;
            }
            if (end > head && _text[end - 1] == '\r')
            {
                end--;
            }
            return end;
        }

        public string GetLineContent(int line)
        {
            int head = GetLineHeadIndex(line);
            return GetTextInRange(head, GetLineEndIndexFromCharIndex(head));
        }

        #endregion

        #region Search

        public SearchResult FindNext(string value, int begin, int end, bool matchCase)
        {
            var comparison = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            string text = Text;
            for (int i = begin; i + value.Length <= end; i++)
            {
                if (string.Compare(text, i, value, 0, value.Length, comparison) == 0)
                {
                    return new SearchResult(i, i + value.Length);
                }
            }
            return null;
        }

        public SearchResult FindPrev(string value, int begin, int end, bool matchCase)
        {
            var comparison = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            string text = Text;
            for (int i = end - value.Length; i >= begin; i--)
            {
                if (string.Compare(text, i, value, 0, value.Length, comparison) == 0)
                {
                    return new SearchResult(i, i + value.Length);
                }
            }
            return null;
        }

        public SearchResult FindNext(Regex regex, int begin)
        {
            return FindNext(regex, begin, Length);
        }

        /// <summary>
        /// The regex runs over the whole text, so ^ and $ keep their meaning at the range's ends.
        /// </summary>
        public SearchResult FindNext(Regex regex, int begin, int end)
        {
            for (var m = regex.Match(Text, begin); m.Success && m.Index < end; m = m.NextMatch())
            {
                if (m.Index + m.Length <= end)
                {
                    return new SearchResult(m.Index, m.Index + m.Length);
                }
            }
            return null;
        }

        /// <summary>
        /// Expects a RightToLeft regex: matches come from the range's end towards its head.
        /// </summary>
        public SearchResult FindPrev(Regex regex, int begin, int end)
        {
            for (var m = regex.Match(Text, end); m.Success && m.Index >= begin; m = m.NextMatch())
            {
                if (m.Index + m.Length <= end)
                {
                    return new SearchResult(m.Index, m.Index + m.Length);
                }
            }
            return null;
        }

        #endregion
    }
}

namespace Sgry.Azuki.Highlighter
{
    /// <summary>
    /// Sets the character classes of a document; the document runs it after each change.
    /// </summary>
    public interface IHighlighter
    {
        void Highlight(Document doc);
    }
}
