// Stand-in for the UnityScript runtime helper that the decompiled scripts call to walk a
// collection and write an edited element back into it.
using System.Collections;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		sealed class ListEnumerator : IEnumerator
		{
			internal readonly IList list;
			internal int index = -1;

			internal ListEnumerator(IList list) { this.list = list; }

			public object Current { get { return list[index]; } }
			public bool MoveNext() { return ++index < list.Count; }
			public void Reset() { index = -1; }
		}

		public static IEnumerator GetEnumerator(object obj)
		{
			return obj is IList list ? new ListEnumerator(list) : ((IEnumerable)obj).GetEnumerator();
		}

		/// <summary>Stores the value as the enumerator's current element.</summary>
		public static void Update(IEnumerator e, object newValue)
		{
			if (e is ListEnumerator le && !ReferenceEquals(le.list[le.index], newValue)) le.list[le.index] = newValue;
		}
	}
}
