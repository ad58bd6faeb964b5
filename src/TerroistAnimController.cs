using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Throws an animation on idle and generate damage to player in each run
/// </summary>
public class TerroistAnimController : MonoBehaviour
{

    /// <summary>
    /// Pops out of cover on random timers, shoots the player, then returns to its start position.
    /// </summary>
    GameObject _player;
    Animator _animator;
    bool isPlayerActive = false;
    public int terroristType;
    Vector3 defPos;
    public bool isDie = false;
    bool haveToReset = false;
    PlayerManager _playerManager;
    public GameObject _gunMuzzleFlash;

    //for bonus fire
    bool isGoldenBulletFired = false;

    //game controller
    int _chapterNumber;
    int _levelNumber;
    int _factor;
    int idleChoice;

    void Start()
    {
        defPos = gameObject.transform.localPosition; //get initial player position
        _animator = gameObject.GetComponent<Animator>();
        CheckChapterAndStageNumber();
    }

    void CheckChapterAndStageNumber()
    {
        _chapterNumber = Singleton<MissionController>.Instance.selectedMission;
        _levelNumber = Singleton<MissionController>.Instance.selectedLevel;
        // Integer division: chapter 2, level 4 gives 8/3 = 2 seconds cut from every idle delay.
        // Large products can push the delay to zero or below.
        _factor = (_chapterNumber * _levelNumber) / 3;

        // Only chapter 2 level 5 leaves enemies where their animation ends; everywhere else they
        // snap back to defPos.
        if (_chapterNumber == 2 && _levelNumber == 5)
        {
            haveToReset = false;
        }
        else
        {
            haveToReset = true;
        }
    }

    //To start Anim coroutine from mobile script
    public void PlayTerrositAnim()
    {
        // A Player-tagged object must exist here, or the next line throws.
        _player = GameObject.FindGameObjectWithTag("Player"); //find player object

        _playerManager = _player.GetComponent<PlayerManager>();
        isPlayerActive = true;

        StartCoroutine(StartCyclesAfterGracePeriod());
    }

    IEnumerator StartCyclesAfterGracePeriod()
    {
        // Grace period before the first random idle timer starts.
        yield return new WaitForSeconds(2.5f);

        InvokeStarter();
    }

    void CoRoutineStarter()
    {
        // Drops any other pending starts so two shooting cycles never overlap.
        CancelInvoke("CoRoutineStarter");
        StartCoroutine("TerroristAnimCrossFade"); //Starting animation coroutine
    }

    IEnumerator TerroristAnimCrossFade()
    {

        // Only types 1 to 3 loop; any other value ends here without calling InvokeStarter, so the
        // enemy never shoots.
        if (terroristType == 1)
        {
            _animator.SetBool("CrouchShoot", true);//start crouch shooting anim
            // The shot lands 1 s into the 4.7 s crouch; the side types fire 2 s into 5.2 s.
            Invoke("Generate_DamageToPlayer", 1.0f);

            yield return new WaitForSeconds(4.7f); // wait for total anim is over
            // Dead or golden-bullet enemies keep their pose instead of snapping back.
            if (!isDie && haveToReset && !isGoldenBulletFired)
            {
                gameObject.transform.position = defPos;
            }
            _animator.SetBool("CrouchShoot", false); //stop crouch shooting anim
            InvokeStarter();
        }
        else if (terroristType == 2)
        {
            _animator.SetBool("LeftShoot", true);//start cover left(enemy right) shooting anim
            Invoke("Generate_DamageToPlayer", 2.0f);

            yield return new WaitForSeconds(5.2f); // wait for total anim is over
            if (!isDie && haveToReset && !isGoldenBulletFired)
            {
                gameObject.transform.position = defPos;
            }
            _animator.SetBool("LeftShoot", false); //stop cover left(enemy right) shooting anim
            InvokeStarter();
        }
        else if (terroristType == 3)
        {
            _animator.SetBool("RightShoot", true);//start cover right(enemy left) shooting anim
            Invoke("Generate_DamageToPlayer", 2.0f);

            yield return new WaitForSeconds(5.2f);// wait for total anim is over
            if (!isDie && haveToReset && !isGoldenBulletFired)
            {
                gameObject.transform.position = defPos;
            }
            _animator.SetBool("RightShoot", false);//stop cover right(enemy left) shooting anim
            InvokeStarter();
        }
        
    }

    void InvokeStarter()
    {

        // The integer Range excludes 5, so the final else never runs.
        idleChoice = UnityEngine.Random.Range(0, 5);
        if (idleChoice == 0)
        {
            Invoke("CoRoutineStarter", UnityEngine.Random.Range(4f, 12f) - _factor); //call animation coroutine after some random idle time

        }
        else if (idleChoice == 1)
        {
            Invoke("CoRoutineStarter", UnityEngine.Random.Range(3f, 11f) - _factor); //call animation coroutine after some random idle time

        }
        else if (idleChoice == 2)
        {
            Invoke("CoRoutineStarter", UnityEngine.Random.Range(3f, 10f) - _factor); //call animation coroutine after some random idle time

        }
        else if (idleChoice == 3)
        {
            Invoke("CoRoutineStarter", UnityEngine.Random.Range(2f, 9f) - _factor); //call animation coroutine after some random idle time

        }
        else if (idleChoice == 4)
        {
            Invoke("CoRoutineStarter", UnityEngine.Random.Range(2f, 8f) - _factor); //call animation coroutine after some random idle time

        }
        else
        {
            Invoke("CoRoutineStarter", UnityEngine.Random.Range(2f, 7f) - _factor); //call animation coroutine after some random idle time
        }
    }

    public void DisableAllAnimtionsOnLastBulletHit()
    {
        isGoldenBulletFired = true;
        CancelInvoke("CoRoutineStarter");

        CancelInvoke("InvokeStarter");
        // Stops the grace wait or the running cycle and its queued shot, so the frozen enemy
        // keeps its pose and fires no more.
        CancelInvoke("Generate_DamageToPlayer");
        StopAllCoroutines();

        _animator.speed = 0;
    }

    void Generate_DamageToPlayer()
    {
        _gunMuzzleFlash.SetActive(true);
        _gunMuzzleFlash.GetComponent<MuzzleFlashDisabler>().MuzzleFlashOnner();
        GameObject.Find("SoundManagerGamePlay").SendMessage("EnemyFiring", SendMessageOptions.DontRequireReceiver);
        // A hit is skipped while any PlayerBloodSplatter-tagged object exists, so overlapping
        // shots deal no extra damage.
        if (GameObject.FindGameObjectWithTag("PlayerBloodSplatter") == null)
        {
            Instantiate(Resources.Load("Player_BloodSplatter"), Vector3.zero, Quaternion.identity);

            // Set only by PlayTerrositAnim; before that the flash and sound still play.
            if (_playerManager != null)
            {
                _playerManager.DamageToPlayer();
                _player.GetComponent<GunHanddle>().PlayCameraShakeAnimation();
            }
        }
    }

    void Update()
    {
        if (isPlayerActive && _player != null)
        {
            transform.LookAt(_player.transform);//Make npc terrorist allways look towards player
        }
    }
    public void GameOver()
    {
        gameObject.transform.position = defPos;
        CancelInvoke("CoRoutineStarter");
        CancelInvoke("Generate_DamageToPlayer");
        Destroy(gameObject);
    }
}
