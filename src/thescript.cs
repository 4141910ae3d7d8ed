/*
 * Builds a UnityScript array holding one face-up Card when the component starts, prints that
 * card's flag and the array length, then walks the array printing each element's flag.
 */
using Boo.Lang;
using Boo.Lang.Runtime;
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Card
{
	public bool isFaceUp;

	public bool isMatched;

	public string img;

	public Card(bool faceup)
	{
		isFaceUp = faceup;
		img = "robot";
	}
}
[Serializable]
public class thescript : MonoBehaviour
{
	public virtual void Start()
	{
		UnityScript.Lang.Array array = new UnityScript.Lang.Array();
		array.Push(new Card(true));
		MonoBehaviour.print((array[0] as Card).isFaceUp);
		MonoBehaviour.print(array.length);
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(array);
		while (enumerator.MoveNext())
		{
			object current = enumerator.Current;
			// Elements are stored untyped, so a Card is cast directly and anything else goes
			// through the Boo runtime's coercion.
			Card card = ((current is Card) ? ((Card)current) : ((Card)RuntimeServices.Coerce(current, typeof(Card))));
			MonoBehaviour.print(card.isFaceUp);
			UnityRuntimeServices.Update(enumerator, card);
		}
	}

	public virtual void Main()
	{
	}
}
