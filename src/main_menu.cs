/*
 * Holds the menu click handlers: the bear loads scene 1, and the buttons load scene 2 or share the
 * days and seal count through Facebook's feed dialog or WhatsApp.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class menu_bear : MonoBehaviour
{
	public menu_bear()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void OnMouseDown()
	{
		Application.LoadLevel(1);
	}
	
	public virtual void Update()
	{
		game_class.BackButton();
	}
	
	public virtual void Main()
	{
	}
}
[Serializable]
public class menu_button : MonoBehaviour
{
	public menu_button()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void OnMouseDown()
	{
		if (gameObject.name == "button_q")
		{
			Application.LoadLevel(2);
		}
		// The counts are game_class statics, which keep their values across scene loads and reset
		// only when the play scene starts, so they describe the most recent game, or 0 before any.
		string status = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Sorry. I can only survive for ", game_class.user_round), " day(s) with "), game_class.total_seal), " seal(s) in Hungry Polar Bear.");
		if (gameObject.name == "button_fb")
		{
			string app_id = "YOUR_FACEBOOK_APP_ID";
			string link = "https://play.google.com/store/apps/details?id=com.obrefen.polarbear";
			string image = "https://images.example/polarbear/logo.png";
			string title = "Hungry Polar Bear";
			string caption = "Status: ";
			// Builds a feed dialog request with app, link, picture, name, caption and description
			// parameters, and sends the browser back to Facebook after posting.
			string url = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("https://www.facebook.com/dialog/feed?_path=feed&app_id=", app_id), "&link="), link), "&picture="), image), "&name="), title), "&caption="), caption), "&description="), status), "&redirect_uri=https%3A%2F%2Fwww.facebook.com");
			Application.OpenURL(url);
		}
		if (gameObject.name == "button_wtsapp")
		{
			Application.OpenURL(RuntimeServices.op_Addition(RuntimeServices.op_Addition("whatsapp://send?text=", status), "   https://play.google.com/store/apps/details?id=com.obrefen.polarbear"));
		}
	}
	
	public virtual void Main()
	{
	}
}
