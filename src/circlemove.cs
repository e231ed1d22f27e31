/*
 * Drives the player ball. Start sets an upward Rigidbody2D velocity, and while the pointer is
 * held, FixedUpdate eases the ball first sideways toward the pointer's x and then vertically
 * toward its y. Enemy triggers end the run and halt the spawner through static fields. Score
 * triggers add points and save a new high score through valuepasser.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class circlemove : MonoBehaviour {

	public float speed;
	/// <summary>
	/// Start sets this static speed to 2.5 for the initial upward velocity, and an enemy hit zeroes
	/// it; being static, it outlives the destroyed ball.
	/// </summary>
	public static float vel ;
	Vector3 xwise;
	Vector3 ywise;
	public AudioSource hit;
	public AudioSource bgf;
	public GameObject prefab ;
	public ParticleSystem bursts;
	float t;
	bool released;
	public Text scores;
	string gameOver = "gameover";
	public int scorer;
	// Use this for initialization
	void Start () {
		
		vel = 2.5f;
		transform.GetComponent<Rigidbody2D>().velocity = Vector2.up*vel;
		// A revive keeps the score carried over in valuepasser and clears the flag, so the next
		// fresh start resets the score to 0.
		if(valuepasser.instance.reviveGame)
		{
			scorer = valuepasser.instance.currentScore;
			scores.text = scorer.ToString();
			valuepasser.instance.reviveGame = false;
		}
		else
		{
			scorer = 0;
			valuepasser.instance.currentScore = 0;
		}

		

	}
	
	void FixedUpdate () {
		
		// This is the fraction of the remaining distance covered per physics step; for example,
		// speed 5 and a 0.02 s step give 0.1, so the ball closes 10% of the gap each step.
		var step = speed * Time.deltaTime;
		t += Time.deltaTime / 3;

		if(Camera.main.transform.position.y>100)
		{
			transform.GetComponent<Rigidbody2D>().velocity = Vector2.up*3.5f;
		}

		if (Input.GetMouseButton(0))
		{	
				var mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				mouse.z = 0;
				// The horizontal target keeps the ball's current y, and the vertical target keeps
				// its current x.
				xwise = new Vector3(mouse.x, transform.position.y , 0f);
				ywise = new Vector3(transform.position.x, mouse.y,0f);
			

			
		}

        // The ball moves sideways first: until it is within 0.4 of the target x it eases toward
        // xwise, then it switches to easing toward the pointer's y.
        if(Mathf.Abs(transform.position.x - xwise.x) >= 0.4f)
        {
			transform.position = Vector3.Lerp(transform.position, xwise, step );

		}
    
		else if(Mathf.Abs(transform.position.x - xwise.x) < 0.4f) 
		{
			transform.position = Vector3.Lerp(transform.position, ywise, step);
		}

		// On release both targets collapse onto the ball's own position, so the Lerps above stop
		// moving it. The release is caught in Update, since a frame may run no physics step.
		if (released)
		{
			 released = false;
			 xwise = new Vector3(transform.position.x, transform.position.y , 0f);
			 ywise = new Vector3(transform.position.x, transform.position.y,0f);
			 gameObject.transform.DetachChildren();
		
		}
		

		
	}

	void Update () {
		if (Input.GetMouseButtonUp(0)) released = true;
	}

	void OnTriggerEnter2D(Collider2D other) 
		{
		if(other.tag == "enemy")
		{
			bursts.Play();
			gameObject.transform.DetachChildren();
			Destroy(gameObject);
			Debug.Log("hit");
			spawningobjects.speed = 0;
			vel = 0;
			spawningobjects.cancelinvoke = true;

			bgf.DOFade(0, 1f);
			Handheld.Vibrate();
			hit.Play();

		}

		if(other.tag == "score")
		{
			scorer+=1;
			scores.text = scorer.ToString();
			scores.transform.DOScale(new Vector3(1.1f,1.1f,1.1f) ,0.2f);
			scores.transform.DOScale(new Vector3(1,1,1) ,0.1f).SetDelay(0.1f);

			valuepasser.instance.reviveGame = false;
		

			 if(!valuepasser.instance.reviveGame)
			{
				valuepasser.instance.currentScore = scorer;
			
			}
			if(valuepasser.instance.currentScore >= valuepasser.instance.HighScore)
			{
				valuepasser.instance.HighScore = scorer;
				valuepasser.instance.Save();
				
			}

		}

	}

}
