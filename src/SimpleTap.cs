/*
 * Runs a side-scrolling player that moves right at a fixed speed, jumps while the mouse button is
 * held on ground, and reacts to tagged triggers. A "destroy" trigger kills, hides and relocates
 * the player; Dead then respawns it after one second, bumps the attempt counter saved in
 * PlayerPrefs, and on every fifth death shows an ad and pauses. "percent" triggers raise the
 * shared progress counter and keep the best value in PlayerPrefs. An "end" trigger starts Win,
 * which shows an ad after three seconds and loads the Menu scene. Pause and UnPause switch time
 * scale, buttons and audio.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class SimpleTap : MonoBehaviour
{

	/// <summary>
	/// Static, so it keeps its value across scene loads; Awake resets it to false.
	/// </summary>
	public static bool isDead = true;
	public float speed;
	public float acceleration;
	public Vector3 dir;
	public float jumpForce;
	bool canJump;
	public ParticleSystem particle;
	public Animator animator;
	public GameObject particleGround;
	public AudioSource audiosource;
	int attempt;
	public GameObject deathTextObj;
	public GameObject endText;
	public GameObject pauseBtn;
	public GameObject restartBtn;
	bool pauseVar;
	public int nbAd;
	bool winVar;
	

	public void Awake(){
		percent.percentInt = 0;
		speed = 8f;
		isDead = false;
		nbAd = 0;
		winVar = false;
		attempt = PlayerPrefs.GetInt("attempt");
		deathTextObj.GetComponent<TextMesh>().text = "attempt "+attempt;
		pauseVar = false;
		pauseBtn.SetActive(true);
		restartBtn.SetActive(false);
	}

	public void Start()
	{
		dir = Vector3.right;
	}

	public void FixedUpdate()
	{
		// Keep track of how far we have moved in the current frame.
		float moveDistance = speed * Time.deltaTime;
		// Apply the movement to transform's position
		transform.Translate(dir * moveDistance);

		// Holding the button adds an impulse on every physics step while canJump stays true, which
		// lasts until the ground trigger is exited.
		if(Input.GetMouseButton(0) && canJump == true){
			
			GetComponentInChildren<Rigidbody2D>().AddForce(Vector2.up * jumpForce, ForceMode2D.Impulse);
			animator.SetBool("jumpAnim", true);
			
		} 

	}

	void OnTriggerEnter2D(Collider2D target) {
		if(target.tag == "ground"){
			canJump = true;
			animator.SetBool("jumpAnim", false);
			if(isDead == false && winVar == false){
				particleGround.SetActive(true);
			}
		}
		// The isDead check makes only the first destroy contact count until Dead clears it a
		// second later.
		if(target.tag == "destroy" && isDead == false){
			isDead = true;
			GetComponentInChildren<Renderer> ().enabled = false;
			speed = 0;
			particleGround.SetActive(false);
			audiosource.Stop();
			Instantiate(particle, transform.position, transform.rotation);
			transform.position = new Vector3(140,1.4f,0);
			StartCoroutine(Dead());
		}

		if(target.tag == "percent") {
			percent.percentInt++;
			if(percent.percentInt > PlayerPrefs.GetInt("percent"))
			{
				PlayerPrefs.SetInt("percent", percent.percentInt);
			}


		}

		if(target.tag == "end"){
			winVar = true;
			endText.SetActive(true);
			GetComponentInChildren<Renderer> ().enabled = false;
			speed = 0;
			particleGround.SetActive(false);
			audiosource.Stop();
			Instantiate(particle, transform.position, transform.rotation);
			StartCoroutine(Win());
		}
	}
	
	void OnTriggerExit2D(Collider2D target) {
		if(target.tag == "ground"){
			canJump = false;	
			particleGround.SetActive(false);
		}
	}

	IEnumerator Dead(){
		yield return new WaitForSeconds (1);
		GetComponentInChildren<Renderer> ().enabled = true;
		speed = 8;
		audiosource.Play();
		// Ground particles come back only if the player is still inside a ground trigger.
		if(canJump == true){
			particleGround.SetActive(true);
		}
		isDead = false;
		percent.percentInt = 0;
		attempt += 1;
		PlayerPrefs.SetInt("attempt", attempt);
		attempt = PlayerPrefs.GetInt("attempt");
		deathTextObj.GetComponent<TextMesh>().text = "attempt "+attempt;
		nbAd += 1;
		// nbAd starts at 0 in Awake; the fifth death brings it to 5, shows an ad and resets it to
		// 0.
		if(nbAd >= 5){
			ShowAd();
			nbAd = 0;
		}
	}

	IEnumerator Win(){
		yield return new WaitForSeconds (3);
		ShowAdEnd();
		Application.LoadLevel("Menu");
	}

	public void Pause(){
		Time.timeScale = 0;
		pauseBtn.SetActive(false);
		restartBtn.SetActive(true);
		audiosource.Pause();
		pauseVar = true;
	}

	public void UnPause(){

		Time.timeScale = 1;
		pauseBtn.SetActive(true);
		restartBtn.SetActive(false);
		audiosource.Play();
		pauseVar = false;
	}

	public void ShowAd(){
		if(Advertisement.IsReady()){
			Advertisement.Show();
			// Pause sets timeScale to 0, so play stays frozen until UnPause is called.
			Pause();

		}
	}

	public void ShowAdEnd(){
		if(Advertisement.IsReady()){
			Advertisement.Show();
			
		}
	}
}
