/*
 * Runs the player during a run: it moves the character sideways at a set speed, turns it at wall
 * triggers and carries out jump requests that other code leaves in MainData flags. FixedUpdate
 * samples ground contact into MainData.isGrounded, which the jump logic and the animator read in
 * Update. Trigger callbacks count coins and grant super jump charges. On enemy contact they drop
 * particles and take one coin of each kind and one life.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {

	public float currentSpeed;
	public bool goRight = true;

	public LayerMask whatIsGround;
	public float groundCheckRadius;
	public Transform groundCheck;
	public GameObject superJumpButton;
	public GameObject powerJumpButton;
	public GameObject staminaButton;
	public GameObject jumpButton;
	public GameObject coinsDropParticleBronse;
	public GameObject coinsDropParticleSilver;
	public GameObject coinsDropParticleGold;
	public GameObject liveParticle;

	Animator anim;

	// Use this for initialization
	void Start () 
	{
		staminaButton.SetActive (true);
		jumpButton.SetActive (true);
		superJumpButton.SetActive (false);
		powerJumpButton.SetActive (false);
		anim = GetComponent<Animator> ();
	}
	
	void FixedUpdate()
	{
		// Ground state is stored in MainData so that Update here and Stamina can read it; it can
		// lag Update by up to one physics step.
		MainData.isGrounded = Physics2D.OverlapCircle (groundCheck.position, groundCheckRadius, whatIsGround);
	}
	// Update is called once per frame
	void Update () {
		if (goRight) {
			// Horizontal velocity is rewritten every frame while vertical velocity is kept, so
			// gravity and jumps still act.
			GetComponent<Rigidbody2D> ().velocity = new Vector2 (currentSpeed, GetComponent<Rigidbody2D> ().velocity.y);
		} else if (goRight == false) {
			GetComponent<Rigidbody2D> ().velocity = new Vector2 (-currentSpeed, GetComponent<Rigidbody2D> ().velocity.y);
		}

		if (MainData.wannaJump == true) {
			// The request is cleared before the ground test, so a press made in the air is dropped
			// rather than held until landing.
			MainData.wannaJump = false;
			if (MainData.isGrounded == true) {
				GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D> ().velocity.x, 11);
				if (CanvasControl.normalJumpSound.isPlaying) {
					CanvasControl.normalJumpSound.Stop ();
				}
				CanvasControl.normalJumpSound.Play ();
			}
		}

		// A super jump charge comes from a SuperJumpCoin trigger; it is spent only when the jump
		// actually happens on the ground, and the button hides again.
		if (MainData.superJumpCoin == 1) {
			superJumpButton.SetActive (true);
			if (MainData.wannaSuperJump == true) {
				MainData.wannaSuperJump = false;
				if (MainData.isGrounded == true) {
					GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D> ().velocity.x, 30);
					MainData.superJumpCoin = 0;
					superJumpButton.SetActive (false);
					if (CanvasControl.sjSound.isPlaying) {
						CanvasControl.sjSound.Stop ();
					}
					CanvasControl.sjSound.Play ();
				}
			}
		}
		if (MainData.unlockPowerJump == 1) {
			powerJumpButton.SetActive (true);
			if(MainData.addForceJump == true)
			{
				MainData.addForceJump = false;
				// Power jump works only in the air and sets currentSpeed to 12, and nothing in
				// this class lowers it again.
				if (MainData.isGrounded == false) 
				{
					currentSpeed = 12f;
					anim.SetBool("powerJ", true);
					if(CanvasControl.pjSound.isPlaying)
					{
						CanvasControl.pjSound.Stop();
					}
					CanvasControl.pjSound.Play();
				}
			}
		}
		if (MainData.isGrounded == true) {
			anim.SetBool ("powerJ", false);
			anim.SetBool ("isJump", false);
		}
		if(MainData.isGrounded == false) {
			anim.SetBool("isJump", true);
		}

		if (MainData.playerIsDead == 1) {
			superJumpButton.SetActive (false);
			powerJumpButton.SetActive (false);
			staminaButton.SetActive (false);
			jumpButton.SetActive (false);
			anim.SetBool ("death", true);	
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "coin1") 
		{
			MainData.bronseCoins = MainData.bronseCoins + 1;
			CoinsCollectSound();
			Destroy (other.gameObject);
		}else if (other.tag == "coin2")
		{
			CoinsCollectSound();
			MainData.silverCoins = MainData.silverCoins + 1;
			Destroy (other.gameObject);
		}else if (other.tag == "coin3")
		{
			CoinsCollectSound();
			MainData.goldCoins = MainData.goldCoins + 1;
			Destroy (other.gameObject);
		}
		if (other.tag == "wall") 
		{	
			
			goRight = false;
			// wall sends the player left and mirrors the sprite on x, and wall2 sends it right;
			// the velocity code in Update then follows goRight.
			transform.localScale = new Vector2(-1, transform.localScale.y);
		}
		if(other.tag == "wall2") 
		{	
			
			goRight = true;
			transform.localScale = new Vector2(1, transform.localScale.y);
		}
		if (other.tag == "SuperJumpCoin") 
		{
			MainData.superJumpCoin = 1;
			Destroy (other.gameObject);
		}
		if (other.tag == "Enemy") 
		{
			
			if(CanvasControl.hitSound.isPlaying)
			{
				CanvasControl.hitSound.Stop();
				CanvasControl.hitSound.Play();
			}else{
				CanvasControl.hitSound.Play();
			}

			PlayerInTroble();
		}

		// UpEnemy costs the same as Enemy but plays no hit sound.
		if (other.tag == "UpEnemy") 
		{
			PlayerInTroble();

		}
	}

	void CoinsCollectSound ()
	{
		// Restarting a clip that is already playing keeps every pickup audible when coins are
		// collected in quick succession.
		if(CanvasControl.coinsCollectSound.isPlaying)
		{
			CanvasControl.coinsCollectSound.Stop();
			CanvasControl.coinsCollectSound.Play();
		}else{
			CanvasControl.coinsCollectSound.Play();
		}
	}

	void OnTriggerStay2D(Collider2D other)
	{
		if (other.tag == "AboveTheStairs") 
		{
			anim.SetBool("onStairs", true);
		}
		// While the player is inside oil the jump button stays hidden; OnTriggerExit2D shows it
		// again.
		if (other.tag == "oilEnemy")
		{
			jumpButton.SetActive(false);
			anim.SetBool("inOil", true);
		}
	}

	void OnTriggerExit2D(Collider2D other)
	{
		if (other.tag == "AboveTheStairs") {
			anim.SetBool("onStairs", false);
		}
		if (other.tag == "oilEnemy") 
		{
			anim.SetBool("inOil", false);
			jumpButton.SetActive(true);
		}
	}

	/// <summary>
	/// The particle checks run before MinusCoinsIfHitEnemy, so a denomination drops particles only
	/// if there was at least one coin of it to lose; the life particle always spawns.
	/// </summary>
	public void PlayerInTroble()
	{
		if (MainData.bronseCoins > 0)
		{
			InstansiateDefferentParticles(coinsDropParticleBronse);
		}
		if(MainData.silverCoins > 0)
		{
			InstansiateDefferentParticles(coinsDropParticleSilver);
		}
		if(MainData.goldCoins > 0)
		{
			InstansiateDefferentParticles(coinsDropParticleGold);
		}
		MinusCoinsIfHitEnemy();
		InstansiateDefferentParticles(liveParticle);
	}

	void InstansiateDefferentParticles(GameObject WhatInstansiate)
	{
		Instantiate(WhatInstansiate, new Vector3(gameObject.transform.position.x, 
		                                         gameObject.transform.position.y, gameObject.transform.position.z - 4f), gameObject.transform.localRotation);
	}

	void MinusCoinsIfHitEnemy()
	{
		if (MainData.bronseCoins > 0)
			MainData.bronseCoins= MainData.bronseCoins - 1;
		if (MainData.silverCoins > 0)
			MainData.silverCoins= MainData.silverCoins - 1;
		if (MainData.goldCoins > 0)
			MainData.goldCoins= MainData.goldCoins - 1;
		// Coins stop at zero, but lives are decremented without a check; Stamina.Update ends the
		// run once lives fall below 1.
		MainData.lives = MainData.lives - 1;
	}
}
