// Stand-in for the UnityScript runtime that the scripts call (not its code):
// UnityScript's growable Array.
using System.Collections.Generic;

namespace UnityScript.Lang
{
    public class Array
    {
        private readonly List<object> m_Items = new List<object>();
        public int length { get { return m_Items.Count; } }
        public object this[int index] { get { return m_Items[index]; } set { m_Items[index] = value; } }
        public void Push(object value) { m_Items.Add(value); }
        public void Sort() { m_Items.Sort((a, b) => System.Collections.Comparer.Default.Compare(a, b)); }
        public void Reverse() { m_Items.Reverse(); }
    }
}
