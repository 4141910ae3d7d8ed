// Stand-in for UnityScript.Lang, UnityScript's own library: a small working replacement.
using System.Collections;

namespace UnityScript.Lang
{
	public class Array : ArrayList
	{
		public int length
		{
			get { return Count; }
		}

		public void Push(object value)
		{
			Add(value);
		}
	}

	public static class UnityRuntimeServices
	{
		// Walks a list so that Update can write the loop's value back into the element.
		private class ListEnumerator : IEnumerator
		{
			public IList list;
			public int index = -1;

			public object Current
			{
				get { return list[index]; }
			}

			public bool MoveNext()
			{
				return ++index < list.Count;
			}

			public void Reset()
			{
				index = -1;
			}
		}

		public static IEnumerator GetEnumerator(object value)
		{
			if (value is IList list)
			{
				return new ListEnumerator { list = list };
			}
			return ((IEnumerable)value).GetEnumerator();
		}

		public static void Update(IEnumerator enumerator, object value)
		{
			if (enumerator is ListEnumerator walker)
			{
				walker.list[walker.index] = value;
			}
		}
	}
}
