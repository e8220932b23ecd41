/*
 * Moves the object each frame by an offset taken from ControllerMenu.CPL, rescaled to a
 * 480-pixel-wide screen and clamped.
 */
using UnityEngine;

public class MoveObMenu: MonoBehaviour
{
	float Minus;
	float MoveSpeedC;
	float PositionX;
	float PositionY;
	float MinusRight;

	public float MoveSpeed;
	public float CPL;
	public float ControlCPL;
	public float RX;
	public bool Winter;
	public bool X;
	public bool Y;
	public bool Right;




	
	// Use this for initialization
	void Start ()
	{
		PositionX = transform.position.x;
		PositionY = transform.position.y;

		MoveSpeedC = MoveSpeed * 0.01f;
		
		// Right flips only the X offset, while Winter, through Minus, flips both axes.
		if (Right == true)	MinusRight = -1;
		else MinusRight = 1;
		
		if (Winter == true)
		{
			Minus = -1;
		}
		else Minus = 1;
		

		
	}
	
	// Update is called once per frame
	void Update ()
	{
		RX = Screen.width;
		// Example: a width of 960 gives 2, so a ControllerMenu.CPL of -300 becomes -150, and with
		// MoveSpeed 2 the offset is -150 × 0.02 = -3 units.
		ControlCPL = RX / 480;
		CPL = ControllerMenu.CPL / ControlCPL;

		if( CPL < -480 ) CPL = -480;
		if( CPL > 0 ) CPL = 0;

		if( Y == true )	transform.position = new Vector3( transform.position.x, PositionY + (CPL * Minus * MoveSpeedC), transform.position.z );

		if(X == true ) transform.position = new Vector3( PositionX + (CPL * Minus * MoveSpeedC * MinusRight),
		                                                 PositionY + (CPL * Minus * MoveSpeedC), transform.position.z);
		

	}
}
