/*
 * Switches between screen objects by index and runs an x-ray style scan on screen 2, where a tap
 * starts or stops a coroutine that sweeps a slider back and forth. Entering screen 1, or leaving
 * screen 2 through exit, asks the ad controller for an interstitial. Escape returns to screen 0,
 * or quits from there.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class MainController : MonoBehaviour
{
	/// <summary>
	/// Half of the 1280 sweep range, so PingPong's 0 to 1280 becomes local x from -640 to 640.
	/// </summary>
	private const float half = 640;
	public GameObject[] goScreen;
	public GameObject btnScan;
	public int screenN = 1;
	public CameraFilterPack_Oculus_NightVision3 fx;
	public Sprite[] sXray;
	public RectTransform sliderX;
	public Image xLayer;
	public Text txtScan;
	private bool scaning;
	private int iHand = 1;
	private float curT;

	void Awake()
	{
		SetScreen(0);
	}

	public void SetScreen(int number)
	{
		screenN = number;
		foreach (GameObject it in goScreen)
		{
			it.SetActive(false);
		}
		if (goScreen.Length > number && goScreen[number] != null)
		{
			goScreen[number].SetActive(true);
		}
		if (number == 1)
		{
			AdMobeController.ShowInterstitial();
		}

	}

	public void SetXrayPic(int id)
	{
		SetScreen(2);
		xLayer.sprite = sXray[id];
		curT = 0f;
		// With curT reset to 0, this places the slider at -640, the left end.
		sliderX.localPosition = new Vector2(Mathf.PingPong(curT * 200, 1280) - half, 0);

	}

	void Update()
	{
		if (screenN == 2 && Input.GetMouseButtonDown(0))
		{
			BtnScan_Click();
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			BtnExit_Click();
		}
	}

	public void BtnExit_Click()
	{
		if (screenN == 0)
		{
			Application.Quit();

		}
		else
		{
			// A running scan is stopped before leaving so the coroutine does not keep moving the
			// slider.
			if (scaning)
			{
				BtnScan_Click();
			}
			if (screenN == 2)
			{
				AdMobeController.ShowInterstitial();

			}
			SetScreen(0);
		}
	}

	IEnumerator Scaner()
	{
		scaning = true;
		float xPos = half;
		while (true)
		{
			curT += Time.deltaTime;
			// At 200 units per second, curT of 7 gives PingPong(1400, 1280) = 1160, so x is 520 on
			// the way back.
			xPos = Mathf.PingPong(curT * 200, 1280) - half;
			sliderX.localPosition = new Vector2(xPos, 0);
			yield return new WaitForSeconds(0.01f);
		}
	}

	public void BtnScan_Click()
	{
		if (!scaning)
		{
			// Started by name so that StopCoroutine with the same string can end it.
			StartCoroutine("Scaner");

		}
		else
		{
			StopCoroutine("Scaner");
			scaning = false;
		}
	}
}
