// Stand-in for the UnityScript runtime that the decompiled scripts call (not its code): the
// dynamic "+" of Boo and UnityScript's growable Array.
using System.Collections.Generic;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>UnityScript's "+" with text on the left: joins the two as text.</summary>
        public static string op_Addition(string lhs, object rhs) { return lhs + rhs; }
    }
}

namespace Boo.Lang { }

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
