/*
 * Moves the player each physics step from keys or touches, adding capped forces to BODY's
 * Rigidbody2D. It also moves the camera along x with the body and redraws the score when Collect
 * sets the static flag. Escape or passing the castle writes Global values and loads the result
 * scene.
 */
using UnityEngine;

public class Control : MonoBehaviour {
	
	private Animator anim;
	
	public GameObject BODY;
	public  static int POINTS = 0;
	public Transform CAM;
	public Transform Castle;
	public GUIText txtPOINTS;
	
	private bool LookToRight;
	/// <summary>
	/// 0 means standing and 1 means running; the check before SetTrigger fires each trigger only
	/// when the state changes.
	/// </summary>
	private int state;
	/// <summary>
	/// Set to 0.6 after a jump and lowered by 0.02 each step, so another jump needs 30 steps.
	/// </summary>
	private float JumpTimer;
	public static bool needChangeText;
	
	void Awake()
	{
		anim = GetComponent<Animator>();
		
		anim.SetTrigger("STAND");
		
	}
	
	void Start()
	{
		// Statics keep their values across scene loads, so the score is reset here. Flip runs
		// once, leaving LookToRight true and scale x at -1.
		POINTS = 0;
		Global.IS_WIN = false;	
		Flip();	
		ChangeText();
	}
	
	void FixedUpdate () 
	{
		if( needChangeText )
		{
			ChangeText();
			needChangeText = false;
		}
		
		// КЛАВИАТУРА
		if( Input.GetKey(KeyCode.A) || (Input.touches.Length>0 && Input.touches[0].position.x < Screen.width/3) )
		{
			// Any touch defers to TouchControl, whose zones are the bottom third of the screen in
			// tenths, not the thirds tested above.
			if (Input.touches.Length > 0)
			{
				TouchControl();
			}
			else
			{
				if(LookToRight)Flip();
				if(state!=1)anim.SetTrigger("RUN");
				state = 1;
				// Force is added only while speed is above -2, which caps the run speed near 2.
				if(BODY.GetComponent<Rigidbody2D>().velocity.x > -2f)
					BODY.GetComponent<Rigidbody2D>().AddForce(new Vector2(-30f,0f));
			}
		}
		else if( Input.GetKey(KeyCode.D) || (Input.touches.Length>0 && Input.touches[0].position.x > Screen.width*2/3) )
		{
			if (Input.touches.Length > 0)
			{
				TouchControl();
			}
			else
			{
				if(!LookToRight)Flip();
				if(state!=1)anim.SetTrigger("RUN");
				state = 1;
				if(BODY.GetComponent<Rigidbody2D>().velocity.x < 2f)
					BODY.GetComponent<Rigidbody2D>().AddForce(new Vector2(30f,0f));		
			}
		}
		else
		{
			if(state!=0)anim.SetTrigger("STAND");
			state = 0;
			// With no input, the body is braked in proportion to its speed: vx 2 gives a force of
			// -100.
			BODY.GetComponent<Rigidbody2D>().AddForce(new Vector2(BODY.GetComponent<Rigidbody2D>().velocity.x*-50f,0f));	
		}
		
		if( Input.GetKey(KeyCode.Space)  || (Input.touches.Length>0 && Input.touches[0].position.x > Screen.width/3 && Input.touches[0].position.x < Screen.width*2/3))
		{	
			if (Input.touches.Length > 0)
			{
				TouchControl();
			}
			else
			{
				// A jump needs near-zero vertical speed, meaning resting or at the apex, and an
				// expired timer.
				if(Mathf.Abs(BODY.GetComponent<Rigidbody2D>().velocity.y) < 0.04f)
				if(JumpTimer <= 0)
				{						
					BODY.GetComponent<Rigidbody2D>().AddForce(new Vector2(0f,300f));
					JumpTimer = 0.6f;
				}
			}			
		}
		if( Input.GetKey(KeyCode.Escape) )
		{
			Global.Prize = 0;
			Application.LoadLevel("result");
		}
		
		// ТАЙМЕР ПРЫЖКА
		if(JumpTimer > 0)JumpTimer -= 0.02f;
		
		// КАМЕРА ЗА ИГРОКОМ
		CAM.position = new Vector3(BODY.transform.position.x,CAM.position.y,CAM.position.z);
		
		// ПОБЕДА
		if(this.transform.position.x > Castle.transform.position.x)
		{
			// Winning hands the score to Global.Prize; Escape hands 0 instead.
			Global.IS_WIN = true;
			Global.Prize = POINTS;
			Application.LoadLevel("result");	
		}
	}
	
	// ПОВОРОТ
	void Flip()
	{
		// Toggles the facing and mirrors the sprite through the sign of its x scale.
		LookToRight = !LookToRight;
		if(LookToRight)
		{
			transform.localScale = new Vector3(-1f,1f,1f);	
		}
		else
		{
			transform.localScale = new Vector3(1f,1f,1f);	
		}
	}

	/// <summary>
	/// Every touch is checked. With a width of 1000, a low touch at x 50 runs left, at 150 runs
	/// right, and at 900 jumps.
	/// </summary>
	void TouchControl()
	{
		if (Input.touches.Length > 0) 
		{
			foreach (Touch touch in Input.touches) 
			{
				if(touch.position.y > 0)
				{
					if(touch.position.y < Screen.height/3)
					{
						if(touch.position.x > 0)
						{
							if(touch.position.x < Screen.width/10)
							{
								if(LookToRight)Flip();
								if(state!=1)anim.SetTrigger("RUN");
								state = 1;
								if(BODY.GetComponent<Rigidbody2D>().velocity.x > -2f)
									BODY.GetComponent<Rigidbody2D>().AddForce(new Vector2(-30f,0f));
							}
						}
						
						if(touch.position.x > Screen.width/10)
						{
							if(touch.position.x < Screen.width*2/10)
							{
								if(!LookToRight)Flip();
								if(state!=1)anim.SetTrigger("RUN");
								state = 1;
								if(BODY.GetComponent<Rigidbody2D>().velocity.x < 2f)
									BODY.GetComponent<Rigidbody2D>().AddForce(new Vector2(30f,0f));	
							}
						}
						if(touch.position.x > Screen.width*8/10)
						{
							if(touch.position.x < Screen.width)
							{
								if(Mathf.Abs(BODY.GetComponent<Rigidbody2D>().velocity.y) < 0.04)
								if(JumpTimer <= 0)
								{						
									BODY.GetComponent<Rigidbody2D>().AddForce(new Vector2(0f,300f));
									JumpTimer = 0.6f;
								}
							}							
						}
					}
				}
			}
		}
	}
	
	// ТЕКСТ ОЧКОВ
	void ChangeText()
	{
		// Values outside 0 to 3 leave the text unchanged.
		if(Global.LANGUAGE == 0)
			txtPOINTS.text = "Points: "+POINTS;
		
		if(Global.LANGUAGE == 1)
			txtPOINTS.text = "Очки: "+POINTS;
		
		if(Global.LANGUAGE == 2)
			txtPOINTS.text = "Очки: "+POINTS;
		
		if(Global.LANGUAGE == 3)
			txtPOINTS.text = "Ачкi: "+POINTS;		
	}
}
