using UnityEngine;
using LuaInterface;


/// <summary>
/// Holds one Lua callback per joystick or direction-button event. Each Joy method is the entry
/// point for that event and calls its callback only when one is set. Every call passes this
/// GameObject first, so one Lua handler can serve several joysticks.
/// </summary>
public class ETCJoystickEvent : MonoBehaviour {



	void Start () {

	
	}




	//joystick callback lua

	LuaFunction onMoveStart;
	/// <summary>
	/// Each field stays null until its add method runs. A null field means that event does nothing.
	/// </summary>
	LuaFunction onMove;
	LuaFunction onMoveSpeed;
	LuaFunction onMoveEnd;
	LuaFunction onTouchStart;
	LuaFunction onTouchUp;

	/// <summary>
	/// The Down callbacks serve the JoyDown methods, and the Press callbacks serve the JoyPress
	/// methods. Each direction is kept apart, so Lua must set each one it needs.
	/// </summary>
	LuaFunction onDownUp;
	LuaFunction onDownRight;
	LuaFunction onDownDown;
	LuaFunction onDownLeft;
	LuaFunction onPressLeft;
	LuaFunction onPressDown;
	LuaFunction onPressRight;
	LuaFunction onPressUp;



	/// <summary>
	/// Every add method overwrites the field instead of chaining. A second call drops the first
	/// callback, and passing null turns the event off.
	/// </summary>
	public void addLuaMoveStart( LuaFunction luafunc ) {
		
		onMoveStart = luafunc;
		
	}

	public void addLuaMove( LuaFunction luafunc ) {
		
		onMove = luafunc;
		
	}
	


	
	public void addLuaMoveSpeed( LuaFunction luafunc ) {
		
		onMoveSpeed = luafunc;
		
	}

	
	
	public void addLuaMoveEnd( LuaFunction luafunc ) {
		
		onMoveEnd = luafunc;
		
	}


	
	public void addLuaTouchStart( LuaFunction luafunc ) {
		
		onTouchStart = luafunc;
		
	}


	
	public void addLuaTouchUp( LuaFunction luafunc ) {
		
		onTouchUp = luafunc;
		
	}
	

	//button 

	public void addLuaDownUp( LuaFunction luafunc ) {
		
		onDownUp = luafunc;
		
	}
	
	public void addLuaDownRight( LuaFunction luafunc ) {
		
		onDownRight = luafunc;
		
	}
	
	public void addLuaDownDown( LuaFunction luafunc ) {
		
		onDownDown = luafunc;
		
	}
	
	public void addLuaPressLeft( LuaFunction luafunc ) {
		
		onPressLeft = luafunc;
		
	}
	
	public void addLuaPressDown( LuaFunction luafunc ) {
		
		onPressDown = luafunc;
		
	}
	
	public void addLuaPressRight( LuaFunction luafunc ) {
		
		onPressRight = luafunc;
		
	}

	public void addLuaPressUp( LuaFunction luafunc ) {
		
		onPressUp = luafunc;
		
	}

	public void addLuaDownLeft( LuaFunction luafunc ) {

		onDownLeft = luafunc;

	}

	//joystick callback

	public void JoyMoveStart() {


		//check if l=lua funciton is set
		if (onMoveStart != null) {
			
			//call lua function
			onMoveStart.Call<GameObject>( this.gameObject );
			
		}
	}

	/// <summary>
	/// The vector is handed to Lua unchanged, after the GameObject.
	/// </summary>
	public void JoyMove (Vector2 vec) {


		
		//check if l=lua funciton is set
		if (onMove != null) {
			
			//call lua function
			onMove.Call<GameObject, Vector2>( this.gameObject, vec );
			
		}
	}
	
	/// <summary>
	/// The Lua callback here receives the GameObject and the speed vector.
	/// </summary>
	public void JoyMoveSpeed (Vector2 vec) {
		
		
		
		//check if l=lua funciton is set
		if (onMoveSpeed != null) {
			
			//call lua function
			onMoveSpeed.Call<GameObject, Vector2>( this.gameObject, vec );
			
		}
	}
	
	/// <summary>
	/// This runs only if onMoveEnd is set, no matter whether onMoveStart was set or called.
	/// </summary>
	public void JoyMoveEnd() {

		//check if l=lua funciton is set
		if (onMoveEnd != null) {
			
			//call lua function
			onMoveEnd.Call<GameObject>( this.gameObject );
			
		}
	}
	
	public void JoyTouchStart() {
		

		//check if l=lua funciton is set
		if (onTouchStart != null) {
			
			//call lua function
			onTouchStart.Call<GameObject>( this.gameObject );
			
		}
	}
	
	public void JoyTouchUp() {

		
		//check if l=lua funciton is set
		if (onTouchUp != null) {
			
			//call lua function
			onTouchUp.Call<GameObject>( this.gameObject );
			
		}
	}



	//button



	public void JoyDownUp() {
		
		
		//check if l=lua funciton is set
		if (onDownUp != null) {
			
			//call lua function
			onDownUp.Call<GameObject>( this.gameObject );
			
		}
	}
	
	public void JoyDownRight() {
		
		
		//check if l=lua funciton is set
		if (onDownRight != null) {
			
			//call lua function
			onDownRight.Call<GameObject>( this.gameObject );
			
		}
	}
	
	public void JoyDownDown() {
		
		
		//check if l=lua funciton is set
		if (onDownDown != null) {
			
			//call lua function
			onDownDown.Call<GameObject>( this.gameObject );
			
		}
	}

	public void JoyDownLeft() {
		
		
		//check if l=lua funciton is set
		if (onDownLeft != null) {
			
			//call lua function
			onDownLeft.Call<GameObject>( this.gameObject );
			
		}
	}
	
	public void JoyPressUp() {
		
		
		//check if l=lua funciton is set
		if (onPressUp != null) {
			
			//call lua function
			onPressUp.Call<GameObject>( this.gameObject );
			
		}
	}
	
	public void JoyPressRight() {
		
		
		//check if l=lua funciton is set
		if (onPressRight != null) {
			
			//call lua function
			onPressRight.Call<GameObject>( this.gameObject );
			
		}
	}
	
	public void JoyPressDown() {
		
		
		//check if l=lua funciton is set
		if (onPressDown != null) {
			
			//call lua function
			onPressDown.Call<GameObject>( this.gameObject );
			
		}
	}
	
	public void JoyPressLeft() {
		
		
		//check if l=lua funciton is set
		if (onPressLeft != null) {
			
			//call lua function
			onPressLeft.Call<GameObject>( this.gameObject );
			
		}
	}



















}
