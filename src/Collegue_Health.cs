/*
 * Tracks an allied soldier's health and shows it on a UI Image's fillAmount, on a scale where 1000
 * health fills the bar. After a random delay the component claims a health bar by tag. Damage
 * takes a fixed 100 per shot and BiteDamage a caller-given amount; both refresh the bar and spawn
 * a blood effect that lasts 2 seconds. At zero or below, each plays the death sound, untags the
 * root, fires a random death trigger and destroys the root after 6 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class Collegue_Health : MonoBehaviour {

    public int _maximumHealth;
    private int _currentHealth;
    public GameObject bloodSplatter;

    public static int H_DinoKilled;
    private int damageOneShoot;

    GameObject lvlHandler;
    ScoreScript scoreObj;
    Animator anim;
    GameObject myHealthBar;
    float remainder;
    float divider = 1000f;
    float mapingValue;

	void Start () {
        Invoke("SearchingUIBar", Random.Range(0.4f, 2f));
        anim = GetComponent<Animator>();
        lvlHandler = GameObject.Find("LevelHandler");
	
	}

	void Update () {

	}

    /// <summary>
    /// This Functions Accquire Target Hit
    /// </summary>
    public void Damage()
    {
        _maximumHealth = _maximumHealth - 100;
        // Float division by divider: 600 health drops to 500 on the line above and fills the bar
        // to 0.5.
        mapingValue = _maximumHealth / divider;
        myHealthBar.GetComponent<Image>().fillAmount = mapingValue;
        if (_maximumHealth<=0)
        {
            SoundPlayerScript.instance.PlayEnemyDeathSound();
            // Dropping the root's "Player" tag makes BiteDamage ignore further bites, and the ally
            // AI and missileScript no longer treat this object as a player.
            transform.root.tag = "Untagged";
            int randomDeath = Random.Range(0, 4);
            // Random.Range with int bounds excludes 4, so the trigger is one of death0 to death3.
            anim.SetTrigger("death" +randomDeath);
            Destroy(transform.root.gameObject,6f);
            print("Deleted");
        }
        else
        {
        
        }

        GameObject bloodClone= Instantiate(bloodSplatter, transform.position, Quaternion.identity);
        Destroy(bloodClone, 2f);
    }


    void SearchingUIBar()
    {
        // myHealthBar is set only here, after Start's random delay.
        myHealthBar = GameObject.FindGameObjectWithTag("healthBarUI");
        // Untagging the claimed bar keeps later searches by other instances from returning the
        // same bar.
        myHealthBar.tag = "Untagged";

        remainder = (divider - _maximumHealth);
        remainder = remainder / divider;
        print("Remainder"+ remainder);
        float firstVal = _maximumHealth / divider;
        print("health"+ firstVal);
         // firstVal and remainder always sum to 1, so the bar starts full whatever the starting
         // health; with 600, remainder is 0.4 and firstVal is 0.6.
         mapingValue =firstVal+remainder;
        myHealthBar.GetComponent<Image>().fillAmount = mapingValue;
    }

    /// <summary>
    /// This Functions Accquire Dinos Bite Damage
    /// </summary>
    public void BiteDamage(int vv)
    {
        // Only applies while the root is still tagged "Player", so bites on a dying ally do
        // nothing.
        if (transform.root.tag=="Player")
        {
            _maximumHealth = _maximumHealth - vv;
            print(_maximumHealth);
            mapingValue = _maximumHealth / divider;
            myHealthBar.GetComponent<Image>().fillAmount = mapingValue;
            if (_maximumHealth <= 0)
            {
                SoundPlayerScript.instance.PlayEnemyDeathSound();
                transform.root.tag = "Untagged";
                int randomDeath = Random.Range(0, 4);
                anim.SetTrigger("death" + randomDeath);
                Destroy(transform.root.gameObject, 6f);
                print("Deleted");
            }
            else
            {
               
            }

            GameObject bloodClone= Instantiate(bloodSplatter, transform.position, Quaternion.identity);
            Destroy(bloodClone, 2f);
        }
        
    }


    void OnDestroy()
    {
       
    }
}
