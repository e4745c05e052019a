using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// Character creator and save system; all progress lives in PlayerPrefs keys.
/// </summary>
public class Dados : MonoBehaviour {
public int Roupa, Cabelo;
public Image Atual, clan, Hair;
public GameObject Player, Create, Hairs;
public bool propaganda;
public int CharExiste; //se criou pela 1 vez
public string Texto, Clan; //se é Uchiha ou Hyuuga
public Sprite P1c, P2c, P3c, h1c, h2c, h3c, P4c, P5c, clan1, clan2, clan3; //Sprites da imagem para a Char Creation
public RuntimeAnimatorController P1, P2, P3, P4, P5,  H1, H2, H3, H4, HDefinido, Definido; //Animação de todos os personagens e as mudanças né

	// Use this for initialization
	void Start () {
// Default outfit so Creation has a controller even if no outfit button was pressed.
Definido = P1;//qualquer coisa poe a roupinha 1, assim ñ superpõe o Player do Inspector, ja tenho ele, preciso so de um
// GetInt returns 0 for a missing key, so a fresh install counts as no character created.
CharExiste = PlayerPrefs.GetInt("Created");//vai pegar se ja criou ou não, para poder ter Character creation
// The key "first" is set to 1 only by Save, so Load runs only after at least one save.
if(PlayerPrefs.GetInt("first") == 1){
    Load();   //se ja criou, vai pegar as informações salvas dos outros dados e jogar no jogo

}
// Shows the creator whenever "Created" is 0, either on first run or after Reset.
if(CharExiste == 0){
Create.SetActive(true);   //se ñ criou, mostra na tela o canvas de Character Creation

}
	}
	
