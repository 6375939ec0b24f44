/*
 * Shows a privacy-policy panel until the player accepts and stores acceptance in PlayerPrefs, so
 * later launches destroy this object at once. Declining quits, and Link opens the address held in
 * a text asset.
 */
using UnityEngine;
using UnityEngine.UI;

public class PrivacyPolicy : MonoBehaviour
{
	[SerializeField]
	private GameObject panel;
	[SerializeField]
	private TextAsset txtLink;
   

	void Awake()
	{
		if (panel)
		{
			if (PlayerPrefs.GetInt("PrivacyPolicyAccepted", 0) == 0)
			{
				panel.SetActive(true);
			}
			else
			{
				Destroy(this.gameObject);
			}
		}
	}

	// Update is called once per frame
	void Update()
	{

	}

	public void Link()
	{
		Application.OpenURL(txtLink.text);
	}

	public void Accept()
	{
		PlayerPrefs.SetInt("PrivacyPolicyAccepted", 1);
		Destroy(this.gameObject);
	}
	
	public void Decline()
	{
		Application.Quit();
	}

   
}
