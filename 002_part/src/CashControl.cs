/*
 * Runs a coin-pack shop screen with ten pack textures and a menu button. Awake loads the saved
 * MyCoins total into Cash, or 0 if none is stored, and hides the message. A pack tap records that
 * pack's identifier and amount, shows an in-progress message, disables every button through alloff
 * and sets a 30-second deadline. Update calls TimedOut when the deadline passes, which shows a
 * timeout message and restores the buttons through allon. Any message is hidden five seconds after
 * it was shown, but not while a purchase is processing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CashControl : MonoBehaviour
{

	public GUITexture Cash100000;
	public GUITexture Cash200000;
	public GUITexture Cash300000;
	public GUITexture Cash400000;
	public GUITexture Cash500000;
	public GUITexture Cash600000;
	public GUITexture Cash700000;
	public GUITexture Cash800000;
	public GUITexture Cash900000;
	public GUITexture Cash1000000;
	public AudioClip click;
	public GUIText message;
	public GUITexture menu;
	private string productIdentifier1;
	private bool CanPurchase;
	/// <summary>
	/// Time.time after which the message may be hidden.
	/// </summary>
	private float timer;
	private int amount;
	private int cash;
	private bool processing;
	/// <summary>
	/// Time.time deadline for the pending purchase while processing is true.
	/// </summary>
	private float timeout;
	private int Cash;

	public virtual void Awake()
	{
		bool hasKey = true;

		CanPurchase = false;
		message.enabled = false;

		CanPurchase = true;

		if (!CanPurchase)
		{
			message.text = "No internet connection found!";
			message.enabled = true;
			timer = Time.time + 5;
		}
		if (PlayerPrefs.HasKey("MyCoins") == hasKey)
			Cash = PlayerPrefs.GetInt("MyCoins");
		else
			Cash = 0;
	}

	public virtual void Update()
	{
		if (processing)
		{
			// Checked every frame while processing; once the 30 seconds pass, TimedOut cancels the
			// pending purchase.
			if (timeout < Time.time)
			{
				TimedOut();
			}
		}
		// While processing is true the in-progress text stays past its five seconds, until
		// TimedOut replaces it.
		if (timer < Time.time && message.enabled == true && CanPurchase == true && processing == false)
			message.enabled = false;
		if (Input.touchCount > 0)
		{
			for (var i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Began)
				{
					// This test sits outside the pack chain, so it runs on every touch that
					// begins, whether or not purchases are allowed.
					if (menu.HitTest(touch.position) && menu.enabled == true)
					{
						GetComponent<AudioSource>().PlayOneShot(click);
						StartCoroutine(loadmenu());
					}
					// Packs are tried from smallest to largest and the first enabled one under the
					// touch wins; alloff then disables them all, so later touches in the same
					// frame match nothing.
					if (CanPurchase)
					{
						if (Cash100000.HitTest(touch.position) && Cash100000.enabled == true)
						{
							GetComponent<AudioSource>().PlayOneShot(click);
							// Every pack branch sets the same state: a deadline 30 seconds out,
							// processing on and a five-second message timer, then its own
							// identifier and amount.
							timeout = Time.time + 30;
							processing = true;
							timer = Time.time + 5;
							message.text = "In Progress... Please Wait for confirmation!";
							message.enabled = true;
							productIdentifier1 = "LanraFen.MonsterTruck.MTM100000";
							amount = 100000;
							// With every button off, no second purchase or return to the menu can
							// start until allon runs.
							alloff();
						}
						else
						{
							if (Cash200000.HitTest(touch.position) && Cash200000.enabled == true)
							{
								GetComponent<AudioSource>().PlayOneShot(click);
								timeout = Time.time + 30;
								processing = true;
								timer = Time.time + 5;
								message.text = "In Progress... Please Wait for confirmation!";
								message.enabled = true;
								productIdentifier1 = "LanraFen.MonsterTruck.MTM200000";
								amount = 200000;
								alloff();
							}
							else
							{
								if (Cash300000.HitTest(touch.position) && Cash300000.enabled == true)
								{
									GetComponent<AudioSource>().PlayOneShot(click);
									timeout = Time.time + 30;
									processing = true;
									timer = Time.time + 5;
									message.text = "In Progress... Please Wait for confirmation!";
									message.enabled = true;
									productIdentifier1 = "LanraFen.MonsterTruck.MTM300000";
									amount = 300000;
									alloff();
								}
								else
								{
									if (Cash400000.HitTest(touch.position) && Cash400000.enabled == true)
									{
										GetComponent<AudioSource>().PlayOneShot(click);
										timeout = Time.time + 30;
										processing = true;
										timer = Time.time + 5;
										message.text = "In Progress... Please Wait for confirmation!";
										message.enabled = true;
										productIdentifier1 = "LanraFen.MonsterTruck.MTM400000";
										amount = 400000;
										alloff();
									}
									else
									{
										if (Cash500000.HitTest(touch.position) && Cash500000.enabled == true)
										{
											GetComponent<AudioSource>().PlayOneShot(click);
											timeout = Time.time + 30;
											processing = true;
											timer = Time.time + 5;
											message.text = "In Progress... Please Wait for confirmation!";
											message.enabled = true;
											productIdentifier1 = "LanraFen.MonsterTruck.MTM500000";
											amount = 500000;
											alloff();
										}
										else
										{
											if (Cash600000.HitTest(touch.position) && Cash600000.enabled == true)
											{
												GetComponent<AudioSource>().PlayOneShot(click);
												timeout = Time.time + 30;
												processing = true;
												timer = Time.time + 5;
												message.text = "In Progress... Please Wait for confirmation!";
												message.enabled = true;
												productIdentifier1 = "LanraFen.MonsterTruck.MTM600000";
												amount = 600000;
												alloff();
											}
											else
											{
												if (Cash700000.HitTest(touch.position) && Cash700000.enabled == true)
												{
													GetComponent<AudioSource>().PlayOneShot(click);
													timeout = Time.time + 30;
													processing = true;
													timer = Time.time + 5;
													message.text = "In Progress... Please Wait for confirmation!";
													message.enabled = true;
													productIdentifier1 = "LanraFen.MonsterTruck.MTM700000";
													amount = 700000;
													alloff();
												}
												else
												{
													if (Cash800000.HitTest(touch.position) && Cash800000.enabled == true)
													{
														GetComponent<AudioSource>().PlayOneShot(click);
														timeout = Time.time + 30;
														processing = true;
														timer = Time.time + 5;
														message.text = "In Progress... Please Wait for confirmation!";
														message.enabled = true;
														productIdentifier1 = "LanraFen.MonsterTruck.MTM800000";
														amount = 800000;
														alloff();
													}
													else
													{
														if (Cash900000.HitTest(touch.position) && Cash900000.enabled == true)
														{
															GetComponent<AudioSource>().PlayOneShot(click);
															timeout = Time.time + 30;
															processing = true;
															timer = Time.time + 5;
															message.text = "In Progress... Please Wait for confirmation!";
															message.enabled = true;
															productIdentifier1 = "LanraFen.MonsterTruck.MTM900000";
															amount = 900000;
															alloff();
														}
														else
														{
															if (Cash1000000.HitTest(touch.position) && Cash1000000.enabled == true)
															{
																GetComponent<AudioSource>().PlayOneShot(click);
																timeout = Time.time + 30;
																processing = true;
																timer = Time.time + 5;
																message.text = "In Progress... Please Wait for confirmation!";
																message.enabled = true;
																productIdentifier1 = "LanraFen.MonsterTruck.MTM1000000";
																amount = 1000000;
																alloff();
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	public virtual IEnumerator loadmenu()
	{
		// Disabled first, so repeat taps during the half-second wait cannot start another load.
		menu.enabled = false;
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Menu");
	}

	public virtual void alloff()
	{
		menu.enabled = false;
		Cash100000.enabled = false;
		Cash200000.enabled = false;
		Cash300000.enabled = false;
		Cash400000.enabled = false;
		Cash500000.enabled = false;
		Cash600000.enabled = false;
		Cash700000.enabled = false;
		Cash800000.enabled = false;
		Cash900000.enabled = false;
		Cash1000000.enabled = false;
	}

	/// <summary>
	/// Called from TimedOut so the player can pick a pack or leave again.
	/// </summary>
	public virtual void allon()
	{
		menu.enabled = true;
		Cash100000.enabled = true;
		Cash200000.enabled = true;
		Cash300000.enabled = true;
		Cash400000.enabled = true;
		Cash500000.enabled = true;
		Cash600000.enabled = true;
		Cash700000.enabled = true;
		Cash800000.enabled = true;
		Cash900000.enabled = true;
		Cash1000000.enabled = true;
	}

	public virtual void TimedOut()
	{
		// Shows the timeout text for five seconds; clearing processing below lets Update's timer
		// hide it afterwards.
		timer = Time.time + 5;
		message.enabled = true;
		message.text = "Transaction Timed Out! Please Try Again...";
		allon();
		processing = false;
	}

	public virtual void Main()
	{
	}
}
