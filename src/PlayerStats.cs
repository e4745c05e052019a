/*
 * Holds the player's level, experience, stat points, money and items, and derives the rest every
 * frame. That includes the accessory animator from Rank, the skill objects unlocked by the
 * Dados.Texto selection and level, the level-up threshold, and all UI texts. A level-up is checked
 * once per Update and pushes its gains straight into PlayerHealth, MoveJoystick, HurtEnem and
 * Stamina on the same object. The public Give methods each spend one stat point, and the remaining
 * methods handle money, healing items and a timed ticket.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerStats : MonoBehaviour
{
    public GameObject Ace;
    public string clan;
    public string Rank;
    public Text rank;
    public int control;
    public int currentLevel;
    public int currentExp;
    public int healthGain;
    /// <summary>
    /// Unspent stat points. Each level-up adds 3, and each Give method spends one only while the
    /// count is above zero.
    /// </summary>
    public int Stats;
    /// <summary>
    /// Cumulative experience needed for the next level. Level-up does not reduce currentExp.
    /// </summary>
    public int toLeveUp;
    public float speed;
    public Text Level;
    public Text Power;
    public Text Level2;
    public Text Power2;
    public Text Health;
    public Text MinDamage;
    public Text Speed;
    public Text MaxDamage;
    public Text Energy;
    public Text Statos;
    public Text SenzuQuant;
    public Text SenzuQuant2;
    public Text ZenniQuant;
    public Text TicketRoomQuant;
    public Text TimeToRollText;
    public Text RollQuant;
    public GameObject Player;
    public GameObject Dados;
    public int Senzu;
    public int SenzuCost;
    /// <summary>
    /// Seconds left on the ticket. It counts down only while TicketUsed is set.
    /// </summary>
    public float TicketRoom;
    public bool TicketUsed;
    public int Zenni;
    /// <summary>
    /// Seconds until the next Roll is granted. Start sets it to 900.
    /// </summary>
    public float TimeToRoll;
    public int Roll;
    private int nextLevel;
    public int ActualLevelExp;
    public GameObject HousenkaFraco;
    public GameObject Sharingan;
    public GameObject MS;
    public GameObject Gouka;
    public GameObject Hakke;
    public GameObject Byakugan;
    public GameObject Kunai;
    public GameObject Shuri;
    public GameObject Windmill;
    public GameObject Tag;
    public GameObject Armas;
    public RuntimeAnimatorController  Bandana;
    public RuntimeAnimatorController AnbuMask;

    // Start is called before the first frame update
    void Start()
    {
        healthGain = 0;
        TimeToRoll = 900;
    }

    // Update is called once per frame
    void Update()
    {
        // Rank selects the accessory controller. Any other rank leaves Ace as it was.
        if (Rank == "Genin" || Rank == "Chunnin" || Rank == "Jounin")
        {
            Ace.SetActive(true);
            Ace.GetComponent<Animator>().runtimeAnimatorController = Bandana;
        }
        if(Rank == "Anbu")
        {
            Ace.SetActive(true);
            Ace.GetComponent<Animator>().runtimeAnimatorController = AnbuMask;
        }
        // Each Dados.Texto value turns on its own skill objects by level and turns off the other
        // groups' base objects. For Uchiha: Sharingan from level 10 to 49, Gouka from 30, MS from
        // 50.
        if (Dados.GetComponent<Dados>().Texto == "Uchiha")
        {
            HousenkaFraco.SetActive(true);
            Hakke.SetActive(false);
            Shuri.SetActive(false);
            if (currentLevel >= 10 && currentLevel<50)
            {Sharingan.SetActive(true);}
            if (currentLevel >= 30)
            {Gouka.SetActive(true);}
            if (currentLevel >= 50)
            { MS.SetActive(true); }
        }

        if (Dados.GetComponent<Dados>().Texto == "Hyuuga")
        {
            Hakke.SetActive(true);
            Shuri.SetActive(false);
            HousenkaFraco.SetActive(false);
            if (currentLevel >= 10)
            { Byakugan.SetActive(true); }
        }
        // Armas unlocks by level: Shuri at 10, Windmill at 20, Tag at 30, Armas at 50.
        if (Dados.GetComponent<Dados>().Texto == "Armas")
        {
            Kunai.SetActive(true);
            Hakke.SetActive(false);
            HousenkaFraco.SetActive(false);
            if (currentLevel >= 10)
            { Shuri.SetActive(true); }
            if (currentLevel >= 20)
            { Windmill.SetActive(true); }
            if (currentLevel >= 30)
            { Tag.SetActive(true); }
            if (currentLevel >= 50)
            { Armas.SetActive(true); }
        }



        // toLeveUp uses nextLevel = level+1: level 1 gives nextLevel=2, 10*(8-24+34-12)/3 = 20 exp.
        nextLevel = currentLevel + 1;
        TimeToRoll -= Time.deltaTime;
        // The cubic is computed in int and only widened to long by 10L. At level 754, nextLevel
        // 755 gives 426,961,548; times 10 that is 4,269,615,480, which fits only in long, and /3
        // gives 1,423,205,160, which fits back in int.
        if (currentLevel < 755)
        {
            toLeveUp = (int)(10L * ((nextLevel * nextLevel * nextLevel) - (6 * nextLevel * nextLevel) + 17 * nextLevel - 12) / 3);

            // The same cubic for the current level at half scale. Level 2 gives 5*(8-24+34-12)/3 =
            // 10, and level 754 reaches 2,126,313,870, still within int.
            ActualLevelExp = 5 * (currentLevel * currentLevel * currentLevel - (6 * currentLevel * currentLevel) + 17 * currentLevel - 12) / 3;
        }
        // From level 755 on, experience is pinned to 0 and toLeveUp keeps its last value, so no
        // further level-up happens.
        if (currentLevel >= 755)
        { currentExp = 0; }
        // One Roll is granted about every 899 seconds, because the timer resets to 900 once it
        // drops to 1.
        if (TimeToRoll <= 1)
        { TimeToRoll = 900; Roll++; }
        Health.text = "Health : " + GetComponent<PlayerHealth>().playerCurrentHealth + "/" + GetComponent<PlayerHealth>().playerMaxHealth;
        MinDamage.text = "Damage : " + GetComponent<HurtEnem>().minDamageToGive + " - " + GetComponent<HurtEnem>().maxDamageToGive;
        // The displayed speed is moveSpeed times 100, truncated, so moveSpeed 4 shows 400.
        speed = GetComponent<MoveJoystick>().moveSpeed * 100;
        Speed.text = "Speed : " + (int)speed;
        Statos.text = "Stats : " + Stats;
        Level.text = "Level : " + currentLevel;
        Power.text = "Exp:" + currentExp + "/" + toLeveUp;
        Level2.text = "Level : " + currentLevel;
        Power2.text = "Exp:" + currentExp + "/" + toLeveUp;
        
        Energy.text ="Energy: "+ (int)(GetComponent<Stamina>().control * 100);
        rank.text =string.Empty+ Rank;
        SenzuQuant.text = "X" + Senzu;
        ZenniQuant.text = string.Empty + Zenni+" Z";

          

        // This is an if, not a loop, so at most one level is gained per frame; a large experience
        // gain levels up over several frames.
        if(currentExp>=toLeveUp)
        {currentLevel++;
            
            GetComponent<PlayerHealth>().playerMaxHealth+=100;
            GetComponent<Stamina>().control += 0.005f;
            GetComponent<PlayerHealth>().playerCurrentHealth += 100;
            GetComponent<MoveJoystick>().realmoveSpeed += 0.01f;
            GetComponent<HurtEnem>().realminDamage++;
            GetComponent<HurtEnem>().realmaxDamage += 2;



            GetComponent<MoveJoystick>().moveSpeed += 0.01f;
            GetComponent<HurtEnem>().minDamageToGive ++; GetComponent<HurtEnem>().maxDamageToGive +=2;

            // Extra gains for the Dados.Texto selection, added on top of the base gains above.
            if (Dados.GetComponent<Dados>().Texto == "Paulo")
            {
                GetComponent<PlayerHealth>().playerMaxHealth += 100;
                GetComponent<Stamina>().control += 2f;
                GetComponent<PlayerHealth>().playerCurrentHealth += 100;
                GetComponent<MoveJoystick>().realmoveSpeed += 0.02f;
                GetComponent<HurtEnem>().realminDamage += 8;
                GetComponent<HurtEnem>().realmaxDamage += 12;



                GetComponent<MoveJoystick>().moveSpeed += 0.05f;
                GetComponent<HurtEnem>().minDamageToGive += 8; GetComponent<HurtEnem>().maxDamageToGive += 12;
            }
            if (Dados.GetComponent<Dados>().Texto == "Fofao")
            {
                GetComponent<PlayerHealth>().playerMaxHealth += 170;
                GetComponent<PlayerHealth>().playerCurrentHealth += 170;
                GetComponent<MoveJoystick>().realmoveSpeed += 0.005f;
                GetComponent<HurtEnem>().realminDamage += 8;
                GetComponent<HurtEnem>().realmaxDamage += 12;



                GetComponent<MoveJoystick>().moveSpeed += 0.005f;
                GetComponent<HurtEnem>().minDamageToGive += 8; GetComponent<HurtEnem>().maxDamageToGive += 12;
            }
            if (Dados.GetComponent<Dados>().Texto == "Gugu")
            {
                GetComponent<PlayerHealth>().playerMaxHealth += 100;
                GetComponent<PlayerHealth>().playerCurrentHealth += 100;
                GetComponent<MoveJoystick>().realmoveSpeed += 0.005f;
                GetComponent<HurtEnem>().realminDamage += 10;
                GetComponent<HurtEnem>().realmaxDamage += 15;



                GetComponent<MoveJoystick>().moveSpeed += 0.005f;
                GetComponent<HurtEnem>().minDamageToGive += 10; GetComponent<HurtEnem>().maxDamageToGive += 15;
            }
            if (Dados.GetComponent<Dados>().Texto == "Mulher")
            {
                GetComponent<PlayerHealth>().playerMaxHealth += 170;
                GetComponent<PlayerHealth>().playerCurrentHealth += 170;
                GetComponent<MoveJoystick>().realmoveSpeed += 0.02f;
                GetComponent<HurtEnem>().realminDamage += 4;
                GetComponent<HurtEnem>().realmaxDamage += 8;
                GetComponent<MoveJoystick>().moveSpeed += 0.02f;
                GetComponent<HurtEnem>().minDamageToGive +=4; GetComponent<HurtEnem>().maxDamageToGive += 8;
            }
            if (Dados.GetComponent<Dados>().Texto == "Japa")
            {
                GetComponent<PlayerHealth>().playerMaxHealth += 45;
                GetComponent<PlayerHealth>().playerCurrentHealth += 45;
                GetComponent<MoveJoystick>().realmoveSpeed += 0.04f;
                GetComponent<HurtEnem>().realminDamage += 8;
                GetComponent<HurtEnem>().realmaxDamage += 12;
                GetComponent<MoveJoystick>().moveSpeed += 0.04f;
                GetComponent<HurtEnem>().minDamageToGive += 8; GetComponent<HurtEnem>().maxDamageToGive += 12;
            }

            // After all gains, health is refilled to the new max and three stat points are added.
            GetComponent<PlayerHealth>().playerCurrentHealth = GetComponent<PlayerHealth>().playerMaxHealth;
            Stats+=3;
        }
        else {healthGain = 0;}

        // The ticket drains in real seconds and clears itself when it reaches zero.
        if(TicketUsed == true)
        {
            TicketRoom -= Time.deltaTime;
            if(TicketRoom <= 0){TicketRoom = 0; TicketUsed = false; }
        }
    }
   /// <summary>
   /// Any level-up from the added experience is checked in the next Update.
   /// </summary>
   public void AddExperience(int experienceToAdd)
    {
        currentExp += experienceToAdd;
    }
    public void AddMoney(int MoneyToAdd)
    {
        Zenni += MoneyToAdd;
    }
    public void GiveMinDamage()
    {
        if(Stats>0)
        {
            // A point goes to minimum damage while it is at most two thirds of the maximum,
            // otherwise to maximum damage. For example, with realmaxDamage 30 the limit is 20, so
            // realminDamage 20 still grows and 21 does not. Integer Random.Range(6, 18) yields 6
            // to 17.
            if (GetComponent<HurtEnem>().realminDamage <= GetComponent<HurtEnem>().realmaxDamage/1.5)
            {
                
                int Mini = Random.Range(6, 18);
                GetComponent<HurtEnem>().realminDamage += Mini;
                GetComponent<HurtEnem>().minDamageToGive += Mini;
                Stats--;
            }
            else
            {
                
                int Maxi = Random.Range(6, 18);
                GetComponent<HurtEnem>().realmaxDamage += Maxi;
                
                GetComponent<HurtEnem>().maxDamageToGive += Maxi;
                Stats--;
            }
        }
    }


    /// <summary>
    /// Raises only maxDamageToGive by 1; realmaxDamage is unchanged.
    /// </summary>
    public void GiveMaxDamage()
    {
        if (Stats > 0)
        {
            GetComponent<HurtEnem>().maxDamageToGive ++;
            Stats--;
        }
    }
    public void GiveHealth()
    {
        if (Stats > 0)
        {
            // Integer range: 100 to 499 is added to both max and current health.
            int rdm = Random.Range(100, 500);
            GetComponent<PlayerHealth>().playerMaxHealth += rdm;
            GetComponent<PlayerHealth>().playerCurrentHealth += rdm;
            Stats--;
        }
    }
    public void GiveEne()
    {
        if (Stats > 0)
        {
            // The float Random.Range includes both ends, giving 0.01 to 0.02.
            GetComponent<Stamina>().control += Random.Range(0.01f, 0.02f);
            Stats--;
        }
    }
    public void GiveSpeed()
    {
        if(Stats>0)
        {
            // The same random amount goes to realmoveSpeed and moveSpeed so the two stay in step.
            float speedGain = Random.Range(0.01f,  0.04f);
            GetComponent<MoveJoystick>().realmoveSpeed += speedGain;
            GetComponent<MoveJoystick>().moveSpeed += speedGain;
            Stats--;
        }
    }
    /// <summary>
    /// Sets base values for these fields only; moveSpeed, current health, the real damage fields
    /// and stamina are left unchanged. Unity also calls a method with this name in the editor when
    /// the component is added or reset.
    /// </summary>
    public void Reset()
    {
        GetComponent<MoveJoystick>().realmoveSpeed = 4f;
        GetComponent<PlayerHealth>().playerMaxHealth = 1000;
        GetComponent<HurtEnem>().maxDamageToGive = 15;
        GetComponent<HurtEnem>().minDamageToGive = 10;
        Stats = 3;
        currentExp = 0;
        currentLevel = 1;
    }
    public void UseSenzu()
    {
        if (Senzu >= 1) {
            Senzu--;
            // Restores 20% of max health and max stamina, truncated. PlayerHealth clamps any
            // excess health to max in its next Update.
            GetComponent<PlayerHealth>().playerCurrentHealth += (int)(GetComponent<PlayerHealth>().playerMaxHealth*0.2);
            GetComponent<Stamina>().playerCurrentStamina += (int)(GetComponent<Stamina>().playerMaxStamina * 0.2);
        }
    }
    public void BuySenzu()
    {
        // Buying requires at least SenzuCost, which is deducted through AddMoney with a negative
        // amount.
        if(Zenni>= SenzuCost)
        {Senzu++;
            AddMoney(-SenzuCost); }
    }
    public void UseTicket()
    {
        // Requires at least one second left; the countdown itself runs in Update.
        if (TicketRoom >= 1)
        {
            TicketUsed = true;
        }
    }

}
