/*
 * Moves a second player's 2D character each frame from the "Horizontal2"/"Vertical2" axes, feeds
 * the Animator and spawns Cuchillo on "Disparar2". When salud drops to zero it plays death once,
 * then loads "victoriaB2" after a 5.5-second countdown.
 */
using UnityEngine;

public class Player1Controller : MonoBehaviour 
{
	public int magia;						 
	public int salud;						
	public float movSpeed;					
	public Vector2 mov_vector;              
	
	private Rigidbody2D rbody;
	private Animator anim;
	public GameObject Cuchillo;
	public GameObject Congelar;
	public bool congelado;
	public bool muerto;
	public bool enSub;
	public float tiempoMuerte;
	
	void Start () 
	{
		rbody = GetComponent<Rigidbody2D> ();	
		anim = GetComponent<Animator>();
		congelado = false;
		muerto=false;
		enSub=false;
	}	
	void Update () 
	{
		// The muerto check makes the trigger and countdown start only once.
		if(salud<=0 && !muerto){
			anim.SetTrigger ("muerte");
			GetComponent<Rigidbody2D> ().velocity = new Vector3(0,0,0);
			tiempoMuerte = 5.5f;
			muerto=true;
		}
		// tiempoMuerte stays zero until death, so neither branch runs before then.
		if(tiempoMuerte < 0){
			Application.LoadLevel("victoriaB2");
		}
		else if(tiempoMuerte>0){
			tiempoMuerte -= Time.deltaTime;
		}
		if(!muerto){
			if(!congelado){
				mov_vector.x = Input.GetAxisRaw("Horizontal2");
				mov_vector.y = Input.GetAxisRaw("Vertical2");
				// movX/movY keep their last values while idle.
				if(mov_vector != Vector2.zero){
					anim.SetBool ("moviendose", true);
					anim.SetFloat("movX",mov_vector.x);
					anim.SetFloat("movY",mov_vector.y);
				}
				else{  
					anim.SetBool ("moviendose", false);
				}
				rbody.MovePosition (rbody.position + mov_vector * Time.deltaTime * movSpeed);
				if(Input.GetButtonDown ("Disparar2")){
					Instantiate(Cuchillo, transform.position, Quaternion.identity);
				}
			}
			else{
				// While congelado, input is skipped and velocity zeroed.
				GetComponent<Rigidbody2D> ().velocity = new Vector3(0,0,0);
			}
		}	
	}
}
