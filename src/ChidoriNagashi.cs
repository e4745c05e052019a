/*
 * Every tempo seconds, fills a 5 by 5 grid around this object with Nagashi instances spaced 3
 * units apart, covering offsets from -6 to +6 on each axis. Each instance receives this object's
 * HurtPlayer damage range and player. The instances are gathered in Nagas so that one loop can
 * configure them all.
 */
using UnityEngine;

public class ChidoriNagashi : MonoBehaviour
{
    public GameObject Nagashi;
    public GameObject[] Nagas;
    public float timer;
    public float tempo;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        timer+=Time.deltaTime;

        // With tempo at 0 this holds every frame, so a burst is spawned each frame.
        if(timer>=tempo){

            timer=0;

            // A1 is the centre cell, and every offset is taken from the current position at spawn
            // time, so the grid follows this object.
            GameObject A1=Instantiate(Nagashi,transform.position,transform.rotation);

            // Positions are Vector2, so every instance gets z = 0 whatever this object's z is.
            GameObject B1=Instantiate(Nagashi,new Vector2(transform.position.x+3,transform.position.y),transform.rotation);
            GameObject B2=Instantiate(Nagashi,new Vector2(transform.position.x+3,transform.position.y+3),transform.rotation);
            GameObject B3=Instantiate(Nagashi,new Vector2(transform.position.x-3,transform.position.y-3),transform.rotation);
            GameObject B4=Instantiate(Nagashi,new Vector2(transform.position.x-3,transform.position.y+3),transform.rotation);
            GameObject B5=Instantiate(Nagashi,new Vector2(transform.position.x+3,transform.position.y-3),transform.rotation);

            // Example: at (10,4), C1 lands at (16,7) and C9 further down at (16,10).
            GameObject C1=Instantiate(Nagashi,new Vector2(transform.position.x+6,transform.position.y+3),transform.rotation);
            GameObject C2=Instantiate(Nagashi,new Vector2(transform.position.x-6,transform.position.y-3),transform.rotation);
            GameObject C3=Instantiate(Nagashi,new Vector2(transform.position.x-6,transform.position.y+3),transform.rotation);
            GameObject C4=Instantiate(Nagashi,new Vector2(transform.position.x+6,transform.position.y-3),transform.rotation);
            GameObject C5=Instantiate(Nagashi,new Vector2(transform.position.x+3,transform.position.y+6),transform.rotation);
            GameObject C6=Instantiate(Nagashi,new Vector2(transform.position.x-3,transform.position.y-6),transform.rotation);
            GameObject C7=Instantiate(Nagashi,new Vector2(transform.position.x-3,transform.position.y+6),transform.rotation);
            GameObject C8=Instantiate(Nagashi,new Vector2(transform.position.x+3,transform.position.y-6),transform.rotation);

            GameObject C9=Instantiate(Nagashi,new Vector2(transform.position.x+6,transform.position.y+6),transform.rotation);
            GameObject C10=Instantiate(Nagashi,new Vector2(transform.position.x-6,transform.position.y-6),transform.rotation);
            GameObject C11=Instantiate(Nagashi,new Vector2(transform.position.x-6,transform.position.y+6),transform.rotation);
            GameObject C12=Instantiate(Nagashi,new Vector2(transform.position.x+6,transform.position.y-6),transform.rotation);

            // B9 repeats B1's offset (+3,0), so that cell receives two instances and each burst
            // makes 26 objects for 25 cells.
            GameObject B6=Instantiate(Nagashi,new Vector2(transform.position.x,transform.position.y+3),transform.rotation);
            GameObject B7=Instantiate(Nagashi,new Vector2(transform.position.x,transform.position.y-3),transform.rotation);
            GameObject B8=Instantiate(Nagashi,new Vector2(transform.position.x-3,transform.position.y),transform.rotation);
            GameObject B9=Instantiate(Nagashi,new Vector2(transform.position.x+3,transform.position.y),transform.rotation);

            GameObject A=Instantiate(Nagashi,new Vector2(transform.position.x,transform.position.y+6),transform.rotation);
            GameObject B=Instantiate(Nagashi,new Vector2(transform.position.x,transform.position.y-6),transform.rotation);
            GameObject C=Instantiate(Nagashi,new Vector2(transform.position.x-6,transform.position.y),transform.rotation);
            GameObject D=Instantiate(Nagashi,new Vector2(transform.position.x+6,transform.position.y),transform.rotation);


            // Nagas must have at least 26 slots, and they are overwritten on every burst; the loop
            // below visits every element, including any past index 25.
            Nagas[0]=A1;
            Nagas[1]=B1;
            Nagas[2]=B2;
            Nagas[3]=B3;
            Nagas[4]=B4;
            Nagas[5]=B5;
            Nagas[6]=C1;
            Nagas[7]=C2;
            Nagas[8]=C3;
            Nagas[9]=C4;
            Nagas[10]=C5;
            Nagas[11]=C6;
            Nagas[12]=C7;
            Nagas[13]=C8;
            Nagas[14]=C9;
            Nagas[15]=C10;
            Nagas[16]=C11;
            Nagas[17]=C12;
            Nagas[18]=B6;
            Nagas[19]=B7;
            Nagas[20]=B8;
            Nagas[21]=B9;
            Nagas[22]=A;
            Nagas[23]=B;
            Nagas[24]=C;
            Nagas[25]=D;

            foreach(GameObject N in Nagas){
                // Damage and target come from HurtPlayer on this same object, which must therefore
                // have one; every Nagashi in a burst receives the same min, max and player.
                N.GetComponent<Nagashi>().minDamage=GetComponent<HurtPlayer>().minDamageToGive;
                N.GetComponent<Nagashi>().maxDamage=GetComponent<HurtPlayer>().maxDamageToGive;
                N.GetComponent<Nagashi>().Player=GetComponent<HurtPlayer>().player;
            }
            timer=0;
        }

        

       
    }
}
