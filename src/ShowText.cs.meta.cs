/*
 * Shows a number as digit sprites, writing digit i into slot i and clearing the slots left over.
 */
using UnityEngine;

public class ShowText : MonoBehaviour {

	public static void SetScore(int _value, GameObject[] _go_numbers, Sprite[] _numbers)
	{
		char[] _text_value = _value.ToString().ToCharArray();
		if(_text_value.Length>_go_numbers.Length)
		{
			// Keeps the leading digits, so 12345 in three slots shows 123.
			_text_value = _value.ToString().Substring(0,_go_numbers.Length).ToCharArray();
		}
		for(int i=0;i<_text_value.Length;i++)
		{
			// _value must be non-negative, since a minus sign cannot be parsed as a digit.
			int _index = int.Parse(_text_value[i].ToString());
			_go_numbers[i].GetComponent<SpriteRenderer>().sprite = _numbers[_index];
		}
		for(int i=_text_value.Length;i<_go_numbers.Length;i++)
		{
			_go_numbers[i].GetComponent<SpriteRenderer>().sprite = null;
		}
	}
}
