/*
 * Moves the player right at a steadily rising speed each physics step, and jumps when grounded if
 * space is held or Jump set the flag. Coin triggers add score and are destroyed.
 */
using UnityEngine;

public class CharacterControler : MonoBehaviour {

	private float speed = 5f;
	private bool jump = false;
	private bool grounded = true;
	private float groundRadius = 0.8f;
	public float jumpForce = 700f; 
	
	private Animator anim;
	public Transform groundCheck;
	public LayerMask whatGround;
	private float lastSpeedUp;
	private playerScore score;
	
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
	}
	
	void FixedUpdate () {
		if(Physics2D.OverlapCircle(groundCheck.position, groundRadius, whatGround)){
			grounded = true;
		} else {
			grounded = false;
		}
		anim.SetBool("Ground", grounded);
		// Only x is set, so gravity and the jump force keep driving y.
		rigidbody2D.velocity = new Vector2 (speed, rigidbody2D.velocity.y);
		
		// lastSpeedUp starts at 0, so speed goes 5, then 6 once Time.time passes 10, then 7 after 20,
		// and so on.
		if (Time.time - lastSpeedUp > 10f){
			lastSpeedUp = Time.time;
			speed ++;
		}
		if (grounded){
		if (jump == true || Input.GetKey (KeyCode.Space)){
			anim.SetBool("Ground",false);
			rigidbody2D.AddForce(new Vector2( 0, jumpForce) );
			audio.Play();
			// Clearing the flag means one touch gives one jump; NotJump also clears it if the
			// touch ends before landing.
			jump = false;		
		}
	}
	}
	void OnTriggerEnter2D(Collider2D obj){
		if (obj.tag == "Coins"){
			score = GameObject.Find("Main Camera").GetComponent<playerScore>();
			score.increaseScore(5f);
			Destroy(obj.gameObject);
		}
	}
	
	void Jump (){
		jump = true;
	}
	void NotJump (){
		jump = false;
	}
}
