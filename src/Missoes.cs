/*
 * Runs the player's missions and rank exams from one component on the player object. Buttons call
 * the rank methods, the arena method or the D/C/B/A boards. A call that succeeds writes a prompt
 * into TextoTexto, teleports the player to a fixed Transform, sets Inimigos to the target count
 * and Exp and Dinheiro to the reward, and raises missao plus any exam flag. Update polls those
 * flags every frame. When Inimigos reaches 0 it pays through PlayerStats, returns the player to
 * lobby and sets the AdScript flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Missoes : MonoBehaviour
{

    /// <summary>
    /// Level and Rank are overwritten from PlayerStats at the start of each Update, so values
    /// written to them elsewhere last one frame at most.
    /// </summary>
    public int Level;

    public string texto;

    public GameObject ScreenMission;

    public GameObject ScreenRank;

    public GameObject ScreenBattle;

    public GameObject Propaganda;

    public GameObject Banner;

    /// <summary>
    /// Written only by Update: true while missao is false, false inside any active mode.
    /// </summary>
    public bool Lobby;

    public string Rank;

    /// <summary>
    /// Targets left in the current mission; every completion check in Update waits for this to
    /// reach 0.
    /// </summary>
    public int Inimigos;

    public bool earth;
    public bool missao;

    /// <summary>
    /// Exame marks the Genin exam; Echunin, Ejounin and EAnbu mark the higher exams, each polled in
    /// its own Update block.
    /// </summary>
    public bool Exame;

    public bool Echunin;
    public bool Ejounin;
    public bool EAnbu;

    /// <summary>
    /// Reward for the current mission, set by whichever method started it and paid only when it
    /// completes.
    /// </summary>
    public int Exp,Dinheiro;

    public GameObject MapaExameGenin;

    public GameObject Galinha;

    public GameObject Closes;

    /// <summary>
    /// lobby is where every win or loss returns the player. Each D, C, B and A entry is the spawn
    /// point for the board roll of the same number.
    /// </summary>
    public Transform lobby;
    public Transform D1;
    public Transform D2;
    public Transform D3;
    public Transform D4;
    public Transform D5;
    public Transform D6;
    public Transform C1;
    public Transform C2;
    public Transform C3;
    public Transform C4;
    public Transform C5;
    public Transform C6;
    public Transform B1;
    public Transform B2;
    public Transform B3;
    public Transform B4;
    public Transform B5;
    public Transform B6;
    public Transform A1;
    public Transform A2;
    public Transform A3;
    public Transform A4;
    public Transform A5;
    public Transform A6;

    public Transform Floresta;

    /// <summary>
    /// Arena1 to Arena3 host the three Chunnin arena fights in order; Arena is where the player is
    /// placed between them.
    /// </summary>
    public Transform Arena1;
    public Transform Arena2;
    public Transform Arena3;
    public Transform Arena;

    public Transform JouninExame;
    public Transform AnbuExame;

    /// <summary>
    /// Battle counts arena fights won so far, from 0 to 2; Bat is true while one is in progress.
    /// </summary>
    public int Battle;
     public bool Bat;

     /// <summary>
     /// Set when an earth scroll is touched; this class never reads it.
     /// </summary>
     public bool PegouPerga;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
      Level = GetComponent<PlayerStats>().currentLevel;
      Rank = GetComponent<PlayerStats>().Rank;

      // The Banner follows missao: on while idle, and switched off by the block below once any
      // mission or exam has raised missao.
      if (missao == false)
      {
        Lobby = true;
        Banner.GetComponent<Banner>().Active = true;
      }  

      // Besides board missions, this block also runs during the Chunnin, Jounin and Anbu exams,
      // since they raise missao without Exame or Bat. It hides the mission screen during them as
      // well.
      if (missao == true && Exame == false && Bat == false)
      {
       Banner.GetComponent<Banner>().Active = false;
       Lobby = false;
       ScreenMission.SetActive(false);

       // Inimigos is decremented elsewhere. Reaching 0 pays the reward, and missao is cleared so
       // the payout does not repeat next frame; the Jounin and Anbu exams pay their own below.
       if(Inimigos == 0 && Ejounin == false && EAnbu == false)
       {
         Completa();
         missao = false;
       }
      }

      // Genin exam: once its 10 targets are cleared, CompletaGennin pays and promotes. missao is
      // cleared too; clearing only Exame would let the board block above pay Completa again the
      // next frame.
      if(Exame == true)
      {
       Banner.GetComponent<Banner>().Active = false;
       Lobby = false;

      ScreenRank.SetActive(false);

       if(Inimigos == 0)
       {
         CompletaGennin();
         Exame = false;
         missao = false;
       }
      }

      // The Jounin exam pays and promotes inline rather than through Completa. Clearing Ejounin
      // and missao together stops both this block and the board block from repeating the payout.
      if(Ejounin == true)
      {
       Lobby = false;
      ScreenRank.SetActive(false);

       if(Inimigos == 0)
       {
        texto = "Congratulations, you are Jounin now!";
        GetComponent<TextoTexto>().texto = texto;
        GetComponent<PlayerStats>().AddExperience(Exp);
        GetComponent<PlayerStats>().AddMoney(Dinheiro);
        transform.position = lobby.position;
        Propaganda.GetComponent<AdScript>().Propaganda = true;
        GetComponent<PlayerStats>().Rank = "Jounin";
        Ejounin = false;
        missao = false;
       }
      }
      // Same pattern as the Jounin block, ending with Rank "Anbu".
      if(EAnbu == true)
      {
       Lobby = false;
      ScreenRank.SetActive(false);

       if(Inimigos == 0)
       {
        texto = "Congratulations, you are Anbu now!";
        GetComponent<TextoTexto>().texto = texto;
        GetComponent<PlayerStats>().AddExperience(Exp);
        GetComponent<PlayerStats>().AddMoney(Dinheiro);
        transform.position = lobby.position;
        Propaganda.GetComponent<AdScript>().Propaganda = true;
        GetComponent<PlayerStats>().Rank = "Anbu";
        EAnbu = false;
        missao = false;
       }
      }

      // The forest stage of the Chunnin exam ends when earth becomes true. It clears the exam
      // flags and points the player to the tower without paying anything; earth is not written in
      // this class.
      if(Echunin == true)
      {
       Lobby = false;
      ScreenRank.SetActive(false);
        if(earth)
        {
         Echunin = false;
         missao = false;
         texto = "Enter in the tower";
          GetComponent<TextoTexto>().texto = texto;
          
        }
       
      }

      // A win before the third fight sends the player to Arena and increments Battle, so the next
      // ChunninBattle call uses the next arena. For example, a win at Battle 1 makes it 2, and the
      // next call uses Arena3 with the 1000 Exp reward. The third win pays and sets Rank to
      // "Chunnin".
      if (Bat == true)
      {
       Banner.GetComponent<Banner>().Active = false;
       Lobby = false;
       ScreenBattle.SetActive(false);

       // Checked before the Battle < 2 block. In the other order, a second win would raise Battle
       // to 2, and this block would then promote in the same frame.
       if(Inimigos == 0 && Battle == 2)
       {
         Bat = false;
         missao = false;
        texto = "Congratulations, you are Chunnin now!";
        GetComponent<TextoTexto>().texto = texto;
        GetComponent<PlayerStats>().AddExperience(Exp);
        GetComponent<PlayerStats>().AddMoney(Dinheiro);
        // The kaitenn and NijuhaShow flags are cleared at the end of every fight, as in Completa
        // and Perdeu.
        GetComponent<kaitenn>().kaiokenAt = false;
        GetComponent<NijuhaShow>().Usou = false;
        transform.position = lobby.position;
        Propaganda.GetComponent<AdScript>().Propaganda = true;
        GetComponent<PlayerStats>().Rank = "Chunnin";
       }

       if(Inimigos == 0 && Battle < 2)
       {
         Bat = false;
         missao = false;
         GetComponent<kaitenn>().kaiokenAt = false;
        GetComponent<NijuhaShow>().Usou = false;
         transform.position = Arena.position;
         Battle ++;
       }
      }
    }

    /// <summary>
    /// Hides the popup holder and the rank and battle screens; ScreenMission is left as it is.
    /// </summary>
    public void Close()
    {
        Closes.SetActive(false);

        ScreenRank.SetActive(false);
        ScreenBattle.SetActive(false);
    }

    /// <summary>
    /// Each rank exam opens only for the rank just below it, compared as an exact string. Any other
    /// rank only gets a message, and nothing else changes. The Genin exam has 10 targets and
    /// rewards 3 Exp and 1 money.
    /// </summary>
    public void GeninRank()
    {
        if(Rank == "Student")
        {
        texto = "Run, use melee attack, and special with energy";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = MapaExameGenin.transform.position;
        Inimigos = 10;
        Exame = true;
        missao = true;

        Exp = 3;
        Dinheiro = 1;
        }

        else {texto = "You don't need this,"; GetComponent<TextoTexto>().texto = texto;}
    }

     /// <summary>
     /// Sets 10 targets, but Update ends this stage when earth becomes true, not when Inimigos
     /// falls.
     /// </summary>
     public void ChunninRank()
    {
        if(Rank == "Genin")
        {
        texto = "You've heaven scroll, defeat who carry the earth scroll to enter";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = Floresta.position;
        Inimigos = 10;
        Echunin = true;
        missao = true;

        Exp = 3;
        Dinheiro = 1;
        }

        else {texto = "You don't need this,"; GetComponent<TextoTexto>().texto = texto;}
    }

         /// <summary>
         /// One target; the Ejounin block in Update pays and promotes when it falls.
         /// </summary>
         public void JouninRank()
    {
        if(Rank == "Chunnin")
        {
        texto = "Rescue the kidnapped Genins.";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = JouninExame.position;
        Inimigos = 1;
        Ejounin = true;
        missao = true;

        Exp = 3;
        Dinheiro = 1;
        }

        else {texto = "You don't need this,"; GetComponent<TextoTexto>().texto = texto;}
    }

     /// <summary>
     /// Mirrors the Jounin exam and opens only for a Jounin.
     /// </summary>
     public void AnbuRank()
    {
        if(Rank == "Jounin")
        {
        texto = "Show your power, and prove that you deserve.";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = AnbuExame.position;
        Inimigos = 1;
        EAnbu = true;
        missao = true;

        Exp = 3;
        Dinheiro = 1;
        }

        else {texto = "You don't need this,"; GetComponent<TextoTexto>().texto = texto;}
    }
         public void ChunninBattle()
    {
        // The arena is the Chunnin exam's last stage: only a Genin fights it.
        if(Rank != "Genin") {texto = "You don't need this,"; GetComponent<TextoTexto>().texto = texto; return;}
        // Battle picks the arena. Battles 0 and 1 reward 3 Exp and 1 money, battle 2 rewards 1000
        // Exp and 20 money.
        if(Battle == 0)
        {
        texto = "Fight";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = Arena1.position;
        Inimigos = 1;
        Bat = true;
        missao = true;

        Exp = 3;
        Dinheiro = 1;
        }
        if (Battle == 1)
        {
        texto = "Fight";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = Arena2.position;
        Inimigos = 1;
        Bat = true;
        missao = true;

        Exp = 3;
        Dinheiro = 1;
        }
        if (Battle == 2)
        {
        texto = "Fight";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = Arena3.position;
        Inimigos = 1;
        Bat = true;
        missao = true;

        Exp = 1000;
        Dinheiro = 20;
        }
    }

    /// <summary>
    /// Open to every rank except Student. The integer roll is 1 to 6 because the upper bound is
    /// exclusive, and each value has its own level minimum except roll 4, which has none. If the
    /// level is too low for the roll, nothing starts and no text is set. Example: at Level 5, roll
    /// 2 needs Level 6 and does nothing, while roll 3 needs Level 2 and starts the 7-bomb mission.
    /// A Genin gets 20 or 25 money, any higher rank 5.
    /// </summary>
    public void D()
    {
     if(Rank != "Student")
     {
        int i = Random.Range(1,7);
         if(i==1 && Level >= 4)
        {
        texto = "Kill 5 bats";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = D1.position;
        Inimigos = 5;
        missao = true;

        Exp = 180;
        if(Rank == "Genin")
        {
         Dinheiro = 20;
        }
        else
        {
          Dinheiro = 5;
        }
        }
        // The blocks are tested in the order 1, 5, 6, 2, 3, 4, but each matches a different roll
        // value, so at most one runs.
        if(i==5 && Level >= 8)
        {
        texto = "Defeat the Bunshin Maker";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = D5.position;
        Inimigos = 1;
        missao = true;
        
        Exp = 750;
        if(Rank == "Genin")
        {
         Dinheiro = 20;
        }
        else
        {
          Dinheiro = 5;
        }
        }

        if(i==6 && Level >= 12)
        {
        texto = "Defeat them all";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = D6.position;
        Inimigos = 3;
        missao = true;

        Exp = 1000;
        
        
        if(Rank == "Genin")
        {
         Dinheiro = 25;
        }
        else
        {
          Dinheiro = 5;
        }
        }

        if(i==2 && Level >= 6)
        {
        texto = "Defeat the kunai's thief";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = D2.position;
        Inimigos = 1;
        missao = true;

        Exp = 450;
        if(Rank == "Genin")
        {
         Dinheiro = 20;
        }
        else
        {
          Dinheiro = 5;
        }
        }

         if(i==3 && Level >= 2)
        {
        texto = "Try deactivate 7 bombs, just touch";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = D3.position;
        Inimigos = 7;
        missao = true;
        
        Exp = 65;
        if(Rank == "Genin")
        {
         Dinheiro = 20;
        }
        else
        {
          Dinheiro = 5;
        }
        }

        if(i==4)
        {
        texto = "Pickup the weeds, attack them";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = D4.position;
        Inimigos = 15;
        missao = true;
        
        Exp = 10;
        if(Rank == "Genin")
        {
         Dinheiro = 20;
        }
        else
        {
          Dinheiro = 5;
        }
        }
     }
     else{texto = "You are student, need higher rank"; GetComponent<TextoTexto>().texto = texto; }
    }

    /// <summary>
    /// Closed to Student and Genin. Same roll scheme, with level minimums from 22 to 34 and roll 4
    /// unconditional. A Chunnin gets 20 or 25 money, higher ranks 5.
    /// </summary>
    public void C()
    {
        if(Rank != "Student" && Rank != "Genin")
     {
        int i = Random.Range(1,7);
         if(i==1 && Level >= 34)
        {
        texto = "SO is vulnerable and weakened, eliminate them";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = C1.position;
        Inimigos = 2;
        missao = true;
        
        Exp = 3700;
        
        if(Rank == "Chunnin")
        {
         Dinheiro = 25;
        }
        else
        {
          Dinheiro = 5;
        }
        }
        if(i==5 && Level >= 30)
        {
        texto = "Defeat the old Sound Org.";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = C5.position;
        Inimigos = 5;
        missao = true;
        
        Exp = 2600;
        if(Rank == "Chunnin")
        {
         Dinheiro = 20;
        }
        else
        {
          Dinheiro = 5;
        }
        }

        if(i==6 && Level >= 27)
        {
        texto = "Find the secret scroll, you don't need to fight";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = C6.position;
        Inimigos = 1;
        missao = true;

        Exp = 2100;
        
        
        if(Rank == "Chunnin")
        {
         Dinheiro = 20;
        }
        else
        {
          Dinheiro = 5;
        }
        }

        if(i==2 && Level >= 25)
        {
        texto = "Defeat the samurai's toll";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = C2.position;
        Inimigos = 5;
        missao = true;

        Exp = 1800;
        if(Rank == "Chunnin")
        {
         Dinheiro = 20;
        }
        else
        {
          Dinheiro = 5;
        }
        }

         if(i==3 && Level >= 22)
        {
        texto = "Defeat and control the sand user";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = C3.position;
        Inimigos = 1;
        missao = true;
        
        Exp = 1400;
        if(Rank == "Chunnin")
        {
         Dinheiro = 20;
        }
        else
        {
          Dinheiro = 5;
        }

        }

        if(i==4)
        {
        texto = "Find the lost scroll and defeat the demon mist";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = C4.position;
        Inimigos = 2;
        missao = true;
        
        Exp = 1000;
        if(Rank == "Chunnin")
        {
         Dinheiro = 20;
        }
        else
        {
          Dinheiro = 5;
        }
        }
     }
     else{texto = "You are student or genin, need higher rank"; GetComponent<TextoTexto>().texto = texto; }
    }

    /// <summary>
    /// Needs a rank beyond Chunnin, and has level minimums from 41 to 52. Full money goes only to a
    /// Jounin.
    /// </summary>
    public void B()
    {
        if(Rank != "Student" && Rank != "Genin" && Rank != "Chunnin")
     {
        int i = Random.Range(1,7);
         if(i==1 && Level >= 52)
        {
        texto = "A Hyuuga it's conspiring with Mizukage Pedronies, defeat him";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = B1.position;
        Inimigos = 1;
        missao = true;

        Exp = 13000;
        
        if(Rank == "Jounin")
        {
         Dinheiro = 30;
        }
        else
        {
          Dinheiro = 5;
        }
        }
        if(i==5 && Level >= 50)
        {
        texto = "Take the information scrolls of the mist shinobis,"
        +" of the Mizukage Pedronies.";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = B5.position;
        Inimigos = 4;
        missao = true;
        
        Exp = 11500;
        if(Rank == "Jounin")
        {
         Dinheiro = 20;
        }
        else
        {
          Dinheiro = 5;
        }
        }

        if(i==6 && Level >= 48)
        {
        texto = "Defeat the jinchuuriki of nibi, Abanbu";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = B6.position;
        Inimigos = 1;
        missao = true;

        Exp = 9500;
        
        
        if(Rank == "Jounin")
        {
         Dinheiro = 20;
        }
        else
        {
          Dinheiro = 5;
        }
        }

        if(i==2 && Level >= 45)
        {
        texto = "Mist jounins of the Pedronies Mizukage are trying to invade the village, stop them";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = B2.position;
        Inimigos = 5;
        missao = true;

        Exp = 8000;
        if(Rank == "Jounin")
        {
         Dinheiro = 20;
        }
        else
        {
          Dinheiro = 5;
        }
        }

         if(i==3 && Level >= 41)
        {
        texto = "Find the last yddrasil weed";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = B3.position;
        Inimigos = 1;
        missao = true;
        
        Exp = 7000;
        if(Rank == "Jounin")
        {
         Dinheiro = 20;
        }
        else
        {
          Dinheiro = 5;
        }
        }

        if(i==4)
        {
        texto = "Train the Genin Squad";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = B4.position;
        Inimigos = 3;
        missao = true;
        
        Exp = 6500;
        if(Rank == "Jounin")
        {
         Dinheiro = 20;
        }
        else
        {
          Dinheiro = 5;
        }
        }
     }
     else{texto = "Need higher rank"; GetComponent<TextoTexto>().texto = texto; }
    }

    /// <summary>
    /// Needs a rank beyond Jounin. Rolls 2, 3, 5 and 6 need Level 57 to 63, and roll 4 has no
    /// minimum. No block handles roll 1, so that roll starts nothing. Full money goes only to an
    /// Anbu.
    /// </summary>
    public void A()
    {
        if(Rank != "Student" && Rank != "Genin" && Rank != "Chunnin" && Rank != "Jounin")
     {
        int i = Random.Range(1,7);
        
        if(i==5 && Level >= 63)
        {
        texto = "Kill an innocent and powerfull jounin, before Pedronies capture him for information";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = A5.position;
        Inimigos = 1;
        missao = true;
        
        Exp = 30000;
        if(Rank == "Anbu")
        {
         Dinheiro = 20;
        }
        else
        {
          Dinheiro = 5;
        }
        }

        if(i==6 && Level >= 61)
        {
        texto = "Kill the spy's of Pedronies Mizukage, on Rain vilage";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = A6.position;
        Inimigos = 5;
        missao = true;

        Exp = 25000;
        
        
        if(Rank == "Anbu")
        {
         Dinheiro = 20;
        }
        else
        {
          Dinheiro = 5;
        }
        }

        if(i==2 && Level >= 59)
        {
        texto = "Defeat 20 white walkers";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = A2.position;
        Inimigos = 20;
        missao = true;

        Exp = 20000;
        if(Rank == "Anbu")
        {
         Dinheiro = 20;
        }
        else
        {
          Dinheiro = 5;
        }
        }

         if(i==3 && Level >= 57)
        {
        texto = "Destroy red eye Clan";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = A3.position;
        Inimigos = 5;
        missao = true;
        
        Exp = 18000;
        if(Rank == "Anbu")
        {
         Dinheiro = 20;
        }
        else
        {
          Dinheiro = 5;
        }

        }

        if(i==4)
        {
        texto = "Bring the Kage's son, he stole alot of pills, he's being controlled by the Mizukage Pedronies";
        GetComponent<TextoTexto>().texto = texto;
        transform.position = A4.position;
        Inimigos = 1;
        missao = true;
        
        Exp = 15000;
        if(Rank == "Anbu")
        {
         Dinheiro = 20;
        }
        else
        {
          Dinheiro = 5;
        }
        }
     }
     else{texto = "Need higher rank"; GetComponent<TextoTexto>().texto = texto; }
    }

    public void S()
    {

    }

    /// <summary>
    /// Pays the stored reward and returns the player to lobby. It does not clear missao; Update,
    /// its caller, clears it right afterwards.
    /// </summary>
    public void Completa()
    {
        texto = "You got it!";
        GetComponent<TextoTexto>().texto = texto;
        GetComponent<PlayerStats>().AddExperience(Exp);
        GetComponent<PlayerStats>().AddMoney(Dinheiro);
        GetComponent<kaitenn>().kaiokenAt = false;
        GetComponent<NijuhaShow>().Usou = false;
        transform.position = lobby.position;
        Propaganda.GetComponent<AdScript>().Propaganda = true;
    }

    /// <summary>
    /// Ends a mission as lost. missao is cleared so no board reward is paid, Inimigos is set to 0,
    /// the per-fight flags are reset and the player returns to lobby.
    /// </summary>
    public void Perdeu()
    {
        texto = "You lose!";
        GetComponent<TextoTexto>().texto = texto;
        missao = false;
        Inimigos = 0;
        GetComponent<kaitenn>().kaiokenAt = false;
        GetComponent<NijuhaShow>().Usou = false;
        transform.position = lobby.position;
        Propaganda.GetComponent<AdScript>().Propaganda = true;
    }

    /// <summary>
    /// Sets health and stamina straight to their maxima instead of going through HurtPlayer or
    /// StaminaDown, and sets the AdScript flag.
    /// </summary>
    public void Heal()
    {
      Propaganda.GetComponent<AdScript>().Propaganda = true;
      GetComponent<PlayerHealth>().playerCurrentHealth = GetComponent<PlayerHealth>().playerMaxHealth;
      GetComponent<Stamina>().playerCurrentStamina = GetComponent<Stamina>().playerMaxStamina;
    }
    /// <summary>
    /// Like Completa, but also sets Rank to "Genin". It clears no flags; the Exame block in Update
    /// does that after calling it.
    /// </summary>
    public void CompletaGennin()
    {
        texto = "Congratulations, you are genin now!";
        GetComponent<TextoTexto>().texto = texto;
        GetComponent<PlayerStats>().AddExperience(Exp);
        GetComponent<PlayerStats>().AddMoney(Dinheiro);
        transform.position = lobby.position;
        Propaganda.GetComponent<AdScript>().Propaganda = true;
        GetComponent<PlayerStats>().Rank = "Genin";
    }

    /// <summary>
    /// Touching an earth scroll collects it and sets PegouPerga. Touching a heaven scroll only
    /// shows a message. Either scroll object is destroyed on contact.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D other) 
     {
      if(other.gameObject.tag == "Pergaminhoterra")
      {
       texto = "You got the scroll! Go to the tower";
       GetComponent<TextoTexto>().texto = texto;
       PegouPerga = true;
       Destroy(other.gameObject);
      }

      if(other.gameObject.tag == "Pergaminhoceu")
      {
       texto = "You already have this scroll! try again";
       GetComponent<TextoTexto>().texto = texto;
       Destroy(other.gameObject);
      }
     }
}
