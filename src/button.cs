/*
 * Reports whether the first touch as it begins, or else a left mouse press, lands inside a GUITexture. Both the
 * pointer and the texture's transform are treated as fractions of the screen, with the position as
 * the centre and localScale as the full size.
 */
using UnityEngine;
 
public class Button {
	private GUITexture button;
	public Button(GUITexture button) {this.button = button;}
	public bool isClicked()
	{
		// Touch wins over the mouse when both exist. For example, a texture at x 0.5 with scale
		// 0.2 accepts x from 0.4 to 0.6.
		if( Input.GetMouseButtonDown(0) || (Input.touches.Length > 0 && Input.touches[0].phase == TouchPhase.Began) )
		{
			float posX = 0;
			float posY = 0;
			if (Input.touches.Length > 0)
			{
				posX = Input.touches[0].position.x / Screen.width;
				posY = Input.touches[0].position.y / Screen.height;
			}
			else
			{
				posX = Input.mousePosition.x / Screen.width;
				posY = Input.mousePosition.y / Screen.height;
			}
			
			if(posX >= button.transform.position.x - button.transform.localScale.x/2)
				if(posX <= button.transform.position.x + button.transform.localScale.x/2)
					if(posY >= button.transform.position.y - button.transform.localScale.y/2)
						if(posY <= button.transform.position.y + button.transform.localScale.y/2)
						{
							return true;
						}
		}
		return false;
	}
}