	// Update is called once per frame
	void Update () {
	}
    /// <summary>
    /// Writes every stat from the player's components; Load must read back the same keys with the
    /// same types.
    /// </summary>
    public void Save()  //salva
    {
        PlayerPrefs.SetString("Rank", Player.GetComponent<PlayerStats>().Rank);
        PlayerPrefs.SetString("Char", Texto);
            PlayerPrefs.SetInt("Exp", Player.GetComponent<PlayerStats>().currentExp);
            PlayerPrefs.SetFloat("Control", Player.GetComponent<Stamina>().control);
            PlayerPrefs.SetInt("MaxExp", Player.GetComponent<PlayerStats>().toLeveUp);
          PlayerPrefs.SetInt("Level", Player.GetComponent<PlayerStats>().currentLevel);
          PlayerPrefs.SetInt("Stats", Player.GetComponent<PlayerStats>().Stats);
          PlayerPrefs.SetInt("Health", Player.GetComponent<PlayerHealth>().playerMaxHealth);
          PlayerPrefs.SetInt("MinDamage", Player.GetComponent<HurtEnem>().realminDamage);
          PlayerPrefs.SetInt("MaxDamage", Player.GetComponent<HurtEnem>().realmaxDamage);
            PlayerPrefs.SetFloat("Speed", Player.GetComponent<MoveJoystick>().realmoveSpeed);
        PlayerPrefs.SetInt("Zenni", Player.GetComponent<PlayerStats>().Zenni);
        PlayerPrefs.SetInt("Senzu", Player.GetComponent<PlayerStats>().Senzu);
        // Both flags go to 1 together, so the next Start loads the save and skips the creator.
        PlayerPrefs.SetInt("first", 1);
        PlayerPrefs.SetInt("Created", 1);
        PlayerPrefs.SetInt("Cabelo", Cabelo); //Posso Cabelo
        PlayerPrefs.SetInt("Roupa", Roupa); //Posso ROupa


        propaganda = true;
    }
    /// <summary>
    /// Keys that were never saved come back as 0 or an empty string; TicketRoom and Roll are read
    /// here but not written by Save.
    /// </summary>
    public void Load() //Carregamento dos arquivos da save 
    {

        Texto = PlayerPrefs.GetString("Char"); //Hyuuga ou uchiha
        Cabelo = PlayerPrefs.GetInt("Cabelo"); //Possiveis cabelos
        Roupa = PlayerPrefs.GetInt("Roupa"); //Possiveis roupas

        // Values outside 1 to 5 leave Definido at the P1 set in Start.
        if (Roupa == 1) //Roupinha 1, com a animação recebendo sua 1 roupa
        {
            Definido = P1;
        }
        if (Roupa == 2)
        {
            Definido = P2;
        }
        if (Roupa == 3)
        {
            Definido = P3;
        }
        if (Roupa == 4)
        {
            Definido = P4;
        }
        if (Roupa == 5)
        {
            Definido = P5;
        }

        // Values outside 1 to 4 leave HDefinido as it was, possibly unassigned.
        if (Cabelo == 1) //Mesma cositas só que com cabelo
        {
            HDefinido = H1;
        }
        if (Cabelo == 2)
        {
            HDefinido = H2;
        }
        if (Cabelo == 3)
        {
            HDefinido = H3;
        }
        if (Cabelo == 4)
        {
            HDefinido = H4;
        }
            Player.GetComponent<PlayerStats>().Rank = PlayerPrefs.GetString("Rank");
            Player.GetComponent<PlayerStats>().toLeveUp = PlayerPrefs.GetInt("MaxExp"); //Vai puxar as informações referente ao cálculo de Exp que upa o level, se ñ não funciona
          
            Player.GetComponent<Stamina>().control = PlayerPrefs.GetFloat("Control");
        // Replacing the controller swaps the outfit animation in place.
        Player.GetComponent<Animator>().runtimeAnimatorController = Definido; //Fala que a Animação do personagem é nova e não aquela antiga, e assim joga a animação nova direto no jogo
        Player.GetComponent<PlayerStats>().currentExp = PlayerPrefs.GetInt("Exp"); //Garante o seu exp do personagem na Run
        Player.GetComponent<PlayerStats>().currentLevel = PlayerPrefs.GetInt("Level");// level
        Player.GetComponent<PlayerStats>().Stats = PlayerPrefs.GetInt("Stats");
        Player.GetComponent<PlayerHealth>().playerMaxHealth = PlayerPrefs.GetInt("Health");
        Player.GetComponent<HurtEnem>().realminDamage = PlayerPrefs.GetInt("MinDamage");
       Player.GetComponent<HurtEnem>().realmaxDamage = PlayerPrefs.GetInt("MaxDamage");
            Player.GetComponent<MoveJoystick>().realmoveSpeed = PlayerPrefs.GetFloat("Speed");
        Player.GetComponent<PlayerStats>().TicketRoom = PlayerPrefs.GetFloat("TicketRoom");
        Player.GetComponent<PlayerStats>().Senzu= PlayerPrefs.GetInt("Senzu");
        Player.GetComponent<PlayerStats>().Zenni= PlayerPrefs.GetInt("Zenni");
        Player.GetComponent<PlayerStats>().Roll= PlayerPrefs.GetInt("Roll");


        // The hair animator is a separate object and needs its own controller assigned.
        Hairs.GetComponent<Animator>().runtimeAnimatorController = HDefinido;
    }
    /// <summary>
    /// Closes the creator, then applies the chosen look and the starting stats.
    /// </summary>
    public void CreateDone()  //fecha o canvas de criação do personagem e cria a save de fato já com suas novas animações e mudanças feitas no Canvas creator
    {
        Create.SetActive(false);
        Creation();
    }
    public void Uchiha() //mudança para Uchiha junto com o Background do Uchiha escolhido via byte img.sprite
    {
        Texto = "Uchiha";
        clan.sprite = clan1;
    }
    public void Hyuuga()
    {
        Texto = "Hyuuga";
        clan.sprite = clan2;
    }
    public void Armas()
    {
        Texto = "Armas";
        clan.sprite = clan3;
    }
    /// <summary>
    /// Each hair button stores the index for saving, the controller for play and the preview
    /// sprite.
    /// </summary>
    public void HH1() //Troca para o Cabelo 1 junto com a imgsprite de acordo com os sprites referente as informações em cima, via Link
    {
        Cabelo = 1;
        HDefinido = H1;
        Hair.sprite = h1c;
        Hair.enabled = true;
    }
    public void HH2()
    {
        Cabelo = 2;
        HDefinido = H2;
        Hair.sprite = h2c;
        Hair.enabled = true;
    }
    public void HH3()
    {
        Cabelo = 3;
        HDefinido = H3;
        Hair.sprite = h3c;
        Hair.enabled = true;
    }
    public void HH4()
    {
        Cabelo = 4;
        HDefinido = H4;
        // Hair 4 has no preview sprite, so the preview image is hidden instead.
        Hair.enabled = false;
    }
    /// <summary>
    /// Each outfit button keeps Roupa, Definido and the preview in step, so Save and the preview
    /// agree.
    /// </summary>
    public void PP1() //Poe a sprite da Roupa 1 também junto com o sprite, é link direto, assim passa direto para o load a informação que deve mostrar aquela foto da roupinha junto com a roupinha no character real
    {
        Roupa = 1;
        Definido = P1;
        Atual.sprite = P1c;
    }
    public void PP2() //Repete o mesmo pegando as roupas 2, 3, 4 e 5
    {
        Roupa = 2;
        Definido = P2;
        Atual.sprite = P2c;

    }
    public void PP3()
    {
        Roupa = 3;
        Definido = P3;
        Atual.sprite = P3c;
    }
    public void PP4()
    {
        Roupa = 4;
        Definido = P4;
        Atual.sprite = P4c;
    }
    public void PP5()
    {
        Roupa = 5;
        Definido = P5;
        Atual.sprite = P5c;
    }
    public void Mulherr()
    {
        Texto = "Mulher";
        Creation();
    }
    public void Fofaoo() //Repete
    {
        Texto = "Fofao";
        Creation();
    }
    /// <summary>
    /// Clears only the two flags; other saved stats stay until a new Save overwrites them.
    /// </summary>
    public void Reset()  //Volta tudo para 0 e te expulsa da run
    {


        PlayerPrefs.SetInt("first", 0);
        PlayerPrefs.SetInt("Created", 0);
        

        // Reloading the Lobby runs Start again, which shows the creator because "Created" is now
        // 0.
        SceneManager.LoadScene("Lobby");
    }

