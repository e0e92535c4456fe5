using UnityEngine;

public class Player_EmpurrarBlocos : MonoBehaviour {
	public bool entrou;
	private GameObject barrilTocado;
	
	public GameObject barril;
	
	/// <summary>
	/// Called for each collider the CharacterController touches while moving.
	/// </summary>
	void OnControllerColliderHit(ControllerColliderHit hit) {
			
    Rigidbody body = hit.collider.attachedRigidbody;
    
   
   	
		
			// Only a rigidbody whose object is named "Barril" can be pushed.
			if (body != null && body.name == "Barril") {
				entrou = true;
				barrilTocado = hit.gameObject;
				
				if(Input.GetButton("Empurrar")){
					
					Vector3 direcao = GetDirecao();
					
					// The barrel moves 1 unit per second along the axis picked from input, and
					// physics is switched on while the button is held.
					body.transform.position += direcao*Time.deltaTime;
					body.useGravity = true;
					body.isKinematic = false;
					
					
					 float pushPower = 2.0f;
        
			        // no rigidbody
			        if (body == null || body.isKinematic){
			            return;
					}
			        
			        // We dont want to push objects below us
			        if (hit.moveDirection.y < -0.3){
			            return;
					}
					
					
				}else{ ///se false
					// Releasing the button freezes the barrel: it becomes kinematic and has no
					// gravity.
					body.useGravity = false;
					body.isKinematic = true;
				}
			
			}
   }

   /// <summary>
   /// Maps full-axis input to a world axis with x and z swapped and inverted: right gives -X, left
   /// +X, down +Z, up -Z. Horizontal wins over vertical.
   /// </summary>
   private Vector3 GetDirecao(){
		float h =  Input.GetAxis("Horizontal");
		float v =  Input.GetAxis("Vertical");
		
		///invertido para comparar com o eixo
		//X para o Z na orientação, z seria direção mas sem a informação de que player está orientado no X no momento
		
		//Ex: Voce vai bater na direita da imagem , se orientando para a direira ? (z cima x 0 ) apertaria para direira ?, direção nao correspondenta a orientação do player
		
		
		//se estiver certo a posição apertado a para cima na imagem
		//o plauyer está virado para a direira  oq corresponde a Z- (lado da imagem)   Z+0 A0   B0
		if(h == 1){
			return new Vector3(-1,0,0);	
		}
		
			//o plauyer está virado para a esquerda  oq corresponde a Z+ (lado da imagem)
		if(h == -1){
			return new Vector3(1,0,0);
		}
		
		
		//debaixo
		//o plauyer está virado para a direita, corresponde a X+ z0 
		if(v == -1){ //z0 x1
			return new Vector3(0,0,1);
		}
		
		//o plauyer está virado para a esquerda  z0 x -1
		if(v == 1){
			return new Vector3(0,0,-1);
		}

		
		// Only an exact ±1 on an axis counts. Partial input returns zero, so the barrel does not
		// move.
		return new Vector3(0,0,0);
	}
}
