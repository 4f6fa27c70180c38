/*
 * Refreshes a text label each fixed step from the shared game state, with the object's name
 * choosing HP, seals caught or days survived; any other name leaves the text as it is.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class game_display : MonoBehaviour
{
	public game_display()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void FixedUpdate()
	{
		if (gameObject.name == "display_hp")
		{
			((TextMesh) gameObject.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("HP: ", game_class.user_hp);
		}
		if (gameObject.name == "display_seal")
		{
			((TextMesh) gameObject.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(": ", game_class.total_seal);
		}
		if (gameObject.name == "display_round")
		{
			((TextMesh) gameObject.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("Day(s): ", game_class.user_round);
		}
	}
	
	public virtual void Main()
	{
	}
}
