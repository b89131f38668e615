using UnityEngine;
using LuaInterface;


/// <summary>
/// Forwards 2D trigger enter and exit events to Lua. It passes its own GameObject and the other
/// collider.
/// </summary>
public class CollectibleDetector : MonoBehaviour {

	LuaFunction onLuaTriggerEnter2D;
	LuaFunction onLuaTriggerExit2D;



	public CollectibleDetector () {
	


		}


	/// <summary>
	/// Replaces any callback set before, since only one is held per event. Passing null stops the
	/// calls.
	/// </summary>
	public void addLuaTriggerEnter2D( LuaFunction luafunc ) {

		onLuaTriggerEnter2D = luafunc;

	}


	public void addLuaTriggerExit2D( LuaFunction luafunc ) {

		onLuaTriggerExit2D = luafunc;

	}




	/// <summary>
	/// Unity raises this only when a 2D trigger is involved. If no callback is set, the event is
	/// dropped.
	/// </summary>
	void OnTriggerEnter2D (Collider2D coll) {



		//check if l=lua funciton is set
		if (onLuaTriggerEnter2D != null) {

			//call lua function
			onLuaTriggerEnter2D.Call<GameObject,Collider2D>( this.gameObject, coll );

		}

	}


	void OnTriggerExit2D (Collider2D coll) {



		//check if l=lua funciton is set
		if (onLuaTriggerExit2D != null) {

			//call lua function
			onLuaTriggerExit2D.Call<GameObject,Collider2D>( this.gameObject, coll );

		}


	}

	}
