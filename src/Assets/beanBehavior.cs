/*
 * Drives one clickable bean. On start it adds itself to the manager's total, picks a random kind
 * that selects its sprite and collider shape, and launches it at a random velocity. The first
 * click counts it and moves it away, while any later click lowers the manager's count and shows
 * the penalty text. Collisions bounce it by reversing its velocity.
 */
using UnityEngine;
using UnityEngine.UI;

public class beanBehavior : MonoBehaviour {

	public int kind;
	public Sprite[] sprites;
	public float[] radii;
	public Vector2[] offsets;
	public Vector3 velocity;
	public Vector3 speed;
	public bool counted;
	private Vector3 spawnPos;
	public GameObject manager;
	public Text penalty;
	public Rigidbody2D rb;
	public Vector2 offset;
	public float radius;
	// Use this for initialization
	void Start () {
		penalty = GameObject.Find("penalty").GetComponent<UnityEngine.UI.Text>();
		manager = GameObject.Find("manager");
		rb = GetComponent<Rigidbody2D>();
		// Each spawned bean adds one to total here.
		manager.GetComponent<management>().total ++;
		assignBean();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseUpAsButton()
	{
		if(counted)
		{
			Debug.Log("You already counted this bean!!");
			penalty.GetComponent<timedDisplay>().display();	
			manager.GetComponent<management>().count --;	
		}
		else
		{
			counted = true;
			manager.GetComponent<management>().count ++;
			move();
		}
	}

	public void move()
	{
		// Moves a counted bean to a random spot with x between -26.5 and -13.5.
		transform.position = new Vector3(Random.Range (-26.5f,-13.5f), Random.Range(-5f,5f), 0);
	}

	public void reverse()
	{
		velocity *= -1;
		rb.velocity = velocity;
	}

	public void assignBean()
	{
		// The float result is truncated toward zero, and sprites, radii and offsets must each have
		// an entry for every index this can give.
		kind = (int)Random.Range(0f,19f);
		GetComponent<SpriteRenderer>().sprite = sprites[kind];
		speed = new Vector3(Random.Range(-6f,6f),Random.Range (-6f,6f),0);
		velocity = speed;
		rb.velocity = velocity;
		radius = radii[kind];
		offset = offsets[kind];
		GetComponent<CircleCollider2D>().radius = radius;
		GetComponent<CircleCollider2D>().offset = offset;
	}

	void OnCollisionEnter2D(Collision2D collision)
	{
   		Debug.Log("collision detected");
		reverse();
	}
}
