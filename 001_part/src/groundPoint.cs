/*
 * Start on any object not named "groundD" creates a companion object named "groundD". The
 * companion has tag "grounded" and a box collider, and it follows groundPoint_v through
 * segueInstantaneo. When escorregaOnProtege_v is set, the companion gets its own groundPoint. That
 * copy does the real work: Update enables its collider only while comumIA_s reports protection,
 * and OnCollisionStay pushes the player. Destroying the original destroys the companion through
 * destroyThis_f.
 */
using UnityEngine;

public class groundPoint : MonoBehaviour {
	public GameObject groundPoint_v;
	public comumIA comumIA_s;
	public sorteiaPosicao sorteiaPosicao_s;
	public int forceEscorrega = 10000;
	public int maxVelEscorrega_v = 5;
	public bool escorregaOnProtege_v;
	GameObject g;
	
	void Start () {
		gameObject.layer = 15;
		// The companion's own Start sees the name "groundD" and skips this block, so no chain of
		// copies is created.
		if(name != "groundD"){
			g = new GameObject("groundD");
			g.gameObject.tag = "grounded";
			g.transform.localScale = new Vector3(1.5f,0.15f,1.6f);
			g.AddComponent<BoxCollider>();
			g.transform.position = groundPoint_v.transform.position;
			g.AddComponent<segueInstantaneo>();
			g.GetComponent<segueInstantaneo>().target_v = groundPoint_v.transform;
			
			if(escorregaOnProtege_v){
				groundPoint g2 = g.AddComponent<groundPoint>();
				g2.comumIA_s = comumIA_s;
				// forceEscorrega is not copied, so the companion pushes with its default of 10000.
				g2.maxVelEscorrega_v = maxVelEscorrega_v;
			}
		}
	}
	
	void OnDestroy(){
		destroyThis_f();
	}
	
	/// <summary>
	/// Only the groundD copy pushes the player, and only while the linked AI is protected and the
	/// player is grounded.
	/// </summary>
	void OnCollisionStay(Collision evt){
		if(!this.enabled){
			return;
		}
		if(this.name != "groundD"){
			return;
		}
		if(evt.collider.tag == "Player" && comumIA_s && comumIA_s.getProtege_f() == true && evt.gameObject.GetComponent<gravidade>().grounded_v == true){
			// The push is applied only while the player's local angular velocity x is below
			// maxVelEscorrega_v, which stops the sliding from building up without limit.
			if(evt.gameObject.GetComponent<playerControll>().getLocalAngularVelocity_f().x < maxVelEscorrega_v){
				// When getDirecao_f() is false the push is along the player's right; when true it
				// is along the player's left. An upward push is added either way.
				if(comumIA_s.getDirecao_f() == false){
					evt.gameObject.rigidbody.AddForce(evt.transform.right * forceEscorrega * Time.deltaTime);
					evt.gameObject.GetComponent<playerControll>().setEscorrega_f(true);
				}else{
					evt.gameObject.rigidbody.AddForce(- (evt.transform.right * forceEscorrega) * Time.deltaTime);
					evt.gameObject.GetComponent<playerControll>().setEscorrega_f(true);
				}
				evt.gameObject.rigidbody.AddForce(evt.transform.up * 10000 * Time.deltaTime);
			}
		}
	}
	
	/// <summary>
	/// Only the original has g set, so on the companion this does nothing.
	/// </summary>
	public void destroyThis_f(){
		if(g){
			Destroy(g.gameObject);
		}
	}
	
	void Update () {
		if(name != "groundD"){
			return;
		}
		bool protegeTemp = comumIA_s.getProtege_f();
		if(protegeTemp){
			if(!gameObject.collider.enabled){
				gameObject.collider.enabled = true;
			}
		}else{
			if(gameObject.collider.enabled){
				gameObject.collider.enabled = false;
			}
		}
	}
	
}