    /// <summary>
    /// Sets fresh-character stats in memory only; nothing is written until Save is called.
    /// </summary>
    public void Creation()
    {
        Player.GetComponent<Animator>().runtimeAnimatorController = Definido;

        Player.GetComponent<PlayerStats>().toLeveUp = 5; //Original para empacar
        Player.GetComponent<PlayerStats>().toLeveUp = 5;
        Player.GetComponent<PlayerStats>().currentExp = 0; //Exp
        Player.GetComponent<PlayerStats>().currentLevel = 1; //Level 1
        Player.GetComponent<PlayerStats>().Stats = 3; //Status para aumentar
        // Fixed spawn point for a new character.
        Player.transform.position = new Vector3(45f, -61f, 0f); //Posição do personagem para ele n ficar no NULL
        Player.GetComponent<PlayerHealth>().playerMaxHealth= 1000; //Informações low
        Player.GetComponent<HurtEnem>().realminDamage = 10;
        Player.GetComponent<HurtEnem>().realmaxDamage= 15;
        Player.GetComponent<MoveJoystick>().realmoveSpeed = 3.5f;
        Player.GetComponent<PlayerStats>().Zenni = 0;
        Player.GetComponent<PlayerStats>().Rank = "Student";
            Player.GetComponent<Stamina>().control = 1f;

        Hairs.GetComponent<Animator>().runtimeAnimatorController = HDefinido;
    }
}
