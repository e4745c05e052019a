using UnityEngine;
using UnityEngine.Networking;


/// <summary>
/// Faces the player toward its current enemy while HurtEnem reports pata, and syncs four SyncVars
/// with a hand-written dirty-bit layout.
/// </summary>
public class PlayerTurn : NetworkBehaviour {



	public Rigidbody2D rb;
	[SyncVar]
	public bool ha;
	
	private bool pata;
	public Vector2 lastMove;
	public Vector2 lastMoveb;
	public GameObject Player;
	Animator anim;
	public int moveSpeed;
	private float difY;
	private float difX;
	public Vector2 currentPosition;
	public Vector2 lastPosition;
	public static Vector2 lastMovem;
	public static Vector2 lastMovemb;
	public Vector2 turnTransform;
	public GameObject enemy;


	[SyncVar]
	public bool Umtrans; 
	 public bool Trans1;
	[SyncVar]
	public float Trans;
	public bool Trans2; 
	public float timerTrans; 
	public bool haa;

    [SyncVar]
	public int damageToGive;

	




	void Start() {

		
		
		
		rb = Player.GetComponent<Rigidbody2D>();
		anim = Player.GetComponent<Animator>();
		currentPosition = transform.position;
		lastPosition = currentPosition;
		


		



	}

	// Update is called once per frame
	void Update() {





	// Reads the static HurtEnem.isPata, but the branch below tests the instance field on Player's
	// HurtEnem instead.
	pata = HurtEnem.isPata;
       enemy = GetComponent<HurtEnem>().enemy;
     

		// enemy must be non-null whenever this is true, or the MoveTowards call below throws.
		if (Player.GetComponent<HurtEnem>().pata == true) {


			// Stops the body so facing is decided from a fixed position.
			rb.velocity = Vector2.zero;

			

			turnTransform = Vector3.MoveTowards(transform.position, enemy.transform.position, Time.deltaTime * moveSpeed);


		difX = Mathf.Abs(enemy.transform.position.x-turnTransform.x);
		difY = Mathf.Abs(enemy.transform.position.y-turnTransform.y);



		// The larger axis gap picks the facing; a tie goes to the horizontal branch. Example: gap
		// x=3, y=5 gives (0,1) or (0,-1).
		if (difY>difX)
		 {
			 
			if (enemy.transform.position.y - turnTransform.y > 0)
			    {
 				lastMove = new Vector2(0, 1);
       			}
			if   (enemy.transform.position.y - turnTransform.y < 0) {
 				lastMove = new Vector2(0, -1);
       		}

		}
		else {
	
		if (difY <= difX)
			  {

			if (enemy.transform.position.x - turnTransform.x < 0)
			   {
 				lastMove = new Vector2(-1, 0);
       			}
			}
			// This runs whenever the x gap is positive; it is reached only when the vertical
			// branch was skipped, because of the else above.
			if (enemy.transform.position.x - turnTransform.x > 0) {
 				lastMove = new Vector2(1, 0);
       		}


      		}



		currentPosition = turnTransform; 
		lastPosition = currentPosition;
		anim.SetFloat("AtkX", lastMove.x);
		anim.SetFloat("AtkY", lastMove.y);

			
		}
		
		// Copied to a static every frame, so all PlayerTurn instances share the last writer's
		// value.
		lastMovem = lastMove;
		

	}



	#region Custom Networking


	/// <summary>
	/// Bit order must match OnDeserialize: 1=ha, 2=Umtrans, 4=Trans, 8=damageToGive.
	/// </summary>
	public override bool OnSerialize(NetworkWriter writer, bool forceAll) {
		

		// A full write has no dirty mask; the reader's initialState path reads the four values in
		// the same order.
		if (forceAll)
		 {
			// Write all properties in forced scenarios


			 
			writer.Write(ha);
			writer.Write(Umtrans);
			writer.Write(Trans);
			

			
			writer.WritePackedUInt32((uint)damageToGive);

			return true;
			
			
		}


		
		
		bool wroteSyncVar = false;

		// The mask is written once, before the first changed value, so the reader can parse which
		// values follow.
		if ((syncVarDirtyBits & 1u) != 0u) {


			if (!wroteSyncVar) {
				// Write the dirty flags
				writer.WritePackedUInt32(this.syncVarDirtyBits);
				wroteSyncVar = true;
			}
			writer.Write(this.ha);
		}





		if ((syncVarDirtyBits & 2u) != 0u)

		{
			// Only write property if it changed
			if (!wroteSyncVar) { // If we haven't written the dirty flags, do that first
				writer.WritePackedUInt32(this.syncVarDirtyBits);
				wroteSyncVar = true;
			}
			// Write the properties
			writer.Write(this.Umtrans);
		}


		if ((syncVarDirtyBits & 4u) != 0u)

		{
			// Only write property if it changed
			if (!wroteSyncVar) { // If we haven't written the dirty flags, do that first
				writer.WritePackedUInt32(this.syncVarDirtyBits);
				wroteSyncVar = true;
			}
			// Write the properties
			writer.Write(this.Trans);
		}
		if ((syncVarDirtyBits & 8u) != 0u)

		{
			// Only write property if it changed
			if (!wroteSyncVar) { // If we haven't written the dirty flags, do that first
				writer.WritePackedUInt32(this.syncVarDirtyBits);
				wroteSyncVar = true;
			}
			// Write the properties
			writer.WritePackedUInt32((uint)this.damageToGive);
		}
		// With nothing dirty, a zero-filled mask is still written so the reader always finds one;
		// false means no value changed.
		if (!wroteSyncVar) {
			// If no properties were written at all, then write the required dirty bits.
			writer.WritePackedUInt32(this.syncVarDirtyBits);
		}


		return wroteSyncVar;
	}
	

	#endregion



	

	public override void OnDeserialize(NetworkReader reader, bool initialState)
	 {
		if (initialState) {
			// Read the properties
			
			
			ha = reader.ReadBoolean();
			Umtrans = reader.ReadBoolean();
			Trans = reader.ReadSingle();
			

			
			damageToGive = (int)reader.ReadPackedUInt32();
			return;
		}
		// Bits are tested in the same order they were written; reordering them desynchronises the
		// stream.
		int dirtyBits = (int)reader.ReadPackedUInt32();
		if ((dirtyBits & 1) != 0) { // Dirty flag 0x1 for first variable

			ha = reader.ReadBoolean(); 
		}
		
		
		if ((dirtyBits & 2) != 0) { 
			Umtrans = reader.ReadBoolean();
		}
		if ((dirtyBits & 4) != 0) { 
			Trans = reader.ReadSingle();
		}
		if ((dirtyBits & 8) != 0)
		{
			damageToGive = (int)reader.ReadPackedUInt32();
		}
	}

}
