/*
 * Builds a mailto link with a fixed address, subject and body, and hands it to the OS so the
 * device's mail client opens on a prefilled feedback message.
 */
using UnityEngine;

public class SendMailClass : MonoBehaviour {

	public void EmailUs()
	{	
		string email="feedback@example.com";
		string subject=MyEscapeURL("New Sniper Shooting 2019?FEEDBACK version 1.28");
		string body=MyEscapeURL("Please Enter your message here\n\n\n\n________\n\n\n\n________");
		Application.OpenURL ("mailto:"+email+"?subject="+subject+"&body="+body);
	}

	string MyEscapeURL (string url)
	{
		// EscapeURL turns spaces into "+", which a mail client may show as-is. A literal "+" is
		// already "%2B", so this swap changes only spaces.
		return WWW.EscapeURL(url).Replace("+","%20");
	}
}
