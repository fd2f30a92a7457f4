/*
 * Awards 200 points once the player pivot comes within 0.5 units on both axes, then removes the
 * pickup.
 */
using UnityEngine;

public class Collect : MonoBehaviour {
	
	private GameObject Player;
	
	void Start()
	{
		Player = GameObject.Find("NikaBootPivot");
	}
	
	void Update()
	{
		if( Mathf.Abs(Player.transform.position.x-this.transform.position.x) < 0.5f )
		if( Mathf.Abs(Player.transform.position.y-this.transform.position.y) < 0.5f )
		{
			Control.POINTS += 200;
			// Control reads this flag on its next FixedUpdate and redraws the score. Destroy keeps
			// the pickup from scoring twice.
			Control.needChangeText = true;
			Destroy(this.gameObject);
		}
	}
}
